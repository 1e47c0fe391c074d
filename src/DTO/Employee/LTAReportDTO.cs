/*
 * Holds one row of a pay request report. It holds the request number and date, the employee, a
 * detail date range with eligible days, a rate and an amount, payout and bank details, a post
 * type, remarks and a pay slip status. Every property stores and returns its own field unchanged,
 * so nothing is calculated or checked here. The class derives from ReportPaginationDTO, and unset
 * values read as 0, null or DateTime.MinValue.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Amount is not derived from EligibleDays and RatePerDays: setting EligibleDays to 10 and
    /// RatePerDays to 250 leaves Amount at 0 until a caller assigns it. A later change to either
    /// input leaves a stored Amount as it was.
    /// </summary>
    public class LTAReportDTO : ReportPaginationDTO
    {
        private int payrequestid;
        private string payrequestnumber;
        private DateTime payrequestdate;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// The detail from and to dates are non-nullable and follow no ordering rule, so the to
        /// date may be set earlier than the from date.
        /// </summary>
        private DateTime payrequestdetailfromdate;
        private DateTime payrequestdetailtodate;
        /// <summary>
        /// eligibledays and rateperdays are decimal, so part days such as 2.5 are kept exactly.
        /// </summary>
        private decimal eligibledays;
        private decimal rateperdays;
        private decimal amount;
        private string payoutnumber;
        private DateTime paydate;
        private string paymode;
        /// <summary>
        /// The bank is kept as an id, a code and a name, but the branch only as an id and a name.
        /// ifsc and accountnumber are strings, so leading zeros in them are kept as given.
        /// </summary>
        private int bankid;
        private string bankcode;
        private string bankname;
        private int bankbranchid;
        private string bankbranchname;
        private string ifsc;
        private string accountnumber;
        private int posttypeid;
        private string posttypecode;
        private string posttypename;
        private string remarks;
        private string payslipstatus;
        /// <summary>
        /// PaySlipStatus is a free string; the class does not limit it to any set of values.
        /// </summary>
        public string PaySlipStatus
        {
            get { return payslipstatus; }
            set { payslipstatus = value; }

        }

        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }

        }

        public int PayRequestId
        {
            get { return payrequestid; }
            set { payrequestid = value; }
        }
        public string PayRequestNumber
        {
            get { return payrequestnumber; }
            set { payrequestnumber = value; }
        }
        public DateTime PayRequestDate
        {
            get { return payrequestdate; }
            set { payrequestdate = value; }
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
        public DateTime PayRequestDetailFromDate
        {
            get { return payrequestdetailfromdate; }
            set { payrequestdetailfromdate = value; }
        }
        public DateTime PayRequestDetailToDate
        {
            get { return payrequestdetailtodate; }
            set { payrequestdetailtodate = value; }
        }
        public decimal EligibleDays
        {
            get { return eligibledays; }
            set { eligibledays = value; }
        }
        public decimal RatePerDays
        {
            get { return rateperdays; }
            set { rateperdays = value; }
        }
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }

        public string PayOutNumber
        {
            get { return payoutnumber; }
            set { payoutnumber = value; }
        }
        public DateTime PayDate
        {
            get { return paydate; }
            set { paydate = value; }
        }
        /// <summary>
        /// PayMode is a string rather than an id, so it has no code or name partner.
        /// </summary>
        public string PayMode
        {
            get { return paymode; }
            set { paymode = value; }
        }
        public int BankId
        {
            get { return bankid; }
            set { bankid = value; }
        }
        public string BankCode
        {
            get { return bankcode; }
            set { bankcode = value; }
        }
        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }
        public int BankBranchId
        {
            get { return bankbranchid; }
            set { bankbranchid = value; }
        }
        public string BankBranchName
        {
            get { return bankbranchname; }
            set { bankbranchname = value; }
        }
        public string IFSC
        {
            get { return ifsc; }
            set { ifsc = value; }
        }
        public string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }
        public int PostTypeId
        {
            get { return posttypeid; }
            set { posttypeid = value; }
        }
        public string PostTypeCode
        {
            get { return posttypecode; }
            set { posttypecode = value; }
        }
        public string PostTypeName
        {
            get { return posttypename; }
            set { posttypename = value; }
        }
    }
}
