/*
 * Maps the Type property of job profiles and declaration details, and the Name of TDS contacts, to
 * explicitly named columns. The conventions map the remaining members.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // JOBPROFILE.JobProfileType, JOBP.JobProfileType
    public class JobProfileMapping : ClassMapping<JobProfile>
    {
        public JobProfileMapping() { Property(Entity => Entity.Type, Mapper => Mapper.Column("JOBPROFILETYPE")); }
    }

    // b.DECLARATIONTYPE of tdeclarationdetail
    public class DeclarationDetailMapping : ClassMapping<DeclarationDetail>
    {
        /// <summary>
        /// The generic property name Type is tied to the DECLARATIONTYPE column here.
        /// </summary>
        public DeclarationDetailMapping() { Property(Entity => Entity.Type, Mapper => Mapper.Column("DECLARATIONTYPE")); }
    }

    // d.name, d.PAN of mtdscontact
    public class TDSContactMapping : ClassMapping<TDSContact>
    {
        public TDSContactMapping() { Property(Entity => Entity.Name, Mapper => Mapper.Column("NAME")); }
    }
}
