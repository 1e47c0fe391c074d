using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // a.PAYREQUESTNUMBER, a.PAYREQUESTDATE (the LTA report)
    public class PayRequestMapping : ClassMapping<PayRequest>
    {
        public PayRequestMapping()
        {
            Property(x => x.RequestNumber, m => m.Column("PAYREQUESTNUMBER"));
            Property(x => x.RequestDate, m => m.Column("PAYREQUESTDATE"));
        }
    }
}
