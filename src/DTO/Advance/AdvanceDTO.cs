/*
 * Holds one advance as a flat record. The advance's own amounts, dates, installment counts and
 * byte flags sit next to the id, code and name of each related record it points to. Each value
 * lives in a private field behind a get/set property that does no checking or conversion, so a
 * caller reads back exactly what was assigned. A new instance starts with -1 in most
 * related-record ids, empty strings in a few reference fields, and the current local time in two
 * date fields. Every other field takes the language default. Nothing is derived here, so the paid,
 * remaining, installment and balance figures agree only if the code that fills them keeps them in
 * step.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Advance
{
    public class AdvanceDTO
    {
         #region Declaration

        /// <summary>
        /// advanceid has no initializer, so it starts at 0, while the related-record ids below
        /// start at -1. A caller testing for an unset value must compare each id with its own
        /// starting value, not with one shared sentinel.
        /// </summary>
        private int advanceid;
        /// <summary>
        /// Starts at -1, so a new instance reads -1 here until a caller assigns it. The same
        /// applies to every other id below that carries an = -1 initializer.
        /// </summary>
        private int ouid = -1;
        private string oucode;
        private string ouname;
        private int periodid = -1;
        private string periodcode;
        private string periodname;
        /// <summary>
        /// Period dates have no initializer, so they start at DateTime.MinValue, because DateTime
        /// is a non-nullable value type. An unset date therefore cannot be told apart from a real
        /// one by a null check.
        /// </summary>
        private DateTime periodfromdate;
        private DateTime periodtodate;
        private int biztransactiontypeid = -1;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private string advanceadvancenumber;
        private DateTime advanceadvancedate;
        /// <summary>
        /// Starts as an empty string, whereas the string fields without an initializer start as
        /// null. Code reading AdvanceReferenceNumber on a new instance gets "", but
        /// AdvanceAdvanceNumber or EmployeeName give null.
        /// </summary>
        private string advancereferencenumber = "";
        /// <summary>
        /// DateTime.Now is evaluated once per construction, so the default is the local clock time,
        /// including the time of day, at the moment each instance is created. Two instances built
        /// at different moments carry different defaults.
        /// </summary>
        private DateTime advancereferencedate = DateTime.Now;
        private int employeeid = -1;
        private string employeecode;
        private string employeename;
        private int advancetypeid = -1;
        private string advancetypecode;
        private string advancetypename;
        /// <summary>
        /// Money amounts here are double, while the report DTOs in this namespace use decimal. C#
        /// has no implicit conversion between the two, so copying across needs an explicit cast. A
        /// double also holds most decimal fractions, such as 0.1, only approximately.
        /// </summary>
        private double advanceamountrequired;
        private DateTime advanceexpecteddate;
        /// <summary>
        /// Byte flags and statuses are stored as raw numbers with no enum or range check, so any
        /// value from 0 to 255 is accepted and returned unchanged.
        /// </summary>
        private byte advancepaymentstatus;
        private double advanceamountsanctioned;
        private byte advanceisrepayment;
        private DateTime advancerepaymentfromdate;
        /// <summary>
        /// The installment count and the installments remaining are double, so a fractional count
        /// such as 2.5 can be stored. Neither value is recalculated when the other changes.
        /// </summary>
        private double advancenumberofinstallment;
        private double advanceinstallmentremaining;
        private byte advanceinteresttype;
        /// <summary>
        /// The interest percentage, interest amount and monthly deduction are three independent
        /// stored values. Nothing here computes the amount from the percentage or the deduction
        /// from the installments.
        /// </summary>
        private double advanceinterestpercentage;
        private double advanceinterestamount;
        private double advancemonthdeduction;
        private double advanceamountpaid;
        private DateTime advancepaymentdate;
        /// <summary>
        /// Empty-string default, like the other reference-number fields, so this one is never null
        /// on a new instance.
        /// </summary>
        private string advancepaymentreferencenumber = "";
        private int instrumenttypeid = -1;
        private string instrumenttypename;
        /// <summary>
        /// Instrument number and date follow the same defaults as the advance reference pair: ""
        /// and the construction-time local clock.
        /// </summary>
        private string advanceinstrumentnumber = "";
        private DateTime advanceinstrumentdate = DateTime.Now;
        private double advanceamountremaining;
        private byte advanceisaccountpost;
        /// <summary>
        /// Debit and credit account ids both start at -1. Their code and name strings start null
        /// and are set separately, so the id and its text can disagree if only one is assigned.
        /// </summary>
        private int debitaccountid = -1;
        private string debitaccountcode;
        private string debitaccountname;
        private int creditaccountid = -1;
        private string creditaccountcode;
        private string creditaccountname;
        private int paymentvoucherid = -1;
        private string paymentvouchervouchernumber;
        private string advanceremarks;
        private byte advancestatus;
        /// <summary>
        /// A short holds version numbers from -32768 to 32767.
        /// </summary>
        private short advanceversion;
        private byte advancesourcetype;
        private int advancecreatedbyid;
        private string advancecreatedbyname;
        private DateTime advancecreatedon;
        private int advancemodifiedbyid;
        private string advancemodifiedbyname;
        private DateTime advancemodifiedon;
        /// <summary>
        /// payperiodid starts at -1 and is independent of periodid. Setting one does not touch the
        /// other.
        /// </summary>
        private int payperiodid = -1;
        private int advancesl_no;
        /// <summary>
        /// The six contact strings have no initializer and start as null, so a reader must allow
        /// null for any that were not filled.
        /// </summary>
        private string functionreportingtomailid;
        private string functionreportingtomobilenumber;
        private string adminreportingtomailid;
        private string adminreportingtomobilenumber;
        private string functionandadminreportingtomailid;
        private string functionandadminreportingtomobilenumber;
        /// <summary>
        /// The principal as-of date, the interest-paid-till date and the principal balance start at
        /// DateTime.MinValue, DateTime.MinValue and 0 respectively.
        /// </summary>
        private DateTime advanceprincipleason;
        private DateTime advanceinterestpaidtill;
        private double advanceprinciplebalance;
        #endregion

        #region Properties

        /// <summary>
        /// Each property is a plain pass-through to its field, so assigning through the property
        /// and reading the field always agree. No validation runs on set.
        /// </summary>
        public int AdvanceId { get => advanceid; set => advanceid = value; }
        public int OUId { get => ouid; set => ouid = value; }
        public string OUCode { get => oucode; set => oucode = value; }
        public string OUName { get => ouname; set => ouname = value; }
        public int PeriodId { get => periodid; set => periodid = value; }
        public string PeriodCode { get => periodcode; set => periodcode = value; }
        public string PeriodName { get => periodname; set => periodname = value; }
        public DateTime PeriodFromDate { get => periodfromdate; set => periodfromdate = value; }
        public DateTime PeriodToDate { get => periodtodate; set => periodtodate = value; }
        public int BizTransactionTypeId { get => biztransactiontypeid; set => biztransactiontypeid = value; }
        public string BizTransactionTypeCode { get => biztransactiontypecode; set => biztransactiontypecode = value; }
        public string BizTransactionTypeName { get => biztransactiontypename; set => biztransactiontypename = value; }
        public string AdvanceAdvanceNumber { get => advanceadvancenumber; set => advanceadvancenumber = value; }
        public DateTime AdvanceAdvanceDate { get => advanceadvancedate; set => advanceadvancedate = value; }
        public string AdvanceReferenceNumber { get => advancereferencenumber; set => advancereferencenumber = value; }
        public DateTime AdvanceReferenceDate { get => advancereferencedate; set => advancereferencedate = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int AdvanceTypeId { get => advancetypeid; set => advancetypeid = value; }
        public string AdvanceTypeCode { get => advancetypecode; set => advancetypecode = value; }
        public string AdvanceTypeName { get => advancetypename; set => advancetypename = value; }
        public double AdvanceAmountRequired { get => advanceamountrequired; set => advanceamountrequired = value; }
        public DateTime AdvanceExpectedDate { get => advanceexpecteddate; set => advanceexpecteddate = value; }
        public byte AdvancePaymentStatus { get => advancepaymentstatus; set => advancepaymentstatus = value; }
        public double AdvanceAmountSanctioned { get => advanceamountsanctioned; set => advanceamountsanctioned = value; }
        public byte AdvanceIsRepayment { get => advanceisrepayment; set => advanceisrepayment = value; }
        public DateTime AdvanceRepaymentFromDate { get => advancerepaymentfromdate; set => advancerepaymentfromdate = value; }
        public double AdvanceNumberOfInstallment { get => advancenumberofinstallment; set => advancenumberofinstallment = value; }
        public double AdvanceInstallmentRemaining { get => advanceinstallmentremaining; set => advanceinstallmentremaining = value; }
        public byte AdvanceInterestType { get => advanceinteresttype; set => advanceinteresttype = value; }
        public double AdvanceInterestPercentage { get => advanceinterestpercentage; set => advanceinterestpercentage = value; }
        public double AdvanceInterestAmount { get => advanceinterestamount; set => advanceinterestamount = value; }
        public double AdvanceMonthDeduction { get => advancemonthdeduction; set => advancemonthdeduction = value; }
        public double AdvanceAmountPaid { get => advanceamountpaid; set => advanceamountpaid = value; }
        public DateTime AdvancePaymentDate { get => advancepaymentdate; set => advancepaymentdate = value; }
        public string AdvancePaymentReferenceNumber { get => advancepaymentreferencenumber; set => advancepaymentreferencenumber = value; }
        public int InstrumentTypeId { get => instrumenttypeid; set => instrumenttypeid = value; }
        public string InstrumentTypeName { get => instrumenttypename; set => instrumenttypename = value; }
        public string AdvanceInstrumentNumber { get => advanceinstrumentnumber; set => advanceinstrumentnumber = value; }
        public DateTime AdvanceInstrumentDate { get => advanceinstrumentdate; set => advanceinstrumentdate = value; }
        public double AdvanceAmountRemaining { get => advanceamountremaining; set => advanceamountremaining = value; }
        public byte AdvanceIsAccountPost { get => advanceisaccountpost; set => advanceisaccountpost = value; }
        public int DebitAccountId { get => debitaccountid; set => debitaccountid = value; }
        public string DebitAccountCode { get => debitaccountcode; set => debitaccountcode = value; }
        public string DebitAccountName { get => debitaccountname; set => debitaccountname = value; }
        public int CreditAccountId { get => creditaccountid; set => creditaccountid = value; }
        public string CreditAccountCode { get => creditaccountcode; set => creditaccountcode = value; }
        public string CreditAccountName { get => creditaccountname; set => creditaccountname = value; }
        public int PaymentVoucherId { get => paymentvoucherid; set => paymentvoucherid = value; }
        public string PaymentVoucherVoucherNumber { get => paymentvouchervouchernumber; set => paymentvouchervouchernumber = value; }
        public string AdvanceRemarks { get => advanceremarks; set => advanceremarks = value; }
        public byte AdvanceStatus { get => advancestatus; set => advancestatus = value; }
        public short AdvanceVersion { get => advanceversion; set => advanceversion = value; }
        public byte AdvanceSourceType { get => advancesourcetype; set => advancesourcetype = value; }
        public int AdvanceCreatedById { get => advancecreatedbyid; set => advancecreatedbyid = value; }
        public string AdvanceCreatedByName { get => advancecreatedbyname; set => advancecreatedbyname = value; }
        public DateTime AdvanceCreatedOn { get => advancecreatedon; set => advancecreatedon = value; }
        public int AdvanceModifiedById { get => advancemodifiedbyid; set => advancemodifiedbyid = value; }
        public string AdvanceModifiedByName { get => advancemodifiedbyname; set => advancemodifiedbyname = value; }
        public DateTime AdvanceModifiedOn { get => advancemodifiedon; set => advancemodifiedon = value; }
        public int PayperiodId { get => payperiodid; set => payperiodid = value; }
        public int AdvanceSL_NO { get => advancesl_no; set => advancesl_no = value; }
        public string FunctionReportingToMailId { get => functionreportingtomailid; set => functionreportingtomailid = value; }
        public string FunctionReportingToMobileNumber { get => functionreportingtomobilenumber; set => functionreportingtomobilenumber = value; }
        public string AdminReportingToMailId { get => adminreportingtomailid; set => adminreportingtomailid = value; }
        public string AdminReportingToMobileNumber { get => adminreportingtomobilenumber; set => adminreportingtomobilenumber = value; }
        public string FunctionAndAdminReportingToMailId { get => functionandadminreportingtomailid; set => functionandadminreportingtomailid = value; }
        public string FunctionAndAdminReportingToMobileNumber { get => functionandadminreportingtomobilenumber; set => functionandadminreportingtomobilenumber = value; }

        public DateTime AdvancePrincipleAson { get => advanceprincipleason; set => advanceprincipleason = value; }
        public DateTime AdvanceInterestPaidTill { get => advanceinterestpaidtill; set => advanceinterestpaidtill = value; }
        public double AdvancePrincipleBalance { get => advanceprinciplebalance; set => advanceprinciplebalance = value; }

        #endregion

    }
}
