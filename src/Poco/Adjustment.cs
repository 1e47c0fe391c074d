/*
 * Keeps one adjustment header as plain settable state: number, transaction type, OU, Period,
 * reference number and date, remarks, Reason, a list of AdjustmentDetail rows, and integer
 * reporting and pay configuration values. Every property is a virtual pass-through with no
 * validation. Unset values keep their defaults: null for references and strings, 0 for ints,
 * DateTime.MinValue for ReferenceDate.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.AdminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class Adjustment: GB4Transaction
	{
		private int id;
		private string adjustmentnumber;
		private Evrenia.AdminDAL.Poco.BIZTransactionType adjustmentbiztransactiontype;
		private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
		private Evrenia.AdminDAL.Poco.Period period;
		private string referencenumber;
		private DateTime referencedate;
		private string remarks;
		private Evrenia.AdminDAL.Poco.Reason reason;
		/// <summary>
		/// Starts as null rather than an empty list, so code that reads AdjustmentDetailArray must
		/// check for null before iterating it or adding rows.
		/// </summary>
		private System.Collections.Generic.IList<AdjustmentDetail> adjustmentdetailarray = null;
		/// <summary>
		/// These reporting values and PayConfigurationId are plain ints that read 0 until assigned.
		/// Nothing here checks what they refer to.
		/// </summary>
		private int functionalreportingto;
		private int functionalreportingtooffunctionalreportingto;
		private int adminreportingto;
		private int payconfigurationid;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		
		public virtual string AdjustmentNumber
		{
			get { return adjustmentnumber; }
			set { adjustmentnumber = value; }
		}
		public virtual Evrenia.AdminDAL.Poco.BIZTransactionType AdjustmentBiztransactiontype
		{
			get { return adjustmentbiztransactiontype; }
			set { adjustmentbiztransactiontype = value; }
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
		public virtual string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
		public virtual Evrenia.AdminDAL.Poco.Reason Reason
		{
			get { return reason; }
			set { reason = value; }
		}

		#endregion PrimaryColumns
	
		#region ChildGridColumns
		/// <summary>
		/// The setter stores the caller's list reference as given. It does not set each row's
		/// Adjustment back-reference, so callers must assign both sides of the link themselves.
		/// </summary>
		public virtual System.Collections.Generic.IList<AdjustmentDetail> AdjustmentDetailArray
		{
			get { return adjustmentdetailarray; }
			set { adjustmentdetailarray = value; }
		}
		#endregion ChildGridColumns
		#region Multilevel
		public virtual int FunctionalReportingTo
		{
			get { return functionalreportingto; }
			set { functionalreportingto = value; }
		}
		public virtual int FunctionalReportingToOfFunctionalReportingTo
		{
			get { return functionalreportingtooffunctionalreportingto; }
			set { functionalreportingtooffunctionalreportingto = value; }
		}
		public virtual int AdminReportingTo
		{
			get { return adminreportingto; }
			set { adminreportingto = value; }
		}
		#endregion Multilevel
		#region PayrollProcess
		public virtual int PayConfigurationId
		{
			get { return payconfigurationid; }
			set { payconfigurationid = value; }
		}
		#endregion PayrollProcess
	}
}
