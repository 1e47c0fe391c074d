// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.DTO.Period, written from their callers.
namespace Evrenia.AdminDAL.DTO.Period
{
    public class PeriodDTO { }
}
