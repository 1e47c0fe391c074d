// Stand-in for the maker's Evrenia.CostingDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.CostingDAL.Poco, written from their callers.
namespace Evrenia.CostingDAL.Poco
{
    public class CostCenter { }
    public class CostCenterPattern { }
    public class ResourceType { }
}
