/*
 * Data holders for crew timesheet approval. CrewTimesheetStatusDTO carries one timesheet's header,
 * day totals, status, and submit and verify stamps, and nests lists of daily attendance rows,
 * approver rows, downloadable files and approval label names. CrewTimesheetActivitiDTO and
 * CrewTimesheetActivitiHistoryDTO hold process data as public string fields.
 * CrewTimesheetActivitiRequestDTO pairs a timesheet id and process instance id with remarks and a
 * status. CrewTimesheetHistoryOutPutDTO is a display row. No type here validates or computes
 * anything, and no list is created by the class, so every collection starts as null.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.UploadDownloadFile;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class CrewTimesheetStatusDTO
    {
        /// <summary>
        /// The backing field is spelled without the second 'e', but TimeSheetId is the public name.
        /// As an int it reads 0 until assigned, so 0 cannot be told apart from an unset id.
        /// </summary>
        private int timsheetid;

        public int TimeSheetId
        {
            get { return timsheetid; }
            set { timsheetid = value; }
        }

        private string timesheetnumber;

        public string TimeSheetNumber
        {
            get { return timesheetnumber; }
            set { timesheetnumber = value; }
        }

        private int employeeid;

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        /// <summary>
        /// CrewId is a string here, unlike the int EmployeeId and TimeSheetId, so callers compare
        /// it as text.
        /// </summary>
        private string crewid;

        public string CrewId
        {
            get { return crewid; }
            set { crewid = value; }
        }

        private string crew;

        public string Crew
        {
            get { return crew; }
            set { crew = value; }
        }

        private string project;

        public string Project
        {
            get { return project; }
            set { project = value; }
        }

        private string rolecode;

        public string RoleCode
        {
            get { return rolecode; }
            set { rolecode = value; }
        }

        private string rolename;

        public string RoleName
        {
            get { return rolename; }
            set { rolename = value; }
        }

        /// <summary>
        /// HitchDate and TimeSheetDate are plain strings, so no parsing or format check happens
        /// here. Sorting or comparing them compares text, not dates.
        /// </summary>
        private string hitchdate;

        public string HitchDate
        {
            get { return hitchdate; }
            set { hitchdate = value; }
        }

        private string timesheetdate;

        public string TimeSheetDate
        {
            get { return timesheetdate; }
            set { timesheetdate = value; }
        }

        /// <summary>
        /// Day counts are decimals, so fractions such as 0.5 survive without rounding.
        /// </summary>
        private decimal sitedays;

        public decimal SiteDays
        {
            get { return sitedays; }
            set { sitedays = value; }
        }

        private decimal yarddays;

        public decimal YardDays
        {
            get { return yarddays; }
            set { yarddays = value; }
        }

        /// <summary>
        /// TotalDays is stored, not derived. Setting SiteDays to 10 and YardDays to 5 leaves
        /// TotalDays at 0 until it is assigned too.
        /// </summary>
        private decimal totaldays;

        public decimal TotalDays
        {
            get { return totaldays; }
            set { totaldays = value; }
        }

        /// <summary>
        /// Status is free text with no fixed set of values enforced by this class.
        /// </summary>
        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// The process instance id is an int here, while CrewTimesheetActivitiDTO and
        /// CrewTimesheetActivitiHistoryDTO keep PROC_INST_ID_ as a string. Moving a value across
        /// means parsing, for example "42" to 42, and a non-numeric string fails that parse.
        /// </summary>
        private int proc_inst_id_;

        public int PROC_INST_ID_
        {
            get { return proc_inst_id_; }
            set { proc_inst_id_ = value; }
        }

        /// <summary>
        /// NumberofApprover is set independently of CrewApprovalListDTOs. Nothing here keeps it
        /// equal to that list's Count.
        /// </summary>
        private int numberofapprover;

        public int NumberofApprover
        {
            get { return numberofapprover; }
            set { numberofapprover = value; }
        }

        private string client;

        public string Client
        {
            get { return client; }
            set { client = value; }
        }

        private string clientlocation;

        public string ClientLocation
        {
            get { return clientlocation; }
            set { clientlocation = value; }
        }

        private string submittedbyuser;

        public string SubmittedByUser
        {
            get { return submittedbyuser; }
            set { submittedbyuser = value; }
        }

        /// <summary>
        /// Submit and verify timestamps are strings, so their format is whatever the filling code
        /// wrote.
        /// </summary>
        private string submitteddatetime;

        public string SubmittedDateTime
        {
            get { return submitteddatetime; }
            set { submitteddatetime = value; }
        }

        private string verifiedbyuser;

        public string VerifiedByUser
        {
            get { return verifiedbyuser; }
            set { verifiedbyuser = value; }
        }

        private string verifieddatetime;

        public string VerifiedDateTime
        {
            get { return verifieddatetime; }
            set { verifieddatetime = value; }
        }

        /// <summary>
        /// This list field has no initializer, so it is null on a new instance, and calling Add
        /// before assigning a list throws NullReferenceException. The same holds for the approver,
        /// file and label-name lists below.
        /// </summary>
        private List<EmployeeDailyAttendanceLoadDTO> employeedailyattendanceloaddtos;

        public List<EmployeeDailyAttendanceLoadDTO> EmployeeDailyAttendanceLoadDTOs
        {
            get { return employeedailyattendanceloaddtos; }
            set { employeedailyattendanceloaddtos = value; }
        }

        private List<CrewApprovalListDTO> crewapprovallistdtos;

        public List<CrewApprovalListDTO> CrewApprovalListDTOs
        {
            get { return crewapprovallistdtos; }
            set { crewapprovallistdtos = value; }

        }

        private List<FileDownloadDTO> filedownloaddtos;

        public List<FileDownloadDTO> FileDownloadDTOs
        {
            get { return filedownloaddtos; }
            set { filedownloaddtos = value; }
        }

        /// <summary>
        /// PartyId, PartyBranchId and AllocationId read 0 until set, just like the other int ids.
        /// </summary>
        private int partyid;

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        private int partybranchid;

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        private int allocationid;

        public int AllocationId
        {
            get { return allocationid; }
            set { allocationid = value; }
        }

        /// <summary>
        /// A list of single-property objects rather than a List&lt;string&gt;, so each label name
        /// is reached through LabelName.
        /// </summary>
        private List<CrewApprovalLabelNameDTO> crewapprovallabelnamedtos;

        public List<CrewApprovalLabelNameDTO> CrewApprovalLabelNameDTOs
        {
            get {return crewapprovallabelnamedtos; }
            set { crewapprovallabelnamedtos = value; }
        }
    }

    /// <summary>
    /// Members are public fields rather than properties, so any binding or mapping that reflects
    /// over properties alone will not see them. Every member is a string, including
    /// ACTIONDATEANDTIME.
    /// </summary>
    public class CrewTimesheetActivitiDTO
    {
        public string PROC_INST_ID_;
        public string OBJECTID;
        public string DOCUMENTNUMBER;
        public string STATUS;
        public string LEVELWISESTATUS;
        public string ASSIGNEE;
        public string ACTIONDATEANDTIME;
    }

    /// <summary>
    /// Carries only the two ids plus free-text Remarks and Status, and checks none of them.
    /// </summary>
    public class CrewTimesheetActivitiRequestDTO
    {
        private int timsheetid;

        public int TimeSheetId
        {
            get { return timsheetid; }
            set { timsheetid = value; }
        }

        private int proc_inst_id_;

        public int PROC_INST_ID_
        {
            get { return proc_inst_id_; }
            set { proc_inst_id_ = value; }
        }

        private string remarks;

        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }
    }

    /// <summary>
    /// Like CrewTimesheetActivitiDTO, this type uses public string fields. SlNO is a long, which
    /// reads 0 when unset.
    /// </summary>
    public class CrewTimesheetActivitiHistoryDTO
    {
        public string PROC_INST_ID_;
        public string OBJECTID;
        public string DOCUMENTNUMBER;
        public string ASSIGNEE;
        public string STATUS;
        public string COMMENT;
        public string COMMENTTIME;
        /// <summary>
        /// SlNO is the only non-string member of this type.
        /// </summary>
        public long SlNO;
    }

    /// <summary>
    /// A display row for one history entry. Every member is a string, including TimeStamp, so
    /// ordering these rows by TimeStamp is a text ordering.
    /// </summary>
    public class CrewTimesheetHistoryOutPutDTO
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string organisation;

        public string Organisation
        {
            get { return organisation; }
            set { organisation = value; }
        }

        private string comment;

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        private string status;

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        private string timestamp;

        public string TimeStamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }
    }

    /// <summary>
    /// One approver entry nested in CrewTimesheetStatusDTO.CrewApprovalListDTOs. UserId is an int;
    /// the status, timestamp and label are free strings.
    /// </summary>
    public class CrewApprovalListDTO
    {
        private int userid;

        public int UserId
        {
            get { return userid; }
            set { userid = value; }
        }

        private string approver;

        public string Approver
        {
            get { return approver; }
            set { approver = value; }
        }

        private string usertype;

        public string UserType
        {
            get { return usertype; }
            set { usertype = value; }
        }

        private string approverstatus;

        public string ApproverStatus
        {
            get { return approverstatus; }
            set {  approverstatus = value; }
        }

        private string approverdateandtime;

        public string ApproverDateAndTime
        {
            get { return approverdateandtime; }
            set { approverdateandtime = value; }
        }

        private string label;

        public string Label
        {
            get { return label; }
            set {  label = value; }
        }
    }

    /// <summary>
    /// Wraps one string so lists of label names travel as objects; it has no other member.
    /// </summary>
    public class CrewApprovalLabelNameDTO
    {
        private string labelname;

        public string LabelName
        {
            get { return labelname; }
            set { labelname = value; }
        }
    }
}
