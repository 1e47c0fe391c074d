// Stand-in for the maker's Evrenia.LogisticsDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.LogisticsDAL.Poco.Reporting, written from their callers.
namespace Evrenia.LogisticsDAL.Poco.Reporting
{
    public class VehicleReport { }
}
