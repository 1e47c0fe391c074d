/*
 * Holds one employee's attendance day as a flat set of fields behind get and set properties, with
 * no logic of its own. Each property reads and writes its backing field directly. Nothing checks
 * ranges, keeps the numeric times in step with their text forms, or recomputes hour totals when a
 * time changes. Whatever fills the object must set related fields together, and readers get back
 * exactly what was stored. Only the adjustment fields and error-log fields start with non-default
 * values. The error-log list starts null.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// Every string field except the adjustment number and the error-log code and name has no
    /// initializer, so it reads null until assigned.
    /// </summary>
    public class DailyAttendanceLoadFromPunchDTO
    {
        #region Variables
        /// <summary>
        /// The row key is zero until assigned, the int default, so zero cannot be told apart from
        /// an id that was never set.
        /// </summary>
        private int dailyattendanceid;
        /// <summary>
        /// DateTime is a struct, so an unset date reads DateTime.MinValue rather than null.
        /// </summary>
        private DateTime dailyattendanceattendancedate;
        /// <summary>
        /// The version is a short, not an int, so any value copied in from a wider type must fit in
        /// -32768 to 32767.
        /// </summary>
        private short dailyattendanceversion;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int shiftid;
        private string shiftcode;
        private string shiftdescription;

        /// <summary>
        /// The day type is a bare int with no meaning enforced here. DayTypeText is a separate
        /// string that is never derived from it.
        /// </summary>
        private int dailyattendancedaytype;
        /// <summary>
        /// Leave id, code and name are independent fields. Setting the id does not look up or
        /// change the code or name.
        /// </summary>
        private int leaveid;
        private string leavecode;
        private string leavename;
        /// <summary>
        /// In and out times are plain ints with no unit or range enforced here. InTimeInHrs and
        /// OutTimeInHrs hold text forms that must be set separately, since changing one never
        /// updates the other.
        /// </summary>
        private int dailyattendanceintime;
        private int dailyattendanceouttime;
        /// <summary>
        /// The hour and minute totals below are stored, not computed. Setting an in or out time
        /// leaves them unchanged, so a caller that edits times must recompute and set these as
        /// well.
        /// </summary>
        private int dailyattendanceworkedhours;
        private int dailyattendanceearlyin;
        private int dailyattendanceearlyout;
        private int dailyattendanceshorthours;
        private int dailyattendanceextrahours;
        private int dailyattendanceothours;
        /// <summary>
        /// This is the int counterpart of the decimal DailyAttendanceOverTimeFactorHours. The two
        /// fields are not kept in step, so a fractional value such as 1.5 stored in the decimal one
        /// is not reflected here.
        /// </summary>
        private int dailyattendanceotfactorhours;
        private string dailyattendanceremarks;
        private int dailyattendanceshiftmins;
        private int dailyattendancebushours;
        private int dailyattendanceperhours;
        /// <summary>
        /// As with leave, the department, work type and reason each keep id, code and name as
        /// independent fields, and the caller must set them together.
        /// </summary>
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private string dailyattendancelocation;
        private int dailyattendancelatein;
        private int dailyattendancelateout;
        private int reasonid;
        private string reasoncode;
        private string reasonname;
        /// <summary>
        /// These flags are bytes rather than bools, so any value from 0 to 255 is accepted; nothing
        /// here limits them to 0 and 1.
        /// </summary>
        private byte dailyattendanceismanualintime;
        private byte dailyattendanceismanualouttime;
        private byte dailyattendanceismanualdaytype;
        /// <summary>
        /// This starts at -1 instead of the int default 0. An object that never had an adjustment
        /// assigned reads -1, which stays distinct from an id of zero.
        /// </summary>
        private int dailyattendanceadjustmentid = -1;
        /// <summary>
        /// This defaults to the text None rather than null, so reading the adjustment number before
        /// assigning it never yields null.
        /// </summary>
        private string dailyattendanceadjustmentnumber = "None";
        /// <summary>
        /// These fields hold a second copy of in time, out time, day type and leave. Nothing here
        /// fills them from the current fields, so a caller that needs both must copy the current
        /// values in before overwriting them.
        /// </summary>
        private int dailyattendancepreviousintime;
        private int dailyattendancepreviousouttime;
        private int dailyattendancepreviousdaytype;
        private int dailyattendancepreviousleaveid;
        private string dailyattendancepreviousleavecode;
        private string dailyattendancepreviousleavename;
        /// <summary>
        /// Count is a plain int with no link to any collection in this object. It is not the size
        /// of DailyAttendanceErrorLogDTOs.
        /// </summary>
        private int count;
        /// <summary>
        /// The error-log id starts at -1 and its code and name at empty strings. An object with no
        /// error assigned therefore reads -1 with empty text, not 0 with nulls.
        /// </summary>
        private int errorlogid = -1;
        private string errorlogcode = "";
        private string errorlogname = "";
        /// <summary>
        /// This decimal field is separate from the int dailyattendanceotfactorhours above. Writing
        /// either one leaves the other unchanged.
        /// </summary>
        private decimal dailyattendanceovertimefactorhours;
        private string employeeworktypename;
        private string ouname;
        /// <summary>
        /// These display strings are not derived from the numeric fields, so they go stale if the
        /// numbers change after they are set.
        /// </summary>
        private string daytypetext;
        private string intimeinhrs;
        private string outtimeinhrs;
        #endregion

        #region Properties
        public int DailyAttendanceId
        {
            get { return dailyattendanceid; }
            set { dailyattendanceid = value; }
        }
        public DateTime DailyAttendanceAttendanceDate
        {
            get { return dailyattendanceattendancedate; }
            set { dailyattendanceattendancedate = value; }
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
        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }
        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }
        public int DailyAttendanceDayType
        {
            get { return dailyattendancedaytype; }
            set { dailyattendancedaytype = value; }
        }
        /// <summary>
        /// This property is declared after the day type but is backed by the short version field
        /// near the top, so its setter takes a short.
        /// </summary>
        public short DailyAttendanceVersion
        {
            get { return dailyattendanceversion; }
            set { dailyattendanceversion = value; }
        }
        public int LeaveId
        {
            get { return leaveid; }
            set { leaveid = value; }
        }
        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }
        public string LeaveName
        {
            get { return leavename; }
            set { leavename = value; }
        }
        public int DailyAttendanceInTime
        {
            get { return dailyattendanceintime; }
            set { dailyattendanceintime = value; }
        }
        public int DailyAttendanceOutTime
        { 
            get { return dailyattendanceouttime; }
            set { dailyattendanceouttime = value; }
        }
        public int DailyAttendanceWorkedHours
        {
            get { return dailyattendanceworkedhours; }
            set { dailyattendanceworkedhours = value; }
        }
        public int DailyAttendanceEarlyIn
        {
            get { return dailyattendanceearlyin; }
            set { dailyattendanceearlyin = value; }
        }
        public int DailyAttendanceEarlyOut
        {
            get { return dailyattendanceearlyout; }
            set { dailyattendanceearlyout = value; }
        }
        public int DailyAttendanceShortHours
        {
            get { return dailyattendanceshorthours; }
            set { dailyattendanceshorthours = value; }
        }
        public int DailyAttendanceExtraHours
        {
            get { return dailyattendanceextrahours; }
            set { dailyattendanceextrahours = value; }
        }
        public int DailyAttendanceOtHours
        {
            get { return dailyattendanceothours; }
            set { dailyattendanceothours = value; }
        }
        public int DailyAttendanceOtFactorHours
        {
            get { return dailyattendanceotfactorhours; }
            set { dailyattendanceotfactorhours = value; }
        }
        public string DailyAttendanceRemarks
        {
            get { return dailyattendanceremarks; }
            set { dailyattendanceremarks = value; }
        }
        public int DailyAttendanceShiftMins
        {
            get { return dailyattendanceshiftmins; }
            set { dailyattendanceshiftmins = value; }
        }
        public int DailyAttendanceBusHours
        {
            get { return dailyattendancebushours; }
            set { dailyattendancebushours = value; }
        }
        public int DailyAttendancePerHours
        {
            get { return dailyattendanceperhours; }
            set { dailyattendanceperhours = value; }
        }
        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
        public string DailyAttendanceLocation
        {
            get { return dailyattendancelocation; }
            set { dailyattendancelocation = value; }
        }
        public int DailyAttendanceLateIn
        {
            get { return dailyattendancelatein; }
            set { dailyattendancelatein = value; }
        }
        public int DailyAttendanceLateOut
        {
            get { return dailyattendancelateout; }
            set { dailyattendancelateout = value; }
        }
        public int ReasonId
        {
            get { return reasonid; }
            set { reasonid = value; }
        }
        public string ReasonCode
        {
            get { return reasoncode; }
            set { reasoncode = value; }
        }
        public string ReasonName
        {
            get { return reasonname; }
            set { reasonname = value; }
        }
        public byte DailyAttendanceIsManualInTime
        {
            get { return dailyattendanceismanualintime; }
            set { dailyattendanceismanualintime = value; }
        }
        public byte DailyAttendanceIsManualOutTime
        {
            get { return dailyattendanceismanualouttime; }
            set { dailyattendanceismanualouttime = value; }
        }
        public byte DailyAttendanceIsManualDayType
        {
            get { return dailyattendanceismanualdaytype; }
            set { dailyattendanceismanualdaytype = value; }
        }
        /// <summary>
        /// This getter returns -1 until a value is assigned, because of the field initializer.
        /// </summary>
        public int DailyAttendanceAdjustmentId
        {
            get { return dailyattendanceadjustmentid; }
            set { dailyattendanceadjustmentid = value; }
        }
        /// <summary>
        /// This getter returns None until a value is assigned. Assigning null here does store null,
        /// since the setter does no check.
        /// </summary>
        public string DailyAttendanceAdjustmentNumber
        {
            get { return dailyattendanceadjustmentnumber; }
            set { dailyattendanceadjustmentnumber = value; }
        }
        public int DailyAttendancePreviousInTime
        {
            get { return dailyattendancepreviousintime; }
            set { dailyattendancepreviousintime = value; }
        }
        public int DailyAttendancePreviousOutTime
        {
            get { return dailyattendancepreviousouttime; }
            set { dailyattendancepreviousouttime = value; }
        }
        public int DailyAttendancePreviousDayType
        {
            get { return dailyattendancepreviousdaytype; }
            set { dailyattendancepreviousdaytype = value; }
        }

        public int DailyAttendancePreviousLeaveId
        {
            get { return dailyattendancepreviousleaveid; }
            set { dailyattendancepreviousleaveid = value; }
        }
        public string DailyAttendancePreviousLeaveCode
        {
            get { return dailyattendancepreviousleavecode; }
            set { dailyattendancepreviousleavecode = value; }
        }
        public string DailyAttendancePreviousLeaveName
        {
            get { return dailyattendancepreviousleavename; }
            set { dailyattendancepreviousleavename = value; }
        }
        /// <summary>
        /// Count is stored as given, and nothing here increments it.
        /// </summary>
        public int Count
        {
            get { return count; }
            set { count = value; }
        }

        public decimal DailyAttendanceOverTimeFactorHours
        {
            get { return dailyattendanceovertimefactorhours; }
            set { dailyattendanceovertimefactorhours = value; }
        }

        /// <summary>
        /// EmployeeWorkTypeName is separate from WorkTypeName, and neither is filled from the
        /// other.
        /// </summary>
        public string EmployeeWorkTypeName
        {
            get { return employeeworktypename; }
            set { employeeworktypename = value; }
        }

        public string OuName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        /// <summary>
        /// This getter reads -1 until set, and setting it does not touch the error-log code, name
        /// or list.
        /// </summary>
        public int ErrorLogId
        {
            get { return errorlogid; }
            set { errorlogid = value; }
        }

        public string ErrorLogCode
        {
            get { return errorlogcode; }
            set { errorlogcode = value; }
        }

        public string ErrorLogName
        {
            get { return errorlogname; }
            set { errorlogname = value; }
        }

        public string DayTypeText
        {
            get { return daytypetext; }
            set { daytypetext = value; }
        }

        /// <summary>
        /// This text is independent of DailyAttendanceInTime. Both must be set for them to agree.
        /// </summary>
        public string InTimeInHrs
        {
            get { return intimeinhrs; }
            set { intimeinhrs = value; }
        }

        public string OutTimeInHrs
        {
            get { return outtimeinhrs; }
            set { outtimeinhrs = value; }
        }
        /// <summary>
        /// This auto-property has no initializer, so it is null until assigned and readers must
        /// check for null before enumerating. Setting it does not change ErrorLogId, ErrorLogCode
        /// or ErrorLogName.
        /// </summary>
        public List<DailyAttendanceErrorLogDTO> DailyAttendanceErrorLogDTOs { get; set; }
        #endregion
    }
}
