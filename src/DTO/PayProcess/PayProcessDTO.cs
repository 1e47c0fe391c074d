/*
 * Carries per-employee, per-pay-period payroll figures: attendance counts in days and hours,
 * overtime and compensatory figures, percentages, distance charges, earnings, deductions, net
 * salary, and posting and payment references. It is a flat set of private fields, each exposed
 * through a property that returns or stores it unchanged, so nothing is derived or validated here.
 * Several reference ids and one flag carry non-default initial values, which is what a freshly
 * constructed instance reports before any setter runs. A few properties are virtual and can be
 * overridden by a derived type.
 */
using System; 
using Evrenia.DevadminDAL; 
using Evrenia.DevadminDAL.DTO; 
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Declares no constructor, so a new instance holds field initializers where given and type
    /// defaults elsewhere: 0 for numbers and bytes, null for strings, DateTime.MinValue for PaidOn.
    /// </summary>
    public class PayProcessDTO
    {
        #region Variables
        /// <summary>
        /// Id, EmployeeId, PayPeriodId, PayConfigurationId and OUID start at 0, while VoucherId,
        /// PaySlipVoucherId, BizTransactionTypeId and ActualPayperiodId start at -1, so the value
        /// that marks an unassigned id differs between these two groups.
        /// </summary>
        private int id;
        private int employeeid;
        private int payperiodid;
        private int payconfigurationid;
        private int ouid;
        /// <summary>
        /// VoucherId and PaySlipVoucherId read -1 on a fresh instance; a check for 0 will not match
        /// an unassigned voucher, and removing the initializer would change that reading to 0.
        /// </summary>
        private int voucherid=-1;
        private int payslipvoucherid=-1;
        /// <summary>
        /// Amounts, day counts and percentages are double, not decimal: binary floating point gives
        /// 0.1 + 0.2 = 0.30000000000000004, so sums built here can differ in the last digits from
        /// the decimal figures the report DTOs hold, and converting to decimal throws
        /// OverflowException for NaN or infinity.
        /// </summary>
        private double c2c;
        /// <summary>
        /// Day counts are doubles, so fractions such as 0.5 fit; each pair like WorkedDays and
        /// TotalworkedDays or Holidays and TotalHolidays is two separate fields, and setting one
        /// never changes the other.
        /// </summary>
        private double totaldays;
        private double workingdays;
        private double presentdays;
        private double workeddays;
        private double totalworkeddays;
        private double weeklyoffdays;
        private double totalweeklyoffdays;
        private double holidays;
        private double totalholidays;
        private double leavedays;
        private double totalleavedays;
        private double absentdays;
        private double totalabsentdays;
        /// <summary>
        /// PaidDays is stored as set; it is not computed from present, holiday, weekly off or leave
        /// days.
        /// </summary>
        private double paiddays;
        /// <summary>
        /// Hour fields follow the same pattern as the day fields: independent doubles with no range
        /// check, so a negative value is stored as given.
        /// </summary>
        private double workedhours;
        private double totalworkedhours;
        private double leavehours;
        private double paidhours;
        private double officialpermissionhours;
        private double personalpermissionhours;
        /// <summary>
        /// EarlyIn, EarlyOut, LateIn and LateOut hold amounts as doubles, while the matching
        /// PayProcessNumberof counters below are bytes; the two are not linked, so setting LateIn
        /// does not change PayProcessNumberofLateIn.
        /// </summary>
        private double earlyin;
        private double earlyout;
        private double latein;
        private double lateout;
        private double shortagehours;
        private double extrahours;
        private double gracehours;
        private double totalgracehours;
        private double actualhours;
        /// <summary>
        /// OtHours and OtfactorHours are separate; the class applies no factor, so OtfactorHours
        /// stays 0 unless set even when OtHours is nonzero.
        /// </summary>
        private double othours;
        private double otfactorhours;
        /// <summary>
        /// Compensatory work and leave each have a per-period field and a Total field, kept
        /// independently like the day pairs above.
        /// </summary>
        private double compensatorywork;
        private double totalcompensatorywork;
        private double compensatoryleave;
        private double totalcompensatoryleave;
        /// <summary>
        /// PaymentBatch is a double, so a batch value of 3 is stored as 3.0 and fractional values
        /// are accepted.
        /// </summary>
        private double paymentbatch;
        /// <summary>
        /// PaidOn reads DateTime.MinValue until set; PaidOn and PaidBy are virtual, so a derived
        /// type may replace how they are read or stored.
        /// </summary>
        private DateTime paidon;
        private int paidby;
        /// <summary>
        /// PaySlipStatus and PayMode are plain ints; the class gives no meaning to particular
        /// values and accepts any int.
        /// </summary>
        private int payslipstatus;
        private string reason;
        private string remarks;
        private int paymode;
        /// <summary>
        /// ContractdetailId, WageRuleId, RuleId and WorkTypeId default to 0, and WorkTypeCode and
        /// WorkTypeName are not looked up from WorkTypeId.
        /// </summary>
        private int contractdetailid;
        private int wageruleid;
        private int ruleid;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        /// <summary>
        /// Each percentage is its own double with no range check, so 12 and 0.12 are both accepted
        /// and the class cannot tell which scale a caller meant.
        /// </summary>
        private double pfemployerpercentage;
        /// <summary>
        /// The property over pfemployeractualpercentage is named PFActualEmployerPercentage, with
        /// the words in a different order, so a search or rename by one name will not find the
        /// other.
        /// </summary>
        private double pfemployeractualpercentage;
        private double fpfemployerpercentage;
        private double fpfemployeractualpercentage;
        private double dlipercentage;
        private double pfemployeepercentage;
        private double pfemployeeactualpercentage;
        private double fpfemployeeactualpercentage;
        private double esiemployerpercentage;
        private double esiemployeepercentage;
        /// <summary>
        /// Kmeters and the three charge fields are independent: Kmcharges is not computed from
        /// EmployeeKmCharges and EmployerKmCharges, nor any charge from Kmeters.
        /// </summary>
        private double kmeters;
        private double employeekmcharges;
        private double employerkmcharges;
        private double kmcharges;
        /// <summary>
        /// TotalEarnings, TotalDeductions and NetSalary are stored separately; for example earnings
        /// 1000 and deductions 150 leave NetSalary at 0 until it is set to 850 explicitly.
        /// </summary>
        private double totalearnings;
        private double totaldeductions;
        private double netsalary;
        private int employeeaccountid;
        /// <summary>
        /// IsAccountPost, IsPFApplicable and IsESIApplicable are bytes, not bools, so any value 0
        /// to 255 is accepted; a test == 1 and a test != 0 give different answers for 2.
        /// </summary>
        private byte isaccountpost;
        private byte ispfapplicable;
        private byte isesiapplicable;
        /// <summary>
        /// PaymentId and PaymentNumber are set independently; nothing keeps the number matching the
        /// id.
        /// </summary>
        private int paymentid;
        private string paymentnumber;
        /// <summary>
        /// BizTransactionTypeId starts at -1 while its code and name start at null; the code and
        /// name are not filled from the id.
        /// </summary>
        private int biztransactiontypeid=-1;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// ActualPayperiodId starts at -1 and is separate from PayPeriodId, which starts at 0;
        /// setting one leaves the other unchanged.
        /// </summary>
        private int actualpayperiodid=-1;
        /// <summary>
        /// The PayProcessNumberof counters are bytes, capped at 255: in an unchecked context
        /// PayProcessNumberofLateIn++ at 255 wraps to 0 instead of failing.
        /// </summary>
        private byte payprocessnumberoflatein;
        private byte payprocessnumberofearlyout;
        private byte payprocessnumberofearlyin;
        private byte payprocessnumberoflateout;
        private byte payprocessnumberofpermission;
        private byte payprocessnumberofworkedholiday;
        private byte payprocessnumberofworkedweeklyoff;
        /// <summary>
        /// PayProcessActualPresentDays is a double among the byte counters, so it keeps fractions
        /// and is independent of PresentDays.
        /// </summary>
        private double payprocessactualpresentdays;
        private byte payprocessnumberofshort;
        private byte payprocessnumberofextra;
        private byte payprocessnumberofot;
        private byte payprocessnumberofbusinesspermission;
        private byte payprocessnumberofpersonalpermission;
        private byte payprocessnumberofpi;
        private byte payprocessnumberofadjustment;
        /// <summary>
        /// These totals are shorts, holding whole numbers from -32768 to 32767; an int needs a
        /// cast, and (short)40000 in an unchecked context stores -25536.
        /// </summary>
        private short payprocessholidayworkinghours;
        private short payprocessweeklyoffworkinghours;
        private short payprocesstotalleavehours;
        /// <summary>
        /// PayProcessIsInternal starts at 1, so a fresh instance reads 1 rather than 0 until set.
        /// </summary>
        private byte payprocessisinternal=1;
        /// <summary>
        /// The explicit 0 matches the double default, so removing it changes nothing.
        /// </summary>
        private double payproductionvalue=0;
        #endregion

        #region Properties
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }
        public int OUID
        {
            get { return ouid; }
            set { ouid = value; }
        }
        public double TotalDays
        {
            get { return totaldays; }
            set { totaldays = value; }
        }
        public double WorkingDays
        {
            get { return workingdays; }
            set { workingdays = value; }
        }
        public double PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }
        public double WorkedDays
        {
            get { return workeddays; }
            set { workeddays = value; }
        }
        /// <summary>
        /// Property names mix casing, as in TotalworkedDays, FPFemployerPercentage and
        /// EsiEmployeepercentage; any binding by name, such as reflection or column mapping, must
        /// use the exact spelling.
        /// </summary>
        public double TotalworkedDays
        {
            get { return totalworkeddays; }
            set { totalworkeddays = value; }
        }
        public double WeeklyoffDays
        {
            get { return weeklyoffdays; }
            set { weeklyoffdays = value; }
        }
        public double TotalweeklyoffDays
        {
            get { return totalweeklyoffdays; }
            set { totalweeklyoffdays = value; }
        }
        public double Holidays
        {
            get { return holidays; }
            set { holidays = value; }
        }
        public double TotalHolidays
        {
            get { return totalholidays; }
            set { totalholidays = value; }
        }
        public double LeaveDays
        {
            get { return leavedays; }
            set { leavedays = value; }
        }
        public double TotalLeaveDays
        {
            get { return totalleavedays; }
            set { totalleavedays = value; }
        }
        public double AbsentDays
        {
            get { return absentdays; }
            set { absentdays = value; }
        }
        public double TotalAbsentDays
        {
            get { return totalabsentdays; }
            set { totalabsentdays = value; }
        }
        public double PaidDays
        {
            get { return paiddays; }
            set { paiddays = value; }
        }
        public double WorkedHours
        {
            get { return workedhours; }
            set { workedhours = value; }
        }
        public double TotalWorkedHours
        {
            get { return totalworkedhours; }
            set { totalworkedhours = value; }
        }
        public double LeaveHours
        {
            get { return leavehours; }
            set { leavehours = value; }
        }
        public double PaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }
        public double OfficialPermissionHours
        {
            get { return officialpermissionhours; }
            set { officialpermissionhours = value; }
        }
        public double PersonalPermissionHours
        {
            get { return personalpermissionhours; }
            set { personalpermissionhours = value; }
        }
        public double EarlyIn
        {
            get { return earlyin; }
            set { earlyin = value; }
        }
        public double EarlyOut
        {
            get { return earlyout; }
            set { earlyout = value; }
        }
        public double LateIn
        {
            get { return latein; }
            set { latein = value; }
        }
        public double LateOut
        {
            get { return lateout; }
            set { lateout = value; }
        }
        public double ShortageHours
        {
            get { return shortagehours; }
            set { shortagehours = value; }
        }
        public double ExtraHours
        {
            get { return extrahours; }
            set { extrahours = value; }
        }
        public double GraceHours
        {
            get { return gracehours; }
            set { gracehours = value; }
        }
        public double TotalGraceHours
        {
            get { return totalgracehours; }
            set { totalgracehours = value; }
        }
        public double ActualHours
        {
            get { return actualhours; }
            set { actualhours = value; }
        }
        public double OtHours
        {
            get { return othours; }
            set { othours = value; }
        }
        public double OtfactorHours
        {
            get { return otfactorhours; }
            set { otfactorhours = value; }
        }
        public double CompensatoryWork
        {
            get { return compensatorywork; }
            set { compensatorywork = value; }
        }
        public double TotalCompensatoryWork
        {
            get { return totalcompensatorywork; }
            set { totalcompensatorywork = value; }
        }
        public double CompensatoryLeave
        {
            get { return compensatoryleave; }
            set { compensatoryleave = value; }
        }
        public double TotalCompensatoryLeave
        {
            get { return totalcompensatoryleave; }
            set { totalcompensatoryleave = value; }
        }
        public double PaymentBatch
        {
            get { return paymentbatch; }
            set { paymentbatch = value; }
        }
        public virtual DateTime PaidOn
        {
            get { return paidon; }
            set { paidon = value; }
        }
        public virtual int PaidBy
        {
            get { return paidby; }
            set { paidby = value; }
        }
        public int PaySlipStatus
        {
            get { return payslipstatus; }
            set { payslipstatus = value; }
        }
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public int PayMode
        {
            get { return paymode; }
            set { paymode = value; }
        }
        public int ContractdetailId
        {
            get { return contractdetailid; }
            set { contractdetailid = value; }
        }
        public int WageRuleId
        {
            get { return wageruleid; }
            set { wageruleid = value; }
        }
        public int RuleId
        {
            get { return ruleid; }
            set { ruleid = value; }
        }
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
        public double PFEmployerPercentage
        {
            get
            {
                return pfemployerpercentage;
            }
            set
            {
                pfemployerpercentage = value;
            }
        }
        public double PFActualEmployerPercentage
        {
            get
            {
                return pfemployeractualpercentage;
            }
            set
            {
                pfemployeractualpercentage = value;
            }
        }
        public double FPFemployerPercentage
        {
            get
            {
                return fpfemployerpercentage;
            }
            set
            {
                fpfemployerpercentage = value;
            }
        }
        public double FPFEmployeractualPercentage
        {
            get
            {
                return fpfemployeractualpercentage;
            }
            set
            {
                fpfemployeractualpercentage = value;
            }
        }
        public double DLIPercentage
        {
            get
            {
                return dlipercentage;
            }
            set
            {
                dlipercentage = value;
            }
        }
        public double PFEmployeePercentage
        {
            get
            {
                return pfemployeepercentage;
            }
            set
            {
                pfemployeepercentage = value;
            }
        }
        public double PFEmployeeActualPercentage
        {
            get
            {
                return pfemployeeactualpercentage;
            }
            set
            {
                pfemployeeactualpercentage = value;
            }
        }
        public double FPFEmployeeActualPercentage
        {
            get
            {
                return fpfemployeeactualpercentage;
            }
            set
            {
                fpfemployeeactualpercentage = value;
            }
        }
        public double ESIEmployerPercentage
        {
            get
            {
                return esiemployerpercentage;
            }
            set
            {
                esiemployerpercentage = value;
            }
        }
        /// <summary>
        /// ESIEmployerPercentage and EsiEmployeepercentage are separate; setting the employer rate
        /// does not set the employee rate.
        /// </summary>
        public double EsiEmployeepercentage
        {
            get
            {
                return esiemployeepercentage;
            }
            set
            {
                esiemployeepercentage = value;
            }
        }
        public double Kmeters
        {
            get
            {
                return kmeters;
            }
            set
            {
                kmeters = value;
            }
        }
        public double EmployeeKmCharges
        {
            get
            {
                return employeekmcharges;
            }
            set
            {
                employeekmcharges = value;
            }
        }
        public double EmployerKmCharges
        {
            get
            {
                return employerkmcharges;
            }
            set
            {
                employerkmcharges = value;
            }
        }
        public double Kmcharges
        {
            get
            {
                return kmcharges;
            }
            set
            {
                kmcharges = value;
            }
        }

        public double TotalEarnings
        {
            get
            {
                return totalearnings;
            }
            set
            {
                totalearnings = value;
            }
        }
        public double TotalDeductions
        {
            get
            {
                return totaldeductions;
            }
            set
            {
                totaldeductions = value;
            }
        }
        public double NetSalary
        {
            get
            {
                return netsalary;
            }
            set
            {
                netsalary = value;
            }
        }
        public int EmployeeAccountId
        {
            get
            {
                return employeeaccountid;
            }
            set
            {
                employeeaccountid = value;
            }
        }
        public byte IsAccountPost
        {
            get { return isaccountpost; }
            set { isaccountpost = value; }
        }
        /// <summary>
        /// Returns -1 until assigned because of the field initializer.
        /// </summary>
        public int VoucherId
        {
            get { return voucherid; }
            set { voucherid = value; }
        }
        /// <summary>
        /// C2C is a double here, whereas CostCenterwiseNetSalaryDTO keeps C2C as decimal, so
        /// copying between them needs an explicit (decimal) cast.
        /// </summary>
        public double C2C
        {
            get { return c2c; }
            set { c2c = value; }
        }
        /// <summary>
        /// IsPFApplicable and IsESIApplicable are virtual; an override may return something other
        /// than the stored byte, so code reading the flag should go through the property, not the
        /// field.
        /// </summary>
        public virtual byte IsPFApplicable
        {
            get
            {
                return ispfapplicable;
            }
            set
            {
                ispfapplicable = value;
            }
        }
        public virtual byte IsESIApplicable
        {
            get
            {
                return isesiapplicable;
            }
            set
            {
                isesiapplicable = value;
            }
        }
        public int PaymentId
        {
            get { return paymentid; }
            set { paymentid = value; }
        }
        public string PaymentNumber
        {
            get
            {
                return paymentnumber;
            }
            set
            {
                paymentnumber = value;
            }
        }
        public int BizTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }
        public string BizTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }
        public string BizTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }
        /// <summary>
        /// Reads -1 on a new instance, unlike PayPeriodId which reads 0.
        /// </summary>
        public int ActualPayperiodId
        {
            get { return actualpayperiodid; }
            set { actualpayperiodid = value; }
        }
        /// <summary>
        /// PaySlipVoucherId reads -1 until assigned, the same starting value VoucherId uses; the
        /// two are not linked.
        /// </summary>
        public int PaySlipVoucherId
        {
            get { return payslipvoucherid; }
            set { payslipvoucherid = value; }
        }
        public byte PayProcessNumberofLateIn
        {
            get { return payprocessnumberoflatein; }
            set { payprocessnumberoflatein = value; }
        }
        public byte PayProcessNumberofEarlyOut
        {
            get { return payprocessnumberofearlyout; }
            set { payprocessnumberofearlyout = value; }
        }
        public byte PayProcessNumberofEarlyIn
        {
            get { return payprocessnumberofearlyin; }
            set { payprocessnumberofearlyin = value; }
        }
        public byte PayProcessNumberofLateOut
        {
            get { return payprocessnumberoflateout; }
            set { payprocessnumberoflateout = value; }
        }
        public byte PayProcessNumberofPermission
        {
            get { return payprocessnumberofpermission; }
            set { payprocessnumberofpermission = value; }
        }
        public byte PayProcessNumberofWorkedHoliday
        {
            get { return payprocessnumberofworkedholiday; }
            set { payprocessnumberofworkedholiday = value; }
        }
        public byte PayProcessNumberofWorkedWeeklyOff
        {
            get { return payprocessnumberofworkedweeklyoff; }
            set { payprocessnumberofworkedweeklyoff = value; }
        }
        public double PayProcessActualPresentDays
        {
            get { return payprocessactualpresentdays; }
            set { payprocessactualpresentdays = value; }
        }
        public byte PayProcessNumberOfShort
        {
            get { return payprocessnumberofshort; }
            set { payprocessnumberofshort = value; }
        }
        /// <summary>
        /// PayProcessNumberOfExtra is virtual while the neighbouring counters are not, so only this
        /// count among them can be overridden by a derived type.
        /// </summary>
        public virtual byte PayProcessNumberOfExtra
        {
            get { return payprocessnumberofextra; }
            set { payprocessnumberofextra = value; }
        }
        public byte PayProcessNumberOfOT
        {
            get { return payprocessnumberofot; }
            set { payprocessnumberofot = value; }
        }
        public byte PayProcessNumberofBusinessPermission
        {
            get { return payprocessnumberofbusinesspermission; }
            set { payprocessnumberofbusinesspermission = value; }
        }
        public byte PayProcessNumberofPersonalPermission
        {
            get { return payprocessnumberofpersonalpermission; }
            set { payprocessnumberofpersonalpermission = value; }
        }
        public byte PayProcessNumberofPI
        {
            get { return payprocessnumberofpi; }
            set { payprocessnumberofpi = value; }
        }
        public byte PayProcessNumberOfAdjustment
        {
            get { return payprocessnumberofadjustment; }
            set { payprocessnumberofadjustment = value; }
        }
        public short PayProcessHolidayWorkingHours
        {
            get
            {
                return payprocessholidayworkinghours;
            }
            set
            {
                payprocessholidayworkinghours = value;
            }
        }
        public short PayProcessWeeklyoffWorkingHours
        {
            get
            {
                return payprocessweeklyoffworkinghours;
            }
            set
            {
                payprocessweeklyoffworkinghours = value;
            }
        }
        public short PayProcessTotalLeaveHours
        {
            get
            {
                return payprocesstotalleavehours;
            }
            set
            {
                payprocesstotalleavehours = value;
            }
        }
        /// <summary>
        /// Virtual, and reads 1 on a fresh instance through the field initializer unless a derived
        /// type overrides it.
        /// </summary>
        public virtual byte PayProcessIsInternal
        {
            get { return payprocessisinternal; }
            set { payprocessisinternal = value; }
        }
        /// <summary>
        /// PayProductionValue is a double stored as given, with no link to earnings or net salary.
        /// </summary>
        public double PayProductionValue
        {
            get
            {
                return payproductionvalue;
            }
            set
            {
                payproductionvalue = value;
            }
        }
        #endregion
    }
}
