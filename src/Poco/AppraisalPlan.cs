/*
 * Defines one appraisal plan: name, description, its AppraisalType, a performance period, an entry
 * window, and byte codes for nature, self-appraisal and security level. Properties are virtual
 * pass-throughs with no checks.
 */
using System;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class AppraisalPlan: GB4Master
	{
		private int id;
		private string description;
		private string name;
		private AppraisalType appraisaltype;
		/// <summary>
		/// The performance and entry ranges are two separate date pairs. Nothing checks From
		/// against To or one range against the other, and unset dates read as DateTime.MinValue.
		/// </summary>
		private DateTime performancefrom;
		private DateTime performanceto;
		private DateTime entryfrom;
		private DateTime entryto;
		private byte nature;
		/// <summary>
		/// SelfAppraisal is a byte, not a bool, so any value from 0 to 255 is accepted.
		/// </summary>
		private byte selfappraisal;
		private byte securitylevel;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual string Description
		{
			get { return description; }
			set { description = value; }
		}
		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}
		public virtual AppraisalType AppraisalType
		{
			get { return appraisaltype; }
			set { appraisaltype = value; }
		}
		public virtual DateTime PerformanceFrom
		{
			get { return performancefrom; }
			set { performancefrom = value; }
		}
		public virtual DateTime PerformanceTo
		{
			get { return performanceto; }
			set { performanceto = value; }
		}
		public virtual DateTime EntryFrom
		{
			get { return entryfrom; }
			set { entryfrom = value; }
		}
		public virtual DateTime EntryTo
		{
			get { return entryto; }
			set { entryto = value; }
		}
		#endregion PrimaryColumns
	
		#region DefaultColumns
		public virtual byte Nature
		{
			get { return nature; }
			set { nature = value; }
		}
		public virtual byte SelfAppraisal
		{
			get { return selfappraisal; }
			set { selfappraisal = value; }
		}
		public virtual byte SecurityLevel
		{
			get { return securitylevel; }
			set { securitylevel = value; }
		}
		#endregion DefaultColumns
	}
}
