/*
 * Holds one row of a combined employee report. Each row is tagged by ReportType and by a business
 * transaction type id, code and name. A row carries a number and date, a date range, a duration
 * and days, a leave type and category, approval details, a time range, in and out text, a shift, a
 * reason, a status and a pending approver. Properties read and write their fields directly with no
 * checks. Members that are never set keep their defaults.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeAllInOneReportDTO
    {
        /// <summary>
        /// ReportType is an int with no named values in this class. Because 0 is both the default
        /// and a storable value, an unset row cannot be told apart by this member alone.
        /// </summary>
        private int reporttype;
         private int employeeid;
        private string code;
        private string name;
        private string number;
        private DateTime date;
        private DateTime fromdate;
        private DateTime todate;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// Duration is an int while CallDuration and Days are decimals, so only the latter two can
        /// hold fractional values. Nothing keeps Duration and CallDuration in step.
        /// </summary>
        private int duration;
        private decimal callduration;
        private decimal days;
        private string type;
        private int leavetype;
        private string category;
        private string remarks;
        private int approvedbyid;
        private string approvedbycode;
        private string approvedbyname;
        /// <summary>
        /// ApprovedOn is a non-nullable DateTime, so a row with no approval set reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime approvedon;
        /// <summary>
        /// FromTime and ToTime are ints while InTime and OutTime are strings. The class does not
        /// format one into the other.
        /// </summary>
        private int fromtime;
        private int totime;
        private string intime;
        private string outtime;
        private string shiftcode;
        private string shiftdescription;
        private string status;
        private string reasoncode;
        private string reasonname;
        private string pendingapprovername;

        public int ReportType { get => reporttype; set => reporttype = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }
        public int BIZTransactionTypeId { get => biztransactiontypeid; set => biztransactiontypeid = value; }
        public string BIZTransactionTypeCode { get => biztransactiontypecode; set => biztransactiontypecode = value; }
        public string BIZTransactionTypeName { get => biztransactiontypename; set => biztransactiontypename = value; }
        public string Number { get => number; set => number = value; }
        public DateTime Date { get => date; set => date = value; }
        public DateTime FromDate { get => fromdate; set => fromdate = value; }
        public DateTime ToDate { get => todate; set => todate = value; }
        public int Duration { get => duration; set => duration = value; }
        public decimal CallDuration { get => callduration; set => callduration = value; }
        public decimal Days { get => days; set => days = value; }
        public string Type { get => type; set => type = value; }
        public int LeaveType { get => leavetype; set => leavetype = value; }
        public string Category { get => category; set => category = value; }
        public string Remarks { get => remarks; set => remarks = value; }
        public int ApprovedById { get => approvedbyid; set => approvedbyid = value; }
        public string ApprovedByCode { get => approvedbycode; set => approvedbycode = value; }
        public string ApprovedByName { get => approvedbyname; set => approvedbyname = value; }
        public DateTime ApprovedOn { get => approvedon; set => approvedon = value; }
        public int FromTime { get => fromtime; set => fromtime = value; }
        public int ToTime { get => totime; set => totime = value; }
        public string InTime { get => intime; set => intime = value; }
        public string OutTime { get => outtime; set => outtime = value; }
        public string ShiftCode { get => shiftcode; set => shiftcode = value; }
        public string ShiftDescription { get => shiftdescription; set => shiftdescription = value; }
        public string ReasonCode { get => reasoncode; set => reasoncode = value; }
        public string ReasonName { get => reasonname; set => reasonname = value; } 
        public string Status { get => status; set => status = value; }
        public string PendingApproverName { get => pendingapprovername; set => pendingapprovername = value; }
        /// <summary>
        /// A new instance starts with every member at its default and is filled through the
        /// setters.
        /// </summary>
        public EmployeeAllInOneReportDTO()
        { }
    }
}
