// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.Reporting, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.Reporting
{
    public class ContactReport { }
    public class CostCenterPatternReport { }
    public class CostCenterReport { }
    public class EntityReport { }
    public class GcmReport { }
    public class LocationReport { }
    public class UserReport { }
    public class CityReport { }
}
