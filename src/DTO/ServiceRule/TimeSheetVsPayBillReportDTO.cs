/*
 * Carries one row of a report that sets timesheet attendance against pay processing and billing
 * for an employee and party in a pay period. The row splits attendance days into yard, site and
 * other, each with its own rate and bill value. It also holds the paid days and pay earnings,
 * billing document details, counts for processed, billed and employee totals, and a group of
 * margin and difference values. It derives from ReportPaginationDTO and adds only private fields
 * behind get/set properties that store and return values unchanged. Every total, margin and
 * difference must therefore be computed by whoever fills the row.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.ServiceRule
{
    /// <summary>
    /// No constructor is declared. A new row has every count and amount at zero, every string null
    /// and every date at DateTime.MinValue.
    /// </summary>
    public class TimeSheetVsPayBillReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// paynotprocessed and payprocessed are independent int counts. Nothing keeps their sum
        /// equal to NumberOfEmployees or to any other field.
        /// </summary>
        private int paynotprocessed;
        private int payprocessed;
        private string payperiodcode;
        private string partycode;
        private string partyname;
        private string employeecode;
        private string employeename;
        private string worktypename;
        /// <summary>
        /// startdate and enddate are stored separately from the attendance dates. The class does
        /// not check that the attendance range falls inside them.
        /// </summary>
        private DateTime startdate;
        private DateTime enddate;
        private string timesheetnumber;
        private DateTime attendancefromdate;
        private DateTime attenancetodate;
        /// <summary>
        /// Day counts are decimals, so half days such as 0.5 are held exactly. totaldays is its own
        /// field and not the sum of the three splits: setting Yarddays to 3 and Sitedays to 2
        /// leaves TotalDays at 0 until it is assigned.
        /// </summary>
        private decimal yarddays;
        private decimal sitedays;
        private decimal otherdays;
        private decimal totaldays;
        private string currencycode;
        /// <summary>
        /// Each rate and bill value is stored independently of the others. YardBillValue is not
        /// computed from Yarddays and YardRate, so 3 days at a rate of 100 yields no 300 unless the
        /// caller stores it.
        /// </summary>
        private decimal yardrate;
        private decimal siterate;
        private decimal otherrate;
        private decimal yardbillvalue;
        private decimal sitebillvalue;
        private decimal otherbillvalue;
        /// <summary>
        /// payprocessstatus and billedstatus are free text, while the Billed and NotBilled counts
        /// are ints. The class does not keep the text status and the counts in agreement.
        /// </summary>
        private string payprocessstatus;
        /// <summary>
        /// The paid day fields are separate from the timesheet day fields above. A difference
        /// between, say, Sitedays and PaidSitedays exists only if the caller stores both values.
        /// </summary>
        private decimal paidyarddays;
        private decimal paidsitedays;
        private decimal paidotherdays;
        private decimal paidtotaldays;
        /// <summary>
        /// payearnings is a decimal amount with no currency of its own; CurrencyCode is the only
        /// currency field in the row.
        /// </summary>
        private decimal payearnings;
        private string billedstatus;
        /// <summary>
        /// The document number, date and party reference describe a billing document. An unset
        /// documentdate reads DateTime.MinValue.
        /// </summary>
        private string documentnumber;
        private DateTime documentdate;
        private string partyreferencenumber;
        /// <summary>
        /// billrealisationvalue, billvalue and costvalue are separate decimals. Nothing derives one
        /// from another.
        /// </summary>
        private decimal billrealisationvalue;
        private decimal billvalue;
        private decimal costvalue;
        /// <summary>
        /// numberofemployees and numberofhitches are int counts stored as given, and negative
        /// values are not rejected.
        /// </summary>
        private int numberofemployees;
        private int numberofhitches;
        /// <summary>
        /// billed and notbilled are int counts, independent of each other and of payprocessed.
        /// </summary>
        private int billed;
        private int notbilled;

        /// <summary>
        /// These calculated fields are held, not calculated. CalculatedBillValue, CalcMargin,
        /// CalcMarginPercentMD, CalcMarginPercentMU and DiffinBillValue return only what was last
        /// assigned, so on a new row they read 0 even after BillValue and CostValue are set.
        /// </summary>
        private decimal calculatedbillvalue;
        private decimal calcmargin;
        private decimal calcmarginpercentmd;
        private decimal calcmarginpercentmu;
        private decimal diffinbillvalue;

        public int PayNotProcessed
        {
            get
            {
                return paynotprocessed;
            }
            set
            {
                paynotprocessed = value;
            }
        }
        public int PayProcessed
        {
            get
            {
                return payprocessed;
            }
            set
            {
                payprocessed = value;
            }
        }
        public int NumberOfEmployees
        {
            get
            {
                return numberofemployees;
            }
            set
            {
                numberofemployees = value;
            }
        }
        public int NumberOfHitches
        {
            get
            {
                return numberofhitches;
            }
            set
            {
                numberofhitches = value;
            }
        }
        public string PayPeriodCode
        {
            get
            {
                return payperiodcode;
            }
            set
            {
                payperiodcode = value;
            }
        }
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
        public DateTime StartDate
        {
            get
            {
                return startdate;
            }
            set
            {
                startdate = value;
            }
        }
        public DateTime EndDate
        {
            get
            {
                return enddate;
            }
            set
            {
                enddate = value;
            }
        }
        public string TimeSheetNumber
        {
            get
            {
                return timesheetnumber;
            }
            set
            {
                timesheetnumber = value;
            }
        }
        /// <summary>
        /// The attendance date properties use the names AttendanceFROMDATE and AttenanceTODATE.
        /// Callers must use them exactly as written.
        /// </summary>
        public DateTime AttendanceFROMDATE
        {
            get
            {
                return attendancefromdate;
            }
            set
            {
                attendancefromdate = value;
            }
        }
        /// <summary>
        /// Reads DateTime.MinValue when the attendance end date was never set.
        /// </summary>
        public DateTime AttenanceTODATE
        {
            get
            {
                return attenancetodate;
            }
            set
            {
                attenancetodate = value;
            }
        }
        /// <summary>
        /// Returns the stored yard days. The property name is Yarddays, with a lower-case d.
        /// </summary>
        public decimal Yarddays
        {
            get
            {
                return yarddays;
            }
            set
            {
                yarddays = value;
            }
        }
        public decimal Sitedays
        {
            get
            {
                return sitedays;
            }
            set
            {
                sitedays = value;
            }
        }
        public decimal OtherDays
        {
            get
            {
                return otherdays;
            }
            set
            {
                otherdays = value;
            }
        }
        /// <summary>
        /// Not derived from Yarddays, Sitedays or OtherDays; see the day fields above.
        /// </summary>
        public decimal TotalDays
        {
            get
            {
                return totaldays;
            }
            set
            {
                totaldays = value;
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
        public decimal YardRate
        {
            get
            {
                return yardrate;
            }
            set
            {
                yardrate = value;
            }
        }
        public decimal SiteRate
        {
            get
            {
                return siterate;
            }
            set
            {
                siterate = value;
            }
        }
        public decimal OtherRate
        {
            get
            {
                return otherrate;
            }
            set
            {
                otherrate = value;
            }
        }
        public decimal YardBillValue
        {
            get
            {
                return yardbillvalue;
            }
            set
            {
                yardbillvalue = value;
            }
        }
        public decimal SiteBillValue
        {
            get
            {
                return sitebillvalue;
            }
            set
            {
                sitebillvalue = value;
            }
        }
        public decimal OtherBillValue
        {
            get
            {
                return otherbillvalue;
            }
            set
            {
                otherbillvalue = value;
            }
        }
        public string PayProcessStatus
        {
            get
            {
                return payprocessstatus;
            }
            set
            {
                payprocessstatus = value;
            }
        }
        public decimal PaidYarddays
        {
            get
            {
                return paidyarddays;
            }
            set
            {
                paidyarddays = value;
            }
        }
        public decimal PaidSitedays
        {
            get
            {
                return paidsitedays;
            }
            set
            {
                paidsitedays = value;
            }
        }
        public decimal PaidOtherDays
        {
            get
            {
                return paidotherdays;
            }
            set
            {
                paidotherdays = value;
            }
        }
        public decimal PaidTotalDays
        {
            get
            {
                return paidtotaldays;
            }
            set
            {
                paidtotaldays = value;
            }
        }
        public decimal PayEarnings
        {
            get
            {
                return payearnings;
            }
            set
            {
                payearnings = value;
            }
        }
        public string Billedstatus
        {
            get
            {
                return billedstatus;
            }
            set
            {
                billedstatus = value;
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
        public DateTime DocumentDate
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
        public string PartyReferenceNumber
        {
            get
            {
                return partyreferencenumber;
            }
            set
            {
                partyreferencenumber = value;
            }
        }
        public decimal BillRealisationValue
        {
            get
            {
                return billrealisationvalue;
            }
            set
            {
                billrealisationvalue = value;
            }
        }
        public decimal BillValue
        {
            get
            {
                return billvalue;
            }
            set
            {
                billvalue = value;
            }
        }
        public decimal CostValue
        {
            get
            {
                return costvalue;
            }
            set
            {
                costvalue = value;
            }
        }
        public int Billed
        {
            get
            {
                return billed;
            }
            set
            {
                billed = value;
            }
        }
        public int NotBilled
        {
            get
            {
                return notbilled;
            }
            set
            {
                notbilled = value;
            }
        }
        /// <summary>
        /// Returns the stored value only, never a result computed from the day and rate fields.
        /// </summary>
        public decimal CalculatedBillValue
        {
            get
            {
                return calculatedbillvalue;
            }
            set
            {
                calculatedbillvalue = value;
            }
        }
        public decimal CalcMargin
        {
            get
            {
                return calcmargin;
            }
            set
            {
                calcmargin = value;
            }
        }
        public decimal CalcMarginPercentMD
        {
            get
            {
                return calcmarginpercentmd;
            }
            set
            {
                calcmarginpercentmd = value;
            }
        }
        public decimal CalcMarginPercentMU
        {
            get
            {
                return calcmarginpercentmu;
            }
            set
            {
                calcmarginpercentmu = value;
            }
        }
        /// <summary>
        /// No range is enforced, so a negative difference is stored and returned as given.
        /// </summary>
        public decimal DiffinBillValue
        {
            get
            {
                return diffinbillvalue;
            }
            set
            {
                diffinbillvalue = value;
            }
        }
    }
}
