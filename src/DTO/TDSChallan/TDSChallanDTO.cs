/*
 * Holds one TDS challan header as a plain data carrier, where every property is a get/set pair
 * over a private field with no checks. Any value, including null strings and unset dates, passes
 * through unchanged. Next to each id it keeps a code and a name for the organisation unit, period,
 * business transaction type, financial year, assessment year, minor head, bank, bank branch and
 * voucher. The per-line amounts live in TDSChallanDetailArray, a list of TDSChallanDetailDTO that
 * starts empty. The header totals are separate fields, and nothing in this class keeps them in
 * step with the lines. Status, version, creator and modifier fields hold the audit data.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    /// <summary>
    /// A mutable reference type, so every holder of the same instance sees a change made through
    /// any of its setters.
    /// </summary>
    public class TDSChallanDTO
    {
        /// <summary>
        /// Stays 0 until a caller assigns it, because int fields start at 0 and no constructor sets
        /// it.
        /// </summary>
        private int tdschallanid;

        public int TDSChallanId
        {
            get { return tdschallanid; }
            set { tdschallanid = value; }
        }
        /// <summary>
        /// The id, code and name of the organisation unit are three separate fields, and setting
        /// one does not fill the other two.
        /// </summary>
        private int ouid;

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        private string oucode;

        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        private string ouname;

        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
        /// <summary>
        /// The period id is stored on its own, and the code, name and both dates of the period
        /// below are not looked up from it.
        /// </summary>
        private int periodid;

        public int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }
        private string periodcode;

        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }
        private string periodname;

        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue and never as null;
        /// the only way to spot an unset date is to compare it with MinValue.
        /// </summary>
        private DateTime periodfromdate;

        public DateTime PeriodFromDate
        {
            get { return periodfromdate; }
            set { periodfromdate = value; }
        }
        /// <summary>
        /// No check ties this date to PeriodFromDate, so a to-date earlier than the from-date is
        /// kept as given.
        /// </summary>
        private DateTime periodtodate;

        public DateTime PeriodToDate
        {
            get { return periodtodate; }
            set { periodtodate = value; }
        }
        private int biztransactiontypeid;

        public int BIZTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }
        private string biztransactiontypecode;

        public string BIZTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }
        private string biztransactiontypename;

        public string BIZTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }
        /// <summary>
        /// Stored as a byte, so only values 0 to 255 fit; this class gives no meaning to any of
        /// them.
        /// </summary>
        private byte biztransactiontypeassetposttype;

        public byte BIZTransactionTypeAssetPostType
        {
            get { return biztransactiontypeassetposttype; }
            set { biztransactiontypeassetposttype = value; }
        }
        /// <summary>
        /// Any string, including null, is accepted and kept as is, with no format or length check.
        /// </summary>
        private string tdschallanchallannumber;

        public string TDSChallanChallanNumber
        {
            get { return tdschallanchallannumber; }
            set { tdschallanchallannumber = value; }
        }
        /// <summary>
        /// This is one of three separate challan dates, together with TDSChallanDateDeposit and
        /// TDSChallanDateOfChallan, and nothing here copies one into another.
        /// </summary>
        private DateTime tdschallanchallandate;

        public DateTime TDSChallanChallanDate
        {
            get { return tdschallanchallandate; }
            set { tdschallanchallandate = value; }
        }
        private string tdschallanreferencenumber;

        public string TDSChallanReferenceNumber
        {
            get { return tdschallanreferencenumber; }
            set { tdschallanreferencenumber = value; }
        }
        /// <summary>
        /// Same as the other DateTime fields: it reads as DateTime.MinValue until it is set.
        /// </summary>
        private DateTime tdschallanreferencedate;

        public DateTime TDSChallanReferenceDate
        {
            get { return tdschallanreferencedate; }
            set { tdschallanreferencedate = value; }
        }
        private int financialyearid;

        public int FinancialYearId
        {
            get { return financialyearid; }
            set { financialyearid = value; }
        }
        private string financialyearcode;
        /// <summary>
        /// Get/Set FinancialYearInfo_YearCode
        /// </summary>
        public string FinancialYearCode
        {
            get { return financialyearcode; }
            set { financialyearcode = value; }
        }
        private string financialyearname;
        /// <summary>
        /// Get/Set FinancialYearInfo_YearName
        /// </summary>
        public string FinancialYearName
        {
            get { return financialyearname; }
            set { financialyearname = value; }
        }
        /// <summary>
        /// The assessment year is held apart from the financial year above, and nothing here
        /// derives one from the other.
        /// </summary>
        private int assessmentyearid;

        public int AssessmentYearId
        {
            get { return assessmentyearid; }
            set { assessmentyearid = value; }
        }
        private string assessmentyearcode;

        public string AssessmentYearCode
        {
            get { return assessmentyearcode; }
            set { assessmentyearcode = value; }
        }
        private string assessmentyearname;
        /// <summary>
        /// Get/Set AccountingPeriod_Name
        /// </summary>
        public string AssessmentYearName
        {
            get { return assessmentyearname; }
            set { assessmentyearname = value; }
        }
        /// <summary>
        /// A byte code for the form type; any value from 0 to 255 is accepted, and its meaning is
        /// not fixed in this class.
        /// </summary>
        private byte tdschallanformtype;
        /// <summary>
        /// Get/Set TDSChallanFormType
        /// </summary>
        public byte TDSChallanFormType
        {
            get { return tdschallanformtype; }
            set { tdschallanformtype = value; }
        }
        /// <summary>
        /// A byte code for the period type, accepted without a range check.
        /// </summary>
        private byte tdschallanperiodtype;
        /// <summary>
        /// Get/Set TDSChallanPeriodType
        /// </summary>
        public byte TDSChallanPeriodType
        {
            get { return tdschallanperiodtype; }
            set { tdschallanperiodtype = value; }
        }
        private DateTime tdschallandatedeposit;
        /// <summary>
        /// Get/Set TDSChallanDateDeposit
        /// </summary>
        public DateTime TDSChallanDateDeposit
        {
            get { return tdschallandatedeposit; }
            set { tdschallandatedeposit = value; }
        }
        /// <summary>
        /// The minor head id, code and name are each set on their own.
        /// </summary>
        private int minorheadid;

        public int MinorHeadId
        {
            get { return minorheadid; }
            set { minorheadid = value; }
        }
        private string minorheadcode;

        public string MinorHeadCode
        {
            get { return minorheadcode; }
            set { minorheadcode = value; }
        }
        private string minorheadname;

        public string MinorHeadName
        {
            get { return minorheadname; }
            set { minorheadname = value; }
        }
        /// <summary>
        /// A stored count that is not read from TDSChallanDetailArray.Count, so it matches the list
        /// only if the caller sets it to match: with three lines in the list it still reads 0 until
        /// it is assigned.
        /// </summary>
        private int tdschallandetailnumbers;

        public int TDSChallanDetailNumbers
        {
            get { return tdschallandetailnumbers; }
            set { tdschallandetailnumbers = value; }
        }
        /// <summary>
        /// The bank and bank branch ids are independent ints, and no check ties the branch to the
        /// bank.
        /// </summary>
        private int bankid;

        public int BankId
        {
            get { return bankid; }
            set { bankid = value; }
        }
        private string bankcode;

        public string BankCode
        {
            get { return bankcode; }
            set { bankcode = value; }
        }
        private string bankname;

        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }
        private int bankbranchid;

        public int BankBranchId
        {
            get { return bankbranchid; }
            set { bankbranchid = value; }
        }
        private string bankbranchcode;

        public string BankBranchCode
        {
            get { return bankbranchcode; }
            set { bankbranchcode = value; }
        }
        private string bankbranchname;

        public string BankBranchName
        {
            get { return bankbranchname; }
            set { bankbranchname = value; }
        }
        private DateTime tdschallandateofchallan;

        public DateTime TDSChallanDateOfChallan
        {
            get { return tdschallandateofchallan; }
            set { tdschallandateofchallan = value; }
        }
        /// <summary>
        /// The income tax total is a double that the caller stores; it is not summed from
        /// TDSChallanDetailIT over the lines.
        /// </summary>
        private double tdschallantotalit;

        public double TDSChallanTotalIT
        {
            get { return tdschallantotalit; }
            set { tdschallantotalit = value; }
        }
        /// <summary>
        /// Held as an int while the other totals are doubles, so a double total must be cast before
        /// it is stored here, and the cast drops the fraction: (int)12.75 gives 12.
        /// </summary>
        private int tdschallantotalsc;

        public int TDSChallanTotalSC
        {
            get { return tdschallantotalsc; }
            set { tdschallantotalsc = value; }
        }
        private double tdschallantotalcess;

        public double TDSChallanTotalCESS
        {
            get { return tdschallantotalcess; }
            set { tdschallantotalcess = value; }
        }
        /// <summary>
        /// Interest, others and fee are separate doubles, and none of them is added into another
        /// field here.
        /// </summary>
        private double tdschallantotalinterest;

        public double TDSChallanTotalInterest
        {
            get { return tdschallantotalinterest; }
            set { tdschallantotalinterest = value; }
        }
        private double tdschallantotalothers;

        public double TDSChallanTotalOthers
        {
            get { return tdschallantotalothers; }
            set { tdschallantotalothers = value; }
        }
        private double tdschallanfee;

        public double TDSChallanFee
        {
            get { return tdschallanfee; }
            set { tdschallanfee = value; }
        }
        /// <summary>
        /// Stored as given rather than computed: with IT 100, SC 0, CESS 4 and interest 0, this
        /// field still reads 0 until the caller sets it, for example to 104.
        /// </summary>
        private double tdschallantotaltaxdeposited;

        public double TDSChallanTotalTaxDeposited
        {
            get { return tdschallantotaltaxdeposited; }
            set { tdschallantotaltaxdeposited = value; }
        }
        /// <summary>
        /// The voucher id and the voucher number below are separate, and setting one leaves the
        /// other unchanged.
        /// </summary>
        private int voucherid;

        public int VoucherId
        {
            get { return voucherid; }
            set { voucherid = value; }
        }
        private string vouchervouchernumber;
        /// <summary>
        /// Get/Set Voucher_VocNumber
        /// </summary>
        public string VoucherVoucherNumber
        {
            get { return vouchervouchernumber; }
            set { vouchervouchernumber = value; }
        }
        /// <summary>
        /// A byte, so status codes range from 0 to 255; this class neither checks them nor acts on
        /// them.
        /// </summary>
        private byte tdschallanstatus;
        /// <summary>
        /// Get/Set Entity_Status
        /// </summary>
        public byte TDSChallanStatus
        {
            get { return tdschallanstatus; }
            set { tdschallanstatus = value; }
        }
        /// <summary>
        /// A short, so versions range from -32768 to 32767; nothing here increments it.
        /// </summary>
        private short tdschallanversion;
        /// <summary>
        /// Get/Set Entity_Version
        /// </summary>
        public short TDSChallanVersion
        {
            get { return tdschallanversion; }
            set { tdschallanversion = value; }
        }
        /// <summary>
        /// The creator and modifier ids and times are plain fields; nothing here stamps them when a
        /// value changes.
        /// </summary>
        private int tdschallancreatedbyid;
        /// <summary>
        /// Get/Set Entity_CreatedById
        /// </summary>
        public int TDSChallanCreatedById
        {
            get { return tdschallancreatedbyid; }
            set { tdschallancreatedbyid = value; }
        }
        private DateTime tdschallancreatedon;
        /// <summary>
        /// Get/Set Entity_CreatedOn
        /// </summary>
        public DateTime TDSChallanCreatedOn
        {
            get { return tdschallancreatedon; }
            set { tdschallancreatedon = value; }
        }
        private int tdschallanmodifiedbyid;
        /// <summary>
        /// Get/Set Entity_ModifiedById
        /// </summary>
        public int TDSChallanModifiedById
        {
            get { return tdschallanmodifiedbyid; }
            set { tdschallanmodifiedbyid = value; }
        }
        private DateTime tdschallanmodifiedon;
        /// <summary>
        /// Get/Set Entity_ModifiedOn
        /// </summary>
        public DateTime TDSChallanModifiedOn
        {
            get { return tdschallanmodifiedon; }
            set { tdschallanmodifiedon = value; }
        }
        /// <summary>
        /// Starts as an empty list, so a new instance returns a list rather than null and lines can
        /// be added at once. The setter swaps the whole reference and accepts null, after which the
        /// getter returns null.
        /// </summary>
        private List<TDSChallanDetailDTO> tdschallandetailarray = new List<TDSChallanDetailDTO>();
        /// <summary>
        /// Get/Set TDSChallanDetailArray
        /// </summary>
        public List<TDSChallanDetailDTO> TDSChallanDetailArray
        {
            // Returns the same list object each time, so adding or removing through this property
            // changes this header's lines directly.
            get { return tdschallandetailarray; }
            set { tdschallandetailarray = value; }
        }
        /// <summary>
        /// These two auto-properties start as empty strings, so on a new instance they read as
        /// non-null until a caller assigns null.
        /// </summary>
        public string TDSChallanAcknowledgementNumber {  get; set; } = "";
        public string TDSChallanInstrumentNumber {  get; set; } = "";

        /// <summary>
        /// It has no initialiser, so it reads as DateTime.MinValue until set, unlike the two
        /// strings above.
        /// </summary>
        public DateTime TDSChallanInstrumentDate {  get; set; }
    }
}
