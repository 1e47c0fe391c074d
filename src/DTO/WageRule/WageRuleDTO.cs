/*
 * Carries a wage rule header: the service rule, employee, work type, audit fields and a list of
 * WageRuleVersionDTO items, plus display strings such as allocation, currency, party and effective
 * dates. All members are field-backed properties with no logic. The later string members have
 * initializers, so they read as "" or "NONE" rather than null before being set. ReferenceDate,
 * DocumentDate, EffectiveFrom, EffectiveTo and StringModifedOn are kept as strings with no format
 * imposed, while the audit dates are DateTime.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;



namespace Evrenia.PayrollDAL.DTO.WageRule
{
	public class WageRuleDTO
	{
		/// <summary>
		/// Starts as "NONE" instead of null, so a header with no allocation still shows a value.
		/// AllocationShortName has the same default.
		/// </summary>
		private  string allocationname= "NONE";

		private  string allocationshortname= "NONE";

		/// <summary>
		/// Starts as an empty string, as does ReferenceDate. Fields without an initializer, such as
		/// ServiceRuleCode, read null instead.
		/// </summary>
		private  string sonumber= "";

		private  string referencedate= "";
		/// <summary>
		/// Declared before its backing field, which C# allows. The field initializer still runs at
		/// construction, so this property starts as an empty list.
		/// </summary>
		public List<WageRuleVersionDTO> WageRuleVersionArray
		{
			get
			{
				return wageruleversionarray;
			}
			set
			{
				wageruleversionarray = value;
			}
		}
		/// <summary>
		/// The getter hands out this same list, so versions added through WageRuleVersionArray
		/// become part of the header. A setter call replaces the reference, and null is accepted.
		/// </summary>
		private  List<WageRuleVersionDTO> wageruleversionarray = new List<WageRuleVersionDTO>();

		private  int wageruleid;

		private  int serviceruleid;

		private  string servicerulecode;

		private  string servicerulename;

		private  int employeeid;

		private  string employeecode;

		private  string employeename;

		private  string primaryemailid;

		private  int worktypeid;

		private  string worktypecode;

		private  string worktypename;

		private  string wageruleremarks;

		/// <summary>
		/// The short sort order (-32768 to 32767) and the byte status (0 to 255) are stored as
		/// given, with no range or code check.
		/// </summary>
		private  short wagerulesortorder;

		private  byte wagerulestatus;

		/// <summary>
		/// A short on the header, separate from the WageRuleVersionVersion carried by each item in
		/// WageRuleVersionArray. Nothing keeps them in step.
		/// </summary>
		private  short wageruleversion;

		private  int wagerulecreatedbyid;

		private  DateTime wagerulecreatedon;

		private  string wagerulecreatedbyname;

		private  int wagerulemodifiedbyid;

		private  DateTime wagerulemodifiedon;

		private  string wagerulemodifiedbyname;

		private  int mmheadid;

		private  string documentnumber;

		/// <summary>
		/// A string, so any text is accepted, and no parsing or ordering as a date happens here.
		/// </summary>
		private  string documentdate;

		private  string parentservicerulecode;

		private  string parentservicerulename;

		public int WageRuleId
		{
			get
			{
				return wageruleid;
			}
			set
			{
				wageruleid = value;
			}
		}

		public int ServiceRuleId
		{
			get
			{
				return serviceruleid;
			}
			set
			{
				serviceruleid = value;
			}
		}

		public string ServiceRuleCode
		{
			get
			{
				return servicerulecode;
			}
			set
			{
				servicerulecode = value;
			}
		}

		public string ServiceRuleName
		{
			get
			{
				return servicerulename;
			}
			set
			{
				servicerulename = value;
			}
		}

		public int EmployeeId
		{
			get
			{
				return employeeid;
			}
			set
			{
				employeeid = value;
			}
		}

		public string EmployeeCode
		{
			get
			{
				return employeecode;
			}
			set
			{
				employeecode = value;
			}
		}

		public string EmployeeName
		{
			get
			{
				return employeename;
			}
			set
			{
				employeename = value;
			}
		}

		public string PrimaryEMailId
		{
			get
			{
				return primaryemailid;
			}
			set
			{
				primaryemailid = value;
			}
		}

		public int WorkTypeId
		{
			get
			{
				return worktypeid;
			}
			set
			{
				worktypeid = value;
			}
		}

		public string WorkTypeCode
		{
			get
			{
				return worktypecode;
			}
			set
			{
				worktypecode = value;
			}
		}

		public string WorkTypeName
		{
			get
			{
				return worktypename;
			}
			set
			{
				worktypename = value;
			}
		}

		public string WageRuleRemarks
		{
			get
			{
				return wageruleremarks;
			}
			set
			{
				wageruleremarks = value;
			}
		}

		public short WageRuleSortOrder
		{
			get
			{
				return wagerulesortorder;
			}
			set
			{
				wagerulesortorder = value;
			}
		}

		public byte WageRuleStatus
		{
			get
			{
				return wagerulestatus;
			}
			set
			{
				wagerulestatus = value;
			}
		}

		public short WageRuleVersion
		{
			get
			{
				return wageruleversion;
			}
			set
			{
				wageruleversion = value;
			}
		}

		public int WageRuleCreatedById
		{
			get
			{
				return wagerulecreatedbyid;
			}
			set
			{
				wagerulecreatedbyid = value;
			}
		}

		public DateTime WageRuleCreatedOn
		{
			get
			{
				return wagerulecreatedon;
			}
			set
			{
				wagerulecreatedon = value;
			}
		}

		public string WageRuleCreatedByName
		{
			get
			{
				return wagerulecreatedbyname;
			}
			set
			{
				wagerulecreatedbyname = value;
			}
		}

		public int WageRuleModifiedById
		{
			get
			{
				return wagerulemodifiedbyid;
			}
			set
			{
				wagerulemodifiedbyid = value;
			}
		}

		public DateTime WageRuleModifiedOn
		{
			get
			{
				return wagerulemodifiedon;
			}
			set
			{
				wagerulemodifiedon = value;
			}
		}

		public string WageRuleModifiedByName
		{
			get
			{
				return wagerulemodifiedbyname;
			}
			set
			{
				wagerulemodifiedbyname = value;
			}
		}

		public string AllocationName
		{
			get
			{
				return allocationname;
			}
			set
			{
				allocationname = value;
			}
		}

		public string AllocationShortName
		{
			get
			{
				return allocationshortname;
			}
			set
			{
				allocationshortname = value;
			}
		}

		public string SoNumber
		{
			get
			{
				return sonumber;
			}
			set
			{
				sonumber = value;
			}
		}

		public string ReferenceDate
		{
			get
			{
				return referencedate;
			}
			set
			{
				referencedate = value;
			}
		}

		public int MMHeadId
		{
			get
			{
				return mmheadid;
			}
			set
			{
				mmheadid = value;
			}
		}

		public string DocumentNumber
		{
			get
			{
				return documentnumber;
			}
			set
			{
				documentnumber = value;
			}
		}

		public string DocumentDate
		{
			get
			{
				return documentdate;
			}
			set
			{
				documentdate = value;
			}
		}

		public string ParentServiceRuleCode
		{
			get
			{
				return parentservicerulecode;
			}
			set
			{
				parentservicerulecode = value;
			}
		}

		public string ParentServiceRuleName
		{
			get
			{
				return parentservicerulename;
			}
			set
			{
				parentservicerulename = value;
			}
		}
		/// <summary>
		/// CurrencyCode, CurrencyName, EffectiveFrom and EffectiveTo are strings defaulting to "".
		/// EffectiveFrom and EffectiveTo are never compared, so an inverted range passes through
		/// unchanged.
		/// </summary>
		public string CurrencyCode
		{
			get
			{
				return currencycode;
			}
			set
			{
				currencycode = value;
			}
		}
		private  string currencycode= "";



		public string CurrencyName
		{
			get
			{
				return currencyname;
			}
			set
			{
				currencyname = value;
			}
		}
		private  string currencyname= "";



		public string EffectiveFrom
		{
			get
			{
				return effectivefrom;
			}
			set
			{
				effectivefrom = value;
			}
		}
		private  string effectivefrom= "";



		public string EffectiveTo
		{
			get
			{
				return effectiveto;
			}
			set
			{
				effectiveto = value;
			}
		}
		private  string effectiveto= "";



		/// <summary>
		/// Has its own field, separate from EmployeeName, so setting one does not change the other.
		/// </summary>
		public string EmployeesName
		{
			get
			{
				return employeesname;
			}
			set
			{
				employeesname = value;
			}
		}
		private  string employeesname= "";



		/// <summary>
		/// Reads and writes createdbynmae, a field separate from the wagerulecreatedbyname behind
		/// WageRuleCreatedByName, so the two values can differ.
		/// </summary>
		public string CreatedByName
		{
			get
			{
				return createdbynmae;
			}
			set
			{
				createdbynmae = value;
			}
		}
		private  string createdbynmae= "";



		public string PartyCode
		{
			get
			{
				return partycode;
			}
			set
			{
				partycode = value;
			}
		}
		private  string partycode= "";



		public string PartyName
		{
			get
			{
				return partyname;
			}
			set
			{
				partyname = value;
			}
		}
		private  string partyname= "";



		/// <summary>
		/// A text value independent of the DateTime WageRuleModifiedOn. Changing one does not
		/// update the other.
		/// </summary>
		public string StringModifedOn
		{
			get
			{
				return stringmodifedon;
			}
			set
			{
				stringmodifedon = value;
			}
		}
		private  string stringmodifedon= "";                                                                              
	}                                         
}
