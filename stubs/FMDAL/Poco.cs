// Stand-in for the maker's Evrenia.FMDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FMDAL.Poco, written from their callers.
namespace Evrenia.FMDAL.Poco
{
    public class PartyBranchLocation { }
}
