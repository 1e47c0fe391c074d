// Stand-in for the maker's Evrenia.CRMDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.CRMDAL.Poco, written from their callers.
namespace Evrenia.CRMDAL.Poco
{
    public class WorkType { }
}
