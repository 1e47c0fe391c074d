/*
 * Describes one wage rule version for a pick list: id, version number, work sub-type, validity
 * dates and a decimal rate. As a struct it is copied on assignment, so changing a copy leaves the
 * original unchanged. Writing a property on an element read straight from a List<T> indexer does
 * not compile.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.ComponentModel.DataAnnotations;


namespace Evrenia.PayrollDAL.DTO.WageRule
{
	public  struct WageRuleVersionPicklistDTO
	{
		private  int id;

		private  int versionnumber;

		private  int worksubtypeid;

		private  string worksubtypecode;

		private  string worksubtypename;

		private  DateTime versionfrom;

		private  DateTime versionto;

		/// <summary>
		/// A decimal rate, whereas WageRuleVersionDTO keeps WageRuleVersionWageRate as a double, so
		/// converting between them needs a cast.
		/// </summary>
		private  decimal rate;

		public int Id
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

		public int VersionNumber
		{
			get
			{
				return versionnumber;
			}
			set
			{
				versionnumber = value;
			}
		}

		public int WorkSubTypeId
		{
			get
			{
				return worksubtypeid;
			}
			set
			{
				worksubtypeid = value;
			}
		}

		public string WorkSubTypeCode
		{
			get
			{
				return worksubtypecode;
			}
			set
			{
				worksubtypecode = value;
			}
		}

		public string WorkSubTypeName
		{
			get
			{
				return worksubtypename;
			}
			set
			{
				worksubtypename = value;
			}
		}

		public DateTime VersionFrom
		{
			get
			{
				return versionfrom;
			}
			set
			{
				versionfrom = value;
			}
		}

		public DateTime VersionTo
		{
			get
			{
				return versionto;
			}
			set
			{
				versionto = value;
			}
		}

		public decimal Rate
		{
			get
			{
				return rate;
			}
			set
			{
				rate = value;
			}
		}

	}
}
