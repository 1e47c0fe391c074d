using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // JOBPROFILE.JobProfileType, JOBP.JobProfileType
    public class JobProfileMapping : ClassMapping<JobProfile>
    {
        public JobProfileMapping() { Property(x => x.Type, m => m.Column("JOBPROFILETYPE")); }
    }

    // b.DECLARATIONTYPE of tdeclarationdetail
    public class DeclarationDetailMapping : ClassMapping<DeclarationDetail>
    {
        public DeclarationDetailMapping() { Property(x => x.Type, m => m.Column("DECLARATIONTYPE")); }
    }

    // d.name, d.PAN of mtdscontact
    public class TDSContactMapping : ClassMapping<TDSContact>
    {
        public TDSContactMapping() { Property(x => x.Name, m => m.Column("NAME")); }
    }
}
