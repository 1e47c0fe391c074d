// Stand-in for the maker's Evrenia.CostingDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.CostingDAL.Poco, written from their callers.
namespace Evrenia.CostingDAL.Poco
{
    public class CostCenter
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class CostCenterPattern
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class ResourceType
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
}
