using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // TLEAVE has no class column of its own: the daily attendance SQL joins "TLEAVE a, TLEAVEDETAIL b, MBIZTRANSACTIONTYPE c"
    // and names BiztransactionclassId unqualified, so a leave's class is its transaction type's.
    public class TLeaveMapping : ClassMapping<TLeave>
    {
        public TLeaveMapping()
        {
            Property(Entity => Entity.BiztransactionClassId, Mapper => Mapper.Formula("(select t.BIZTRANSACTIONCLASSID from MBIZTRANSACTIONTYPE t where t.BIZTRANSACTIONTYPEID = BIZTRANSACTIONTYPEID)"));
        }
    }
}
