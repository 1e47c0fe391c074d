// Stand-in for the maker's Evrenia.MaintenanceDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.MaintenanceDAL.Poco, written from their callers.
namespace Evrenia.MaintenanceDAL.Poco
{
    public class Activity { }
}
