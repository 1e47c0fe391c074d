// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.User, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.User
{
    public class User
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
        public virtual byte UserType { get; set; }
        public virtual int WorkOuId { get; set; }
        public virtual int WorkPartyBranchId { get; set; }
    }
}
