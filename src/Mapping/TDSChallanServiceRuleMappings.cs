/*
 * Maps ServiceRuleVersion's Version property to the SERVICERULEVERSION column; the conventions map
 * its other members.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // b.SERVICERULEVERSION as ServiceRuleVersion
    public class ServiceRuleVersionMapping : ClassMapping<ServiceRuleVersion>
    {
        public ServiceRuleVersionMapping() { Property(Entity => Entity.Version, Mapper => Mapper.Column("SERVICERULEVERSION")); }
    }
}
