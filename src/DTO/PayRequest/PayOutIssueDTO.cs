/*
 * Flattens one pay-out line into a single object: the pay-out number and id, the employee, pay
 * configuration, work type, leave, business transaction type and paying account, each as an id
 * plus a code and name, along with amount, payment and status fields. Every property reads and
 * writes its backing field directly, so no value is checked, derived or linked to another. Keeping
 * each id in step with its code and name is left to whatever fills the object.
 */
using System;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.PayRequest
{
    public class PayOutIssueDTO
    {
        /// <summary>
        /// PayOutId and Id are separate fields, and setting one never changes the other.
        /// </summary>
        private int payoutid;
        private string payoutnumber;
        private int id;
        private int employeeid;
        private int payconfigurationid;
        private string payconfigurationcode;
        private string payconfigurationname;
        private int ouid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Amount is decimal, whereas LeaveEncashmentPostDTO.Amount is double, so moving a value
        /// between them needs an explicit cast and can lose decimal precision.
        /// </summary>
        private decimal amount;
        private string reason;
        private string remarks;
        /// <summary>
        /// Paidon starts as default(DateTime), which is DateTime.MinValue, until it is assigned, so
        /// a pay-out with no payment date reports that value rather than null.
        /// </summary>
        private DateTime paidon ;
        private int paidby;
        private int worktypeid;
        private string worktypename;
        /// <summary>
        /// PayMode, PaySlipStatus and Status are raw bytes with no enum mapping in this class, so
        /// readers see only the numeric code.
        /// </summary>
        private byte paymode;
        private string paymentbatch;
        /// <summary>
        /// LeaveDays is decimal, unlike the double AppliedLeaveForEncashment in
        /// LeaveEncashmentPostDTO, so copying between them needs an explicit conversion.
        /// </summary>
        private decimal leavedays;
        private int leaveid;
        private string leavecode;
        private string leavename;
        private byte payslipstatus ;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// NumberOfRecords is a long carried on each instance, and nothing here ties it to the size
        /// of any collection.
        /// </summary>
        private long numberofrecords;
        private byte status ;
        /// <summary>
        /// Version is a long here, while PayRevisionDTO keeps its version as Int16.
        /// </summary>
        private long version;
        private int wagepayfromaccountid;
        private string wagepayfromaccountcode;
        private string wagepayfromaccountname;
        public int PayOutId { get { return payoutid; } set { payoutid = value; } }
        public string PayOutNumber { get { return payoutnumber; } set { payoutnumber = value; } }
        public int Id { get { return id; } set { id = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public int PayConfigurationId { get { return payconfigurationid; } set { payconfigurationid = value; } }
        public string PayConfigurationCode { get { return payconfigurationcode; } set { payconfigurationcode = value; } }
        public string PayConfigurationName { get { return payconfigurationname; } set { payconfigurationname = value; } }
        public int OUID { get { return ouid; } set { ouid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public decimal Amount { get { return amount; } set { amount = value; } }
        public string Reason { get { return reason; } set { reason = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        public DateTime Paidon { get { return paidon; } set { paidon = value; } }
        public int PaidBy { get { return paidby; } set { paidby = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public byte PayMode { get { return paymode; } set { paymode = value; } }
        public string PaymentBatch { get { return paymentbatch; } set { paymentbatch = value; } }
        public decimal LeaveDays { get { return leavedays; } set { leavedays = value; } }
        public int LeaveId { get { return leaveid; } set { leaveid = value; } }
        public string LeaveCode { get { return leavecode; } set { leavecode = value; } }
        public string LeaveName { get { return leavename; } set { leavename = value; } }
        public byte PaySlipStatus { get { return payslipstatus; } set { payslipstatus = value; } }
        public int BiztransactionTypeId { get { return biztransactiontypeid; } set { biztransactiontypeid = value; } }
        public string BiztransactionTypeCode { get { return biztransactiontypecode; } set { biztransactiontypecode = value; } }
        public string BiztransactionTypeName { get { return biztransactiontypename; } set { biztransactiontypename = value; } }        
        public long NumberOfRecords { get { return numberofrecords; } set { numberofrecords = value; } }
        public byte Status { get { return status; } set { status = value; } }
        public long Version { get { return version; } set { version = value; } }
        public int WagePayFromAccountId { get { return wagepayfromaccountid; } set { wagepayfromaccountid = value; } }
        public string WagePayFromAccountCode { get { return wagepayfromaccountcode; } set { wagepayfromaccountcode = value; } }
        public string WagePayFromAccountName { get { return wagepayfromaccountname; } set { wagepayfromaccountname = value; } }
    }
}
