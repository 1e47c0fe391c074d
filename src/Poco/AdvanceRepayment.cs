/*
 * Records one repayment against an Advance: number, date, OU and transaction type, amount repaid
 * and installment balance, payment instrument, cheque and bank details, remarks, and an interest
 * window with its amounts and day count. Properties are virtual pass-throughs. Assigning a
 * repayment therefore changes nothing on the referenced Advance, whose balances must be updated
 * separately.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.AccountsDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class AdvanceRepayment: GB4Transaction
	{
		private int id;
		private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
		private Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;
		private string repaymentnumber;
		private DateTime repaymentdate;
		/// <summary>
		/// The whole Advance object that this repayment is against, exposed as Advance.
		/// </summary>
		private Advance advance;
		/// <summary>
		/// BalanceInstallment is a double kept on the repayment itself. It is neither read from nor
		/// written to the Advance's InstallmentRemaining.
		/// </summary>
		private double balanceinstallment;
		private double amountrepaid;
		private Evrenia.AccountsDAL.Poco.Instrument paymenttype;
		/// <summary>
		/// ChequeNo is stored as a double, so it holds only a numeric value, not text with letters
		/// or separators.
		/// </summary>
		private double chequeno;
		private DateTime chequedate;
		private byte nature;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm bank;
		private string remarks;
		/// <summary>
		/// This InterestAmount is separate from Advance.InterestAmount, and neither is copied into
		/// the other.
		/// </summary>
		private double interestamount;
		private double interestonamount;
		private DateTime interestfromdate;
		private DateTime interesttodate;
		/// <summary>
		/// InterestDays is not computed from InterestFromDate and InterestToDate. For a window from
		/// the 1st to the 31st of a month, a caller must assign 30 or 31 itself, and the short type
		/// caps the value at 32767.
		/// </summary>
		private short interestdays;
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
		public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType
		{
			get { return biztransactiontype; }
			set { biztransactiontype = value; }
		}
		public virtual string RepaymentNumber
		{
			get { return repaymentnumber; }
			set { repaymentnumber = value; }
		}
		public virtual DateTime RepaymentDate
		{
			get { return repaymentdate; }
			set { repaymentdate = value; }
		}
		public virtual Advance Advance
		{
			get { return advance; }
			set { advance = value; }
		}
		public virtual double BalanceInstallment
		{
			get { return balanceinstallment; }
			set { balanceinstallment = value; }
		}
		public virtual double AmountRepaid
		{
			get { return amountrepaid; }
			set { amountrepaid = value; }
		}
		public virtual Evrenia.AccountsDAL.Poco.Instrument PaymentType
		{
			get { return paymenttype; }
			set { paymenttype = value; }
		}
		public virtual double ChequeNo
		{
			get { return chequeno; }
			set { chequeno = value; }
		}
		public virtual DateTime ChequeDate
		{
			get { return chequedate; }
			set { chequedate = value; }
		}
		/// <summary>
		/// Nature is a byte with no range check, so any value from 0 to 255 is kept.
		/// </summary>
		public virtual byte Nature
		{
			get { return nature; }
			set { nature = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Bank
		{
			get { return bank; }
			set { bank = value; }
		}
		public virtual string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
		#endregion PrimaryColumns

        #region AdvancepropertyAssignment
        public virtual DateTime InterestFromDate
        {
            get { return interestfromdate; }
            set { interestfromdate = value; }
        }
        public virtual DateTime InterestToDate
        {
            get { return interesttodate; }
            set { interesttodate = value; }
        }
        public virtual double InterestAmount
        {
            get { return interestamount; }
            set { interestamount = value; }
        }
        public virtual double InterestOnAmount
        {
            get { return interestonamount; }
            set { interestonamount = value; }
        }
        public virtual short InterestDays
        {
            get { return interestdays; }
            set { interestdays = value; }
        }
        #endregion AdvancepropertyAssignment
    }
}
