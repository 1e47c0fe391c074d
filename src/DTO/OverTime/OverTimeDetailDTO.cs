/*
 * Holds one overtime detail line: its own id, the parent OverTimeId, a serial number and employee
 * values. It keeps times in two forms, short numbers such as OverTimeDetailFromTime and strings
 * such as OverTimeCalInTime. It also has a double factor and comp-off value, int daily attendance
 * figures and a list of OverTimeDetailAddon items. Each property reads and writes only its own
 * field, so the short and string forms of a time stay independent unless a caller keeps them in
 * step.
 */
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.OverTime
{
    public class OverTimeDetailDTO
    {
        private int overtimedetailid;
        /// <summary>
        /// Holds the parent header's id. Nothing here checks it against OverTimeDTO.OverTimeId, so
        /// a detail placed in OverTimeDetailArray can carry a different value.
        /// </summary>
        private int overtimeid;
        private string overtimecalintime;
        private string overtimecalouttime;
        private string overtimecalduration;
        private string overtimecalfactorhrs;
        private string overtimecalactualhours;
        /// <summary>
        /// A short with no uniqueness or ordering check, so two rows can share a serial number.
        /// </summary>
        private short overtimedetailslno;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// From, to, duration, factor hours and actual hours are shorts, with a range of -32768 to
        /// 32767. Storing an int value needs a cast, and an unchecked (short)40000 wraps to -25536.
        /// </summary>
        private short overtimedetailfromtime;
        private short overtimedetailtotime;
        private short overtimedetailduration;
        private short overtimedetailfactorhrs;
        /// <summary>
        /// A double, so 1.5 is stored exactly but 0.1 is not. OverTimeDetailFactorHrs is a separate
        /// short and is not derived from this value here.
        /// </summary>
        private double overtimedetailfactor;
        private string worktypename;
        private string shiftdescription;
        /// <summary>
        /// Has no initialiser, so it is null on a new instance, unlike OverTimeDTO's detail list,
        /// which starts empty. Callers must assign a list before adding to it.
        /// </summary>
        private IList<OverTimeDetailAddon> overtimedetailaddon;
        private short overtimedetailactualhours;
        private double overtimedetailcompoffdays;
        /// <summary>
        /// These three are ints, wider than the short time fields above, so copying one into such a
        /// field needs an explicit cast.
        /// </summary>
        private int dailyattothrs;
        private int dailyintime;
        private int dailyouttime;

        public int OverTimeDetailId
        {
            get { return overtimedetailid; }
            set { overtimedetailid = value; }
        }
        public int OverTimeId
        {
            get { return overtimeid; }
            set { overtimeid = value; }
        }
        public short OverTimeDetailSlNo
        {
            get { return overtimedetailslno; }
            set { overtimedetailslno = value; }
        }
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        public short OverTimeDetailFromTime
        {
            get { return overtimedetailfromtime; }
            set { overtimedetailfromtime = value; }
        }
        public short OverTimeDetailToTime
        {
            get { return overtimedetailtotime; }
            set { overtimedetailtotime = value; }
        }
        public short OverTimeDetailDuration
        {
            get { return overtimedetailduration; }
            set { overtimedetailduration = value; }
        }
        public double OverTimeDetailFactor
        {
            get { return overtimedetailfactor; }
            set { overtimedetailfactor = value; }
        }
        public short OverTimeDetailFactorHrs
        {
            get { return overtimedetailfactorhrs; }
            set { overtimedetailfactorhrs = value; }
        }
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }

        public IList<OverTimeDetailAddon> OverTimeDetailAddon
        {
            get { return overtimedetailaddon; }
            set { overtimedetailaddon = value; }
        }

        public string OverTimeCalInTime
        {
            get { return overtimecalintime; }
            set { overtimecalintime = value; }
        }
        public string OverTimeCalOutTime
        {
            get { return overtimecalouttime; }
            set { overtimecalouttime = value; }
        }
        public string OverTimeCalDuration
        {
            get { return overtimecalduration; }
            set { overtimecalduration = value; }
        }
        public string OverTimeCalFactorHrs
        {
            get { return overtimecalfactorhrs; }
            set { overtimecalfactorhrs = value; }
        }
        public string OverTimeCalActualHours
        {
            get { return overtimecalactualhours; }
            set { overtimecalactualhours = value; }
        }
        public short OverTimeDetailActualHours
        {
            get { return overtimedetailactualhours; }
            set { overtimedetailactualhours = value; }
        }
        public double OverTimeDetailCompOffDays
        {
            get { return overtimedetailcompoffdays; }
            set { overtimedetailcompoffdays = value; }
        }
        public int DailyAttOtHrs
        {
            get { return dailyattothrs; }
            set { dailyattothrs = value; }
        }
        public int DailyInTime
        {
            get { return dailyintime; }
            set { dailyintime = value; }
        }
        public int DailyOutTime
        {
            get { return dailyouttime; }
            set { dailyouttime = value; }
        }
    }
}
