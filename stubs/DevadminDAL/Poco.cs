// Stand-in for the maker's Evrenia.DevadminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.DevadminDAL.Poco, written from their callers.
using System;

namespace Evrenia.DevadminDAL.Poco
{
    // Base of the master entities (mapped to table M<CLASS>); the entities declare their own members.
    public class GB4Master { }

    // Base of the transaction entities (table T<CLASS>). Status and CreatedOn are named in the
    // payroll DAL's HQL on entities that do not declare them (PayRevision, TimeSlip, VisitorPass).
    public class GB4Transaction
    {
        public virtual byte Status { get; set; }
        public virtual DateTime CreatedOn { get; set; }
    }

    public class GB4StandardTransaction { }
}
