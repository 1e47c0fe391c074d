/*
 * Holds one dated version of a Policy: a version number, a FromDate to ToDate range, status, sort
 * order and source type. It also holds its own PolicyVersionDetail lines and created and modified
 * fields. It inherits no base class and declares those audit fields itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PolicyVersion
	public class PolicyVersion  
    {
		#region Variable Declaration
		private int id;
		private Policy policy;
		/// <summary>
		/// A short. Nothing here makes it unique or increasing within a Policy.
		/// </summary>
		private short version;
		/// <summary>
		/// FromDate and ToDate are not compared, so reversed ranges, or ranges that overlap other
		/// versions, are stored as given.
		/// </summary>
		private DateTime fromdate;
		private DateTime todate;
		private string remarks;
		/// <summary>
		/// Details refer back through an int PolicyVersionParentId rather than an object reference,
		/// so adding a detail here does not set that id.
		/// </summary>
		private IList<PolicyVersionDetail> policyversiondetailarray;
		private byte status;
		private short sortorder;
		private byte sourcetype;
		/// <summary>
		/// The creator and modifier ids and timestamps are plain fields. Nothing here fills them on
		/// create or change.
		/// </summary>
		private int createdbyid;
		private DateTime createdon;
		private int modifiedbyid;
		private DateTime modifiedon;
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
		public virtual Policy Policy
		{
			get
			{
				return policy;
			}
			set
			{
				policy=value;
			}
		}
		public virtual short Version
		{
			get
			{
				return version;
			}
			set
			{
				version=value;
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
		public virtual IList<PolicyVersionDetail> PolicyVersionDetailArray
		{
			get
			{
				return policyversiondetailarray;
			}
			set
			{
				policyversiondetailarray=value;
			}
		}
		public virtual byte Status
		{
			get
			{
				return status;
			}
			set
			{
				status=value;
			}
		}
		public virtual short SortOrder
		{
			get
			{
				return sortorder;
			}
			set
			{
				sortorder=value;
			}
		}
		public virtual byte SourceType
		{
			get
			{
				return sourcetype;
			}
			set
			{
				sourcetype=value;
			}
		}
		public virtual int CreatedById
		{
			get
			{
				return createdbyid;
			}
			set
			{
				createdbyid=value;
			}
		}
		public virtual DateTime CreatedOn
		{
			get
			{
				return createdon;
			}
			set
			{
				createdon=value;
			}
		}
		public virtual int ModifiedById
		{
			get
			{
				return modifiedbyid;
			}
			set
			{
				modifiedbyid=value;
			}
		}
		public virtual DateTime ModifiedOn
		{
			get
			{
				return modifiedon;
			}
			set
			{
				modifiedon=value;
			}
		}
		#endregion
    }
	#endregion
}
