/*
 * Holds one flat record per employee of overtime figures, shift, work type and in/out times. Every
 * value is exposed through a plain get/set property over a private field, and the class does no
 * calculation or validation of its own.
 */
namespace Evrenia.PayrollDAL.DTO.OverTime
{
    public class LoadOverTimeFromDailyAttendanceDTO
    {
        /// <summary>
        /// No field has an initializer, so ints and decimals start at 0 and strings at null until a
        /// caller sets them.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int othours;
        private int totalduration;
        private decimal factorpercent;
        private int factorhours;
        private int shiftid;
        private string shiftcode;
        private string shiftdescription;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private int intime;
        private int outtime;
        private decimal comoffdays;
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        /// <summary>
        /// Hours, durations, ids and times are ints, while FactorPercent and CompOffDays are
        /// decimals, so only those two can keep fractional values.
        /// </summary>
        public int OTHours { get => othours; set => othours = value; }
        public int TotalDuration { get => totalduration; set => totalduration = value; }
        public decimal FactorPercent { get => factorpercent; set => factorpercent = value; }
        public int FactorHours { get => factorhours; set => factorhours = value; }
        public int ShiftId { get => shiftid; set => shiftid = value; }
        public string ShiftCode { get => shiftcode; set => shiftcode = value; }
        public string ShiftDescription { get => shiftdescription; set => shiftdescription = value; }
        public int WorkTypeId { get => worktypeid; set => worktypeid = value; }
        public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
        /// <summary>
        /// INTIME and OUTTIME are stored as raw ints, and nothing here checks that one comes before
        /// the other.
        /// </summary>
        public int INTIME { get => intime; set => intime = value; }
        public int OUTTIME { get => outtime; set => outtime = value; }
        public string WorkTypeName { get => worktypename; set => worktypename = value; }
        public decimal CompOffDays { get => comoffdays; set => comoffdays = value; }
    }
}
