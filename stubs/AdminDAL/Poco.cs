// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.Poco, written from their callers.
namespace Evrenia.AdminDAL.Poco
{
    public class BIZTransaction { }
    public class BIZTransactionType { }
    public class Branch { }
    public class Calendar { }
    public class Currency { }
    public class Department { }
    public class Device { }
    public class Division { }
    public class MAllocation { }
    public class OrganizationGroup { }
    public class OrganizationUnit { }
    public class Period { }
    public class Reason { }
}
