// Stand-in for the maker's Evrenia.MMDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.MMDAL.Poco, written from their callers.
namespace Evrenia.MMDAL.Poco
{
    public class Item { public virtual int Id { get; set; } }
    public class ItemCategory { }
    public class ItemSubCategory { }
    public class MMDetail
    {
        public virtual int Id { get; set; }
        public virtual MMHead Document { get; set; }
    }
    public class MMHead
    {
        public virtual int Id { get; set; }
        public virtual Evrenia.AccountsDAL.Poco.Party Party { get; set; }
        public virtual Evrenia.AccountsDAL.Poco.PartyBranch PartyBranch { get; set; }
    }
    public class Machine { }
    public class SKU { }
    public class Process { }
    public class Store { public virtual int Id { get; set; } }
    public class Shift
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Description { get; set; }
    }
}
