/*
 * Holds one attendance entry for an employee on one date. It carries both the text codes and the
 * numeric ids for the Ou, party, party branch, work type, subtype, shift and leave, along with
 * hours and in and out times. Each property only reads and writes its own field. No member
 * converts a code to its id or checks that the two agree, so the code filling the entry decides
 * which side is meaningful.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// There is no constructor. On a fresh instance every id, Hours and Version are 0, every string
    /// is null and AttendanceDate is DateTime.MinValue. Because the setters also accept 0, an id of
    /// 0 does not by itself mean unset.
    /// </summary>
    public class DumpAttendanceDTO
    {
        #region Fields

        private string oucode;
        private string partycode;
        private string partybranchcode;
        private string contractnumber;
        private string employeecode;
        private string worktypecode;
        private string subtypecode;
        private string shiftcode;
        private DateTime attendancedate;
        /// <summary>
        /// daytype is a string here, unlike the byte Daytype on DailyAttendanceWithLeaveSummaryDTO,
        /// so copying a value between the two needs an explicit conversion.
        /// </summary>
        private string daytype;
        private string leavecode;
        /// <summary>
        /// Hours is a whole int, so a fractional duration cannot be stored.
        /// </summary>
        private int hours;
        private int ouid;
        private int partyid;
        private int partybranchid;
        private int mmdetailid;
        private int employeeid;
        private int departmentid;
        private string location;
        private int worktypeid;
        private int subtypeid;
        private int shiftid;
        private int leaveid;
        /// <summary>
        /// dailyattendanceid and version are plain ints with no automatic increment, so the value
        /// read back is exactly the one last set.
        /// </summary>
        private int dailyattendanceid;
        private int version;
        private string intime;
        private string outtime;
        private int postingpositionid;

        #endregion Fields

        #region

        public string OuCode
        {
            get { return oucode; }
            set { oucode = value; }
        }

        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }

        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }

        public string ContractNumber
        {
            get { return contractnumber; }
            set { contractnumber = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        public string SubTypeCode
        {
            get { return subtypecode; }
            set { subtypecode = value; }
        }

        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }

        public DateTime AttendanceDate
        {
            get { return attendancedate; }
            set { attendancedate = value; }
        }

        public string DayType
        {
            get { return daytype; }
            set { daytype = value; }
        }

        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }

        public int Hours
        {
            get { return hours; }
            set { hours = value; }
        }

        public int OuId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        /// <summary>
        /// The property is spelled Loctation while its field is named location, so code that maps
        /// by property name must use Loctation.
        /// </summary>
        public string Loctation
        {
            get { return location; }
            set { location = value; }
        }
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        public int SubTypeId
        {
            get { return subtypeid; }
            set { subtypeid = value; }
        }
        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }

        public int LeaveId
        {
            get { return leaveid; }
            set { leaveid = value; }
        }

        public int DailyAttendanceId
        {
            get { return dailyattendanceid; }
            set { dailyattendanceid = value; }
        }

        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// InTime and OutTime accept any string, including null or empty, with no time format
        /// enforced and no parsing done.
        /// </summary>
        public string InTime
        {
            get { return intime; }
            set { intime = value; }
        }

        public string OutTime
        {
            get { return outtime; }
            set { outtime = value; }
        }

        public int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }
        #endregion
    }
}
