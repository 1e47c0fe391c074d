/*
 * Describes one advance to an Employee together with its request, sanction, repayment schedule,
 * interest settings, payment and instrument details, posting accounts, voucher and balance fields.
 * Every property is a virtual pass-through to its field, so no amount is derived from another.
 * AmountRemaining, InstallmentRemaining and PrincipleBalance change only when a caller assigns
 * them. The class holds no list of repayments: AdvanceRepayment points to an Advance, not the
 * other way round.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.AccountsDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class Advance: GB4Transaction
	{
		private int id;
		private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
		private Evrenia.AdminDAL.Poco.Period period;
		private Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;
		private string advancenumber;
		private DateTime advancedate;
		private string referencenumber;
		private DateTime referencedate;
		private Employee employee;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm advancetype;
		/// <summary>
		/// AmountRequired and AmountSanctioned are separate fields, so a sanctioned amount lower or
		/// higher than the requested one is stored exactly as given.
		/// </summary>
		private double amountrequired;
		private DateTime expecteddate;
		/// <summary>
		/// Status and yes/no values in this class are bytes, so any value from 0 to 255 is
		/// accepted. Which numbers mean what is not defined in this class.
		/// </summary>
		private byte paymentstatus;
		private double amountsanctioned;
		private byte isrepayment;
		private DateTime repaymentfromdate;
		/// <summary>
		/// Installment counts are doubles, so a fractional count such as 2.5 is stored as given
		/// rather than rounded.
		/// </summary>
		private double numberofinstallment;
		private double installmentremaining;
		/// <summary>
		/// InterestType, InterestPercentage and InterestAmount are stored independently. Setting a
		/// percentage of 12 on a sanctioned 10000 does not fill InterestAmount, so a caller must
		/// compute and assign it.
		/// </summary>
		private byte interesttype;
		private double interestpercentage;
		private double interestamount;
		private double monthdeduction;
		/// <summary>
		/// AmountPaid is not checked against AmountSanctioned, and AmountRemaining is not updated
		/// when either changes. For example, with 10000 sanctioned and 4000 paid, AmountRemaining
		/// keeps whatever was last assigned until a caller sets it to 6000.
		/// </summary>
		private double amountpaid;
		private DateTime paymentdate;
		private string paymentreferencenumber;
		private Evrenia.AccountsDAL.Poco.Instrument instrumenttype;
		private string instrumentnumber;
		private DateTime instrumentdate;
		private double amountremaining;
		/// <summary>
		/// IsAccountPost is a byte flag kept apart from DebitAccount, CreditAccount and
		/// PaymentVoucher. Nothing here requires those references to be set when the flag is set,
		/// so they may still be null.
		/// </summary>
		private byte isaccountpost;
		private Evrenia.AccountsDAL.Poco.Account debitaccount;
		private Evrenia.AccountsDAL.Poco.Account creditaccount;
		private Evrenia.AccountsDAL.Poco.Voucher paymentvoucher;
		private string remarks;
		/// <summary>
		/// The next four fields back the AdvanceRepaymentProperty group and read 0, 0.0 or
		/// DateTime.MinValue until assigned.
		/// </summary>
		private int sl_no;
		private double principlebalance;
        private DateTime principleason;
        private DateTime interestpaidtill;
		private int functionalreportingto;
		private int adminreportingto;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU
		{
			get { return ou; }
			set { ou = value; }
		}
		public virtual Evrenia.AdminDAL.Poco.Period Period
		{
			get { return period; }
			set { period = value; }
		}
		public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType
		{
			get { return biztransactiontype; }
			set { biztransactiontype = value; }
		}
		public virtual string AdvanceNumber
		{
			get { return advancenumber; }
			set { advancenumber = value; }
		}
		public virtual DateTime AdvanceDate
		{
			get { return advancedate; }
			set { advancedate = value; }
		}
		public virtual string ReferenceNumber
		{
			get { return referencenumber; }
			set { referencenumber = value; }
		}
		public virtual DateTime ReferenceDate
		{
			get { return referencedate; }
			set { referencedate = value; }
		}
		public virtual Employee Employee
		{
			get { return employee; }
			set { employee = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm AdvanceType
		{
			get { return advancetype; }
			set { advancetype = value; }
		}
		public virtual double AmountRequired
		{
			get { return amountrequired; }
			set { amountrequired = value; }
		}
		public virtual DateTime ExpectedDate
		{
			get { return expecteddate; }
			set { expecteddate = value; }
		}
		#endregion PrimaryColumns
	
		#region DefaultColumns
		public virtual byte PaymentStatus
		{
			get { return paymentstatus; }
			set { paymentstatus = value; }
		}
		public virtual double AmountSanctioned
		{
			get { return amountsanctioned; }
			set { amountsanctioned = value; }
		}
		public virtual byte IsRepayment
		{
			get { return isrepayment; }
			set { isrepayment = value; }
		}
		public virtual DateTime RepaymentFromDate
		{
			get { return repaymentfromdate; }
			set { repaymentfromdate = value; }
		}
		public virtual double NumberOfInstallment
		{
			get { return numberofinstallment; }
			set { numberofinstallment = value; }
		}
		public virtual double InstallmentRemaining
		{
			get { return installmentremaining; }
			set { installmentremaining = value; }
		}
		public virtual byte InterestType
		{
			get { return interesttype; }
			set { interesttype = value; }
		}
		public virtual double InterestPercentage
		{
			get { return interestpercentage; }
			set { interestpercentage = value; }
		}
		public virtual double InterestAmount
		{
			get { return interestamount; }
			set { interestamount = value; }
		}
		public virtual double MonthDeduction
		{
			get { return monthdeduction; }
			set { monthdeduction = value; }
		}
		public virtual double AmountPaid
		{
			get { return amountpaid; }
			set { amountpaid = value; }
		}
		public virtual DateTime PaymentDate
		{
			get { return paymentdate; }
			set { paymentdate = value; }
		}
		public virtual string PaymentReferenceNumber
		{
			get { return paymentreferencenumber; }
			set { paymentreferencenumber = value; }
		}
		public virtual Evrenia.AccountsDAL.Poco.Instrument InstrumentType
		{
			get { return instrumenttype; }
			set { instrumenttype = value; }
		}
		public virtual string InstrumentNumber
		{
			get { return instrumentnumber; }
			set { instrumentnumber = value; }
		}
		public virtual DateTime InstrumentDate
		{
			get { return instrumentdate; }
			set { instrumentdate = value; }
		}
		public virtual double AmountRemaining
		{
			get { return amountremaining; }
			set { amountremaining = value; }
		}
		public virtual byte IsAccountPost
		{
			get { return isaccountpost; }
			set { isaccountpost = value; }
		}
		public virtual Evrenia.AccountsDAL.Poco.Account DebitAccount
		{
			get { return debitaccount; }
			set { debitaccount = value; }
		}
		public virtual Evrenia.AccountsDAL.Poco.Account CreditAccount
		{
			get { return creditaccount; }
			set { creditaccount = value; }
		}
		public virtual Evrenia.AccountsDAL.Poco.Voucher PaymentVoucher
		{
			get { return paymentvoucher; }
			set { paymentvoucher = value; }
		}
		public virtual string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
		#endregion DefaultColumns

		#region Multilevel
		/// <summary>
		/// Both reporting values are plain ints defaulting to 0. Nothing here checks what they
		/// identify.
		/// </summary>
		public virtual int FunctionalReportingTo
		{
			get { return functionalreportingto; }
			set { functionalreportingto = value; }
		}
		public virtual int AdminReportingTo
		{
			get { return adminreportingto; }
			set { adminreportingto = value; }
		}
		#endregion Multilevel
		#region AdvanceRepaymentProperty
		public virtual int SL_NO
		{
			get { return sl_no; }
			set { sl_no = value; }
		}
		public virtual DateTime PrincipleAson
		{
			get { return principleason; }
			set { principleason = value; }
		}
		public virtual DateTime InterestPaidTill
		{
			get { return interestpaidtill; }
			set { interestpaidtill = value; }
		}
		/// <summary>
		/// PrincipleBalance is not tied to AmountRemaining or AmountSanctioned in this class, so
		/// the two balances can differ unless callers keep them in step.
		/// </summary>
		public virtual double PrincipleBalance
		{
			get { return principlebalance; }
			set { principlebalance = value; }
		}
		#endregion AdvanceRepaymentProperty
	}
}
