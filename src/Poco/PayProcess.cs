/*
 * Holds one employee's pay-processing result for a pay period: attendance counts in days and
 * hours, overtime and compensatory figures, permission and late or early tallies, statutory
 * contribution percentages, distance charges, earnings, deductions and net pay, and the payment
 * and voucher details recorded once it is paid. The class only stores values, and no property
 * computes, rounds or checks anything, so totals such as NetSalary and the day counts stay
 * whatever the caller assigned. Most related records are referenced by int id, while the voucher,
 * work type and transaction type are held as objects.
 */
using System;

using Evrenia.AccountsDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// [Serializable] opts every instance field into runtime serialization, so the referenced Gcm,
    /// Voucher and BIZTransactionType objects must be serializable too, or serializing a PayProcess
    /// throws.
    /// </summary>
    [Serializable]
    public class PayProcess : GB4Transaction
    {
        /// <summary>
        /// Fields are declared in a different order from the properties below, and a few names
        /// differ from their property's, for example pfemployeractualpercentage backs
        /// PFActualEmployerPercentage; follow the getter when tracing a value. Unset fields keep
        /// type defaults: 0 for numbers, null for strings and objects, and DateTime.MinValue for
        /// paidon.
        /// </summary>
        private int id; private int employeeid; private int payperiodid; private int ouid; private int payconfigurationid; private double c2c; private double totaldays; private double workingdays; private double presentdays; private double workeddays; private double totalworkeddays; private double weeklyoffdays; private double totalweeklyoffdays; private double holidays; private double totalholidays; private double leavedays; private double totalleavedays; private double absentdays; private double totalabsentdays; private double paiddays; private double workedhours; private double totalworkedhours; private double leavehours; private double paidhours; private double officialpermissionhours; private double personalpermissionhours; private double earlyin; private double earlyout; private double latein; private double lateout; private double shortagehours; private double extrahours; private double gracehours; private double totalgracehours; private double actualhours; private double othours; private double otfactorhours; private double compensatorywork; private double totalcompensatorywork; private double compensatoryleave; private double totalcompensatoryleave; private double paymentbatch; private DateTime paidon; private int paidby; private Byte payslipstatus; private string reason; private string remarks; private Byte paymode; private int contractdetailid; private int wageruleid; private int ruleid; private Gcm worktype; private double pfemployerpercentage; private double pfemployeractualpercentage; private double fpfemployerpercentage; private double fpfemployeractualpercentage; private double dlipercentage; private double pfemployeepercentage; private double pfemployeeactualpercentage; private double fpfemployeeactualpercentage; private double esiemployerpercentage; private double esiemployeepercentage; private double kmeters; private double employeekmcharges; private double employerkmcharges; private double kmcharges; private double totalearnings; private double totaldeductions; private double netsalary; private int employeeaccountid; private Byte isaccountpost; private Voucher voucher; private Byte ispfapplicable; private Byte isesiapplicable; private int paymentid; private string paymentnumber; private BIZTransactionType biztransactiontype; private Byte numberoflatein; private Byte numberofearlyout; private Byte numberofearlyin; private Byte numberoflateout; private Byte numberofpermission; private Byte numberofworkedholiday; private Byte numberofworkedweeklyoff; private double actualpresentdays; private Byte numberofshort; private Byte numberofextra; private Byte numberofot; private Byte numberofbusinesspermission; private Byte numberofpersonalpermission; private Byte numberofpi; private Byte numberofadjustment; private short holidayworkinghours; private short weeklyoffworkinghours; private short totalleavehours; private Byte isinternal; private Voucher payslipvoucher; private double payproductionvalue; private int mmdetailid; private int wagepaymentcurrencyid; private int actualpayperiodid;

        public virtual int Id { get => id; set => id = value; }
        /// <summary>
        /// Employee, pay period, organization unit and pay configuration are plain int ids, so an
        /// unassigned one reads 0, and nothing here checks it against a stored record.
        /// </summary>
        public virtual int EmployeeId { get => employeeid; set => employeeid = value; }
        public virtual int PayPeriodId { get => payperiodid; set => payperiodid = value; }
        public virtual int OUID { get => ouid; set => ouid = value; }
        public virtual int PayConfigurationId { get => payconfigurationid; set => payconfigurationid = value; }
        /// <summary>
        /// Day counts are doubles, so they can hold fractions such as 0.5 for a half day. Each
        /// plain figure and its Total counterpart are separate fields, and neither is derived from
        /// the other here.
        /// </summary>
        public virtual double TotalDays { get => totaldays; set => totaldays = value; }
        public virtual double WorkingDays { get => workingdays; set => workingdays = value; }
        public virtual double PresentDays { get => presentdays; set => presentdays = value; }
        public virtual double WorkedDays { get => workeddays; set => workeddays = value; }
        public virtual double TotalworkedDays { get => totalworkeddays; set => totalworkeddays = value; }
        public virtual double WeeklyoffDays { get => weeklyoffdays; set => weeklyoffdays = value; }
        public virtual double TotalweeklyoffDays { get => totalweeklyoffdays; set => totalweeklyoffdays = value; }
        public virtual double Holidays { get => holidays; set => holidays = value; }
        public virtual double TotalHolidays { get => totalholidays; set => totalholidays = value; }
        public virtual double LeaveDays { get => leavedays; set => leavedays = value; }
        public virtual double TotalLeaveDays { get => totalleavedays; set => totalleavedays = value; }
        public virtual double AbsentDays { get => absentdays; set => absentdays = value; }
        public virtual double TotalAbsentDays { get => totalabsentdays; set => totalabsentdays = value; }
        public virtual double PaidDays { get => paiddays; set => paiddays = value; }
        /// <summary>
        /// Hour figures are also doubles and are independent of one another, so any relation
        /// between WorkedHours, PaidHours, LeaveHours and the rest is kept by the code that fills
        /// them.
        /// </summary>
        public virtual double WorkedHours { get => workedhours; set => workedhours = value; }
        public virtual double TotalWorkedHours { get => totalworkedhours; set => totalworkedhours = value; }
        public virtual double LeaveHours { get => leavehours; set => leavehours = value; }
        public virtual double PaidHours { get => paidhours; set => paidhours = value; }
        public virtual double OfficialPermissionHours { get => officialpermissionhours; set => officialpermissionhours = value; }
        public virtual double PersonalPermissionHours { get => personalpermissionhours; set => personalpermissionhours = value; }
        /// <summary>
        /// EarlyIn, EarlyOut, LateIn and LateOut hold amounts as doubles, while the matching
        /// NumberofLateIn-style counters further down are Bytes; the two are set independently.
        /// </summary>
        public virtual double EarlyIn { get => earlyin; set => earlyin = value; }
        public virtual double EarlyOut { get => earlyout; set => earlyout = value; }
        public virtual double LateIn { get => latein; set => latein = value; }
        public virtual double LateOut { get => lateout; set => lateout = value; }
        public virtual double ShortageHours { get => shortagehours; set => shortagehours = value; }
        public virtual double ExtraHours { get => extrahours; set => extrahours = value; }
        public virtual double GraceHours { get => gracehours; set => gracehours = value; }
        public virtual double TotalGraceHours { get => totalgracehours; set => totalgracehours = value; }
        public virtual double ActualHours { get => actualhours; set => actualhours = value; }
        /// <summary>
        /// OtfactorHours is a separate double from OtHours, and nothing here multiplies OtHours by
        /// a factor to produce it.
        /// </summary>
        public virtual double OtHours { get => othours; set => othours = value; }
        public virtual double OtfactorHours { get => otfactorhours; set => otfactorhours = value; }
        public virtual double CompensatoryWork { get => compensatorywork; set => compensatorywork = value; }
        public virtual double TotalCompensatoryWork { get => totalcompensatorywork; set => totalcompensatorywork = value; }
        public virtual double CompensatoryLeave { get => compensatoryleave; set => compensatoryleave = value; }
        public virtual double TotalCompensatoryLeave { get => totalcompensatoryleave; set => totalcompensatoryleave = value; }
        public virtual double PaymentBatch { get => paymentbatch; set => paymentbatch = value; }
        /// <summary>
        /// PaidOn is a non-nullable DateTime, so an unpaid record cannot hold null here and reads
        /// DateTime.MinValue unless set.
        /// </summary>
        public virtual DateTime PaidOn { get => paidon; set => paidon = value; }
        public virtual int PaidBy { get => paidby; set => paidby = value; }
        /// <summary>
        /// PaySlipStatus and PayMode are plain Bytes with no enum behind them in this class, so any
        /// value from 0 to 255 is accepted.
        /// </summary>
        public virtual Byte PaySlipStatus { get => payslipstatus; set => payslipstatus = value; }
        public virtual string Reason { get => reason; set => reason = value; }
        public virtual string Remarks { get => remarks; set => remarks = value; }
        public virtual Byte PayMode { get => paymode; set => paymode = value; }
        public virtual int ContractdetailId { get => contractdetailid; set => contractdetailid = value; }
        public virtual int WageRuleId { get => wageruleid; set => wageruleid = value; }
        public virtual int RuleId { get => ruleid; set => ruleid = value; }
        /// <summary>
        /// WorkType is a Gcm object rather than an id, so it is null until assigned.
        /// </summary>
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkType { get => worktype; set => worktype = value; }
        /// <summary>
        /// Contribution percentages are stored as given, in whatever scale the caller uses. A plain
        /// rate and an Actual rate are kept as separate fields, and nothing checks that they agree
        /// or that they lie between 0 and 100.
        /// </summary>
        public virtual double PFEmployerPercentage { get => pfemployerpercentage; set => pfemployerpercentage = value; }
        public virtual double PFActualEmployerPercentage { get => pfemployeractualpercentage; set => pfemployeractualpercentage = value; }
        public virtual double FPFemployerPercentage { get => fpfemployerpercentage; set => fpfemployerpercentage = value; }
        public virtual double FPFEmployeractualPercentage { get => fpfemployeractualpercentage; set => fpfemployeractualpercentage = value; }
        public virtual double DLIPercentage { get => dlipercentage; set => dlipercentage = value; }
        public virtual double PFEmployeePercentage { get => pfemployeepercentage; set => pfemployeepercentage = value; }
        public virtual double PFEmployeeActualPercentage { get => pfemployeeactualpercentage; set => pfemployeeactualpercentage = value; }
        public virtual double FPFEmployeeActualPercentage { get => fpfemployeeactualpercentage; set => fpfemployeeactualpercentage = value; }
        public virtual double ESIEmployerPercentage { get => esiemployerpercentage; set => esiemployerpercentage = value; }
        public virtual double EsiEmployeepercentage { get => esiemployeepercentage; set => esiemployeepercentage = value; }
        /// <summary>
        /// Distance and its charges are separate doubles; Kmcharges is not computed here from
        /// EmployeeKmCharges and EmployerKmCharges.
        /// </summary>
        public virtual double Kmeters { get => kmeters; set => kmeters = value; }
        public virtual double EmployeeKmCharges { get => employeekmcharges; set => employeekmcharges = value; }
        public virtual double EmployerKmCharges { get => employerkmcharges; set => employerkmcharges = value; }
        public virtual double Kmcharges { get => kmcharges; set => kmcharges = value; }
        /// <summary>
        /// NetSalary is stored rather than derived from TotalEarnings and TotalDeductions, so a
        /// caller that changes either total must update it too to keep them in step.
        /// </summary>
        public virtual double TotalEarnings { get => totalearnings; set => totalearnings = value; }
        public virtual double TotalDeductions { get => totaldeductions; set => totaldeductions = value; }
        public virtual double NetSalary { get => netsalary; set => netsalary = value; }
        public virtual int EmployeeAccountId { get => employeeaccountid; set => employeeaccountid = value; }
        /// <summary>
        /// IsAccountPost, IsPFApplicable, IsESIApplicable and IsInternal are Bytes, not bools, so
        /// the type does not limit them to two states.
        /// </summary>
        public virtual Byte IsAccountPost { get => isaccountpost; set => isaccountpost = value; }
        /// <summary>
        /// Voucher and PaySlipVoucher are two separate Voucher references, and setting one leaves
        /// the other unchanged.
        /// </summary>
        public virtual Evrenia.AccountsDAL.Poco.Voucher Voucher { get => voucher; set => voucher = value; }
        public virtual double C2C { get => c2c; set => c2c = value; }
        public virtual Byte IsPFApplicable { get => ispfapplicable; set => ispfapplicable = value; }
        public virtual Byte IsESIApplicable { get => isesiapplicable; set => isesiapplicable = value; }
        /// <summary>
        /// PaymentId and PaymentNumber are stored independently, so an id can be set without a
        /// number, or the reverse.
        /// </summary>
        public virtual int PaymentId { get => paymentid; set => paymentid = value; }
        public virtual string PaymentNumber { get => paymentnumber; set => paymentnumber = value; }
        public virtual BIZTransactionType BizTransactionType { get => biztransactiontype; set => biztransactiontype = value; }
        /// <summary>
        /// MMdetailId, WagePaymentCurrencyId and ActualPayperiodId are further int ids;
        /// ActualPayperiodId is separate from PayPeriodId and is not copied from it.
        /// </summary>
        public virtual int MMdetailId { get => mmdetailid; set => mmdetailid = value; }
        public virtual int WagePaymentCurrencyId { get => wagepaymentcurrencyid; set => wagepaymentcurrencyid = value; }
        public virtual int ActualPayperiodId { get => actualpayperiodid; set => actualpayperiodid = value; }
        /// <summary>
        /// The occurrence counters are Bytes holding 0 to 255. A caller casting a larger int wraps
        /// in an unchecked context, so 300 is stored as 44, and in a checked context the cast
        /// throws OverflowException.
        /// </summary>
        public virtual Byte NumberofLateIn { get => numberoflatein; set => numberoflatein = value; }
        public virtual Byte NumberofEarlyOut { get => numberofearlyout; set => numberofearlyout = value; }
        public virtual Byte NumberofEarlyIn { get => numberofearlyin; set => numberofearlyin = value; }
        public virtual Byte NumberofLateOut { get => numberoflateout; set => numberoflateout = value; }
        public virtual Byte NumberofPermission { get => numberofpermission; set => numberofpermission = value; }
        public virtual Byte NumberofWorkedHoliday { get => numberofworkedholiday; set => numberofworkedholiday = value; }
        public virtual Byte NumberofWorkedWeeklyOff { get => numberofworkedweeklyoff; set => numberofworkedweeklyoff = value; }
        /// <summary>
        /// ActualPresentDays is a double like PresentDays but is kept apart from it.
        /// </summary>
        public virtual double ActualPresentDays { get => actualpresentdays; set => actualpresentdays = value; }
        public virtual Byte NumberOfShort { get => numberofshort; set => numberofshort = value; }
        public virtual Byte NumberOfExtra { get => numberofextra; set => numberofextra = value; }
        public virtual Byte NumberOfOT { get => numberofot; set => numberofot = value; }
        public virtual Byte NumberofBusinessPermission { get => numberofbusinesspermission; set => numberofbusinesspermission = value; }
        public virtual Byte NumberofPersonalPermission { get => numberofpersonalpermission; set => numberofpersonalpermission = value; }
        public virtual Byte NumberofPI { get => numberofpi; set => numberofpi = value; }
        public virtual Byte NumberOfAdjustment { get => numberofadjustment; set => numberofadjustment = value; }
        /// <summary>
        /// HolidayWorkingHours, WeeklyoffWorkingHours and TotalLeaveHours are shorts, unlike the
        /// double hour fields above. A fractional value must therefore be converted first, and an
        /// explicit cast drops the fraction, turning 7.5 into 7.
        /// </summary>
        public virtual short HolidayWorkingHours { get => holidayworkinghours; set => holidayworkinghours = value; }
        public virtual short WeeklyoffWorkingHours { get => weeklyoffworkinghours; set => weeklyoffworkinghours = value; }
        public virtual short TotalLeaveHours { get => totalleavehours; set => totalleavehours = value; }
        public virtual Byte IsInternal { get => isinternal; set => isinternal = value; }
        public virtual Voucher PaySlipVoucher { get => payslipvoucher; set => payslipvoucher = value; }
        /// <summary>
        /// PayProductionValue is a plain double set by the caller and holds no reference to a
        /// PayProduction record.
        /// </summary>
        public virtual double PayProductionValue { get => payproductionvalue; set => payproductionvalue = value; }
    }
}
