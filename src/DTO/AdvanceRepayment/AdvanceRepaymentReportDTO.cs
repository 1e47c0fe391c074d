/*
 * Carries one advance repayment report row as stored values: the repayment, its advance, the
 * payment type, the employee, interest and installment figures, and status names. It inherits from
 * ReportPaginationDTO, so it also has whatever members that base type declares. No property
 * computes anything; amounts such as AdvanceAmountRemaining and RepaidAmount are kept as given.
 * Decimals default to 0 and DateTimes to DateTime.MinValue.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.AdvanceRepayment {
	public class AdvanceRepaymentReportDTO : ReportPaginationDTO {
		#region AdvanceRepayment Properties
		private int advancerepaymentid;
		public int AdvanceRepaymentId {
			get {
				return advancerepaymentid;
			}
			set {
				advancerepaymentid = value;
			}
		}
		private string advancerepaymentrepaymentnumber;
		public string AdvanceRepaymentRepaymentNumber {
			get {
				return advancerepaymentrepaymentnumber;
			}
			set {
				advancerepaymentrepaymentnumber = value;
			}
		}
		private DateTime advancerepaymentrepaymentdate;
		public DateTime AdvanceRepaymentRepaymentDate {
			get {
				return advancerepaymentrepaymentdate;
			}
			set {
				advancerepaymentrepaymentdate = value;
			}
		}
		private string advanceadvancenumber;
		public string AdvanceAdvanceNumber {
			get {
				return advanceadvancenumber;
			}
			set {
				advanceadvancenumber = value;
			}
		}
		private DateTime advanceadvancedate;
		public DateTime AdvanceAdvanceDate {
			get {
				return advanceadvancedate;
			}
			set {
				advanceadvancedate = value;
			}
		}
		private string advancetype;
		public string AdvanceType {
			get {
				return advancetype;
			}
			set {
				advancetype = value;
			}
		}
		/// <summary>
		/// AdvanceAmountSanctioned and the later AmountSanctioned are separate fields; setting one
		/// leaves the other unchanged.
		/// </summary>
		private decimal advanceamountsanctioned;
		public decimal AdvanceAmountSanctioned {
			get {
				return advanceamountsanctioned;
			}
			set {
				advanceamountsanctioned = value;
			}
		}
		private decimal advancemonthdeduction;
		public decimal AdvanceMonthDeduction {
			get {
				return advancemonthdeduction;
			}
			set {
				advancemonthdeduction = value;
			}
		}
		private decimal amountrequired;
		/// <summary>
		/// The only virtual member here, so a derived type can override its get and set, and code
		/// holding a base reference then runs the override.
		/// </summary>
		public virtual decimal AmountRequired {
			get {
				return amountrequired;
			}
			set {
				amountrequired = value;
			}
		}
		private decimal amountpaid;
		public decimal AmountPaid {
			get {
				return amountpaid;
			}
			set {
				amountpaid = value;
			}
		}
		/// <summary>
		/// Status and PaymentStatus are plain ints. AdvanceStatusName and PaymentStatusName further
		/// down are separate strings, and nothing here maps either int to a name, so a caller sets
		/// both.
		/// </summary>
		private int status;
		public int Status {
			get {
				return status;
			}
			set {
				status = value;
			}
		}
		private string remarks;
		public string Remarks {
			get {
				return remarks;
			}
			set {
				remarks = value;
			}
		}
		private int paymentstatus;
		public int PaymentStatus {
			get {
				return paymentstatus;
			}
			set {
				paymentstatus = value;
			}
		}
		/// <summary>
		/// An Int16 count, while NumberOfInstallment, InstallmentRemaining and NoofInstallments are
		/// decimals. Moving a decimal into it needs an explicit cast, which drops any fraction and
		/// throws OverflowException for values outside -32768 to 32767.
		/// </summary>
		private Int16 advancerepaymentbalanceinstallment;
		public Int16 AdvanceRepaymentBalanceInstallment {
			get {
				return advancerepaymentbalanceinstallment;
			}
			set {
				advancerepaymentbalanceinstallment = value;
			}
		}
		private decimal advancerepaymentamountrepaid;
		public decimal AdvanceRepaymentAmountRepaid {
			get {
				return advancerepaymentamountrepaid;
			}
			set {
				advancerepaymentamountrepaid = value;
			}
		}
		/// <summary>
		/// Typed decimal, so a cheque number with leading zeros, such as 001234, reads back as
		/// 1234.
		/// </summary>
		private decimal advancerepaymentchequeno;
		public decimal AdvanceRepaymentChequeNo {
			get {
				return advancerepaymentchequeno;
			}
			set {
				advancerepaymentchequeno = value;
			}
		}
		private DateTime advancerepaymentchequedate;
		public DateTime AdvanceRepaymentChequeDate {
			get {
				return advancerepaymentchequedate;
			}
			set {
				advancerepaymentchequedate = value;
			}
		}
		private decimal advanceamountremaining;
		public decimal AdvanceAmountRemaining {
			get {
				return advanceamountremaining;
			}
			set {
				advanceamountremaining = value;
			}
		}
		#endregion AdvanceRepayment Properties
		#region PaymentType Properties
		private int paymenttypeid;
		public int PaymentTypeId {
			get {
				return paymenttypeid;
			}
			set {
				paymenttypeid = value;
			}
		}
		private string paymenttypename;
		public string PaymentTypeName {
			get {
				return paymenttypename;
			}
			set {
				paymenttypename = value;
			}
		}
		#endregion PaymentType Properties
		#region Advance Properties
		private int advanceid;
		public int AdvanceId {
			get {
				return advanceid;
			}
			set {
				advanceid = value;
			}
		}
		#endregion Advance Properties
		#region Employee Properties
		private int employeeid;
		public int EmployeeId {
			get {
				return employeeid;
			}
			set {
				employeeid = value;
			}
		}
		private string employeecode;
		public string EmployeeCode {
			get {
				return employeecode;
			}
			set {
				employeecode = value;
			}
		}
		private string employeename;
		public string EmployeeName {
			get {
				return employeename;
			}
			set {
				employeename = value;
			}
		}
		#endregion Employee Properties
		private int dedutedby;
		public int DedutedBy {
			get {
				return dedutedby;
			}
			set {
				dedutedby = value;
			}
		}
		/// <summary>
		/// A byte (0 to 255), stored apart from InterestPercentage and InterestAmount; no interest
		/// is worked out from them here.
		/// </summary>
		private byte interesttype;
		public byte InterestType {
			get {
				return interesttype;
			}
			set {
				interesttype = value;
			}
		}
		private decimal interestpercentage;
		public decimal InterestPercentage {
			get {
				return interestpercentage;
			}
			set {
				interestpercentage = value;
			}
		}
		private decimal interestamount;
		public decimal InterestAmount {
			get {
				return interestamount;
			}
			set {
				interestamount = value;
			}
		}
		/// <summary>
		/// NumberOfInstallment and the later NoofInstallments are two unlinked decimal fields, and
		/// each reads 0 until set.
		/// </summary>
		private decimal numberofinstallment;
		public decimal NumberOfInstallment {
			get {
				return numberofinstallment;
			}
			set {
				numberofinstallment = value;
			}
		}
		private decimal installmentremaining;
		public decimal InstallmentRemaining {
			get {
				return installmentremaining;
			}
			set {
				installmentremaining = value;
			}
		}
		private decimal amountsanctioned;
		public decimal AmountSanctioned {
			get {
				return amountsanctioned;
			}
			set {
				amountsanctioned = value;
			}
		}
		private decimal repaidamount;
		public decimal RepaidAmount {
			get {
				return repaidamount;
			}
			set {
				repaidamount = value;
			}
		}
		/// <summary>
		/// Holds DateTime.MinValue until set; nothing relates it to the advance or repayment dates.
		/// </summary>
		private DateTime repaymentfromdate;
		public DateTime RepaymentFromDate {
			get {
				return repaymentfromdate;
			}
			set {
				repaymentfromdate = value;
			}
		}
		private decimal noofinstallments;
		public decimal NoofInstallments {
			get {
				return noofinstallments;
			}
			set {
				noofinstallments = value;
			}
		}
		private string paymentstatusname;
		public string PaymentStatusName {
			get {
				return paymentstatusname;
			}
			set {
				paymentstatusname = value;
			}
		}
		private string advancestatusname;
		public string AdvanceStatusName {
			get {
				return advancestatusname;
			}
			set {
				advancestatusname = value;
			}
		}
		private string employeetypecode;
		public string EmployeeTypeCode {
			get {
				return employeetypecode;
			}
			set {
				employeetypecode = value;
			}
		}
		private string employeetypename;
		public string EmployeeTypeName {
			get {
				return employeetypename;
			}
			set {
				employeetypename = value;
			}
		}
	}
}
