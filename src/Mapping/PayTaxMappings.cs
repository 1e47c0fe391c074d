using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // pttd.DETAILTYPE, b.DETAILSIZE
    public class PayTaxTypeDetailMapping : ClassMapping<PayTaxTypeDetail>
    {
        public PayTaxTypeDetailMapping()
        {
            Property(x => x.Type, m => m.Column("DETAILTYPE"));
            Property(x => x.Size, m => m.Column("DETAILSIZE"));
        }
    }

    // a.CODE, a.PHASE as PayTaxTypeCalculationType
    public class PayTaxTypeCalculationMapping : ClassMapping<PayTaxTypeCalculation>
    {
        public PayTaxTypeCalculationMapping()
        {
            Property(x => x.Code, m => m.Column("CODE"));
            Property(x => x.Type, m => m.Column("PHASE"));
        }
    }
}
