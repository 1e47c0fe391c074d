// Stand-in for the maker's Evrenia.AccountsDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AccountsDAL.Poco, written from their callers.
namespace Evrenia.AccountsDAL.Poco
{
    public class Account { }
    public class BankBranch { }
    public class Instrument { }
    public class Party { }
    public class PartyBranch { }
    public class Voucher { }
}
