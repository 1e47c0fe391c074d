/*
 * Holds one row of a wage-rule addendum report as a flat set of values: employee identity and
 * joining date, rule version and date ranges, pay subtype with its rate, designation, department,
 * work type, currency, organization-unit letterhead details and audit names. Each public property
 * reads and writes its private field directly, with no checks or conversions, so whatever a caller
 * assigns is returned unchanged. It extends ReportPaginationDTO, so an instance also carries the
 * members of that base type. Nothing in the class fills the object, and any property left unset
 * keeps its type's default.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.WageRule
{
    public class CREWAddendumReportDTO : ReportPaginationDTO
    {

        /// <summary>
        /// Integer identifiers start at 0, and the class does not tell that apart from an id of 0
        /// that was really assigned, so a caller that needs to know whether WageRuleId or
        /// EmployeeId was set must track it itself.
        /// </summary>
        private int wageruleid;
        private int serviceruleid;
        private int ruleversion;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// DateTime is a value type, so DOJ and the range dates below read as DateTime.MinValue
        /// until assigned rather than null, and report code cannot tell a missing date from that
        /// value.
        /// </summary>
        private DateTime doj;
        
        private DateTime fromdate;
        private DateTime todate;
        private DateTime effectivefrom;
        private DateTime effectiveto;
       
        private decimal netsalary;
        private decimal totalearnings;
        private string subtypecode;
        private string subtypename;
        /// <summary>
        /// Rate is a decimal, so amounts keep exact decimal digits; for example 0.1 plus 0.2 gives
        /// exactly 0.3, which a double would not.
        /// </summary>
        private decimal rate;
        private string remarks;
        private string designationcode;
        private string designationname;
        private string departmentcode;
        private string departmentname;
        private string worktypecode;
        private string worktypename;
        private string currencycode;
        private string currencyname;
        private string currencysymbol;
        /// <summary>
        /// Period is a plain int with no range check, so any value assigned, including 0 or a
        /// negative number, is kept.
        /// </summary>
        private int period;
        private decimal dutyhours;
        private string ouname;
        private string oudisplayname;
        /// <summary>
        /// Logo and address strings are stored as given and a null stays null, so a report layout
        /// must handle missing lines itself.
        /// </summary>
        private string logo1;
        private string logo2;
        private string line1;
        private string line2;
        private string line3;
        private string line4;
        private string zipcode;
        private string web;
        private string phone;
        private string mobile;
        private string fax;
        private string city;
        private string country;
        private string gstin;
        /// <summary>
        /// currrate is a string kept apart from the decimal rate field; nothing converts between
        /// them, so CurrRate returns whatever text the caller supplied.
        /// </summary>
        private string currrate;
        private DateTime modifiedon;
        private DateTime createdon;
        private string createdbycode;
        private string createdbyname;
        private string modifiedbycode;
        private string modifiedbyname;

        /// <summary>
        /// These text dates are not computed from effectivefrom or modifiedon: setting
        /// EffectiveFrom leaves StringEffectiveFrom unchanged, so both must be set together to stay
        /// consistent.
        /// </summary>
        private string stringeffectivefrom;
        private string stringmodifiedon;

        /// <summary>
        /// The creator and modifier are kept only as code and name strings, not as ids or linked
        /// objects.
        /// </summary>
        public string CreatedByCode { get { return createdbycode; } set { createdbycode = value; } }
        public string CreatedByName { get { return createdbyname; } set { createdbyname = value; } }
        public string ModifiedByCode { get { return modifiedbycode; } set { modifiedbycode = value; } }
        public string ModifiedByName { get { return modifiedbyname; } set { modifiedbyname = value; } }

        public string CurrencyName { get { return currencyname; } set { currencyname = value; } }
        public DateTime Modifiedon { get { return modifiedon; } set { modifiedon = value; } }
        public DateTime Createdon { get { return createdon; } set { createdon = value; } }
        public int WageRuleId { get { return wageruleid; } set { wageruleid = value; } }

        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }


        public DateTime DOJ { get { return doj; } set { doj = value; } }
        public DateTime EffectiveFrom { get { return effectivefrom; } set { effectivefrom = value; } }

        public DateTime FromDate { get { return fromdate; } set { fromdate = value; } }
        public DateTime ToDate { get { return todate; } set { todate = value; } }
        public DateTime EffectiveTo { get { return effectiveto; } set { effectiveto = value; } }
      
        public string SubTypeCode { get { return subtypecode; } set { subtypecode = value; } }
        public string SubTypeName { get { return subtypename; } set { subtypename = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public decimal Rate { get { return rate; } set { rate = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        public int RuleVersion { get { return ruleversion; } set { ruleversion = value; } }
        public string CurrencyCode { get { return currencycode; } set { currencycode = value; } }
        public string CurrencySymbol { get { return currencysymbol; } set { currencysymbol = value; } }
        public int Period { get { return period; } set { period = value; } }
        public decimal DutyHours { get { return dutyhours; } set { dutyhours = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public string OUDisplayName { get { return oudisplayname; } set { oudisplayname = value; } }
        public string Logo1 { get { return logo1; } set { logo1 = value; } }
        public string Logo2 { get { return logo2; } set { logo2 = value; } }

        public string Line1 { get { return line1; } set { line1 = value; } }
        public string Line2 { get { return line2; } set { line2 = value; } }
        public string Line3 { get { return line3; } set { line3 = value; } }
        public string Line4 { get { return line4; } set { line4 = value; } }

        public string GSTIN { get { return gstin; } set { gstin = value; } }
        public string Web { get { return web; } set { web = value; } }
        public string Phone { get { return phone; } set { phone = value; } }
        public string Mobile { get { return mobile; } set { mobile = value; } }
        public string Fax { get { return fax; } set { fax = value; } }
        public string City { get { return city; } set { city = value; } }
        public string Zipcode { get { return zipcode; } set { zipcode = value; } }
        public string Country { get { return country; } set { country = value; } }
        public string StringEffectiveFrom { get { return stringeffectivefrom; } set { stringeffectivefrom = value; } }
        public string StringModifiedon { get { return stringmodifiedon; } set { stringmodifiedon = value; } }

        public string CurrRate { get { return currrate; } set { currrate = value; } }

    }

}
