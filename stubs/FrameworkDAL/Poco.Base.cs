// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.Base, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.Base
{
    public class FinalRootFrame { }
}
