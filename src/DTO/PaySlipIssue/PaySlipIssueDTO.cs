/*
 * Carries one employee's payslip payment record. It holds the payment identity, pay period and
 * configuration, OU and work type, net salary, reason and remarks, who paid and when, mode, batch,
 * present days, status flags, business transaction type, record count and version. It also holds
 * the account wages are paid from and the payslip voucher with its reference. Each property only
 * reads or writes its backing field. A few fields start at -1 or an empty string instead of the
 * type default, so a fresh object differs from one filled with zeros or nulls.
 */
#region NameSpaces
using System;
#endregion
namespace Evrenia.PayrollDAL.DTO.PaySlipIssue
{
	public class PaySlipIssueDTO
	{
		/// <summary>
		/// PaymentId, Id and EmployeeId are three unrelated integers here, and none of them is
		/// derived from another.
		/// </summary>
		private int paymentid;
		public int PaymentId
		{
			get { return paymentid; }
			set { paymentid = value; }
		}
		private string paymentnumber;
		public string PaymentNumber
		{
			get { return paymentnumber; }
			set { paymentnumber = value; }
		}
		private int id;
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		private int employeeid;
		public int EmployeeId
		{
			get { return employeeid; }
			set { employeeid = value; }
		}
		private int payperiodid;
		public int PayPeriodId
		{
			get { return payperiodid; }
			set { payperiodid = value; }
		}
		private string payperiodcode;
		public string PayPeriodCode
		{
			get { return payperiodcode; }
			set { payperiodcode = value; }
		}
		private string payperiodname;
		public string PayPeriodName
		{
			get { return payperiodname; }
			set { payperiodname = value; }
		}
		private int payconfigurationid;
		public int PayConfigurationId
		{
			get { return payconfigurationid; }
			set { payconfigurationid = value; }
		}
		private string payconfigurationcode;
		public string PayConfigurationCode
		{
			get { return payconfigurationcode; }
			set { payconfigurationcode = value; }
		}
		private string payconfigurationname;
		public string PayConfigurationName
		{
			get { return payconfigurationname; }
			set { payconfigurationname = value; }
		}
		private int ouid;
		public int OUID
		{
			get { return ouid; }
			set { ouid = value; }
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
		private decimal netsalary;
		public decimal NetSalary
		{
			get { return netsalary; }
			set { netsalary = value; }
		}
		private string reason;
		public string Reason
		{
			get { return reason; }
			set { reason = value; }
		}
		private string remarks;
		public string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
		/// <summary>
		/// Paidon and the voucher dates hold DateTime.MinValue until they are set.
		/// </summary>
		private DateTime paidon;
		public DateTime Paidon
		{
			get { return paidon; }
			set { paidon = value; }
		}
		private int paidby;
		public int PaidBy
		{
			get { return paidby; }
			set { paidby = value; }
		}
		private int worktypeid;
		public int WorkTypeId
		{
			get { return worktypeid; }
			set { worktypeid = value; }
		}
		/// <summary>
		/// PayMode, PaySlipStatus and Status are bytes, so each holds only 0 to 255. Assigning an
		/// int needs an explicit cast, and in an unchecked context a cast of 300 wraps to 44.
		/// </summary>
		private byte paymode;
		public byte PayMode
		{
			get { return paymode; }
			set { paymode = value; }
		}
		/// <summary>
		/// PaymentBatch is a decimal rather than an integer, so fractional values are accepted.
		/// </summary>
		private decimal paymentbatch;
		public decimal PaymentBatch
		{
			get { return paymentbatch; }
			set { paymentbatch = value; }
		}
		/// <summary>
		/// PresentDays is a decimal, which allows values such as 20.5.
		/// </summary>
		private decimal presentdays;
		public decimal PresentDays
		{
			get { return presentdays; }
			set { presentdays = value; }
		}
		private byte payslipstatus;
		public byte PaySlipStatus
		{
			get { return payslipstatus; }
			set { payslipstatus = value; }
		}
		private int biztransactionTypeid;
		public int BiztransactionTypeId
		{
			get { return biztransactionTypeid; }
			set { biztransactionTypeid = value; }
		}
		private string biztransactioncode;
		public string BiztransactionCode
		{
			get { return biztransactioncode; }
			set { biztransactioncode = value; }
		}
		private string biztransactionname;
		public string BiztransactionName
		{
			get { return biztransactionname; }
			set { biztransactionname = value; }
		}
		/// <summary>
		/// NumberOfRecords and Version are long, so they can exceed int.MaxValue (2147483647)
		/// without overflow.
		/// </summary>
		private long numberofrecords;
		public long NumberOfRecords
		{
			get { return numberofrecords; }
			set { numberofrecords = value; }
		}
		private byte status;
		public byte Status
		{
			get { return status; }
			set { status = value; }
		}
		private long version;
		public long Version
		{
			get { return version; }
			set { version = value; }
		}
		/// <summary>
		/// WagePayFromAccountId starts at -1, not 0, so code that tests for 0 to detect an unset
		/// account will miss a fresh object. Its code and name start as empty strings, not null.
		/// </summary>
		private int wagepayfromaccountid = -1;
		public int WagePayFromAccountId
		{
			get { return wagepayfromaccountid; }
			set { wagepayfromaccountid = value; }
		}
		private string wagepayfromaccountcode = "";
		public string WagePayFromAccountCode
		{
			get { return wagepayfromaccountcode; }
			set { wagepayfromaccountcode = value; }
		}
		private string wagepayfromaccountname = "";
		public string WagePayFromAccountName
		{
			get { return wagepayfromaccountname; }
			set { wagepayfromaccountname = value; }
		}
		/// <summary>
		/// PaySlipVoucherId also starts at -1 and its number as an empty string, while the
		/// reference number stays null until it is set.
		/// </summary>
		private int payslipvoucherid = -1;
		public int PaySlipVoucherId
		{
			get { return payslipvoucherid; }
			set { payslipvoucherid = value; }
		}
		private string payslipvouchernumber = "";
		public string PaySlipVoucherNumber
		{
			get { return payslipvouchernumber; }
			set { payslipvouchernumber = value; }
		}
		private DateTime payslipvoucherdate;
		public DateTime PaySlipVoucherDate
		{
			get { return payslipvoucherdate; }
			set { payslipvoucherdate = value; }
		}
		private string payslipvoucherreferencenumber;
		public string PaySlipVoucherReferenceNumber
		{
			get { return payslipvoucherreferencenumber; }
			set { payslipvoucherreferencenumber = value; }
		}
		private DateTime payslipvoucherreferencedate;
		public DateTime PaySlipVoucherReferenceDate
		{
			get { return payslipvoucherreferencedate; }
			set { payslipvoucherreferencedate = value; }
		}
	}
}
