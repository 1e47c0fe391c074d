/*
 * Holds one flat record of party, document, work type, employee, period, rate and billing figures,
 * and adds it to whatever the ReportPaginationDTO base carries. Every property is a plain get/set
 * over its own private field. No member computes, validates or links another, so bill values, day
 * counts and rates are each kept exactly as assigned. Any relation between them, such as days
 * times rate equalling a bill value, must be kept by the code that fills the object.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.ServiceRule
{
    /// <summary>
    /// Because it inherits ReportPaginationDTO, an instance passed around as that base type still
    /// carries all of these row fields. No field has an initializer, so unset numbers read as 0,
    /// unset dates as DateTime.MinValue and unset strings as null.
    /// </summary>
    public class InvoiceAnnexureWithServiceRuleDTO : ReportPaginationDTO
    {
        private string partycode;
        private string partyname;
        private string partybranchcode;
        private string partybranchname;
        private string documentnumber;
        /// <summary>
        /// DocumentDate, FromDate and ToDate are DateTime here, while ServiceRuleDTO keeps its
        /// dates as strings, so copying between the two needs parsing or formatting. Nothing here
        /// checks that FromDate is not after ToDate.
        /// </summary>
        private DateTime documentdate;
        private string partyreferencenumber;
        private string worktypecode;
        private string worktypename;
        private string subtypecode;
        private string subtypename;
        /// <summary>
        /// EmployeeId defaults to 0, so a row whose id was never set cannot be told apart from one
        /// that was set to 0.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// Day counts are decimal, so fractional values such as 0.5 days are kept exactly, with no
        /// binary rounding.
        /// </summary>
        private decimal totaldays;
        private decimal billrate;
        private string currencycode;
        private string currencysymbol;
        /// <summary>
        /// BillValue is stored, not derived. With TotalDays 10 and BillRate 150 it still reads 0
        /// until a caller assigns 1500 or any other figure.
        /// </summary>
        private decimal billvalue;
        private decimal masteryardrate;
        private decimal mastersiterate;
        private decimal yarddays;
        private decimal sitedays;
        private decimal otherdays;
        /// <summary>
        /// The yard, site and others bill values sit beside BillValue, and no sum between them is
        /// enforced. The same holds for Yarddays, Sitedays and OtherDays against TotalDays.
        /// </summary>
        private decimal yardbillvalue;
        private decimal sitebillvalue;
        private decimal othersbillvalue;
        /// <summary>
        /// SiteRate and YardRate are separate from MasterSiteRate and MasterYardRate. Writing one
        /// pair leaves the other unchanged, so both pairs can hold different numbers for the same
        /// row.
        /// </summary>
        private decimal siterate;
        private decimal yardrate;
        private decimal wagerate;
        private int wageruleid;
        private int wageruleversionid;
        /// <summary>
        /// BillDays and BillAmount are independent of TotalDays and BillValue, so two separate sets
        /// of figures can coexist on one row.
        /// </summary>
        private decimal billdays;
        private decimal billamount;
        private string rateuom;
        private string servicerulecode;
        private string servicerulename;
        private string productdescription;
        private string allocationname;
        private decimal dutyhours;
        private int noofperiod;
        private decimal usdvalue;
        /// <summary>
        /// The claim fields match the bill fields by name only. Setting ClaimBillRate does not
        /// touch BillRate or the reverse, and the same holds for the claim subtype code and name
        /// against SubTypeCode and SubTypeName.
        /// </summary>
        private decimal claimtotaldays;
        private decimal claimbillrate;
        private decimal claimbillvalue;
        private decimal claimbilldays;
        private string claimsubtypecode;
        private string claimsubtypename;

        public decimal SiteRate { get => siterate; set => siterate = value; }
        public decimal YardRate { get => yardrate; set => yardrate = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        public string PartyBranchCode { get => partybranchcode; set => partybranchcode = value; }
        public string PartyBranchName { get => partybranchname; set => partybranchname = value; }
        public string DocumentNumber { get => documentnumber; set => documentnumber = value; }
        public DateTime DocumentDate { get => documentdate; set => documentdate = value; }
        public string PartyReferenceNumber { get => partyreferencenumber; set => partyreferencenumber = value; }
        public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
        public string WorkTypeName { get => worktypename; set => worktypename = value; }
        public string SubTypeCode { get => subtypecode; set => subtypecode = value; }
        public string SubTypeName { get => subtypename; set => subtypename = value; }
        public DateTime FromDate { get => fromdate; set => fromdate = value; }
        public DateTime ToDate { get => todate; set => todate = value; }
        public decimal TotalDays { get => totaldays; set => totaldays = value; }
        public decimal BillRate { get => billrate; set => billrate = value; }
        public string CurrencyCode { get => currencycode; set => currencycode = value; }
        public string CurrencySymbol { get => currencysymbol; set => currencysymbol = value; }
        public decimal YardBillValue { get => yardbillvalue; set => yardbillvalue = value; }
        public decimal SiteBillValue { get => sitebillvalue; set => sitebillvalue = value; }
        public decimal OthersBillValue { get => othersbillvalue; set => othersbillvalue = value; }
        public decimal BillValue { get => billvalue; set => billvalue = value; }
        /// <summary>
        /// Yarddays and Sitedays are cased differently from OtherDays. Any code that binds members
        /// by name must use these exact spellings.
        /// </summary>
        public decimal Yarddays { get => yarddays; set => yarddays = value; }
        public decimal Sitedays { get => sitedays; set => sitedays = value; }
        public decimal OtherDays { get => otherdays; set => otherdays = value; }
        public decimal MasterYardRate { get => masteryardrate; set => masteryardrate = value; }
        public decimal MasterSiteRate { get => mastersiterate; set => mastersiterate = value; }
        public string ProductDescription { get => productdescription; set => productdescription = value; }
        public string AllocationName { get => allocationname; set => allocationname = value; }
        public decimal WageRate { get => wagerate; set => wagerate = value; }
        public int WageRuleVersionId { get => wageruleversionid; set => wageruleversionid = value; }
        public int WageRuleId { get => wageruleid; set => wageruleid = value; }
        public decimal BillDays { get => billdays; set => billdays = value; }
        public decimal BillAmount { get => billamount; set => billamount = value; }
        public string RateUOM { get => rateuom; set => rateuom = value; }
        public string ServiceRuleCode { get => servicerulecode; set => servicerulecode = value; }
        public string ServiceRuleName { get => servicerulename; set => servicerulename = value; }
        public decimal DutyHours { get => dutyhours; set => dutyhours = value; }
        public int NoofPeriod { get => noofperiod; set => noofperiod = value; }
        public decimal USDValue { get => usdvalue; set => usdvalue = value; }
        public decimal ClaimTotalDays { get => claimtotaldays; set => claimtotaldays = value; }
        public decimal ClaimBillRate { get => claimbillrate; set => claimbillrate = value; }
        public decimal ClaimBillValue { get => claimbillvalue; set => claimbillvalue = value; }
        public decimal ClaimBillDays { get => claimbilldays; set => claimbilldays = value; }
        public string ClaimSubTypeCode { get => claimsubtypecode; set => claimsubtypecode = value; }
        public string ClaimSubTypeName { get => claimsubtypename; set => claimsubtypename = value; }

    }
}
