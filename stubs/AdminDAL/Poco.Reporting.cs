// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.Poco.Reporting, written from their callers.
namespace Evrenia.AdminDAL.Poco.Reporting
{
    public class BIZTransactionTypeReport { }
    public class BranchReport { }
    public class DepartmentReport { }
    public class DivisionReport { }
    public class OrganizationGroupReport { }
    public class OrganizationUnitReport { }
    public class PeriodReport { }
}
