namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// One row per shift. The counts are supplied by the caller, and the total is not checked
    /// against MaleCount plus FemaleCount.
    /// </summary>
    public class AttendanceShiftSummaryDTO
    {
        private int shiftid = 0;
        /// <summary>
        /// The Shift Id
        /// </summary>
        public int ShiftId
        {
            set { shiftid = value; }
            get { return shiftid; }
        }
        private string shiftcode;
        /// <summary>
        /// The Shift Code
        /// </summary>
        public string ShiftCode
        {
            set { shiftcode = value; }
            get { return shiftcode; }
        }
        private string shiftdescription;
        /// <summary>
        /// The Shift Description
        /// </summary>
        public string ShiftDescription
        {
            set { shiftdescription = value; }
            get { return shiftdescription; }
        }
        private int noofemployee = 0;
        /// <summary>
        /// The No.of Employee
        /// </summary>
        public int NoofEmployee
        {
            set { noofemployee = value; }
            get { return noofemployee; }
        }
        /// <summary>
        /// The date range is kept as text and is never parsed here, so its format is whatever the
        /// producer writes.
        /// </summary>
        private string fromdate;
        /// <summary>
        /// The FromDate
        /// </summary>
        public string FromDate
        {
            set { fromdate= value; }
            get { return fromdate; }
        }        
        private string todate;
        /// <summary>
        /// The ToDate
        /// </summary>
        public string ToDate
        {
            set { todate= value; }
            get { return todate; }
        }
        /// <summary>
        /// The two gender counts need not add up to NoofEmployee.
        /// </summary>
        private int malecount = 0;
        /// <summary>
        /// The No.of Male Count
        /// </summary>
        public int MaleCount
        {
            set { malecount = value; }
            get { return malecount; }
        }
        private int femalecount = 0;
        /// <summary>
        /// The No.of Female Count
        /// </summary>
        public int FemaleCount
        {
            set { femalecount = value; }
            get { return femalecount; }
        }
    }
}
