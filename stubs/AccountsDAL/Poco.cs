// Stand-in for the maker's Evrenia.AccountsDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AccountsDAL.Poco, written from their callers.
namespace Evrenia.AccountsDAL.Poco
{
    public class Account
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
        public virtual BankBranch AccountBankBranch { get; set; }
    }
    public class BankBranch
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Bank { get; set; }
        public virtual string BankBranchName { get; set; }
    }
    public class Instrument { }
    public class Party
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class PartyBranch
    {
        public virtual int Id { get; set; }
        public virtual Party PartyBranchParty { get; set; }
    }
    public class Voucher { }
}
