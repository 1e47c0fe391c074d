/*
 * Records one challan for an organization unit and period. It holds the challan's numbers and
 * dates, year references, form and period codes, and deposit bank details, along with totals per
 * component, the linked voucher and its TDSChallanDetail rows. Every member is a virtual property
 * over a private field with no logic. Totals are therefore stored as given and not summed from the
 * details. It extends GB4Master and is marked serializable, as is its detail class.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    
    /// <summary>
    /// Runtime serialization walks every instance field, including the nested entity references and
    /// the detail list. Each referenced type must also be serializable for it to succeed.
    /// </summary>
    [System.Serializable]
    public class TDSChallan : Evrenia.DevadminDAL.Poco.GB4Master
    {
        
        int id;   
        Evrenia.AdminDAL.Poco.OrganizationUnit ou;  
        Evrenia.AdminDAL.Poco.Period period;  
        Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;  
        string challannumber;   
        /// <summary>
        /// DateTime is a value type, so every date field here holds DateTime.MinValue until set
        /// rather than null. An unset date cannot be told apart from that value.
        /// </summary>
        DateTime challandate;   
        string referencenumber;   
        DateTime referencedate;   
        /// <summary>
        /// Financial year, assessment year, minor head and bank all share the same Gcm type; only
        /// the property name tells them apart.
        /// </summary>
        Evrenia.FrameworkDAL.Poco.Gcm.Gcm financialyear;  
        Evrenia.FrameworkDAL.Poco.Gcm.Gcm assessmentyear;  
        /// <summary>
        /// Form and period types are byte codes with no named values or range check in this class.
        /// </summary>
        byte formtype;   
        byte periodtype;   
        DateTime datedeposit;   
        Evrenia.FrameworkDAL.Poco.Gcm.Gcm minorhead;  
        /// <summary>
        /// A stored count, not derived from TDSChallanDetailArray, so it can differ from the list's
        /// Count unless callers keep the two equal.
        /// </summary>
        int detailnumbers;   
        Evrenia.FrameworkDAL.Poco.Gcm.Gcm bank;  
        Evrenia.AccountsDAL.Poco.BankBranch bankbranch;  
        /// <summary>
        /// Separate from ChallanDate and DateDeposit; the class relates none of these dates to each
        /// other.
        /// </summary>
        DateTime dateofchallan;   
        /// <summary>
        /// Component totals are doubles, so sums carry binary rounding. Nothing here keeps
        /// TotalTaxDeposited equal to their sum.
        /// </summary>
        double totalit;   
        /// <summary>
        /// Held as an int, unlike the other totals, so it carries whole numbers only.
        /// </summary>
        int totalsc;   
        double totalcess;   
        double totalinterest;   
        double totalothers;   
        double fee;   
        double totaltaxdeposited;   
        /// <summary>
        /// Link to an accounting voucher; null until assigned, and this class neither creates nor
        /// updates it.
        /// </summary>
        Evrenia.AccountsDAL.Poco.Voucher voucher;  
        /// <summary>
        /// Each detail row points back here through its TDSChallan property. Assigning this list
        /// does not set those back-references, and the list is null until assigned.
        /// </summary>
        System.Collections.Generic.IList<TDSChallanDetail> tdschallandetailarray;   
        string acknowledgementnumber;  
        /// <summary>
        /// The instrument number and date sit alongside the challan and reference pairs, and each
        /// is stored independently.
        /// </summary>
        string instrumentnumber;  
        DateTime instrumentdate;   
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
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

        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BIZTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }

        public virtual string ChallanNumber
        {
            get { return challannumber; }
            set { challannumber = value; }
        }

        public virtual DateTime ChallanDate
        {
            get { return challandate; }
            set { challandate = value; }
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

        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm FinancialYear
        {
            get { return financialyear; }
            set { financialyear = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm AssessmentYear
        {
            get { return assessmentyear; }
            set { assessmentyear = value; }
        }

        public virtual byte FormType
        {
            get { return formtype; }
            set { formtype = value; }
        }

        public virtual byte PeriodType
        {
            get { return periodtype; }
            set { periodtype = value; }
        }

        public virtual DateTime DateDeposit
        {
            get { return datedeposit; }
            set { datedeposit = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm MinorHead
        {
            get { return minorhead; }
            set { minorhead = value; }
        }

        public virtual int DetailNumbers
        {
            get { return detailnumbers; }
            set { detailnumbers = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Bank
        {
            get { return bank; }
            set { bank = value; }
        }

        public virtual Evrenia.AccountsDAL.Poco.BankBranch BankBranch
        {
            get { return bankbranch; }
            set { bankbranch = value; }
        }

        public virtual DateTime DateOfChallan
        {
            get { return dateofchallan; }
            set { dateofchallan = value; }
        }

        public virtual double TotalIT
        {
            get { return totalit; }
            set { totalit = value; }
        }

        public virtual int TotalSC
        {
            get { return totalsc; }
            set { totalsc = value; }
        }

        public virtual double TotalCESS
        {
            get { return totalcess; }
            set { totalcess = value; }
        }

        public virtual double TotalInterest
        {
            get { return totalinterest; }
            set { totalinterest = value; }
        }

        public virtual double TotalOthers
        {
            get { return totalothers; }
            set { totalothers = value; }
        }

        public virtual double Fee
        {
            get { return fee; }
            set { fee = value; }
        }

        public virtual double TotalTaxDeposited
        {
            get { return totaltaxdeposited; }
            set { totaltaxdeposited = value; }
        }

        public virtual Evrenia.AccountsDAL.Poco.Voucher Voucher
        {
            get { return voucher; }
            set { voucher = value; }
        }

        public virtual System.Collections.Generic.IList<TDSChallanDetail> TDSChallanDetailArray
        {
            get { return tdschallandetailarray; }
            set { tdschallandetailarray = value; }
        }

        public virtual string AcknowledgementNumber
        {
            get { return acknowledgementnumber; }
            set { acknowledgementnumber = value; }
        }

        public virtual string InstrumentNumber
        {
            get { return instrumentnumber; }
            set { instrumentnumber = value; }
        }

        public virtual DateTime InstrumentDate
        {
            get { return instrumentdate; }
            set { instrumentdate = value; }
        }

    }
}
