// Stand-in for the maker's Evrenia.AccountsDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AccountsDAL.Poco.Reporting, written from their callers.
namespace Evrenia.AccountsDAL.Poco.Reporting
{
    public class AccountReport { }
    public class BankBranchReport { }
    public class InstrumentReport { }
    public class PartyReport { }
    public class VoucherReport { }
}
