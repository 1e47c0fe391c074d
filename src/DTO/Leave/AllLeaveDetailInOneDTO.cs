using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.PayrollDAL.DTO.Adjustment;
namespace Evrenia.PayrollDAL.DTO.Leave
{
    /// <summary>
    /// Groups everything known about one employee's leave into one object: identity, department and
    /// designation, plus separate lists of permission slips, leave credits and debits, leave
    /// request debits, leave balances and adjustments. No constructor runs, so every list starts
    /// out null, not empty, until a caller assigns it.
    /// </summary>
    public  class AllLeaveDetailInOneDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string departmentcode;
        private string departmentname;
        private string designationcode;
        private string designationname;
        /// <summary>
        /// These list fields are never created here, so a reader must check each list for null
        /// before counting or looping over it.
        /// </summary>
        private List<PermssionDetailDTO> permssiondetaildtos;
        private List<LeaveCreditDebitDetailDTO> leavecreditdebitdetaildtos;
        private List<LeaveRequestDebitDetailDTO> leaverequestdebitdetaildtos;
        private List<LeaveStatusDTO> leavestatusdtos;
        /// <summary>
        /// Adjustment rows come from the Adjustment namespace and share the AdjustmentReportDTO
        /// shape with the adjustment report, so changing that type affects both places.
        /// </summary>
        private List<AdjustmentReportDTO> adjustmentreportdtos;
        /// <summary>
        /// EmployeeId is a plain int and defaults to zero, so a record that was never filled in
        /// cannot be told apart from one with an id of zero.
        /// </summary>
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
        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        /// <summary>
        /// The spelling "Permssion" is part of the public name. Renaming it breaks every caller and
        /// any serialized field bound to it.
        /// </summary>
        public List<PermssionDetailDTO> PermssionDetailDTOs
        {
            get { return permssiondetaildtos; }
            set { permssiondetaildtos = value; }
        }
        /// <summary>
        /// Credits and debits against a leave balance. Each row carries its own LeaveType id and
        /// Status, so one employee's list can mix several leave types.
        /// </summary>
        public List<LeaveCreditDebitDetailDTO> LeaveCreditDebitDetailDTOs
        {
            get { return leavecreditdebitdetaildtos; }
            set { leavecreditdebitdetaildtos = value; }
        }
        /// <summary>
        /// Debits raised by leave requests, kept apart from the general credit and debit list
        /// above. Total both lists when working out the days used.
        /// </summary>
        public List<LeaveRequestDebitDetailDTO> LeaveRequestDebitDetailDTOs
        {
            get { return leaverequestdebitdetaildtos; }
            set { leaverequestdebitdetaildtos = value; }
        }
        /// <summary>
        /// Balance rows for the employee. This class does not relate them to the credit and debit
        /// lists; the balance reported is whatever the source supplied.
        /// </summary>
        public List<LeaveStatusDTO> LeaveStatusDTOs
        {
            get { return leavestatusdtos; }
            set { leavestatusdtos = value; }
        }
        public List<AdjustmentReportDTO> AdjustmentReportDTOs
        {
            get { return adjustmentreportdtos; }
            set { adjustmentreportdtos = value; }
        }
        
    }
    /// <summary>
    /// One permission slip (time slip) for an employee on a given attendance date.
    /// </summary>
    public  class PermssionDetailDTO
    {

        private int employeeid;
        private string timeslipnumber;
        private DateTime timeslipdate;
        private DateTime attendancedate;
        /// <summary>
        /// Duration, FromTime and ToTime are plain ints. Nothing here checks that FromTime is
        /// before ToTime or that Duration matches the gap between them, so the rows are shown as
        /// loaded.
        /// </summary>
        private int duration;
        private string type;
        private string location;
        private string remarks;
        private int approvedbyid;
        private string approvedbycode;
        private string approvedbyname;
        private int fromtime;
        private int totime;
        /// <summary>
        /// Status is a bare int code with no enum here. Compare it against the codes the loading
        /// query uses.
        /// </summary>
        private int status;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string TimeSlipNumber
        {
            get
            {
                return timeslipnumber;
            }
            set
            {
                timeslipnumber = value;
            }
        }
        public DateTime TimeSlipDate
        {
            get
            {
                return timeslipdate;
            }
            set
            {
                timeslipdate = value;
            }
        }
        /// <summary>
        /// Indicates the AttendanceDate of the Employee.
        /// </summary>
        /// <value>
        /// The AttendanceDate of the Employee.
        /// </value>
        public DateTime AttendanceDate
        {
            get
            {
                return attendancedate;
            }
            set
            {
                attendancedate = value;
            }
        }
        /// <summary>
        /// Indicates the Duration of the Employee.
        /// </summary>
        /// <value>
        /// The Duration of the Employee.
        /// </value>

        public int Duration
        {
            get
            {
                return duration;
            }
            set
            {
                duration = value;
            }
        }
        /// <summary>
        /// Indicates the Type of the Employee.
        /// </summary>
        /// <value>
        /// The Type of the Employee.
        /// </value>

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// Indicates the Location of the Employee.
        /// </summary>
        /// <value>
        /// The Location of the Employee.
        /// </value>

        public string Location
        {
            get
            {
                return location;
            }
            set
            {
                location = value;
            }
        }
        /// <summary>
        /// Indicates the Remarks of the Employee.
        /// </summary>
        /// <value>
        /// The Remarks of the Employee.
        /// </value>

        public string Remarks
        {
            get
            {
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }
        /// <summary>
        /// Indicates the ApprovedById of the Employee.
        /// </summary>
        /// <value>
        /// The ApprovedById of the Employee.
        /// </value>

        public int ApprovedById
        {
            get
            {
                return approvedbyid;
            }
            set
            {
                approvedbyid = value;
            }
        }
        /// <summary>
        /// Indicates the ApprovedByCode of the Employee.
        /// </summary>
        /// <value>
        /// The ApprovedByCode of the Employee.
        /// </value>
        public string ApprovedByCode
        {
            get { return approvedbycode; }
            set { approvedbycode = value; }
        }
        public string ApprovedByName
        {
            get
            {
                return approvedbyname;
            }
            set
            {
                approvedbyname = value;
            }
        }
        /// <summary>
        /// Indicates the FromTime of the Employee.
        /// </summary>
        /// <value>
        /// The FromTime of the Employee.
        /// </value>

        public int FromTime
        {
            get
            {
                return fromtime;
            }
            set
            {
                fromtime = value;
            }
        }
        /// <summary>
        /// Indicates the ToTime of the Employee.
        /// </summary>
        /// <value>
        /// The ToTime of the Employee.
        /// </value>

        public int ToTime
        {
            get
            {
                return totime;
            }
            set
            {
                totime = value;
            }
        }
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

    }
    /// <summary>
    /// One leave credit or debit entry. Type holds the credit-or-debit direction as text, and
    /// LeaveType holds the leave id as an int.
    /// </summary>
    public class LeaveCreditDebitDetailDTO
    {

        private int employeeid;
        private string creditdebitnumber;
        private DateTime creditdebitdate;
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// NumberofDays is a decimal so that half days keep their exact value, for example 0.5 or
        /// 1.5. A double would not guarantee that.
        /// </summary>
        private decimal numberofdays;
        private string type;
        private string category;
        private string remarks;
        /// <summary>
        /// This is an int leave id. LeaveDTO.LeaveLeaveType is a byte category, so the two cannot
        /// be swapped for each other.
        /// </summary>
        private int leavetype;
        private int status;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        /// <summary>
        /// Indicates the CreditDebitNumber of the Employee.
        /// </summary>
        /// <value>
        /// The CreditDebitNumber of the Employee.
        /// </value>

        public string CreditDebitNumber
        {
            get
            {
                return creditdebitnumber;
            }
            set
            {
                creditdebitnumber = value;
            }
        }
        /// <summary>
        /// Indicates the CreditDebitDate of the Employee.
        /// </summary>
        /// <value>
        /// The CreditDebitDate of the Employee.
        /// </value>

        public DateTime CreditDebitDate
        {
            get
            {
                return creditdebitdate;
            }
            set
            {
                creditdebitdate = value;
            }
        }
        /// <summary>
        /// Indicates the FromDate of the Employee.
        /// </summary>
        /// <value>
        /// The FromDate of the Employee.
        /// </value>

        public DateTime FromDate
        {
            get
            {
                return fromdate;
            }
            set
            {
                fromdate = value;
            }
        }
        /// <summary>
        /// Indicates the ToDate of the Employee.
        /// </summary>
        /// <value>
        /// The ToDate of the Employee.
        /// </value>

        public DateTime ToDate
        {
            get
            {
                return todate;
            }
            set
            {
                todate = value;
            }
        }
        /// <summary>
        /// Indicates the NumberofDays of the Employee.
        /// </summary>
        /// <value>
        /// The NumberofDays of the Employee.
        /// </value>

        public decimal NumberofDays
        {
            get
            {
                return numberofdays;
            }
            set
            {
                numberofdays = value;
            }
        }
        /// <summary>
        /// Indicates the Type of the Employee.
        /// </summary>
        /// <value>
        /// The Type of the Employee.
        /// </value>

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// Indicates the Category of the Employee.
        /// </summary>
        /// <value>
        /// The Category of the Employee.
        /// </value>

        public string Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }
        /// <summary>
        /// Indicates the Remarks of the Employee.
        /// </summary>
        /// <value>
        /// The Remarks of the Employee.
        /// </value>

        public string Remarks
        {
            get
            {
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }
        /// <summary>
        /// Indicates the LeaveType of the Employee.
        /// </summary>
        /// <value>
        /// The LeaveType of the Employee.
        /// </value>

        public int LeaveType
        {
            get
            {
                return leavetype;
            }
            set
            {
                leavetype = value;
            }
        }
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

    }
    /// <summary>
    /// A leave request as a debit against the balance. It has the same shape as
    /// LeaveCreditDebitDetailDTO, but RequestNumber and RequestDate replace the credit or debit
    /// number and date, and there is no Type field.
    /// </summary>
    public class LeaveRequestDebitDetailDTO
    {
        private int employeeid;
        private string requestnumber;
        private DateTime requestdate;
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// This is a decimal for the same reason as the credit and debit rows: fractional days must
        /// total up exactly.
        /// </summary>
        private decimal numberofdays;
        private string category;
        private string remarks;
        private int leavetype;
        private int status;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        /// <summary>
        /// Indicates the RequestNumber of the Employee.
        /// </summary>
        /// <value>
        /// The RequestNumber of the Employee.
        /// </value>

        public string RequestNumber
        {
            get
            {
                return requestnumber;
            }
            set
            {
                requestnumber = value;
            }
        }
        /// <summary>
        /// Indicates the RequestDate of the Employee.
        /// </summary>
        /// <value>
        /// The RequestDate of the Employee.
        /// </value>

        public DateTime RequestDate
        {
            get
            {
                return requestdate;
            }
            set
            {
                requestdate = value;
            }
        }
        /// <summary>
        /// Indicates the FromDate of the Employee.
        /// </summary>
        /// <value>
        /// The FromDate of the Employee.
        /// </value>

        public DateTime FromDate
        {
            get
            {
                return fromdate;
            }
            set
            {
                fromdate = value;
            }
        }
        /// <summary>
        /// Indicates the ToDate of the Employee.
        /// </summary>
        /// <value>
        /// The ToDate of the Employee.
        /// </value>

        public DateTime ToDate
        {
            get
            {
                return todate;
            }
            set
            {
                todate = value;
            }
        }
        /// <summary>
        /// Indicates the NumberofDays of the Employee.
        /// </summary>
        /// <value>
        /// The NumberofDays of the Employee.
        /// </value>

        public decimal NumberofDays
        {
            get
            {
                return numberofdays;
            }
            set
            {
                numberofdays = value;
            }
        }

        /// <summary>
        /// Indicates the Category of the Employee.
        /// </summary>
        /// <value>
        /// The Category of the Employee.
        /// </value>

        public string Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }
        /// <summary>
        /// Indicates the Remarks of the Employee.
        /// </summary>
        /// <value>
        /// The Remarks of the Employee.
        /// </value>

        public string Remarks
        {
            get
            {
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }
        /// <summary>
        /// Indicates the LeaveType of the Employee.
        /// </summary>
        /// <value>
        /// The LeaveType of the Employee.
        /// </value>

        public int LeaveType
        {
            get
            {
                return leavetype;
            }
            set
            {
                leavetype = value;
            }
        }
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

    }
}
