/*
 * Holds one debit line for posting a payslip voucher to an account, with the payment, voucher, pay
 * period and configuration ids, the debit account, the amount and its narration. The properties
 * only read and write their fields.
 */
#region NameSpaces
#endregion NameSpaces

namespace Evrenia.PayrollDAL.DTO.PaySlipIssue
{
	public class PaySlipIssueAccountPostDTO
	{
		private int paymentid;
		public int PaymentId
		{
			get { return paymentid; }
			set { paymentid = value; }
		}
		private int payslipvoucherid;
		public int PaySlipVoucherId
		{
			get { return payslipvoucherid; }
			set { payslipvoucherid = value; }
		}
		private string payslipvouchernumber;
		public string PaySlipVoucherNumber
		{
			get { return payslipvouchernumber; }
			set { payslipvouchernumber = value; }
		}
		/// <summary>
		/// DebitAccountId and DebitAccountName are stored independently with no lookup between
		/// them.
		/// </summary>
		private int debitaccountid;
		public int DebitAccountId
		{
			get { return debitaccountid; }
			set { debitaccountid = value; }
		}
		private int payperiodid;
		public int PayPeriodId
		{
			get { return payperiodid; }
			set { payperiodid = value; }
		}
		private int payconfigid;
		public int PayConfigId
		{
			get { return payconfigid; }
			set { payconfigid = value; }
		}
		private string debitaccountname;
		public string DebitAccountName
		{
			get { return debitaccountname; }
			set { debitaccountname = value; }
		}
		/// <summary>
		/// Amount is an unchecked decimal, so zero or negative values are accepted as given.
		/// </summary>
		private decimal amount;
		public decimal Amount
		{
			get { return amount; }
			set { amount = value; }
		}
		private string detailnarration;
		public string DetailNarration
		{
			get { return detailnarration; }
			set { detailnarration = value; }
		}
	}
}
