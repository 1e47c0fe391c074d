namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// One attendance break-up row per Particulars value. The category amounts are decimals, so
    /// half days are kept exactly.
    /// </summary>
    public class BreakUpEmployeesAttendanceSummaryDTO
    {
        private string particulars;
        /// <summary>
        /// The Particulars
        /// </summary>
        public string Particulars
        {
            set { particulars = value; }
            get { return particulars; }
        }
        /// <summary>
        /// The categories below are not summed into Total by this class.
        /// </summary>
        private decimal total = 0;
        /// <summary>
        /// The Total
        /// </summary>
        public decimal Total
        {
            set { total = value; }
            get { return total; }
        }
        private decimal worked = 0;
        /// <summary>
        /// The Worked
        /// </summary>
        public decimal Worked
        {
            set { worked = value; }
            get { return worked; }
        }
        private decimal absent = 0;
        /// <summary>
        /// The Absent
        /// </summary>
        public decimal Absent
        {
            set { absent = value; }
            get { return absent; }
        }        
        private decimal leave = 0;
        /// <summary>
        /// The Leave
        /// </summary>
        public decimal Leave
        {
            set { leave = value; }
            get { return leave; }
        }
        private decimal woff = 0;
        /// <summary>
        /// The WOff
        /// </summary>
        public decimal WOff
        {
            set { woff = value; }
            get { return woff; }
        }
        private decimal holiday = 0;
        /// <summary>
        /// The Holiday
        /// </summary>
        public decimal Holiday
        {
            set { holiday = value; }
            get { return holiday; }
        }
        private decimal compwork = 0;
        /// <summary>
        /// The Comp Work
        /// </summary>
        public decimal CompWork
        {
            set { compwork = value; }
            get { return compwork; }
        }
        private decimal compleave = 0;
        /// <summary>
        /// The Comp Leave
        /// </summary>
        public decimal CompLeave
        {
            set { compleave = value; }
            get { return compleave; }
        }
        private decimal others = 0;
        /// <summary>
        /// The Others
        /// </summary>
        public decimal Others
        {
            set { others = value; }
            get { return others; }
        }
        /// <summary>
        /// The occurrence counts below are ints, while the day amounts above are decimals.
        /// </summary>
        private int otnumber = 0;
        /// <summary>
        /// The OT Number
        /// </summary>
        public int OTNumber
        {
            set { otnumber = value; }
            get { return otnumber; }
        }
        private int lateinnumber = 0;
        /// <summary>
        /// The LateIn Number
        /// </summary>
        public int LateInNumber
        {
            set { lateinnumber = value; }
            get { return lateinnumber; }
        }
        private int earlyoutnumber = 0;
        /// <summary>
        /// The EarlyOut Number
        /// </summary>
        public int EarlyOutNumber
        {
            set { earlyoutnumber = value; }
            get { return earlyoutnumber; }
        }
        /// <summary>
        /// The hour totals are ints, so only whole hours fit. Any fraction must be rounded or
        /// truncated before it is assigned.
        /// </summary>
        private int totalothours = 0;
        /// <summary>
        /// The Total OT Hours
        /// </summary>
        public int TotalOTHours
        {
            set { totalothours = value; }
            get { return totalothours; }
        }
        private int totallateinhours = 0;
        /// <summary>
        /// The Total LateIn Hours
        /// </summary>
        public int TotalLateInHours
        {
            set { totallateinhours = value; }
            get { return totallateinhours; }
        }
        private int totalearlyouthours = 0;
        /// <summary>
        /// The Total EarlyOut Hours
        /// </summary>
        public int TotalEarlyOutHours
        {
            set { totalearlyouthours = value; }
            get { return totalearlyouthours; }
        }
        /// <summary>
        /// Unlike the other hour totals, this one is a decimal, so weighted hours such as 7.5 are
        /// kept.
        /// </summary>
        private decimal totalotfactorhours = 0;
        /// <summary>
        /// The Total OT Factor Hours
        /// </summary>
        public decimal TotalOTFactorHours
        {
            set { totalotfactorhours = value; }
            get { return totalotfactorhours; }
        }
    }
}
