/*
 * Holds one row of pay-process output for an employee: identity and department data, period dates,
 * attendance days and hours, statutory percentages, kilometre charges, totals, account-posting ids
 * and comparison values. Every member is a plain stored value; no property computes or checks
 * another, so totals, net salary and paid days hold only what the producer writes. Numbers default
 * to zero except VoucherId, strings default to null except Type, and the DateTime fields default
 * to DateTime.MinValue until set.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessNewDTO
    {
        #region Attributes
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string subperiodname;
        private string monthname;
        private int slno;
        /// <summary>
        /// Type starts as an empty string, unlike every other string here, so reading it before
        /// assignment gives "" rather than null.
        /// </summary>
        private string type = "";
        private int payperiodid;
        private int payprocessid;
        /// <summary>
        /// These dates have no initializer, so an unset one reads as DateTime.MinValue; a check for
        /// a missing date must compare against that value, since a DateTime can never be null.
        /// </summary>
        private DateTime payperiodfromdate;
        private DateTime payperiodtodate;
        private DateTime dateofbirth;
        private string payperiodname;
        private string fieldname;
        /// <summary>
        /// Stored as short, so the serial number is limited to -32768 to 32767; the field type and
        /// operation type kept beside it are bytes, limited to 0 to 255.
        /// </summary>
        private short payconfigurationdetailslno;
        private int totalcount;
        private byte payconfigurationdetailfieldtype;
        private string payconfigurationdetailfieldcode;
        private byte payconfigurationdetailoperationtype;
        
        /// <summary>
        /// FieldValue is a decimal, so an unassigned value reads as 0 and cannot be told apart from
        /// a real zero.
        /// </summary>
        private decimal fieldvalue;
        /// <summary>
        /// Three addon value and type pairs sit side by side: addonfieldvalue with addontype,
        /// addonfieldvalue1 with addontype1 and addonfieldvalue2 with addontype2; each property
        /// reads and writes only its own field.
        /// </summary>
        private decimal addonfieldvalue;
        private string addontype;
        private decimal addonfieldvalue1;
        private string addontype1;
        private decimal addonfieldvalue2;
        private string addontype2;

        private int departmentid;
        private string departmentcode;
        private string departmentname;

        /// <summary>
        /// A byte, so the abstract type is limited to 0 to 255.
        /// </summary>
        private byte salaryabstracttype;
        private string employeetypecode;
        private string employeetypename;
        private string code;
        private string name;

        /// <summary>
        /// BonusPercent is kept as a string, so a consumer doing arithmetic with it must parse it
        /// first, and null or non-numeric text will fail that parse.
        /// </summary>
        private string bonuspercent;
        private string designationname;

        /// <summary>
        /// All day counts are decimals, so a value such as 20.5 is stored exactly; each Total field
        /// is stored apart from its partner and is never summed from it.
        /// </summary>
        private decimal totaldays;
        private decimal workingdays;
        private decimal presentdays;
        private decimal workeddays;
        private decimal totalworkeddays;
        private decimal weeklyoffdays;
        private decimal totalweeklyoffdays;
        private decimal holidays;
        private decimal totalholidays;
        private decimal leavedays;
        private decimal totalleavedays;
        private decimal absentdays;
        private decimal totalabsentdays;
        private decimal paiddays;
        private decimal workedhours;
        private decimal totalworkedhours;
        private decimal leavehours;
        private decimal paidhours;
        private decimal officialpermissionhours;
        private decimal personalpermissionhours;
        private decimal earlyin;
        private decimal earlyout;
        private decimal latein;
        private decimal lateout;
        private decimal shortagehours;
        private decimal extrahours;
        private decimal gracehours;
        private decimal totalgracehours;
        private decimal actualhours;
        private decimal othours;
        private decimal otfactorhours;
        private decimal compensatorywork;
        private decimal totalcompensatorywork;
        private decimal compensatoryleave;
        private decimal totalcompensatoryleave;
        
        /// <summary>
        /// PaymentBatch is a decimal rather than an integer, so it can hold a fractional value;
        /// nothing here rounds it.
        /// </summary>
        private decimal paymentbatch;
        private DateTime paidon;
        private int paidby;
        private int payslipstatus;
        private string reason;
        private string remarks;
        private int paymode;
        private int contractdetailid;
        private int wageruleid;
        private int ruleid;
        
        private int worktypeid;
        private string worktypecode;
        private string worktypename;

        private decimal pfemployerpercentage;
        private decimal pfemployeractualpercentage;
        private decimal fpfemployerpercentage;
        private decimal fpfemployeractualpercentage;
        private decimal dlipercentage;

        private decimal pfemployeepercentage;
        private decimal pfemployeeactualpercentage;
        private decimal fpfemployeeactualpercentage;
        private decimal esiemployerpercentage;
        private decimal esiemployeepercentage;

        private decimal kmeters;
        private decimal employeekmcharges;
        private decimal employerkmcharges;
        private decimal kmcharges;

        private decimal totalearnings;
        private decimal totaldeductions;
        private decimal netsalary;
        private int employeeaccountid;
        private byte isaccountpost;
        /// <summary>
        /// VoucherId starts at -1 instead of 0, so an instance that never had a voucher assigned
        /// reports -1.
        /// </summary>
        private int voucherid = -1;

        private string month;
        private int monthorder;
        private string year;
        private int sortorder;

        /// <summary>
        /// comparisonslno is a long, wider than the int SlNo, so it holds serial numbers above
        /// 2,147,483,647.
        /// </summary>
        private long comparisonslno;
        private decimal c2c;
        private DateTime fromdate;
        private string payconfigurationoperationtype;
        #endregion

        #region Properties
        #region Days
        /// <summary>
        /// Each day property reads and writes only its own field; setting WorkedDays leaves
        /// TotalworkedDays unchanged, so a producer that fills one must fill the other itself.
        /// </summary>
        public decimal TotalDays
        {
            get { return totaldays; }
            set { totaldays = value; }
        }
        public decimal WorkingDays
        {
            get { return workingdays; }
            set { workingdays = value; }
        }
        public decimal PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }
        public decimal WorkedDays
        {
            get { return workeddays; }
            set { workeddays = value; }
        }
        public decimal TotalworkedDays
        {
            get { return totalworkeddays; }
            set { totalworkeddays = value; }
        }
        public decimal WeeklyoffDays
        {
            get { return weeklyoffdays; }
            set { weeklyoffdays = value; }
        }
        public decimal TotalweeklyoffDays
        {
            get { return totalweeklyoffdays; }
            set { totalweeklyoffdays = value; }
        }
        public decimal Holidays
        {
            get { return holidays; }
            set { holidays = value; }
        }
        public decimal TotalHolidays
        {
            get { return totalholidays; }
            set { totalholidays = value; }
        }
        public decimal LeaveDays
        {
            get { return leavedays; }
            set { leavedays = value; }
        }
        public decimal TotalLeaveDays
        {
            get { return totalleavedays; }
            set { totalleavedays = value; }
        }
        public decimal AbsentDays
        {
            get { return absentdays; }
            set { absentdays = value; }
        }
        public decimal TotalAbsentDays
        {
            get { return totalabsentdays; }
            set { totalabsentdays = value; }
        }
        /// <summary>
        /// PaidDays is not computed from the present, holiday, leave or absent counts; with
        /// WorkedDays 22 and LeaveDays 2 it still reads 0 until a value is assigned.
        /// </summary>
        public decimal PaidDays
        {
            get { return paiddays; }
            set { paiddays = value; }
        }
        #endregion

        #region Hours
        /// <summary>
        /// Hours are decimals rather than TimeSpan values, so the class fixes no unit and converts
        /// nothing; the meaning of a value such as 7.5 rests with the code that fills it.
        /// </summary>
        public decimal WorkedHours
        {
            get { return workedhours; }
            set { workedhours = value; }
        }

        public decimal TotalWorkedHours
        {
            get { return totalworkedhours; }
            set { totalworkedhours = value; }
        }

        public decimal LeaveHours
        {
            get { return leavehours; }
            set { leavehours = value; }
        }

        public decimal PaidHours
        {
            get { return paidhours; }
            set { paidhours = value; }
        }

        public decimal OfficialPermissionHours
        {
            get { return officialpermissionhours; }
            set { officialpermissionhours = value; }
        }

        public decimal PersonalPermissionHours
        {
            get { return personalpermissionhours; }
            set { personalpermissionhours = value; }
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// The early and late values are decimals with no sign or range check, so a negative value
        /// is stored as given.
        /// </summary>
        public decimal EarlyIn
        {
            get { return earlyin; }
            set { earlyin = value; }
        }
        public decimal EarlyOut
        {
            get { return earlyout; }
            set { earlyout = value; }
        }

        public decimal LateIn
        {
            get { return latein; }
            set { latein = value; }
        }

        public decimal LateOut
        {
            get { return lateout; }
            set { lateout = value; }
        }

        public decimal ShortageHours
        {
            get { return shortagehours; }
            set { shortagehours = value; }
        }

        public decimal ExtraHours
        {
            get { return extrahours; }
            set { extrahours = value; }
        }

        public decimal GraceHours
        {
            get { return gracehours; }
            set { gracehours = value; }
        }

        public decimal TotalGraceHours
        {
            get { return totalgracehours; }
            set { totalgracehours = value; }
        }

        public decimal ActualHours
        {
            get { return actualhours; }
            set { actualhours = value; }
        }

        /// <summary>
        /// OtHours and OtfactorHours are separate fields with no multiplication between them, so
        /// any factored overtime figure must be stored in OtfactorHours by the producer.
        /// </summary>
        public decimal OtHours
        {
            get { return othours; }
            set { othours = value; }
        }

        public decimal OtfactorHours
        {
            get { return otfactorhours; }
            set { otfactorhours = value; }
        }

        public decimal CompensatoryWork
        {
            get { return compensatorywork; }
            set { compensatorywork = value; }
        }

        public decimal TotalCompensatoryWork
        {
            get { return totalcompensatorywork; }
            set { totalcompensatorywork = value; }
        }

        public decimal CompensatoryLeave
        {
            get { return compensatoryleave; }
            set { compensatoryleave = value; }
        }

        public decimal TotalCompensatoryLeave
        {
            get { return totalcompensatoryleave; }
            set { totalcompensatoryleave = value; }
        }
        #endregion

        #region Payment
        public decimal PaymentBatch
        {
            get { return paymentbatch; }
            set { paymentbatch = value; }
        }

        /// <summary>
        /// PaidOn and PaidBy are the only virtual properties in this class, so a derived class can
        /// override how just these two are read or stored.
        /// </summary>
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

        /// <summary>
        /// PaySlipStatus and PayMode are plain ints with no enum or range check, so any int value
        /// is accepted.
        /// </summary>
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
        #endregion

        #region Match
        /// <summary>
        /// The three match ids default to 0, unlike VoucherId's -1, so a 0 here may be either unset
        /// or a real id.
        /// </summary>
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
        #endregion

        #region WorkType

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
        #endregion

        #region Statutory
        #region EmployerPercentage
        /// <summary>
        /// Percentages are decimals with no range check, and the class does not fix whether 12 or
        /// 0.12 means twelve percent; each configured percentage and its actual counterpart are
        /// separate fields that never update each other.
        /// </summary>
        public decimal PFEmployerPercentage
        {
            get { return pfemployerpercentage; }
            set { pfemployerpercentage = value; }
        }

        public decimal PFActualEmployerPercentage
        {
            get { return pfemployeractualpercentage; }
            set { pfemployeractualpercentage = value; }
        }

        public decimal FPFemployerPercentage
        {
            get { return fpfemployerpercentage; }
            set { fpfemployerpercentage = value; }
        }

        public decimal FPFEmployeractualPercentage
        {
            get { return fpfemployeractualpercentage; }
            set { fpfemployeractualpercentage = value; }
        }

        public decimal DLIPercentage
        {
            get { return dlipercentage; }
            set { dlipercentage = value; }
        }




        #endregion

        #region EmployeePercentage
        public decimal PFEmployeePercentage
        {
            get { return pfemployeepercentage; }
            set { pfemployeepercentage = value; }
        }

        public decimal PFEmployeeActualPercentage
        {
            get { return pfemployeeactualpercentage; }
            set { pfemployeeactualpercentage = value; }
        }

        public decimal FPFEmployeeActualPercentage
        {
            get { return fpfemployeeactualpercentage; }
            set { fpfemployeeactualpercentage = value; }
        }

        public decimal ESIEmployerPercentage
        {
            get { return esiemployerpercentage; }
            set { esiemployerpercentage = value; }
        }

        public decimal EsiEmployeepercentage
        {
            get { return esiemployeepercentage; }
            set { esiemployeepercentage = value; }
        }


        #endregion
        #endregion

        #region KmCharges
        /// <summary>
        /// Kmeters is stored as given; no charge is computed from it.
        /// </summary>
        public decimal Kmeters
        {
            get { return kmeters; }
            set { kmeters = value; }
        }

        public decimal EmployeeKmCharges
        {
            get { return employeekmcharges; }
            set { employeekmcharges = value; }
        }

        public decimal EmployerKmCharges
        {
            get { return employerkmcharges; }
            set { employerkmcharges = value; }
        }

        /// <summary>
        /// Kmcharges is not derived from EmployeeKmCharges and EmployerKmCharges: with 300 and 200
        /// set on those, it still reads 0 until assigned, so a producer must keep the three
        /// consistent.
        /// </summary>
        public decimal Kmcharges
        {
            get { return kmcharges; }
            set { kmcharges = value; }
        }
        #endregion

        #region Shared
        /// <summary>
        /// NetSalary is stored, not computed: with TotalEarnings 50000 and TotalDeductions 8000 it
        /// reads whatever was set, 0 by default, rather than 42000.
        /// </summary>
        public decimal TotalEarnings
        {
            get { return totalearnings; }
            set { totalearnings = value; }
        }

        public decimal TotalDeductions
        {
            get { return totaldeductions; }
            set { totaldeductions = value; }
        }

        public decimal NetSalary
        {
            get { return netsalary; }
            set { netsalary = value; }
        }
        #endregion

        #region Transfer To Account
        public int EmployeeAccountId
        {
            get { return employeeaccountid; }
            set { employeeaccountid = value; }
        }

        /// <summary>
        /// IsAccountPost is a byte rather than a bool, so it accepts 0 to 255; it defaults to 0.
        /// </summary>
        public byte IsAccountPost
        {
            get { return isaccountpost; }
            set { isaccountpost = value; }
        }

        public int VoucherId
        {
            get { return voucherid; }
            set { voucherid = value; }
        }


        #endregion

        #region Comparison
        public long CompSlNo
        {
            get { return comparisonslno; }
            set { comparisonslno = value; }
        }
        /// <summary>
        /// C2C is a decimal defaulting to 0 and is independent of TotalEarnings and NetSalary.
        /// </summary>
        public decimal C2C
        {
            get { return c2c; }
            set { c2c = value; }
        }
        #endregion
        /// <summary>
        /// Int32 is the same type as int, so EmployeeId, SlNo, PayPeriodId and PayProcessId share
        /// the range of the int ids elsewhere in the class.
        /// </summary>
        public Int32 EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public string SubPeriodName
        {
            get { return subperiodname; }
            set { subperiodname = value; }
        }

        public string MonthName
        {
            get { return monthname; }
            set { monthname = value; }
        }

        public Int32 SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public Int32 PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public Int32 PayProcessId
        {
            get { return payprocessid; }
            set { payprocessid = value; }
        }

        /// <summary>
        /// PayPeriodFromDate and PayPeriodToDate are not checked against each other, so a from-date
        /// later than the to-date is stored as given.
        /// </summary>
        public DateTime PayPeriodFromDate
        {
            get { return payperiodfromdate; }
            set { payperiodfromdate = value; }
        }

        public DateTime PayPeriodToDate
        {
            get { return payperiodtodate; }
            set { payperiodtodate = value; }
        }

        public DateTime DateOfBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }


        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        public short PayConfigurationDetailSlNo
        {
            get { return payconfigurationdetailslno; }
            set { payconfigurationdetailslno = value; }
        }

        public byte PayConfigurationDetailFieldType
        {
            get { return payconfigurationdetailfieldtype; }
            set { payconfigurationdetailfieldtype = value; }
        }

        public string PayConfigurationDetailFieldCode
        {
            get { return payconfigurationdetailfieldcode; }
            set { payconfigurationdetailfieldcode = value; }
        }

        /// <summary>
        /// The operation type is held twice in different forms, this byte and the
        /// PayConfigurationOperationType string, and neither is derived from the other.
        /// </summary>
        public byte PayConfigurationDetailOperationType
        {
            get { return payconfigurationdetailoperationtype; }
            set { payconfigurationdetailoperationtype = value; }
        }

        public decimal FieldValue
        {
            get { return fieldvalue; }
            set { fieldvalue = value; }
        }

        public Int32 DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public byte SalaryAbstractType
        {
            get { return salaryabstracttype; }
            set { salaryabstracttype = value; }
        }

        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }
        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The setter stores the value with no side effect; each instance holds its own copy, so
        /// rows of one result carry the count only if the producer sets it on each.
        /// </summary>
        public int TotalCount
        {
            get { return totalcount; }
            set
            {
                totalcount = value;
            }
        }

        public decimal AddonFieldValue
        {
            get { return addonfieldvalue; }
            set { addonfieldvalue = value; }
        }

        public string AddonType
        {
            get { return addontype; }
            set { addontype = value; }
        }

        /// <summary>
        /// The addon properties are declared out of numeric order, but each maps to the field with
        /// its own suffix, so AddonFieldValue2 reads addonfieldvalue2.
        /// </summary>
        public decimal AddonFieldValue2
        {
            get { return addonfieldvalue2; }
            set { addonfieldvalue2 = value; }
        }

        public string AddonType1
        {
            get { return addontype1; }
            set { addontype1 = value; }
        }

        public decimal AddonFieldValue1
        {
            get { return addonfieldvalue1; }
            set { addonfieldvalue1 = value; }
        }

        public string AddonType2
        {
            get { return addontype2; }
            set { addontype2 = value; }
        }


        public string BonusPercent
        {
            get { return bonuspercent; }
            set { bonuspercent = value; }
        }
        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        /// <summary>
        /// noofcount is declared here beside its property rather than in the Attributes region;
        /// like the other ints it starts at 0.
        /// </summary>
        private int noofcount;
        public int NoofCount
        {
            get { return noofcount; }
            set { noofcount = value; }
        }

        /// <summary>
        /// Month and Year are strings, so sorting by them orders text, not numbers; MonthOrder and
        /// SortOrder are ints that a consumer can sort on instead.
        /// </summary>
        public string Month
        {
            get { return month; }
            set { month = value; }
        }

        public int MonthOrder
        {
            get { return monthorder; }
            set { monthorder = value; }
        }

        public string Year
        {
            get { return year; }
            set { year = value; }
        }

        public int SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }

        /// <summary>
        /// FromDate is a separate field from PayPeriodFromDate and is not kept in step with it.
        /// </summary>
        public DateTime FromDate
        {
            get { return fromdate; }
            set { fromdate = value; }
        }

        public string PayConfigurationOperationType
        {
            get { return payconfigurationoperationtype; }
            set { payconfigurationoperationtype = value; }
        }
        #endregion
    }
}
