// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.DTO.Period, written from their callers.
namespace Evrenia.AdminDAL.DTO.Period
{
    public class PeriodDTO
    {
        public int PeriodId { get; set; }
        public System.DateTime PeriodFromDate { get; set; }
        public System.DateTime PeriodToDate { get; set; }
        public string PeriodCode { get; set; }
        public string PeriodName { get; set; }
    }
}
