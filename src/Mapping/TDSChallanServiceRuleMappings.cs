using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // b.SERVICERULEVERSION as ServiceRuleVersion
    public class ServiceRuleVersionMapping : ClassMapping<ServiceRuleVersion>
    {
        public ServiceRuleVersionMapping() { Property(x => x.Version, m => m.Column("SERVICERULEVERSION")); }
    }
}
