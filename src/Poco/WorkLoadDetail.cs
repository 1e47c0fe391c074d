/*
 * Holds one line of a WorkLoad. For a department, work type and shift it stores a Strength as a
 * double, so fractional head counts such as 2.5 are allowed, along with day counts for holidays,
 * working days, half working days and weekly offs.
 */
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.MMDAL.Poco;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WorkLoadDetail
    public class WorkLoadDetail
    {
        private int id;
        private WorkLoad workload;
        private Department department;
        private Gcm worktype;
        private Shift shift;
        private double strength;
        private short slno;
        /// <summary>
        /// The four day counts are independent ints. Nothing checks that they add up to the days
        /// between the parent's FromDate and ToDate, or that none of them is negative.
        /// </summary>
        private int holiday;
        private int workingday;
        private int halfworkingday;
        private int weeklyoff;
        public virtual int Id { get => id; set => id = value; }
        public virtual WorkLoad WorkLoad { get => workload; set => workload = value; }
        public virtual Department Department { get => department; set => department = value; }
        public virtual Gcm WorkType { get => worktype; set => worktype = value; }
        public virtual Shift Shift { get => shift; set => shift = value; }
        public virtual double Strength { get => strength; set => strength = value; }
        public virtual short SlNo { get => slno; set => slno = value; }
        public virtual int Holiday { get => holiday; set => holiday = value; }
        public virtual int WorkingDay { get => workingday; set => workingday = value; }
        public virtual int HalfWorkingDay { get => halfworkingday; set => halfworkingday = value; }
        public virtual int WeeklyOff { get => weeklyoff; set => weeklyoff = value; }
    }
    #endregion
}
