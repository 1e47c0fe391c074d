/*
 * Carries one advance record for reporting: who it belongs to; the amounts requested, sanctioned,
 * paid and still open; the repayment and interest settings; the payment instrument and voucher;
 * and audit data. All members are virtual get/set pairs over private fields. Nothing is
 * calculated, so a relation such as the remaining amount against the paid amount holds only if
 * whoever fills the object keeps it. Related data from the admin, accounts and framework report
 * types is held as object references, which stay null until set.
 */
using System;
using Evrenia.AccountsDAL.Poco.Reporting;
using Evrenia.FrameworkDAL.Poco.Reporting;
namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class AdvanceReport
    {
        private int id;
        /// <summary>
        /// OU, Period and BizTransactionType are written with fully qualified AdminDAL type names,
        /// so they compile without a using directive for that namespace.
        /// </summary>
        private Evrenia.AdminDAL.Poco.Reporting.OrganizationUnitReport ou;
        private Evrenia.AdminDAL.Poco.Reporting.PeriodReport period;
        private Evrenia.AdminDAL.Poco.Reporting.BIZTransactionTypeReport biztransactiontype;
        private string advancenumber;
        /// <summary>
        /// DateTime fields are value types: a date that was never assigned reads DateTime.MinValue
        /// rather than null. A missing date therefore cannot be told apart from a real
        /// DateTime.MinValue.
        /// </summary>
        private DateTime advancedate;
        private string referencenumber;
        private DateTime referencedate;
        private EmployeeReport employee;
        private GcmReport advancetype;
        /// <summary>
        /// Amounts are double, so sums over many rows can carry small binary rounding errors; for
        /// example, 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        private double amountrequired;
        private DateTime expecteddate;
        /// <summary>
        /// PaymentStatus, IsRepayment, InterestType, IsAccountPost and Status are byte codes. The
        /// class does not restrict them to 0 and 1 or to any other set.
        /// </summary>
        private byte paymentstatus;
        private double amountsanctioned;
        private byte isrepayment;
        private DateTime repaymentfromdate;
        /// <summary>
        /// NumberOfInstallment and InstallmentRemaining are double rather than integer, so
        /// fractional counts are accepted. No check ties InstallmentRemaining to
        /// NumberOfInstallment.
        /// </summary>
        private double numberofinstallment;
        private double installmentremaining;
        private byte interesttype;
        private double interestpercentage;
        /// <summary>
        /// InterestAmount is stored, not derived from InterestPercentage and AmountSanctioned. For
        /// example, 10000 sanctioned at 12 percent still returns whatever InterestAmount was set
        /// to.
        /// </summary>
        private double interestamount;
        private double monthdeduction;
        private double amountpaid;
        private DateTime paymentdate;
        private string paymentreferencenumber;
        private InstrumentReport instrumenttype;
        private string instrumentnumber;
        private DateTime instrumentdate;
        private double amountremaining;
        private byte isaccountpost;
        /// <summary>
        /// DebitAccount, CreditAccount and PaymentVoucher are report objects from the accounts
        /// layer, and each is null until assigned.
        /// </summary>
        private AccountReport debitaccount;
        private AccountReport creditaccount;
        private VoucherReport paymentvoucher;
        private string remarks;
        private byte status;
        /// <summary>
        /// Version is a short and is not incremented by this class, so anything that compares
        /// versions has to set it itself.
        /// </summary>
        private short version;
        /// <summary>
        /// CreatedBy and ModifiedBy are user report objects. The matching CreatedOn and ModifiedOn
        /// are separate fields and are not kept in step automatically.
        /// </summary>
        private UserReport createdby;
        private DateTime createdon;
        private UserReport modifiedby;
        private DateTime modifiedon;
        public virtual int Id { get => id; set => id = value; }
        public virtual Evrenia.AdminDAL.Poco.Reporting.OrganizationUnitReport OU { get => ou; set => ou = value; }
        public virtual Evrenia.AdminDAL.Poco.Reporting.PeriodReport Period { get => period; set => period = value; }
        public virtual Evrenia.AdminDAL.Poco.Reporting.BIZTransactionTypeReport BizTransactionType { get => biztransactiontype; set => biztransactiontype = value; }
        public virtual string AdvanceNumber { get => advancenumber; set => advancenumber = value; }
        public virtual DateTime AdvanceDate { get => advancedate; set => advancedate = value; }
        public virtual string ReferenceNumber { get => referencenumber; set => referencenumber = value; }
        public virtual DateTime ReferenceDate { get => referencedate; set => referencedate = value; }
        public virtual EmployeeReport Employee { get => employee; set => employee = value; }
        public virtual GcmReport AdvanceType { get => advancetype; set => advancetype = value; }
        public virtual double AmountRequired { get => amountrequired; set => amountrequired = value; }
        public virtual DateTime ExpectedDate { get => expecteddate; set => expecteddate = value; }
        public virtual byte PaymentStatus { get => paymentstatus; set => paymentstatus = value; }
        public virtual double AmountSanctioned { get => amountsanctioned; set => amountsanctioned = value; }
        public virtual byte IsRepayment { get => isrepayment; set => isrepayment = value; }
        public virtual DateTime RepaymentFromDate { get => repaymentfromdate; set => repaymentfromdate = value; }
        public virtual double NumberOfInstallment { get => numberofinstallment; set => numberofinstallment = value; }
        public virtual double InstallmentRemaining { get => installmentremaining; set => installmentremaining = value; }
        public virtual byte InterestType { get => interesttype; set => interesttype = value; }
        public virtual double InterestPercentage { get => interestpercentage; set => interestpercentage = value; }
        public virtual double InterestAmount { get => interestamount; set => interestamount = value; }
        public virtual double MonthDeduction { get => monthdeduction; set => monthdeduction = value; }
        public virtual double AmountPaid { get => amountpaid; set => amountpaid = value; }
        public virtual DateTime PaymentDate { get => paymentdate; set => paymentdate = value; }
        public virtual string PaymentReferenceNumber { get => paymentreferencenumber; set => paymentreferencenumber = value; }
        public virtual InstrumentReport InstrumentType { get => instrumenttype; set => instrumenttype = value; }
        public virtual string InstrumentNumber { get => instrumentnumber; set => instrumentnumber = value; }
        public virtual DateTime InstrumentDate { get => instrumentdate; set => instrumentdate = value; }
        public virtual double AmountRemaining { get => amountremaining; set => amountremaining = value; }
        public virtual byte IsAccountPost { get => isaccountpost; set => isaccountpost = value; }
        public virtual AccountReport DebitAccount { get => debitaccount; set => debitaccount = value; }
        public virtual AccountReport CreditAccount { get => creditaccount; set => creditaccount = value; }
        public virtual VoucherReport PaymentVoucher { get => paymentvoucher; set => paymentvoucher = value; }
        public virtual string Remarks { get => remarks; set => remarks = value; }
        public virtual byte Status { get => status; set => status = value; }
        public virtual short Version { get => version; set => version = value; }
        public virtual UserReport CreatedBy { get => createdby; set => createdby = value; }
        public virtual DateTime CreatedOn { get => createdon; set => createdon = value; }
        public virtual UserReport ModifiedBy { get => modifiedby; set => modifiedby = value; }
        public virtual DateTime ModifiedOn { get => modifiedon; set => modifiedon = value; }
    }
}
