/*
 * Holds one manpower record with an id, a version number, a from and to date, remarks, an
 * OrganizationUnit and a list of ManPowerDetail rows. Properties are plain field accessors. Fields
 * start at their defaults, so FromDate and ToDate read DateTime.MinValue and the detail list is
 * null until a caller assigns one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Summary description for ManPower.  
	/// </summary>
	[Serializable]
	public class ManPower : GB4Master
	{
		private int id;
		private short versionno;
		private DateTime fromdate;
		private DateTime todate;
		private string remarks;

		/// <summary>
		/// Setting this list does not set ManPower on each detail; the back-reference in
		/// ManPowerDetail has to be assigned separately to keep both sides consistent.
		/// </summary>
		private IList<ManPowerDetail> manpowerdetailarray;
		private OrganizationUnit ou;
		/// <summary>
		/// Both reporting targets are plain ints, not object references, so nothing here checks
		/// that they point to an existing record.
		/// </summary>
		private int functionalreportingto;
		private int adminreportingto;

		#region  Constructor

		public ManPower()
		{

		}

		#endregion

		#region  Virtual Properties

		public virtual int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public virtual short VersionNo
		{
			get
			{
				return versionno;
			}
			set
			{
				versionno = value;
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
				fromdate = value;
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
				todate = value;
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
				remarks = value;
			}
		}

		public virtual IList<ManPowerDetail> ManPowerDetailArray
		{
			get
			{
				return manpowerdetailarray;
			}
			set
			{
				manpowerdetailarray = value;
			}
		}

		public virtual OrganizationUnit OU
		{
			get
			{
				return ou;
			}
			set
			{
				ou = value;
			}
		}

		public virtual int FunctionalReportingTo
		{
			get
			{
				return functionalreportingto;
			}
			set
			{
				functionalreportingto = value;
			}
		}

		public virtual int AdminReportingTo
		{
			get
			{
				return adminreportingto;
			}
			set
			{
				adminreportingto = value;
			}
		}
		#endregion

	}
}
