/*
 * Holds one row of a leave request report as plain data. Each field is exposed through a property
 * that stores and returns it unchanged. A row carries the leave request, the employee's
 * department, designation and pay group, the admin and reporting-to people, status texts, day
 * counts, an OU id, a reason, and creator and modifier audit details. No property computes from
 * another, so totals and names are only what the code filling the row assigns.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Leave
{
    /// <summary>
    /// Inherits the members of ReportPaginationDTO, so each row also carries whatever that base
    /// class defines alongside the fields below.
    /// </summary>
    public class LeaveRequestReportDTO : ReportPaginationDTO
    {
        private int leaveid;
        private string leavenumber;
        /// <summary>
        /// LeaveDate and ReferenceDate are independent DateTime values, each DateTime.MinValue
        /// until set.
        /// </summary>
        private System.DateTime leavedate;
        private string referencenumber;
        private System.DateTime referencedate;
        /// <summary>
        /// The day count is a decimal, so fractional days such as 0.5 are held exactly.
        /// </summary>
        private decimal noofdays;
        private string remarks;
        private string leavecode;
        private string leavename;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string departmentname;
        private string designationcode;
        private string designationname;
        /// <summary>
        /// Two date pairs are kept: FromDate and ToDate, and LeaveFromDate and LeaveToDate. Nothing
        /// here links either pair to the other or checks that a from date precedes its to date.
        /// </summary>
        private System.DateTime fromdate;
        private System.DateTime todate;
        private System.DateTime leavefromdate;
        private System.DateTime leavetodate;
        /// <summary>
        /// Status, LeaveStatus and StatusName are three separate strings, none derived from
        /// another, so updating one leaves the others as they were.
        /// </summary>
        private string status;
        private string leavestatus;
        private string daytype;

        private string statusname;
        private string adminreportingtocode;
        private string adminreportingtoname;
        private string reportingtoemployeecode;
        /// <summary>
        /// Reporting-to details come in two separate code and name pairs, one for the admin
        /// reporting-to person and one for the reporting-to employee.
        /// </summary>
        private string reporttingtoemployeename;
        private string paygroupcode;
        private string paygroupname;

        /// <summary>
        /// OUId is an int that reads 0 until set.
        /// </summary>
        private int ouid;

        /// <summary>
        /// TotalNoofDays is stored alongside NoofDays and is not computed from it; a row with
        /// NoofDays 1.5 keeps whatever total was assigned, or 0 if none was.
        /// </summary>
        private decimal totalnoofdays;

        /// <summary>
        /// Audit fields record the creator and modifier by id, code and name, with times; none of
        /// them are stamped automatically.
        /// </summary>
        private int createdbyid;
        private System.DateTime createdon;
        private string createdbycode;
        private string createdbyname;
        private int modifiedbyid;
        private System.DateTime modifiedon;
        private string modifiedbycode;
        private string modifiedbyname;

        /// <summary>
        /// Reason code and name are null until set.
        /// </summary>
        private string reasoncode;
        private string reasonname;
        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public int LeaveId
        {
            get { return leaveid; }
            set { leaveid = value; }
        }

        public string LeaveNumber
        {
            get { return leavenumber; }
            set { leavenumber = value; }
        }

        public DateTime LeaveDate
        {
            get { return leavedate; }
            set { leavedate = value; }
        }

        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }
        public decimal NoofDays
        {
            get { return noofdays; }
            set { noofdays = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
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
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }
        public DateTime ToDate
        {
            get { return todate; }
            set { todate = value; }
        }
        public DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }
        public string AdminReportingToCode
        {
            get { return adminreportingtocode; }
            set { adminreportingtocode = value; }
        }
        public string AdminReportingToName
        {
            get { return adminreportingtoname; }
            set { adminreportingtoname = value; }
        }
        public string ReportingToEmployeeCode
        {
            get { return reportingtoemployeecode; }
            set { reportingtoemployeecode = value; }
        }
        /// <summary>
        /// The property and its field keep the spelling ReporttingToEmployeeName, so code that
        /// binds by name has to use that exact spelling.
        /// </summary>
        public string ReporttingToEmployeeName
        {
            get { return reporttingtoemployeename; }
            set { reporttingtoemployeename = value; }
        }
        public string LeaveStatus
        {
            get { return leavestatus; }
            set { leavestatus = value; }
        }
        public string DayType
        {
            get { return daytype; }
            set { daytype = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string StatusName
        {
            get { return statusname; }
            set { statusname = value; }
        }
        public decimal TotalNoofDays
        {
            get { return totalnoofdays; }
            set { totalnoofdays = value; }
        }
        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }
        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
        }
        public DateTime LeaveFromDate
        {
            get { return leavefromdate; }
            set { leavefromdate = value; }
        }
        public DateTime LeaveToDate
        {
            get { return leavetodate; }
            set { leavetodate = value; }
        }
        public int CreatedById
        {
            get { return createdbyid; }
            set { createdbyid = value; }
        }
        public DateTime CreatedOn
        {
            get { return createdon; }
            set { createdon = value; }
        }
        public string CreatedByCode
        {
            get { return createdbycode; }
            set { createdbycode = value; }
        }
        public string CreatedByName
        {
            get { return createdbyname; }
            set { createdbyname = value; }
        }
        public int ModifiedById
        {
            get { return modifiedbyid; }
            set { modifiedbyid = value; }
        }
        public DateTime ModifiedOn
        {
            get { return modifiedon; }
            set { modifiedon = value; }
        }
        public string ModifiedByCode
        {
            get { return modifiedbycode; }
            set { modifiedbycode = value; }
        }
        public string ModifiedByName
        {
            get { return modifiedbyname; }
            set { modifiedbyname = value; }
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

    }
}
