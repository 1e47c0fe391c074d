// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.Poco.Reporting, written from their callers.
namespace Evrenia.AdminDAL.Poco.Reporting
{
    // Named in the payroll DAL's HQL criteria paths (AdvanceDAL: advancereport.BizTransactionType.BIZTransaction.Id,
    // .BIZTransactionTypeClass.Id, .BIZTransactionTypeSubClass.Id, .Id).
    public class BIZTransactionTypeReport
    {
        public virtual int Id { get; set; }
        public virtual Evrenia.AdminDAL.Poco.BIZTransaction BIZTransaction { get; set; }
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionClass BIZTransactionTypeClass { get; set; }
        public virtual Evrenia.AdminDAL.Poco.BIZTransactionClass BIZTransactionTypeSubClass { get; set; }
    }
    public class BranchReport { }
    public class DepartmentReport
    {
        public virtual string Code { get; set; }
    }
    public class DivisionReport { }
    public class OrganizationGroupReport { }
    public class OrganizationUnitReport
    {
        public virtual int Id { get; set; }
    }
    public class OrganizationAddonUnitReport { }
    public class PeriodReport { }
}
