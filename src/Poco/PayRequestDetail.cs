/*
 * Holds one line of a pay request as a plain data object: the employee, a date range, days, rate
 * and amount, the currency, and references and byte codes for payout, payslip and account posting.
 * Every property is virtual and only reads or writes its private field, so nothing here checks,
 * derives or keeps values in step. Until something assigns them, reference fields are null,
 * numbers are zero and dates are DateTime.MinValue.
 */
using System;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.MMDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.AccountsDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayRequestDetail
	/// <summary>
	/// Points to its parent through PayRequest and orders itself within that parent by SlNo.
	/// Nothing in this class adds the line to the parent or checks that the two agree.
	/// </summary>
	public class PayRequestDetail  
    {
		#region Variable Declaration
		private int id;
		private PayRequest payrequest;
		/// <summary>
		/// A short holds sequence numbers only up to 32767. Casting a larger int into it wraps the
		/// value instead of failing.
		/// </summary>
		private short slno;
		private Employee employee;
		private DateTime fromdate;
		private DateTime todate;
		private Leave leave;
		/// <summary>
		/// Days, Rate and Amount are stored independently, and Amount is not computed from the
		/// other two here. For example, 2.5 days at a rate of 400 gives an Amount of 1000 only if
		/// the caller sets it, so a change to one of these fields must be carried into the others
		/// by the caller.
		/// </summary>
		private double days;
		private double rate;
		private double amount;
		private Currency currency;
		/// <summary>
		/// A bare int id rather than an object reference, so zero means unset and nothing is loaded
		/// or checked here.
		/// </summary>
		private int postedfromid;
		/// <summary>
		/// Status is stored as a byte code, so any value from 0 to 255 is accepted. Nothing here
		/// limits it to particular codes.
		/// </summary>
		private byte payoutstatus;
		private int contractdetailid;
		private MAllocation allocation;
		private int ruleid;
		private Gcm worktype;
		private Gcm worksubtype;
		private MMDetail mmdetail;
		private string paymentbatch;
		/// <summary>
		/// DateTime cannot be null, so a line that has not been paid shows DateTime.MinValue unless
		/// the caller sets a date.
		/// </summary>
		private DateTime paidon;
		private int paidby;
		/// <summary>
		/// PayMode, PaySlipStatus and IsAccountPost are byte codes that accept any value from 0 to
		/// 255 without validation.
		/// </summary>
		private byte paymode;
		private byte payslipstatus;
		private byte isaccountpost;
		private Voucher voucher;
		private PayRevision revision;
		private string remarks;
		private string reason;
		#endregion
		#region Properties
		public virtual int Id
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
			}
		}
		public virtual PayRequest PayRequest
		{
			get
			{
				return payrequest;
			}
			set
			{
				payrequest=value;
			}
		}
		public virtual short SlNo
		{
			get
			{
				return slno;
			}
			set
			{
				slno=value;
			}
		}
		public virtual Employee Employee
		{
			get
			{
				return employee;
			}
			set
			{
				employee=value;
			}
		}
		public virtual DateTime FromDate
		{
			get
			{
				return fromdate;
			}
			set
			{
				fromdate=value;
			}
		}
		public virtual DateTime ToDate
		{
			get
			{
				return todate;
			}
			set
			{
				todate=value;
			}
		}
		public virtual Leave Leave
		{
			get
			{
				return leave;
			}
			set
			{
				leave=value;
			}
		}
		public virtual double Days
		{
			get
			{
				return days;
			}
			set
			{
				days=value;
			}
		}
		public virtual double Rate
		{
			get
			{
				return rate;
			}
			set
			{
				rate=value;
			}
		}
		public virtual double Amount
		{
			get
			{
				return amount;
			}
			set
			{
				amount=value;
			}
		}
		public virtual Currency Currency
		{
			get
			{
				return currency;
			}
			set
			{
				currency=value;
			}
		}
		public virtual int PostedFromId
		{
			get
			{
				return postedfromid;
			}
			set
			{
				postedfromid=value;
			}
		}
		public virtual byte PayOutStatus
		{
			get
			{
				return payoutstatus;
			}
			set
			{
				payoutstatus=value;
			}
		}
		public virtual int ContractDetailId
		{
			get
			{
				return contractdetailid;
			}
			set
			{
				contractdetailid=value;
			}
		}
		public virtual MAllocation Allocation
		{
			get
			{
				return allocation;
			}
			set
			{
				allocation=value;
			}
		}
		public virtual int RuleId
		{
			get
			{
				return ruleid;
			}
			set
			{
				ruleid=value;
			}
		}
		public virtual Gcm WorkType
		{
			get
			{
				return worktype;
			}
			set
			{
				worktype=value;
			}
		}
		public virtual Gcm WorkSubType
		{
			get
			{
				return worksubtype;
			}
			set
			{
				worksubtype=value;
			}
		}
		public virtual MMDetail MMDetail
		{
			get
			{
				return mmdetail;
			}
			set
			{
				mmdetail=value;
			}
		}
		public virtual string PaymentBatch
		{
			get
			{
				return paymentbatch;
			}
			set
			{
				paymentbatch=value;
			}
		}
		public virtual DateTime PaidOn
		{
			get
			{
				return paidon;
			}
			set
			{
				paidon=value;
			}
		}
		public virtual int PaidBy
		{
			get
			{
				return paidby;
			}
			set
			{
				paidby=value;
			}
		}
		public virtual byte PayMode
		{
			get
			{
				return paymode;
			}
			set
			{
				paymode=value;
			}
		}
		public virtual byte PaySlipStatus
		{
			get
			{
				return payslipstatus;
			}
			set
			{
				payslipstatus=value;
			}
		}
		public virtual byte IsAccountPost
		{
			get
			{
				return isaccountpost;
			}
			set
			{
				isaccountpost=value;
			}
		}
		public virtual Voucher Voucher
		{
			get
			{
				return voucher;
			}
			set
			{
				voucher=value;
			}
		}
		public virtual PayRevision Revision
		{
			get
			{
				return revision;
			}
			set
			{
				revision=value;
			}
		}
		public virtual string Remarks
		{
			get
			{
				return remarks;
			}
			set
			{
				remarks=value;
			}
		}
		public virtual string Reason
		{
			get
			{
				return reason;
			}
			set
			{
				reason=value;
			}
		}
		#endregion
    }
	#endregion
}
