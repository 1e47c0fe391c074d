/*
 * Maps Perq's ProfitInLiueOfSalary, whose spelling differs, to the PROFITINLIEUOFSALARY column;
 * the conventions map the rest.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // Form 12BA: isnull(p.ProfitinLieuofsalary,0) of TPERQ p
    public class PerqMapping : ClassMapping<Perq>
    {
        public PerqMapping() { Property(Entity => Entity.ProfitInLiueOfSalary, Mapper => Mapper.Column("PROFITINLIEUOFSALARY")); }
    }
}
