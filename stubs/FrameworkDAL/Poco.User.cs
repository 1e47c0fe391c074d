// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.Poco.User, written from their callers.
namespace Evrenia.FrameworkDAL.Poco.User
{
    public class User { }
}
