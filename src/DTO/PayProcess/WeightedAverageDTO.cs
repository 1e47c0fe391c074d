/*
 * Holds one OU's employee count, gross total, weighted average and per-day weighted average along
 * with a zone label. Each value is a public property over a private field.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class WeightedAverageDTO
    {
        private int ouid = 0;
        private string oucode;
        private string ouname;
        private int numberofemployee = 0;
        /// <summary>
        /// WeightedAverage and WeightedAveragePerDay are stored values, not derived from GrossTotal
        /// or NumberOfEmployee, so callers must keep them consistent.
        /// </summary>
        private decimal grosstotal = 0;
        private decimal weightedaverage = 0;
        private string zone;
        private decimal weightedaverageperday = 0;
        public int OUId { get => ouid; set => ouid = value; }
        public string OUCode { get => oucode; set => oucode = value; }
        public string OUName { get => ouname; set => ouname = value; }
        public int NumberOfEmployee { get => numberofemployee; set => numberofemployee = value; }
        public decimal GrossTotal { get => grosstotal; set => grosstotal = value; }
        public decimal WeightedAverage { get => weightedaverage; set => weightedaverage = value; }
        public string Zone { get => zone; set => zone = value; }
        public decimal WeightedAveragePerDay { get => weightedaverageperday; set => weightedaverageperday = value; }
    }
}
