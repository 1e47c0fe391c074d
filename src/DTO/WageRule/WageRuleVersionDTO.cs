/*
 * Holds one version of a wage rule: its effective window, wage rate and unit, currency and payment
 * currency, conversion settings, duty hours, work sub-type, audit fields and add-on list. It also
 * carries the ids of the current, next and previous versions as plain ints that are set from
 * outside, and nothing here follows or checks them. Every member is a field-backed property with
 * no computation. Fields are declared in mixed order around their properties, which does not
 * change how they are initialized.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
namespace Evrenia.PayrollDAL.DTO.WageRule
{
	public class WageRuleVersionDTO
	{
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
		private  int wageruleid;
		/// <summary>
		/// A long count of periods. It is not derived from WageRuleVersionEffectiveFrom and
		/// WageRuleVersionEffectiveTo, so it can disagree with them.
		/// </summary>
		public long WageRuleVersionNoOfPeriods
		{
			get
			{
				return wageruleversionnoofperiods;
			}
			set
			{
				wageruleversionnoofperiods = value;
			}
		}
		private  long wageruleversionnoofperiods;
		/// <summary>
		/// Unlike the list members of the other DTOs, this backing field has no initializer. It
		/// reads null until set, so callers must check before iterating or adding.
		/// </summary>
		public IList<Evrenia.PayrollDAL.Poco.WageRuleVersionAddon> WageRuleVersionAddon
		{
			get
			{
				return wageruleversionaddon;
			}
			set
			{
				wageruleversionaddon = value;
			}
		}
		private  IList<Evrenia.PayrollDAL.Poco.WageRuleVersionAddon> wageruleversionaddon;
		private  int wageruleversionid;
		/// <summary>
		/// WageRuleVersionOVersion (long) and WageRuleVersionVersion (short) are separate fields,
		/// and assigning one leaves the other as it was.
		/// </summary>
		private  long wageruleversionoversion;
		private  DateTime wageruleversioneffectivefrom;
		private  DateTime wageruleversioneffectiveto;



		/// <summary>
		/// CreatedById, CreatedByCode and CreatedByName form a set separate from
		/// WageRuleVersionCreatedById and WageRuleVersionCreatedByName. The modified-by members are
		/// split the same way, and nothing copies values between the two sets.
		/// </summary>
		private  string createdbyname;
		private  string createdbycode;
		private  int createdbyid;
		private  string currencyname;
		private  string currencycode;
		private  int currencyid;
		private  string wagepaymentcurrencyname;
		private  string wagepaymentcurrencycode;
		private  int wagepaymentcurrencyid;
		/// <summary>
		/// A byte code for the wage unit, from 0 to 255. No named values are defined here.
		/// </summary>
		private  byte wageruleversionwageuom;
		private  string worksubtypename;
		private  string worksubtypecode;
		private  int worksubtypeid;
		/// <summary>
		/// The conversion method is a byte code, and WageRuleVersionCurrencyConversion is a double
		/// factor. This class never applies the factor to WageRuleVersionWageRate, so any
		/// conversion is done by the caller.
		/// </summary>
		private  byte wageruleversionconversionmethod;
		private  double wageruleversioncurrencyconversion;
		/// <summary>
		/// Duty hours are a double with no bounds, so negative or fractional values are stored
		/// unchanged.
		/// </summary>
		private  double wageruleversiondutyhours;
		/// <summary>
		/// A byte flag stored as given. Nothing limits it to 0 or 1.
		/// </summary>
		private  byte wageruleversionotapplicable;
		private  string modifiedbyname;
		private  string modifiedbycode;
		private  int modifiedbyid;
		private  byte wageruleversionstatus;
		private  short wageruleversionversion;
		/// <summary>
		/// The wage rate is a double while ServiceRuleRate is a decimal, so mixing them needs an
		/// explicit cast. For example, a decimal 0.1m becomes the nearest double, which is not
		/// exactly one tenth.
		/// </summary>
		private  double wageruleversionwagerate;
        private decimal servicerulerate;
        

        /// <summary>
        /// Text defaulting to "", not a number. It is separate from the double
        /// WageRuleVersionCurrencyConversion.
        /// </summary>
        public string CurrencyRate
        {
            get { return currencyrate; }
            set { currencyrate = value; }
        }
        private string currencyrate = "";

        public decimal ServiceRuleRate
        {
            get { return servicerulerate; }
            set { servicerulerate = value; }
        }
        /// <summary>
        /// CurrentWageRuleVersionId, NextWageRuleVersionId and PreviousWageRuleVersionId read 0
        /// when unset. This class sets none of them and never compares them with WageRuleVersionId.
        /// </summary>
        public int CurrentWageRuleVersionId
        {
            get
            {
                return currentwageruleversionid;
            }
            set
            {
                currentwageruleversionid = value;
            }
        }
        private  int currentwageruleversionid;
        public int NextWageRuleVersionId
        {
            get
            {
                return nextwageruleversionid;
            }
            set
            {
                nextwageruleversionid = value;
            }
        }
        private  int nextwageruleversionid;
        public int PreviousWageRuleVersionId
        {
            get
            {
                return previouswageruleversionid;
            }
            set
            {
                previouswageruleversionid = value;
            }
        }
        private  int previouswageruleversionid;

        private  int wageruleversioncreatedbyid;

		private  DateTime wageruleversioncreatedon;

		private  string wageruleversioncreatedbyname;

		private  int wageruleversionmodifiedbyid;

		private  DateTime wageruleversionmodifiedon;

		private  string wageruleversionmodifiedbyname;
		public int WageRuleVersionId
		{
			get
			{
				return wageruleversionid;
			}
			set
			{
				wageruleversionid = value;
			}
		}

		public long WageRuleVersionOVersion
		{
			get
			{
				return wageruleversionoversion;
			}
			set
			{
				wageruleversionoversion = value;
			}
		}

		public DateTime WageRuleVersionEffectiveFrom
		{
			get
			{
				return wageruleversioneffectivefrom;
			}
			set
			{
				wageruleversioneffectivefrom = value;
			}
		}

		public DateTime WageRuleVersionEffectiveTo
		{
			get
			{
				return wageruleversioneffectiveto;
			}
			set
			{
				wageruleversioneffectiveto = value;
			}
		}

		public int CreatedById
		{
			get
			{
				return createdbyid;
			}
			set
			{
				createdbyid = value;
			}
		}

		public string CreatedByCode
		{
			get
			{
				return createdbycode;
			}
			set
			{
				createdbycode = value;
			}
		}

		public string CreatedByName
		{
			get
			{
				return createdbyname;
			}
			set
			{
				createdbyname = value;
			}
		}

		public int CurrencyId
		{
			get
			{
				return currencyid;
			}
			set
			{
				currencyid = value;
			}
		}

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

		public int WagePaymentCurrencyId
		{
			get
			{
				return wagepaymentcurrencyid;
			}
			set
			{
				wagepaymentcurrencyid = value;
			}
		}

		public string WagePaymentCurrencyCode
		{
			get
			{
				return wagepaymentcurrencycode;
			}
			set
			{
				wagepaymentcurrencycode = value;
			}
		}

		public string WagePaymentCurrencyName
		{
			get
			{
				return wagepaymentcurrencyname;
			}
			set
			{
				wagepaymentcurrencyname = value;
			}
		}

		public byte WageRuleVersionWageUOM
		{
			get
			{
				return wageruleversionwageuom;
			}
			set
			{
				wageruleversionwageuom = value;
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

		public byte WageRuleVersionConversionMethod
		{
			get
			{
				return wageruleversionconversionmethod;
			}
			set
			{
				wageruleversionconversionmethod = value;
			}
		}

		public double WageRuleVersionCurrencyConversion
		{
			get
			{
				return wageruleversioncurrencyconversion;
			}
			set
			{
				wageruleversioncurrencyconversion = value;
			}
		}

		public double WageRuleVersionDutyHours
		{
			get
			{
				return wageruleversiondutyhours;
			}
			set
			{
				wageruleversiondutyhours = value;
			}
		}

		public byte WageRuleVersionOtApplicable
		{
			get
			{
				return wageruleversionotapplicable;
			}
			set
			{
				wageruleversionotapplicable = value;
			}
		}

		public byte WageRuleVersionStatus
		{
			get
			{
				return wageruleversionstatus;
			}
			set
			{
				wageruleversionstatus = value;
			}
		}




		public int ModifiedById
		{
			get
			{
				return modifiedbyid;
			}
			set
			{
				modifiedbyid = value;
			}
		}

		public string ModifiedByCode
		{
			get
			{
				return modifiedbycode;
			}
			set
			{
				modifiedbycode = value;
			}
		}

		public string ModifiedByName
		{
			get
			{
				return modifiedbyname;
			}
			set
			{
				modifiedbyname = value;
			}
		}

		public double WageRuleVersionWageRate
		{
			get
			{
				return wageruleversionwagerate;
			}
			set
			{
				wageruleversionwagerate = value;
			}
		}

		public short WageRuleVersionVersion
		{
			get
			{
				return wageruleversionversion;
			}
			set
			{
				wageruleversionversion = value;
			}
		}

		public int WageRuleVersionCreatedById
		{
			get
			{
				return wageruleversioncreatedbyid;
			}
			set
			{
				wageruleversioncreatedbyid = value;
			}
		}

		public DateTime WageRuleVersionCreatedOn
		{
			get
			{
				return wageruleversioncreatedon;
			}
			set
			{
				wageruleversioncreatedon = value;
			}
		}

		public string WageRuleVersionCreatedByName
		{
			get
			{
				return wageruleversioncreatedbyname;
			}
			set
			{
				wageruleversioncreatedbyname = value;
			}
		}

		public int WageRuleVersionModifiedById
		{
			get
			{
				return wageruleversionmodifiedbyid;
			}
			set
			{
				wageruleversionmodifiedbyid = value;
			}
		}

		public DateTime WageRuleVersionModifiedOn
		{
			get
			{
				return wageruleversionmodifiedon;
			}
			set
			{
				wageruleversionmodifiedon = value;
			}
		}

		public string WageRuleVersionModifiedByName
		{
			get
			{
				return wageruleversionmodifiedbyname;
			}
			set
			{
				wageruleversionmodifiedbyname = value;
			}
		}

	}
}
