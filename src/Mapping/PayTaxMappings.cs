/*
 * Points two pay tax classes at their columns: Type and Size of the type detail, and Code and Type
 * of the calculation.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // pttd.DETAILTYPE, b.DETAILSIZE
    public class PayTaxTypeDetailMapping : ClassMapping<PayTaxTypeDetail>
    {
        public PayTaxTypeDetailMapping()
        {
            Property(Entity => Entity.Type, Mapper => Mapper.Column("DETAILTYPE"));
            Property(Entity => Entity.Size, Mapper => Mapper.Column("DETAILSIZE"));
        }
    }

    // a.CODE, a.PHASE as PayTaxTypeCalculationType
    public class PayTaxTypeCalculationMapping : ClassMapping<PayTaxTypeCalculation>
    {
        public PayTaxTypeCalculationMapping()
        {
            Property(Entity => Entity.Code, Mapper => Mapper.Column("CODE"));
            // The calculation's Type property reads PHASE, so a query on Type filters on that
            // column, not on one named TYPE.
            Property(Entity => Entity.Type, Mapper => Mapper.Column("PHASE"));
        }
    }
}
