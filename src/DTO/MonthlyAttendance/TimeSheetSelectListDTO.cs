/*
 * A selectable timesheet row for lists. It holds the timesheet id, number and date, the posting
 * position and MMDetailId links, employee, party, branch, role, pay period and country ids with
 * their names, and four DateTime bounds for the attendance and hitch periods. Status appears both
 * as an int StatusValue and as text. It also carries a list of download URLs and a list of history
 * entries. No member is computed or validated, and both lists are null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class TimeSheetSelectListDTO
    {
        private int timesheetid;

        public int TimeSheetId
        {
            get { return timesheetid; }
            set { timesheetid = value; }
        }

        private string timesheetnumber;

        public string TimeSheetNumber
        {
            get { return timesheetnumber; }
            set { timesheetnumber = value; }
        }

        /// <summary>
        /// TimeSheetDate is a DateTime here but a string in CrewTimesheetStatusDTO, so moving a
        /// value between them needs parsing or formatting.
        /// </summary>
        private DateTime timesheetdate;

        public DateTime TimeSheetDate
        {
            get { return timesheetdate; }
            set { timesheetdate = value; }
        }

        /// <summary>
        /// PostingPositionId and MMDetailId are plain ints that read 0 when unset.
        /// </summary>
        private int postingpositionid;

        public int PostingPositionId
        {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }

        private int mmdetailid;

        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        private int employeeid;

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        private string employeecode;

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        private string employeename;

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        private string documentnumber;

        public string DocumentNumber
        {
            get { return documentnumber; }
            set { documentnumber = value; }
        }

        private int partyid;

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        private string partyname;

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        private int partybranchid;

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        private string partybranchname;

        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        /// <summary>
        /// RoleId is paired with RoleName, and the two are set independently.
        /// </summary>
        private int roleid;

        public int RoleId
        {
            get { return roleid; }
            set { roleid = value; }
        }

        private string rolename;

        public string RoleName
        {
            get { return rolename; }
            set { rolename = value; }
        }

        /// <summary>
        /// The attendance range and the hitch range are two separate DateTime pairs. Both read
        /// DateTime.MinValue when unset, and neither pair is checked for order or overlap.
        /// </summary>
        private DateTime attendancefromdate;

        public DateTime AttendanceFromDate
        {
            get { return attendancefromdate; }
            set { attendancefromdate = value; }
        }

        private DateTime attendancetodate;

        public DateTime AttendanceToDate
        {
            get { return attendancetodate; }
            set { attendancetodate = value; }
        }

        private DateTime hitchfromdate;

        public DateTime HitchFromDate
        {
            get { return hitchfromdate; }
            set { hitchfromdate = value; }
        }

        private DateTime hitchtodate;

        public DateTime HitchToDate
        {
            get { return hitchtodate; }
            set { hitchtodate = value; }
        }

        /// <summary>
        /// StatusValue and Status are set separately, so nothing keeps the number and the text in
        /// agreement.
        /// </summary>
        private int statusvalue;

        public int StatusValue
        {
            get { return statusvalue; }
            set { statusvalue = value; }
        }

        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// PostingPositionStatus is free text kept apart from the timesheet's own Status.
        /// </summary>
        private string postingpositionstatus;

        public string PostingPositionStatus
        {
            get { return postingpositionstatus; }
            set { postingpositionstatus = value; }
        }

        /// <summary>
        /// PayperiodId and PayperiodName are set independently, with no lookup between them.
        /// </summary>
        private int payperiodid;

        public int PayperiodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        private string payperiodname;

        public string PayperiodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        /// <summary>
        /// CountryId and CountryName are likewise a separate id and text pair.
        /// </summary>
        private int countryid;

        public int CountryId
        {
            get { return countryid; }
            set { countryid = value; }
        }

        private string countryname;

        public string CountryName
        {
            get { return countryname; }
            set { countryname = value; }
        }

        /// <summary>
        /// A List&lt;string&gt; with no initializer, so DownloadUrl is null, not empty, on a new
        /// instance, and calling Add before assignment throws NullReferenceException.
        /// </summary>
        private List<string> downloadurl;

        public List<string> DownloadUrl
        {
            get { return downloadurl; }
            set { downloadurl = value; }
        }

        /// <summary>
        /// Holds CrewTimesheetActivitiHistoryDTO entries, whose members are public string fields.
        /// This list also starts as null.
        /// </summary>
        private List<CrewTimesheetActivitiHistoryDTO> crewtimesheetactivitihistorydtos;

        public List<CrewTimesheetActivitiHistoryDTO> CrewTimesheetActivitiHistoryDTOs
        {
            get { return crewtimesheetactivitihistorydtos; }
            set { crewtimesheetactivitihistorydtos = value; }
        }
    }
}
