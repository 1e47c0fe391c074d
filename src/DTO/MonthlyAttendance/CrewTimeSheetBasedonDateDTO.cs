/*
 * Holds crew timesheet data as plain settable properties. CrewTimeSheetBasedonDateDTO is one row
 * per crew member and posting position, with its period, hitch and filled-in ranges.
 * CrewTimeSheetFullDTO wraps a list of status rows together with pending, rejected and approval
 * counts. No member reads, checks or converts any value.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class CrewTimeSheetBasedonDateDTO
    {
        private int postingpositionid;
        private int crewid;
        private string crewaccountid;
        private string firstname;
        private string middlename;
        private string lastname;

        /// <summary>
        /// All six date fields are strings, so no parsing or range check happens here. A FromDate
        /// later than ToDate, or text in any format, is stored as given, and unset fields stay
        /// null.
        /// </summary>
        private string fromdate;
        private string todate;
        private string timesheetstatus;
        private string hitchstartdate;
        private string hitchenddate;
        private string timesheetfilledfromdate;
        private string timesheetfilledtodate;

        public int PostingPositionId { get => postingpositionid; set => postingpositionid = value; }
        public int CrewId { get => crewid; set => crewid = value; }
        public string CrewAccountId { get => crewaccountid; set => crewaccountid = value; }
        public string FirstName { get => firstname; set => firstname = value; }
        public string MiddleName { get => middlename; set => middlename = value; }
        public string LastName { get => lastname; set => lastname = value; }
        public string FromDate { get => fromdate; set => fromdate = value; }
        public string ToDate { get => todate; set => todate = value; }
        public string TimeSheetStatus { get => timesheetstatus; set => timesheetstatus = value; }
        public string HitchStartDate { get => hitchstartdate; set => hitchstartdate = value; }
        public string HitchEndDate { get => hitchenddate; set => hitchenddate = value; }
        public string TimeSheetFilledFromDate { get => timesheetfilledfromdate; set => timesheetfilledfromdate = value; }
        public string TimeSheetFilledToDate { get => timesheetfilledtodate; set => timesheetfilledtodate = value; }
    }
    
    /// <summary>
    /// The three counts are independent fields and are not derived from CrewTimesheetStatusDTOs, so
    /// whoever fills this object must keep them in step with the list. For example, two pending
    /// rows in the list do not by themselves make PendingCount 2.
    /// </summary>
    public class CrewTimeSheetFullDTO
    {
        private int pendingcount;
        private int rejectedcount;
        private int approvalcount;
        /// <summary>
        /// Starts as an empty list, so a new instance can be appended to and enumerated without a
        /// null check. It becomes null only if null is assigned through the setter.
        /// </summary>
        private System.Collections.Generic.List<CrewTimesheetStatusDTO> crewtimesheetstatusdtos = new System.Collections.Generic.List<CrewTimesheetStatusDTO>();

        public int PendingCount { get => pendingcount; set => pendingcount = value; }
        public int RejectedCount { get => rejectedcount; set => rejectedcount = value; }
        public int ApprovalCount { get => approvalcount; set => approvalcount = value; }
        public System.Collections.Generic.List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOs { get => crewtimesheetstatusdtos; set => crewtimesheetstatusdtos = value; }
    }
}
