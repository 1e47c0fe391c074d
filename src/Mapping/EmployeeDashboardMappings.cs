/*
 * Tells NHibernate, by code, which columns back PayRequest's request number and date; no other
 * member of PayRequest is mapped here.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // a.PAYREQUESTNUMBER, a.PAYREQUESTDATE (the LTA report)
    public class PayRequestMapping : ClassMapping<PayRequest>
    {
        public PayRequestMapping()
        {
            Property(Entity => Entity.RequestNumber, Mapper => Mapper.Column("PAYREQUESTNUMBER"));
            Property(Entity => Entity.RequestDate, Mapper => Mapper.Column("PAYREQUESTDATE"));
        }
    }
}
