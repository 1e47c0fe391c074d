// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.ReportFormat, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.ReportFormat
{
    public class ReportFormat { }
}
