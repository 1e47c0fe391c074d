/*
 * Holds one flattened report row for a pay process run: attendance day and hour totals, pay period
 * and configuration details, earnings and deductions, PF and ESI settings, and many employee,
 * organisation, bank, wage and address fields. Nearly every member is a private field behind a
 * property that only stores and returns it, so callers fill the object one property at a time and
 * read it back for output. The exceptions are the NetSalary setter, which also fills
 * NetSalaryInWords through a helper each instance creates for itself, and seven byte setters,
 * which fill a companion name string from a Gb4EnumDTO enum. Because those companions are written
 * as a side effect, the last write wins: assigning the byte after its name string replaces the
 * name, and assigning the name afterwards replaces the derived text. Nothing in the class checks
 * ranges, the order of dates or whether totals add up.
 */
using System;  // For basic C# data types like DateTime
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction; // For commonly-used functions in the framework
using Jallario.DevadminDAL.DTO.Enum;  // For enums used in the application

// Define namespace for Data Transfer Objects (DTOs) used to represent pay process data
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    // Class representing the flat DTO for generating pay process reports
    public class PayProcessReportNewFlatDTO
    {
        /// <summary>
        /// Backing fields for the attendance counts of one pay process row. The day and hour
        /// measures are decimal, so fractional values such as 0.5 of a day or 7.75 hours are stored
        /// exactly. Each field starts at 0 until a caller assigns it.
        /// </summary>
        private int payprocessid;
        private decimal presentdays;
        private decimal workingdays;
        private decimal workeddays;
        /// <summary>
        /// Most measures come as a plain and a Total pair, such as workeddays and totalworkeddays.
        /// The two are stored side by side and nothing in this class derives one from the other, so
        /// a caller that fills only one leaves the other at 0.
        /// </summary>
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
        /// <summary>
        /// Hour fields sit beside the day fields, but no conversion between days and hours happens
        /// here, so WorkedHours and WorkedDays hold whatever each caller assigned.
        /// </summary>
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
        /// pihours is an int while the other hour measures are decimal, so only whole numbers fit.
        /// A decimal source such as 2.5 needs an explicit cast, and (int)2.5m gives 2 because the
        /// conversion truncates.
        /// </summary>
        private int pihours;
        private int employeeaccountid;
        private decimal totalearnings;
        /// <summary>
        /// Backing field for C2C, whose property is declared much further down the class beside the
        /// work type fields. Like the earnings fields it is only stored, never computed.
        /// </summary>
        private decimal c2c;
        /// <summary>
        /// The OTDays and BillDays properties follow straight after these two fields, unlike the
        /// surrounding fields whose properties come in a later block. Declaration order inside a
        /// class has no effect on behaviour.
        /// </summary>
        private decimal otdays;
        private decimal billdays;
        public decimal OTDays { get => otdays; set => otdays = value; }
        public decimal BillDays { get => billdays; set => billdays = value; }
        /// <summary>
        /// Pay configuration and pay period identity, each as a numeric id plus a code and a name.
        /// The string fields start as null, so a row that was never given a code reads back null
        /// rather than an empty string.
        /// </summary>
        private int payconfigid;
        private string payconfigurationcode;
        private string payconfigurationname;
        private int payperiodid;
        private string payperiodcode;
        private string payperiodname;
        /// <summary>
        /// fromdate and todate are non-nullable DateTime values, so an unset period reads as
        /// DateTime.MinValue, not null. Output code that formats them shows that minimum date
        /// unless it tests for it first.
        /// </summary>
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// Accessors for the attendance fields above. Each only reads or writes its field with no
        /// validation, so negative or very large counts are kept exactly as given.
        /// </summary>
        public int PayProcessId { get => payprocessid; set => payprocessid = value; }
        public decimal PresentDays { get => presentdays; set => presentdays = value; }
        public decimal WorkingDays { get => workingdays; set => workingdays = value; }
        public decimal WorkedDays { get => workeddays; set => workeddays = value; }
        /// <summary>
        /// TotalworkedDays keeps its mixed casing. C# member access is case-sensitive, so code that
        /// refers to it must use this exact spelling.
        /// </summary>
        public decimal TotalworkedDays { get => totalworkeddays; set => totalworkeddays = value; }
        public decimal WeeklyoffDays { get => weeklyoffdays; set => weeklyoffdays = value; }
        public decimal TotalweeklyoffDays { get => totalweeklyoffdays; set => totalweeklyoffdays = value; }
        public decimal Holidays { get => holidays; set => holidays = value; }
        public decimal TotalHolidays { get => totalholidays; set => totalholidays = value; }
        public decimal LeaveDays { get => leavedays; set => leavedays = value; }
        public decimal TotalLeaveDays { get => totalleavedays; set => totalleavedays = value; }
        public decimal AbsentDays { get => absentdays; set => absentdays = value; }
        public decimal TotalAbsentDays { get => totalabsentdays; set => totalabsentdays = value; }
        public decimal PaidDays { get => paiddays; set => paiddays = value; }
        public decimal WorkedHours { get => workedhours; set => workedhours = value; }
        /// <summary>
        /// PiHours exposes the int field, so assigning a decimal needs a cast at the call site; the
        /// setter itself does no rounding.
        /// </summary>
        public int PiHours { get => pihours; set => pihours = value; }
        public decimal TotalWorkedHours { get => totalworkedhours; set => totalworkedhours = value; }
        public decimal LeaveHours { get => leavehours; set => leavehours = value; }
        public decimal PaidHours { get => paidhours; set => paidhours = value; }
        public decimal OfficialPermissionHours { get => officialpermissionhours; set => officialpermissionhours = value; }
        public decimal PersonalPermissionHours { get => personalpermissionhours; set => personalpermissionhours = value; }
        public decimal EarlyIn { get => earlyin; set => earlyin = value; }
        public decimal EarlyOut { get => earlyout; set => earlyout = value; }
        public decimal LateIn { get => latein; set => latein = value; }
        public decimal LateOut { get => lateout; set => lateout = value; }
        public decimal ShortageHours { get => shortagehours; set => shortagehours = value; }
        public decimal ExtraHours { get => extrahours; set => extrahours = value; }
        public decimal GraceHours { get => gracehours; set => gracehours = value; }
        public decimal TotalGraceHours { get => totalgracehours; set => totalgracehours = value; }
        public decimal ActualHours { get => actualhours; set => actualhours = value; }
        public decimal OtHours { get => othours; set => othours = value; }
        public decimal OtfactorHours { get => otfactorhours; set => otfactorhours = value; }
        public decimal CompensatoryWork { get => compensatorywork; set => compensatorywork = value; }
        public decimal TotalCompensatoryWork { get => totalcompensatorywork; set => totalcompensatorywork = value; }
        public decimal CompensatoryLeave { get => compensatoryleave; set => compensatoryleave = value; }
        public decimal TotalCompensatoryLeave { get => totalcompensatoryleave; set => totalcompensatoryleave = value; }
        /// <summary>
        /// EmployeeAccountId sits among the pay fields while the matching code, name and type are
        /// declared in a later block. All four are independent stored values that nothing keeps in
        /// step.
        /// </summary>
        public int EmployeeAccountId { get => employeeaccountid; set => employeeaccountid = value; }
        /// <summary>
        /// TotalEarnings is stored as given. The class never sums earnings into it, so it stays 0
        /// unless a caller assigns it.
        /// </summary>
        public decimal TotalEarnings { get => totalearnings; set => totalearnings = value; }
        /// <summary>
        /// PayConfigId and the later PayConfigurationId are separate properties over separate
        /// fields. Setting one leaves the other unchanged, so a reader must use whichever one the
        /// filling code populates.
        /// </summary>
        public int PayConfigId { get => payconfigid; set => payconfigid = value; }
        public string PayConfigurationCode { get => payconfigurationcode; set => payconfigurationcode = value; }
        public string PayConfigurationName { get => payconfigurationname; set => payconfigurationname = value; }
        public int PayPeriodId { get => payperiodid; set => payperiodid = value; }
        public string PayPeriodCode { get => payperiodcode; set => payperiodcode = value; }
        public string PayPeriodName { get => payperiodname; set => payperiodname = value; }
        /// <summary>
        /// Nothing ties FromDate to ToDate, so a row whose ToDate is earlier than its FromDate is
        /// stored without complaint.
        /// </summary>
        public DateTime FromDate { get => fromdate; set => fromdate = value; }
        public DateTime ToDate { get => todate; set => todate = value; }
        /// <summary>
        /// totaldays is held apart from the attendance counts and is not computed from them.
        /// </summary>
        private decimal totaldays;
        public decimal TotalDays { get => totaldays; set => totaldays = value; }
        /// <summary>
        /// PayDate is a DateTime and PayDateString is a separate string. Assigning one neither
        /// formats nor parses into the other, so both must be filled when both are shown.
        /// </summary>
        private DateTime paydate;
        public DateTime PayDate { get => paydate; set => paydate = value; }
        /// <summary>
        /// The period type is a raw byte, 0 to 255, kept beside a separate name string.
        /// </summary>
        private byte periodtype;
        private string periodtypename;
        private string payperioddisplayname;
        private decimal payperiodpayfordays;
        private string periodfromcode;
        private string paydatestring;
        /// <summary>
        /// Unlike PayMode and the other status bytes further down, the PeriodType setter fills no
        /// name, so PeriodTypeName stays null until it is assigned directly.
        /// </summary>
        public byte PeriodType { get => periodtype; set => periodtype = value; }
        public string PeriodTypeName { get => periodtypename; set => periodtypename = value; }
        public string PayPeriodDisplayName { get => payperioddisplayname; set => payperioddisplayname = value; }
        /// <summary>
        /// PayPeriodPayForDays is a decimal day count stored without reference to FromDate and
        /// ToDate; no day span is worked out from the dates here.
        /// </summary>
        public decimal PayPeriodPayForDays { get => payperiodpayfordays; set => payperiodpayfordays = value; }
        public string PeriodFromCode { get => periodfromcode; set => periodfromcode = value; }
        /// <summary>
        /// PeriodFromCode and PayDateString are plain strings with no link to the date properties.
        /// </summary>
        public string PayDateString { get => paydatestring; set => paydatestring = value; }
        /// <summary>
        /// Organisation unit identity as id, code and name. OUDisplayName is a separate field
        /// declared much later and is not built from these.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        public int OUId { get => ouid; set => ouid = value; }
        public string OUCode { get => oucode; set => oucode = value; }
        public string OUName { get => ouname; set => ouname = value; }
        /// <summary>
        /// Employee account fields for the payslip. employeeaccounttype and payslipstatus are raw
        /// bytes whose text fields are filled independently.
        /// </summary>
        private string employeeaccountcode;
        private string employeeaccountname;
        private byte employeeaccounttype;
        private decimal paymentbatch;
        private DateTime paidon;
        private int paidby;
        /// <summary>
        /// paidon defaults to DateTime.MinValue and paidby to 0 while a payslip has no payment
        /// recorded in this object.
        /// </summary>
        private byte payslipstatus;
        private string reason;
        private string remarks;
        private string payslipstatusvalue;
        public string EmployeeAccountCode { get => employeeaccountcode; set => employeeaccountcode = value; }
        public string EmployeeAccountName { get => employeeaccountname; set => employeeaccountname = value; }
        public byte EmployeeAccountType { get => employeeaccounttype; set => employeeaccounttype = value; }
        public decimal PaymentBatch { get => paymentbatch; set => paymentbatch = value; }
        public DateTime PaidOn { get => paidon; set => paidon = value; }
        public int PaidBy { get => paidby; set => paidby = value; }
        /// <summary>
        /// PaySlipStatus stores its byte only. PaySlipStatusValue is an independent string, so the
        /// number and its text can differ if they are filled from different sources.
        /// </summary>
        public byte PaySlipStatus { get => payslipstatus; set => payslipstatus = value; }
        public string PaySlipStatusValue { get => payslipstatusvalue; set => payslipstatusvalue = value; }
        public string Reason { get => reason; set => reason = value; }
        public string Remarks { get => remarks; set => remarks = value; }
        /// <summary>
        /// Contract, rule and serial-number fields. slno is an int that this class never assigns,
        /// so it reads 0 until a caller sets it.
        /// </summary>
        private int contractdetailid;
        private int ruleid;
        private int slno;
        /// <summary>
        /// Within this class netsalary is written only by the NetSalary setter, which also
        /// refreshes netsalaryinwords.
        /// </summary>
        private decimal netsalary;
        private string netsalaryinwords;
        /// <summary>
        /// Common has no access modifier, so it is private. Its initializer runs when each object
        /// is constructed, so every row creates its own CommonFunctionFrameDAL before any property
        /// setter can run; the NetSalary setter depends on it being there.
        /// </summary>
        ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
        private decimal pfemployerpercentage;
        private decimal pfemployeractualpercentage;
        private decimal fpfemployerpercentage;
        private decimal fpfemployeractualpercentage;
        private decimal dlipercentage;
        private decimal pfemployeepercentage;
        private decimal pfemployeeactualpercentage;
        private decimal fpfemployeeactualpercentage;
        /// <summary>
        /// pfnumber and esinumber have initializers and start non-null, whereas every other string
        /// field here starts as null.
        /// </summary>
        private string pfnumber = "";
        private decimal esiemployerpercentage;
        private decimal esiemployeepercentage;
        private string esinumber = "";
        /// <summary>
        /// kmeters and the three charge fields are stored independently; kmcharges is not computed
        /// from kmeters or from the employee and employer charges.
        /// </summary>
        private decimal kmeters;
        private decimal employeekmcharges;
        private decimal employerkmcharges;
        private decimal kmcharges;
        /// <summary>
        /// totaldeductions is only stored; no deduction components are added up into it.
        /// </summary>
        private decimal totaldeductions;
        /// <summary>
        /// ispfapplicable and isesiapplicable are bytes whose name strings are filled by their
        /// property setters. The name fields can also be set directly.
        /// </summary>
        private byte ispfapplicable;
        private byte isesiapplicable;
        private string ispfapplicablename;
        private string isesiapplicablename;
        /// <summary>
        /// PT formula values: two decimals and one string, all stored as given. The string is never
        /// parsed into a number here.
        /// </summary>
        private decimal ptformulavalue;
        private string ptcategoryformulavalue;
        private decimal ptgrossformulavalue;
        public int RuleId { get => ruleid; set => ruleid = value; }
        public int ContractdetailId { get => contractdetailid; set => contractdetailid = value; }
        /// <summary>
        /// Reading returns the stored amount. Writing stores it and then rebuilds NetSalaryInWords
        /// from it, so each assignment costs one call into the common-function helper.
        /// </summary>
        public decimal NetSalary
        {
            get => netsalary;
            set
            {
                // The amount is stored before the words are derived. If ChangeToWords throws,
                // netsalary already holds the new amount while NetSalaryInWords keeps its previous
                // text.
                netsalary = value;
                // Convert.ToString on a decimal uses the current culture and keeps the value's
                // scale. For example, 12500.50m becomes "12500.50" under a culture with a period
                // separator, or "12500,50" under one with a comma. That text and "INR" go to
                // ChangeToWords, and its return value replaces NetSalaryInWords.
                NetSalaryInWords = Common.ChangeToWords(Convert.ToString(netsalary), "INR");
            }
        }
        /// <summary>
        /// This setter is public, so a direct assignment after NetSalary overrides the derived
        /// text, and a later NetSalary assignment replaces a direct one. A new object reads null
        /// here, because the default 0 in netsalary never passes through the setter.
        /// </summary>
        public string NetSalaryInWords { get => netsalaryinwords; set => netsalaryinwords = value; }
        public int SlNo { get => slno; set => slno = value; }
        /// <summary>
        /// Employer and employee PF, FPF and DLI percentages held as decimals. The class does not
        /// compute one from another or check that any lies between 0 and 100.
        /// </summary>
        public decimal PFEmployerPercentage { get => pfemployerpercentage; set => pfemployerpercentage = value; }
        public decimal PFActualEmployerPercentage { get => pfemployeractualpercentage; set => pfemployeractualpercentage = value; }
        public decimal FPFemployerPercentage { get => fpfemployerpercentage; set => fpfemployerpercentage = value; }
        public decimal FPFEmployeractualPercentage { get => fpfemployeractualpercentage; set => fpfemployeractualpercentage = value; }
        public decimal DLIPercentage { get => dlipercentage; set => dlipercentage = value; }
        public decimal PFEmployeePercentage { get => pfemployeepercentage; set => pfemployeepercentage = value; }
        public decimal PFEmployeeActualPercentage { get => pfemployeeactualpercentage; set => pfemployeeactualpercentage = value; }
        public decimal FPFEmployeeActualPercentage { get => fpfemployeeactualpercentage; set => fpfemployeeactualpercentage = value; }
        /// <summary>
        /// ESIEmployerPercentage and EsiEmployeepercentage use the fields declared here.
        /// EmployerESIPercentage and EmployeeESIPercentage further down use other fields, so a
        /// value set through one name cannot be read through the other.
        /// </summary>
        public decimal ESIEmployerPercentage { get => esiemployerpercentage; set => esiemployerpercentage = value; }
        public decimal EsiEmployeepercentage { get => esiemployeepercentage; set => esiemployeepercentage = value; }
        /// <summary>
        /// Kmeters and the kilometre charge properties are plain accessors with no arithmetic.
        /// </summary>
        public decimal Kmeters { get => kmeters; set => kmeters = value; }
        public decimal EmployeeKmCharges { get => employeekmcharges; set => employeekmcharges = value; }
        public decimal EmployerKmCharges { get => employerkmcharges; set => employerkmcharges = value; }
        public decimal Kmcharges { get => kmcharges; set => kmcharges = value; }
        /// <summary>
        /// TotalDeductions stays 0 unless assigned, whatever the individual deduction percentages
        /// hold.
        /// </summary>
        public decimal TotalDeductions { get => totaldeductions; set => totaldeductions = value; }
        /// <summary>
        /// Reading returns the raw byte. Writing also replaces IsPFApplicableName, so the byte and
        /// its text match after each assignment of the byte.
        /// </summary>
        public byte IsPFApplicable
        {
            get => ispfapplicable;
            set
            {
                ispfapplicable = value;
                // Casts the stored byte to the Gb4EnumDTO.IsPFApplicableName enum and keeps its
                // ToString text. The cast never fails: a byte that matches a member yields that
                // member's name, and one that matches none yields its digits, so 9 would give "9".
                // Until the byte is assigned, the name stays null even if the enum has a member
                // for 0.
                IsPFApplicableName = ((Gb4EnumDTO.IsPFApplicableName)IsPFApplicable).ToString();
            }
        }
        /// <summary>
        /// IsPFApplicableName is virtual, so an override in a subclass receives the text that the
        /// IsPFApplicable setter assigns and can change how it is kept or returned.
        /// </summary>
        public virtual string IsPFApplicableName { get => ispfapplicablename; set => ispfapplicablename = value; }
        /// <summary>
        /// Follows the same pattern with the Gb4EnumDTO.IsESIApplicableName enum: store the byte,
        /// then replace IsESIApplicableName with the enum text. Its name property is not virtual.
        /// </summary>
        public byte IsESIApplicable
        {
            get => isesiapplicable;
            set
            {
                isesiapplicable = value;
                IsESIApplicableName = ((Gb4EnumDTO.IsESIApplicableName)IsESIApplicable).ToString();
            }
        }
        public string IsESIApplicableName { get => isesiapplicablename; set => isesiapplicablename = value; }
        /// <summary>
        /// PT values are plain accessors; nothing here applies the formula values to any salary
        /// figure.
        /// </summary>
        public decimal PTFormulaValue { get => ptformulavalue; set => ptformulavalue = value; }
        public string PTCategoryFormulaValue { get => ptcategoryformulavalue; set => ptcategoryformulavalue = value; }
        public decimal PTGrossFormulaValue { get => ptgrossformulavalue; set => ptgrossformulavalue = value; }
        /// <summary>
        /// Employee master fields copied into the row. The ids refer to lookup records whose codes
        /// and names appear as separate fields later, and nothing here keeps an id and its code in
        /// step.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string fathername;
        private string mothername;
        private string spousename;
        private int workouid;
        private string employeeworkoucode;
        private string employeeworkouname;
        private int worktypeid;
        private int employeetypeid;
        private int stafftypeid;
        private int designationid;
        private int nationalityid;
        private int religionid;
        /// <summary>
        /// employeestatus, paymode, otpaymode, pfstatus and esistatus get name strings from their
        /// setters. maritalstatus and sex have name fields that are only set directly, and
        /// attendancetype has no name field at all.
        /// </summary>
        private byte employeestatus;
        /// <summary>
        /// Employee dates are non-nullable DateTime, so a date that was never filled, such as a
        /// resignation date for someone still employed, reads as DateTime.MinValue.
        /// </summary>
        private DateTime dateofbirth;
        private DateTime actualdateofbirth;
        private DateTime dateofjoining;
        private DateTime dateofconfirmation;
        private DateTime dateofresignation;
        private DateTime calculateofretirement;
        private DateTime actualdateofretirement;
        private byte maritalstatus;
        private string maritalstatusname;
        private byte sex;
        private string sexname;
        private string bloodgroup;
        private byte paymode;
        private string paymodevalue;
        private string paymentnumber;
        private byte otpaymode;
        private string otpaymodename;
        private byte pfstatus;
        private string pfstatusname;
        private decimal statutorypfpercentage;
        private decimal employeepfpercentage;
        private decimal employerpfpercentage;
        private string familypensionnumber;
        private decimal familypensionpercentage;
        private DateTime pfjoindate;
        private DateTime pfenddate;
        private byte esistatus;
        private string esistatusname;
        private DateTime esijoindate;
        private DateTime esienddate;
        private string esidispensary;
        private decimal employeeesipercentage;
        /// <summary>
        /// istdsapplicable is a plain byte. Its name string is not derived from it, unlike the PF
        /// and ESI applicability bytes.
        /// </summary>
        private byte istdsapplicable;
        private string istdsapplicablename;
        private int salarygradeid;
        /// <summary>
        /// These number fields are strings, so leading zeros and any separators survive exactly as
        /// given. No format or length check is made.
        /// </summary>
        private string pannumber;
        private string accountnumber;
        private int shiftid;
        private int accountid;
        private string nominee;
        private string nomineerelation;
        private byte attendancetype;
        private string adharnumber;
        private string pfuannumber;
        /// <summary>
        /// Accessors for the employee master fields. Apart from EmployeeStatus, PayMode, OTPayMode,
        /// PFStatus and ESIStatus, each one only reads or writes its field.
        /// </summary>
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string FatherName { get => fathername; set => fathername = value; }
        public string MotherName { get => mothername; set => mothername = value; }
        public string SpouseName { get => spousename; set => spousename = value; }
        public int WorkOuId { get => workouid; set => workouid = value; }
        public string EmployeeWorkOuCode { get => employeeworkoucode; set => employeeworkoucode = value; }
        public string EmployeeWorkOuName { get => employeeworkouname; set => employeeworkouname = value; }
        public int WorkTypeId { get => worktypeid; set => worktypeid = value; }
        public int EmployeeTypeId { get => employeetypeid; set => employeetypeid = value; }
        public int StaffTypeId { get => stafftypeid; set => stafftypeid = value; }
        public int DesignationId { get => designationid; set => designationid = value; }
        /// <summary>
        /// NatioNalityId keeps its unusual casing. The matching code and name are NationalityCode
        /// and NationalityName further down.
        /// </summary>
        public int NatioNalityId { get => nationalityid; set => nationalityid = value; }
        public int ReligionId { get => religionid; set => religionid = value; }
        /// <summary>
        /// Setting this byte also fills EmployeeStatusName from the EmployeeStatusName enum, so the
        /// name shown is that enum's member for the stored number.
        /// </summary>
        public byte EmployeeStatus {
            get => employeestatus;
            set
            {
                employeestatus = value;
                EmployeeStatusName = ((Gb4EnumDTO.EmployeeStatusName)EmployeeStatus).ToString();
            }
        }
        /// <summary>
        /// EmployeeStatusName can be set publicly. A later direct assignment replaces the enum
        /// text, and a later EmployeeStatus assignment replaces a direct one.
        /// </summary>
        public string EmployeeStatusName { get => employeestatusname; set => employeestatusname = value; }
        public DateTime DateOfBirth { get => dateofbirth; set => dateofbirth = value; }
        public DateTime ActualDateOfBirth { get => actualdateofbirth; set => actualdateofbirth = value; }
        public DateTime DateOfJoining { get => dateofjoining; set => dateofjoining = value; }
        public DateTime DateOfConfirmation { get => dateofconfirmation; set => dateofconfirmation = value; }
        /// <summary>
        /// DateOfResignation is a DateTime and SDateOfResignation further down is a separate
        /// string; neither is derived from the other.
        /// </summary>
        public DateTime DateOfResignation { get => dateofresignation; set => dateofresignation = value; }
        /// <summary>
        /// CalculateOfRetirement and ActualDateOfRetirement are stored independently. No retirement
        /// date is computed from DateOfBirth here.
        /// </summary>
        public DateTime CalculateOfRetirement { get => calculateofretirement; set => calculateofretirement = value; }
        public DateTime ActualDateOfRetirement { get => actualdateofretirement; set => actualdateofretirement = value; }
        /// <summary>
        /// MaritalStatus and Sex have name strings beside them, but unlike PayMode their setters
        /// fill nothing, so the names stay null until assigned.
        /// </summary>
        public byte MaritalStatus { get => maritalstatus; set => maritalstatus = value; }
        public string MaritalStatusName { get => maritalstatusname; set => maritalstatusname = value; }
        public byte Sex { get => sex; set => sex = value; }
        public string SexName { get => sexname; set => sexname = value; }
        public string BloodGroup { get => bloodgroup; set => bloodgroup = value; }
        /// <summary>
        /// Reading returns the byte. Writing stores it and then replaces PayModeValue with the
        /// matching Gb4EnumDTO.PayMode text.
        /// </summary>
        public byte PayMode
        {
            get => paymode; 
            set
            {
                paymode = value;
                // The cast reads the field just assigned. For example, PayMode = 1 stores 1 and
                // sets PayModeValue to the name of the PayMode member with value 1, or to "1" if
                // no member has that value.
                PayModeValue = ((Gb4EnumDTO.PayMode)paymode).ToString();
            }
        }
        /// <summary>
        /// PayModeValue is publicly settable. Whichever of PayMode and PayModeValue is assigned
        /// last decides the text.
        /// </summary>
        public string PayModeValue { get => paymodevalue; set => paymodevalue = value; }
        public string PaymentNumber { get => paymentnumber; set => paymentnumber = value; }
        /// <summary>
        /// Same pattern with Gb4EnumDTO.OTPayModeName: store the byte, then overwrite
        /// OTPayModeName. It is unrelated to OtType, which is a plain byte.
        /// </summary>
        public byte OTPayMode
        {
            get=> otpaymode;
            set
            {
                otpaymode = value;
                OTPayModeName = ((Gb4EnumDTO.OTPayModeName)OTPayMode).ToString();
            }
        }
        public string OTPayModeName { get => otpaymodename; set => otpaymodename = value; }
        /// <summary>
        /// PFStatusName is declared before PFStatus but behaves like the other derived names: every
        /// PFStatus assignment overwrites it with the Gb4EnumDTO.PFStatusName text.
        /// </summary>
        public string PFStatusName { get => pfstatusname; set => pfstatusname = value; }
        public byte PFStatus
        {
            get => pfstatus;            
            set 
            {
                pfstatus = value;
                PFStatusName = ((Gb4EnumDTO.PFStatusName)PFStatus).ToString();
            }
        }
        /// <summary>
        /// PFNumber starts non-null because of its field initializer, whereas PFUANNumber and
        /// FamilyPensionNumber start as null.
        /// </summary>
        public string PFNumber { get => pfnumber; set => pfnumber = value; }
        /// <summary>
        /// StatutoryPFPercentage, EmployeePFPercentage and EmployerPFPercentage use their own
        /// fields, separate from PFEmployeePercentage and PFEmployerPercentage declared earlier.
        /// </summary>
        public decimal StatutoryPFPercentage { get => statutorypfpercentage; set => statutorypfpercentage = value; }
        public decimal EmployeePFPercentage { get => employeepfpercentage; set => employeepfpercentage = value; }
        public decimal EmployerPFPercentage { get => employerpfpercentage; set => employerpfpercentage = value; }
        public string FamilyPensionNumber { get => familypensionnumber; set => familypensionnumber = value; }
        public decimal FamilyPensionPercentage { get => familypensionpercentage; set => familypensionpercentage = value; }
        /// <summary>
        /// PF and ESI join and end dates are not compared with each other or with the status bytes.
        /// An end date earlier than the join date is accepted.
        /// </summary>
        public DateTime PFJoinDate { get => pfjoindate; set => pfjoindate = value; }
        public DateTime PFEndDate { get => pfenddate; set => pfenddate = value; }
        public int SalaryGradeId { get => salarygradeid; set => salarygradeid = value; }
        /// <summary>
        /// The number strings are returned exactly as stored; no masking or formatting happens in
        /// these accessors.
        /// </summary>
        public string PANNumber { get => pannumber; set => pannumber = value; }
        public string AccountNumber { get => accountnumber; set => accountnumber = value; }
        public int ShiftId { get => shiftid; set => shiftid = value; }
        public string Nominee { get => nominee; set => nominee = value; }
        public string NomineeRelation { get => nomineerelation; set => nomineerelation = value; }
        public byte AttendanceType { get => attendancetype; set => attendancetype = value; }
        public string ADHARNumber { get => adharnumber; set => adharnumber = value; }
        public string PFUANNumber { get => pfuannumber; set => pfuannumber = value; }
        public int AccountId { get => accountid; set => accountid = value; }
        /// <summary>
        /// Store the byte, then overwrite ESIStatusName with the Gb4EnumDTO.ESIStatusName text. A
        /// byte that matches no member leaves its digits as the name.
        /// </summary>
        public byte ESIStatus
        {
            get => esistatus;
            set
            {
                esistatus = value;
                ESIStatusName = ((Gb4EnumDTO.ESIStatusName)ESIStatus).ToString();
            }
        }
        public string ESIStatusName { get => esistatusname; set => esistatusname = value; }
        /// <summary>
        /// ESINumber starts non-null because of its initializer, unlike OULevelSettingEsiNumber
        /// further down.
        /// </summary>
        public string ESINumber { get => esinumber; set => esinumber = value; }
        public DateTime ESIJoinDate { get => esijoindate; set => esijoindate = value; }
        public DateTime ESIEndDate { get => esienddate; set => esienddate = value; }
        /// <summary>
        /// ESIDisPensary keeps its mixed casing, so code that refers to it must use this exact
        /// spelling.
        /// </summary>
        public string ESIDisPensary { get => esidispensary; set => esidispensary = value; }
        public decimal EmployeeESIPercentage { get => employeeesipercentage; set => employeeesipercentage = value; }
        /// <summary>
        /// IsTDSApplicable stores the byte only. IsTDSApplicableName has to be filled separately.
        /// </summary>
        public byte IsTDSApplicable { get => istdsapplicable; set => istdsapplicable = value; }
        public string IsTDSApplicableName { get => istdsapplicablename; set => istdsapplicablename = value; }
        /// <summary>
        /// Location identity and remarks, separate from the location address fields near the end of
        /// the class.
        /// </summary>
        private int locationid;
        private string locationcode;
        private string locationname;
        private string locationremarks;
        public int LocationId { get => locationid; set => locationid = value; }
        public string LocationCode { get => locationcode; set => locationcode = value; }
        public string LocationName { get => locationname; set => locationname = value; }
        public string LocationRemarks { get => locationremarks; set => locationremarks = value; }
        /// <summary>
        /// Code and name pairs for lookups whose ids were declared earlier, such as StaffTypeId and
        /// DesignationId. Each value is stored separately, so an id and its code can disagree if
        /// they are filled from different sources.
        /// </summary>
        private string stafftypecode;
        private string stafftypename;
        public string StaffTypeCode { get => stafftypecode; set => stafftypecode = value; }
        public string StaffTypeName { get => stafftypename; set => stafftypename = value; }
        private string designationcode;
        private string designationname;
        public string DesignationCode { get => designationcode; set => designationcode = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        private string worktypecode;
        private string worktypename;
        public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
        public string WorkTypeName { get => worktypename; set => worktypename = value; }
        private string nationalitycode;
        private string nationalityname;
        public string NationalityCode { get => nationalitycode; set => nationalitycode = value; }
        public string NationalityName { get => nationalityname; set => nationalityname = value; }
        private string religioncode;
        private string religionname;
        public string ReligionCode { get => religioncode; set => religioncode = value; }
        public string ReligionName { get => religionname; set => religionname = value; }
        /// <summary>
        /// WeekOffDay's accessor appears before its backing field. C# allows members in any order
        /// within a class, so this has no effect.
        /// </summary>
        public string WeekOffDay { get => weekoffday; set => weekoffday = value; }

        private string weekoffday;
        private string employeestatusname;
        /// <summary>
        /// Further employee master fields. The bytes among them, such as iscrossou and
        /// costcentertype, have no derived name text.
        /// </summary>
        private int employeecommonid;
        private int codedefineid;
        private byte costcentertype;
        private int costcenterid;
        /// <summary>
        /// iscrossou is a byte like the other Is flags here, while ishandicapped and several later
        /// Is fields are strings; the two kinds cannot be assigned to each other without
        /// conversion.
        /// </summary>
        private byte iscrossou;
        private int costcenterpatternid;
        private int casteid;
        /// <summary>
        /// Body measurements are decimals stored as given, with no unit conversion.
        /// </summary>
        private decimal heightincms;
        private decimal weightinkgs;
        private decimal chestsize;
        private string ishandicapped;
        private string identificationmark;
        private string physicalcondition;
        /// <summary>
        /// isconfirmed, isfamilypension, isesihourlycontribution, basicon, isdailyreport and
        /// punchtype each sit beside a name string that no setter fills.
        /// </summary>
        private byte isconfirmed;
        private string isconfirmedname;
        private byte isfamilypension;
        private string isfamilypensionname;
        private byte isesihourlycontribution;
        private string isesihourlycontributionname;
        /// <summary>
        /// basicon and basiconname are stored independently.
        /// </summary>
        private byte basicon;
        private string basiconname;
        private string onsiteplace;
        private byte isdailyreport;
        private string isdailyreportname;
        private byte punchtype;
        private string punchtypename;
        private string primaryemailid;
        private string primarymoblie;
        private int reportintoemployeeid;
        private string experience;
        private string istemporarycard;
        private string temporarycardnumber;
        /// <summary>
        /// cardvalidtill defaults to DateTime.MinValue when no temporary card date is filled.
        /// </summary>
        private DateTime cardvalidtill;
        private string isnumberrequired;
        /// <summary>
        /// biomatchnumber is a byte, so only 0 to 255 fit.
        /// </summary>
        private byte biomatchnumber;
        private int advanceaccountid;
        private int salaryaccountid;
        private string defaultimageid;
        /// <summary>
        /// The employeeis fields are strings, not bytes; the class stores whatever text the caller
        /// supplies.
        /// </summary>
        private string employeeiscontract;
        private string employeeisnumber;
        private string employeeispurchase;
        private string employeeismarketing;
        private string employeeissales;
        private string employeeisplanning;
        private string employeeisservice;
        private string isuser;
        /// <summary>
        /// Record version and audit fields; this class never updates them itself, so version stays
        /// 0 and the dates stay at DateTime.MinValue unless assigned.
        /// </summary>
        private int version;
        private string status;
        private int createdbyid;
        private int modifiedbyid;
        private DateTime createdon;
        private DateTime modifiedon;
        private int segmentid;
        private int divisionid;
        private int shiftpatterndetailid;
        private DateTime patterndate;
        private string reasonforesileaving;
        private string ressonforpfleaving;
        /// <summary>
        /// employeresipercentage backs EmployerESIPercentage and is separate from
        /// esiemployerpercentage, which backs ESIEmployerPercentage.
        /// </summary>
        private decimal employeresipercentage;
        private int villageid;
        private byte sourcetype;
        private int sortorder;
        /// <summary>
        /// ottype is a plain byte, separate from otpaymode and not linked to any enum.
        /// </summary>
        private byte ottype;
        private int calendarid;
        private DateTime probationstartdate;
        private int resourcetypeid;
        private string resourcetypecode;
        private string resourcetypename;
        private string isproduction;
        private int payconfigurationid;
        /// <summary>
        /// productpricecategoryids and productcategoryids are single strings. This class neither
        /// splits nor parses them.
        /// </summary>
        private string productpricecategoryids;
        private int tenantid;
        private string ispirequired;
        private string productcategoryids;
        /// <summary>
        /// Accessors for the further master fields. Each one only reads or writes its field.
        /// </summary>
        public int EmployeeCommonId { get => employeecommonid; set => employeecommonid = value; }
        public int Codedefineid { get => codedefineid; set => codedefineid = value; }
        public byte CostCenterType { get => costcentertype; set => costcentertype = value; }
        public int CostCenterId { get => costcenterid; set => costcenterid = value; }
        public byte IsCrossOu { get => iscrossou; set => iscrossou = value; }
        public int CostCenterPatternId { get => costcenterpatternid; set => costcenterpatternid = value; }
        public int CasteId { get => casteid; set => casteid = value; }
        /// <summary>
        /// HeightinCMS, WeightinKGS and ChestSize keep their spelling; the values are stored
        /// unchanged.
        /// </summary>
        public decimal HeightinCMS { get => heightincms; set => heightincms = value; }
        public decimal WeightinKGS { get => weightinkgs; set => weightinkgs = value; }
        public decimal ChestSize { get => chestsize; set => chestsize = value; }
        public string IsHandiCapped { get => ishandicapped; set => ishandicapped = value; }
        public string IdentificationMark { get => identificationmark; set => identificationmark = value; }
        public string PhysicalCondition { get => physicalcondition; set => physicalcondition = value; }
        /// <summary>
        /// IsConfirmed stores the byte only, so IsConfirmedName does not follow it.
        /// </summary>
        public byte IsConfirmed { get => isconfirmed; set => isconfirmed = value; }
        public string IsConfirmedName { get => isconfirmedname; set => isconfirmedname = value; }

        /// <summary>
        /// IsESIHourlyContribution and its name string are independent, like IsConfirmed.
        /// </summary>
        public byte IsESIHourlyContribution { get => isesihourlycontribution; set => isesihourlycontribution = value; }
        public string IsESIHourlyContributionName { get => isesihourlycontributionname; set => isesihourlycontributionname = value; }
        public byte BasicOn { get => basicon; set => basicon = value; }
        public string BasicOnName { get => basiconname; set => basiconname = value; }
        public string OnSitePlace { get => onsiteplace; set => onsiteplace = value; }
        public byte IsDailyReport { get => isdailyreport; set => isdailyreport = value; }
        public string IsDailyReportName { get => isdailyreportname; set => isdailyreportname = value; }
        public byte PunchType { get => punchtype; set => punchtype = value; }
        public string PunchTypeName { get => punchtypename; set => punchtypename = value; }

        public string PrimaryEmailId { get => primaryemailid; set => primaryemailid = value; }
        public string PrimaryMoblie { get => primarymoblie; set => primarymoblie = value; }
        public int ReportinToEmployeeId { get => reportintoemployeeid; set => reportintoemployeeid = value; }
        public string Experience { get => experience; set => experience = value; }
        public string IsTemporaryCard { get => istemporarycard; set => istemporarycard = value; }
        public string TemporaryCardNumber { get => temporarycardnumber; set => temporarycardnumber = value; }
        /// <summary>
        /// IsFamilyPension stores the byte only. IsFamilyPensionName is set on its own.
        /// </summary>
        public byte IsFamilyPension { get => isfamilypension; set => isfamilypension = value; }
        public string IsFamilyPensionName { get => isfamilypensionname; set => isfamilypensionname = value; }
        public DateTime CardValidTill { get => cardvalidtill; set => cardvalidtill = value; }
        public string IsNumberRequired { get => isnumberrequired; set => isnumberrequired = value; }
        /// <summary>
        /// Assigning an int here needs a cast. In C#'s default unchecked context, (byte)300 gives
        /// 44, so an out-of-range source value is silently wrapped before it is stored.
        /// </summary>
        public byte BioMatchNumber { get => biomatchnumber; set => biomatchnumber = value; }
        public int AdvanceAccountId { get => advanceaccountid; set => advanceaccountid = value; }
        public string DefaultImageId { get => defaultimageid; set => defaultimageid = value; }
        public int SalaryAccountId { get => salaryaccountid; set => salaryaccountid = value; }
        public string EmployeeIsContract { get => employeeiscontract; set => employeeiscontract = value; }
        public string EmployeeIsNumber { get => employeeisnumber; set => employeeisnumber = value; }
        public string EmployeeIsPurchase { get => employeeispurchase; set => employeeispurchase = value; }
        public string EmployeeIsMarketing { get => employeeismarketing; set => employeeismarketing = value; }
        public string EmployeeIsSales { get => employeeissales; set => employeeissales = value; }
        public string EmployeeIsPlanning { get => employeeisplanning; set => employeeisplanning = value; }
        public string EmployeeIsService { get => employeeisservice; set => employeeisservice = value; }
        public string IsUser { get => isuser; set => isuser = value; }
        /// <summary>
        /// Version is a plain int. Nothing here increments it when other properties change.
        /// </summary>
        public int Version { get => version; set => version = value; }
        public string Status { get => status; set => status = value; }
        public int CreatedById { get => createdbyid; set => createdbyid = value; }
        public int ModifiedById { get => modifiedbyid; set => modifiedbyid = value; }
        /// <summary>
        /// CreatedOn and ModifiedOn are not stamped automatically. They hold DateTime.MinValue
        /// until assigned.
        /// </summary>
        public DateTime CreatedOn { get => createdon; set => createdon = value; }
        public DateTime ModifiedOn { get => modifiedon; set => modifiedon = value; }
        public int SegmentId { get => segmentid; set => segmentid = value; }
        public int DivisionId { get => divisionid; set => divisionid = value; }
        public int ShiftPatternDetailId { get => shiftpatterndetailid; set => shiftpatterndetailid = value; }
        public DateTime PatternDate { get => patterndate; set => patterndate = value; }
        public string ReasonForESILeaving { get => reasonforesileaving; set => reasonforesileaving = value; }
        /// <summary>
        /// RessonForPFLeaving keeps this spelling. It pairs in meaning with ReasonForESILeaving but
        /// has its own field.
        /// </summary>
        public string RessonForPFLeaving { get => ressonforpfleaving; set => ressonforpfleaving = value; }
        /// <summary>
        /// EmployerESIPercentage is independent of ESIEmployerPercentage declared earlier; filling
        /// one leaves the other at 0.
        /// </summary>
        public decimal EmployerESIPercentage { get => employeresipercentage; set => employeresipercentage = value; }
        public int VillageId { get => villageid; set => villageid = value; }
        public byte SourceType { get => sourcetype; set => sourcetype = value; }
        /// <summary>
        /// SortOrder is an int, while EmployeeTypeSortOrder further down is a short. The two are
        /// separate values.
        /// </summary>
        public int SortOrder { get => sortorder; set => sortorder = value; }
        public byte OtType { get => ottype; set => ottype = value; }
        public int CalendarId { get => calendarid; set => calendarid = value; }
        public DateTime ProbationStartDate { get => probationstartdate; set => probationstartdate = value; }
        public int ResourceTypeId { get => resourcetypeid; set => resourcetypeid = value; }
        public string ResourceTypeCode { get => resourcetypecode; set => resourcetypecode = value; }
        public string ResourceTypeName { get => resourcetypename; set => resourcetypename = value; }
        public string IsProduction { get => isproduction; set => isproduction = value; }
        /// <summary>
        /// PayConfigurationId is independent of PayConfigId near the top of the class.
        /// </summary>
        public int PayConfigurationId { get => payconfigurationid; set => payconfigurationid = value; }
        public string ProductPriceCategoryIds { get => productpricecategoryids; set => productpricecategoryids = value; }
        /// <summary>
        /// TenantId is only stored; the class does not filter or check anything by it.
        /// </summary>
        public int TenantId { get => tenantid; set => tenantid = value; }
        public string IsPIRequired { get => ispirequired; set => ispirequired = value; }
        public string ProductCategoryIds { get => productcategoryids; set => productcategoryids = value; }
        /// <summary>
        /// Calendar code and name for CalendarId, stored separately from the id.
        /// </summary>
        private string calendarcode;
        private string calendarname;
        public string CalendarCode { get => calendarcode; set => calendarcode = value; }
        public string CalendarName { get => calendarname; set => calendarname = value; }

        private string castecode;
        private string castename;
        public string CasteCode { get => castecode; set => castecode = value; }
        public string CasteName { get => castename; set => castename = value; }
        private string codedefinecategorycode;
        private string codedefinecategoryname;
        public string CodeDefineCategoryCode { get => codedefinecategorycode; set => codedefinecategorycode = value; }
        public string CodeDefineCategoryName { get => codedefinecategoryname; set => codedefinecategoryname = value; }
        private string costcentercode;
        private string costcentername;
        public string CostCenterCode { get => costcentercode; set => costcentercode = value; }
        public string CostCenterName { get => costcentername; set => costcentername = value; }
        private string costcenterpatterncode;
        private string costcenterpatternname;
        public string CostCenterPatternCode { get => costcenterpatterncode; set => costcenterpatterncode = value; }
        public string CostCenterPatternName { get => costcenterpatternname; set => costcenterpatternname = value; }
        /// <summary>
        /// Code and name for CreatedById and ModifiedById, filled independently of those ids.
        /// </summary>
        private string createdbycode;
        private string createdbyname;
        public string CreatedByCode { get => createdbycode; set => createdbycode = value; }
        public string CreatedByName { get => createdbyname; set => createdbyname = value; }
        private string modifiedbycode;
        private string modifiedbyname;
        public string ModifiedByCode { get => modifiedbycode; set => modifiedbycode = value; }
        public string ModifiedByName { get => modifiedbyname; set => modifiedbyname = value; }
        private string employeecommoncode;
        private string employeecommonname;
        public string EmployeeCommonCode { get => employeecommoncode; set => employeecommoncode = value; }
        public string EmployeeCommonName { get => employeecommonname; set => employeecommonname = value; }

        /// <summary>
        /// Code and name pairs for SalaryAccountId and AdvanceAccountId, stored separately.
        /// </summary>
        private string salaryaccountcode;
        private string salaryaccountname;
        public string SalaryAccountCode { get => salaryaccountcode; set => salaryaccountcode = value; }
        public string SalaryAccountName { get => salaryaccountname; set => salaryaccountname = value; }
        private string advanceaccountcode;
        private string advanceaccountname;
        public string AdvanceAccountCode { get => advanceaccountcode; set => advanceaccountcode = value; }
        public string AdvanceAccountName { get => advanceaccountname; set => advanceaccountname = value; }

        /// <summary>
        /// Shift code and description for ShiftId. Note the second member is a description, not a
        /// name.
        /// </summary>
        private string shiftcode;
        private string shiftdescription;
        public string ShiftCode { get => shiftcode; set => shiftcode = value; }
        public string ShiftDescription { get => shiftdescription; set => shiftdescription = value; }
        private string villagecode;
        private string villagename;
        public string VillageCode { get => villagecode; set => villagecode = value; }
        public string VillageName { get => villagename; set => villagename = value; }

        private string segmentcode;
        private string segmentname;
        public string SegmentCode { get => segmentcode; set => segmentcode = value; }
        public string SegmentName { get => segmentname; set => segmentname = value; }

        /// <summary>
        /// EmpAddonEmployeeId is separate from EmployeeId; nothing copies one into the other.
        /// </summary>
        private int empaddonemployeeid;

        public int EmpAddonEmployeeId { get => empaddonemployeeid; set => empaddonemployeeid = value; }

        private string employeetypecode;
        private string employeetypename;
        /// <summary>
        /// employeetypesortorder is a short, so it holds -32768 to 32767.
        /// </summary>
        private short employeetypesortorder;
        public string EmployeeTypeCode { get => employeetypecode; set => employeetypecode = value; }
        public string EmployeeTypeName { get => employeetypename; set => employeetypename = value; }
        public short EmployeeTypeSortOrder { get => employeetypesortorder; set => employeetypesortorder = value; }

        private string salarygradecode;
        private string salarygradename;
        public string SalaryGradeCode { get => salarygradecode; set => salarygradecode = value; }
        public string SalaryGradeName { get => salarygradename; set => salarygradename = value; }
        /// <summary>
        /// AccountCode and AccountName pair with AccountId, not with the salary or advance account
        /// ids.
        /// </summary>
        private string accountcode;
        private string accountname;
        public string AccountCode { get => accountcode; set => accountcode = value; }
        public string AccountName { get => accountname; set => accountname = value; }
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        public int DepartmentId { get => departmentid; set => departmentid = value; }
        public string DepartmentCode { get => departmentcode; set => departmentcode = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        private int ougroupid;
        private string ougroupcode;
        private string ougroupname;
        public int OuGroupId { get => ougroupid; set => ougroupid = value; }
        public string OUGroupCode { get => ougroupcode; set => ougroupcode = value; }
        public string OUGroupName { get => ougroupname; set => ougroupname = value; }
        /// <summary>
        /// UnitId has two sets of text beside it, OUUnitCode with OUUnitName and UnitCode with
        /// UnitName. They are separate fields, and nothing makes them agree.
        /// </summary>
        private int unitid;
        private string ouunitcode;
        private string ouunitname;
        public int UnitId { get => unitid; set => unitid = value; }
        public string OUUnitCode { get => ouunitcode; set => ouunitcode = value; }
        public string OUUnitName { get => ouunitname; set => ouunitname = value; }
        private string unitcode;
        private string unitname;
        public string UnitCode { get => unitcode; set => unitcode = value; }
        public string UnitName { get => unitname; set => unitname = value; }
        private int paygroupid;
        private string paygroupcode;
        private string paygroupname;
        public int PayGroupId { get => paygroupid; set => paygroupid = value; }
        public string PayGroupCode { get => paygroupcode; set => paygroupcode = value; }
        public string PayGroupName { get => paygroupname; set => paygroupname = value; }

        /// <summary>
        /// Branch fields with BankIFSC. It is separate from EmployeeBankIFSCCode declared further
        /// down.
        /// </summary>
        private int branchid;
        private string branchcode;
        private string branchname;
        private string bankifsc;
        public int BranchId { get => branchid; set => branchid = value; }
        public string BranchCode { get => branchcode; set => branchcode = value; }
        public string BranchName { get => branchname; set => branchname = value; }
        public string BankIFSC { get => bankifsc; set => bankifsc = value; }
        private int dagroupid;
        private string dagroupcode;
        private string dagroupname;
        public int DAGroupId { get => dagroupid; set => dagroupid = value; }
        public string DAGroupCode { get => dagroupcode; set => dagroupcode = value; }
        public string DAGroupName { get => dagroupname; set => dagroupname = value; }
        /// <summary>
        /// Bank and bank branch identity, each as id, code and name, plus remarks.
        /// </summary>
        private int bankid;
        private string bankcode;
        private string bankname;
        private int bankbranchid;
        private string bankbranchcode;
        private string bankbranchname;
        private string bankbranchremarks;
        /// <summary>
        /// Two independent sets of Gcm type fields, one for the work side and one for the bank
        /// branch.
        /// </summary>
        private int workgcmtypeid;
        private string workgcmtypecode;
        private string workgcmtypedescription;
        private int bankbranchgcmtypeid;
        private string bankbranchgcmtypecode;
        private string bankbranchgcmtypedescription;
        private string bankremarks;
        public int BankId { get => bankid; set => bankid = value; }
        public string BankCode { get => bankcode; set => bankcode = value; }
        public string BankName { get => bankname; set => bankname = value; }
        public int BankBranchId { get => bankbranchid; set => bankbranchid = value; }
        public string BankBranchCode { get => bankbranchcode; set => bankbranchcode = value; }
        public string BankBranchName { get => bankbranchname; set => bankbranchname = value; }
        public string BankBranchRemarks { get => bankbranchremarks; set => bankbranchremarks = value; }
        public int WorkGcmTypeId { get => workgcmtypeid; set => workgcmtypeid = value; }
        public string WorkGcmTypeCode { get => workgcmtypecode; set => workgcmtypecode = value; }
        public string WorkGcmTypeDescription { get => workgcmtypedescription; set => workgcmtypedescription = value; }
        public int BankBranchGcmTypeId { get => bankbranchgcmtypeid; set => bankbranchgcmtypeid = value; }
        public string BankBranchGcmTypeCode { get => bankbranchgcmtypecode; set => bankbranchgcmtypecode = value; }
        public string BankBranchGcmTypeDescription { get => bankbranchgcmtypedescription; set => bankbranchgcmtypedescription = value; }
        public string BankRemarks { get => bankremarks; set => bankremarks = value; }

        private string divisioncode;
        private string divisionname;
        public string DivisionCode { get => divisioncode; set => divisioncode = value; }
        public string DivisionName { get => divisionname; set => divisionname = value; }
        /// <summary>
        /// Document and party fields. documentdate defaults to DateTime.MinValue when unset.
        /// </summary>
        private int mmdetailid;
        private string documentnumber;
        private DateTime documentdate;
        private int partyid;
        private string partycode;
        private string partyname;
        private int partybranchid;
        private string partybranchcode;
        private string partybranchname;
        private int wageruleid;
        private int serviceruleid;
        private string servicerulecode;
        private string servicerulename;
        private int worksubtypeid;
        private string worksubtypecode;
        private string worksubtypename;
        /// <summary>
        /// Wage currency and wage payment currency are held as two separate sets of id, code and
        /// name.
        /// </summary>
        private string wageuom;
        private int wagecurrencyid;
        private string wagecurrencycode;
        private string wagecurrencyname;
        private int wagepaymentcurrencyid;
        private string wagepaymentcurrencycode;
        private string wagepaymentcurrencyname;
        private string wagepaymentcurrencysymbol;
        /// <summary>
        /// currencyconversion and wagerate are only stored. Nothing here multiplies them or
        /// converts amounts between the two currencies.
        /// </summary>
        private decimal currencyconversion;
        private decimal wagerate;
        public int MMdetailId { get => mmdetailid; set => mmdetailid = value; }
        public string DocumentNumber { get => documentnumber; set => documentnumber = value; }
        public DateTime DocumentDate { get => documentdate; set => documentdate = value; }
        public int PartyId { get => partyid; set => partyid = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        public int PartyBranchId { get => partybranchid; set => partybranchid = value; }
        public string PartyBranchCode { get => partybranchcode; set => partybranchcode = value; }
        public string PartyBranchName { get => partybranchname; set => partybranchname = value; }
        public int WageRuleId { get => wageruleid; set => wageruleid = value; }
        public int ServiceRuleId { get => serviceruleid; set => serviceruleid = value; }
        public string ServiceRuleCode { get => servicerulecode; set => servicerulecode = value; }
        public string ServiceRuleName { get => servicerulename; set => servicerulename = value; }
        public int WorkSubTypeId { get => worksubtypeid; set => worksubtypeid = value; }
        public string WorkSubTypeCode { get => worksubtypecode; set => worksubtypecode = value; }
        public string WorkSubTypeName { get => worksubtypename; set => worksubtypename = value; }
        public string WageUOM { get => wageuom; set => wageuom = value; }
        public int WageCurrencyId { get => wagecurrencyid; set => wagecurrencyid = value; }
        public string WageCurrencyCode { get => wagecurrencycode; set => wagecurrencycode = value; }
        public string WageCurrencyName { get => wagecurrencyname; set => wagecurrencyname = value; }
        public int WagePaymentCurrencyId { get => wagepaymentcurrencyid; set => wagepaymentcurrencyid = value; }
        public string WagePaymentCurrencyCode { get => wagepaymentcurrencycode; set => wagepaymentcurrencycode = value; }
        public string WagePaymentCurrencyName { get => wagepaymentcurrencyname; set => wagepaymentcurrencyname = value; }
        public string WagePaymentCurrencySymbol { get => wagepaymentcurrencysymbol; set => wagepaymentcurrencysymbol = value; }
        public decimal CurrencyConversion { get => currencyconversion; set => currencyconversion = value; }
        public decimal WageRate { get => wagerate; set => wagerate = value; }

        /// <summary>
        /// PWorkType id, code and name are separate from WorkTypeId, WorkTypeCode and WorkTypeName.
        /// </summary>
        private int pworktypeid;
        private string pworktypecode;
        private string pworktypename;
        public int PWorkTypeId { get => pworktypeid; set => pworktypeid = value; }
        public string PWorkTypeCode { get => pworktypecode; set => pworktypecode = value; }
        public string PWorkTypeName { get => pworktypename; set => pworktypename = value; }
        /// <summary>
        /// C2C reads and writes the c2c field declared near the top of the class.
        /// </summary>
        public decimal C2C { get => c2c; set => c2c = value; }
        /// <summary>
        /// OUDisplayName is independent of OUCode and OUName; no display text is composed here.
        /// </summary>
        private string oudisplayname;
        public string OUDisplayName { get => oudisplayname; set => oudisplayname = value; }


        /// <summary>
        /// Pay-side OU currency and payslip voucher fields. payslipvoucherdate defaults to
        /// DateTime.MinValue.
        /// </summary>
        private string payoucurrencycode;
        private string payoucurrencyname;
        private int payslipvoucherid;
        private string payslipvouchernumber;
        private DateTime payslipvoucherdate;
        /// <summary>
        /// payproductionvalue is a decimal stored as given. The revision number is a string and the
        /// revision date a DateTime.
        /// </summary>
        private decimal payproductionvalue;
        private string payrevisionnumber;
        private DateTime payrevisiondate;

        public string PayOUCurrencyCode { get => payoucurrencycode; set => payoucurrencycode = value; }
        public string PayOUCurrencyName { get => payoucurrencyname; set => payoucurrencyname = value; }
        public int PaySlipVoucherId { get => payslipvoucherid; set => payslipvoucherid = value; }
        public string PaySlipVoucherNumber { get => payslipvouchernumber; set => payslipvouchernumber = value; }
        public DateTime PaySlipVoucherDate { get => payslipvoucherdate; set => payslipvoucherdate = value; }
        public decimal PayProductionValue { get => payproductionvalue; set => payproductionvalue = value; }
        public string PayRevisionNumber { get => payrevisionnumber; set => payrevisionnumber = value; }
        public DateTime PayRevisionDate { get => payrevisiondate; set => payrevisiondate = value; }
        /// <summary>
        /// SDateOfResignation is a string and is not formatted from DateOfResignation.
        /// </summary>
        private string sdateofresignation;
        public string SDateOfResignation { get => sdateofresignation; set => sdateofresignation = value; }

        /// <summary>
        /// CashRollRemarks is free text stored unchanged.
        /// </summary>
        private string cashrollremarks;
        public string CashRollRemarks { get => cashrollremarks; set => cashrollremarks = value; }

        /// <summary>
        /// PayProcessFromDate and PayProcessToDate are separate from FromDate and ToDate; setting
        /// one pair leaves the other at DateTime.MinValue.
        /// </summary>
        private DateTime payprocessfromdate;
        private DateTime payprocesstodate;
        /// <summary>
        /// noofdaysworked is an int, while WorkedDays is a decimal. A half day fits only in the
        /// decimal one.
        /// </summary>
        private int noofdaysworked;
        public DateTime PayProcessFromDate { get => payprocessfromdate; set => payprocessfromdate = value; }
        public DateTime PayProcessToDate { get => payprocesstodate; set => payprocesstodate = value; }
        public int NoofDaysWorked { get => noofdaysworked; set => noofdaysworked = value; }

        /// <summary>
        /// The employee's own bank details, separate from the BankId and BankBranchId fields above.
        /// </summary>
        private string ibannumber;
        private int employeebankbranchid;
        private string employeebankname;
        private string employeebankbranchname;
        private string employeebankifsccode;
        private string employeebankswiftcode;
        private string bbannumber;
        private string employeebankremarks;
        /// <summary>
        /// IBANNUMBER is fully upper case, so code that refers to it must use this exact spelling.
        /// </summary>
        public string IBANNUMBER { get => ibannumber; set => ibannumber = value; }
        public int EmployeeBankBranchId { get => employeebankbranchid; set => employeebankbranchid = value; }
        public string EmployeeBankName { get => employeebankname; set => employeebankname = value; }
        public string EmployeeBankBranchName { get => employeebankbranchname; set => employeebankbranchname = value; }
        public string EmployeeBankIFSCCode { get => employeebankifsccode; set => employeebankifsccode = value; }
        public string EmployeeBankSwiftCode { get => employeebankswiftcode; set => employeebankswiftcode = value; }
        public string BBANNumber { get => bbannumber; set => bbannumber = value; }
        public string EmployeeBankRemarks { get => employeebankremarks; set => employeebankremarks = value; }

        /// <summary>
        /// Bank contact details, stored as plain strings.
        /// </summary>
        private string bankmobile;
        private string bankphone;
        private string bankmail;
        public string BankMobile { get => bankmobile; set => bankmobile = value; }
        public string BankPhone { get => bankphone; set => bankphone = value; }
        public string BankMail { get => bankmail; set => bankmail = value; }

        /// <summary>
        /// EmpBankName and EmpBankBranchName are separate from EmployeeBankName and
        /// EmployeeBankBranchName, so each pair must be read from the property that was filled.
        /// </summary>
        private string empbankbranchname;
        private string empbankname;
        public string EmpBankBranchName { get => empbankbranchname; set => empbankbranchname = value; }
        public string EmpBankName { get => empbankname; set => empbankname = value; }

        /// <summary>
        /// OU-level PF and ESI numbers are separate from the employee's PFNumber and ESINumber.
        /// These start as null, not as empty strings.
        /// </summary>
        private string oulevelsettingpfnumber;
        private string oulevelsettingesinumber;
        public string OULevelSettingPfNumber { get => oulevelsettingpfnumber; set => oulevelsettingpfnumber = value; }
        public string OULevelSettingEsiNumber { get => oulevelsettingesinumber; set => oulevelsettingesinumber = value; }
        /// <summary>
        /// PerCountryName is a single country name string.
        /// </summary>
        private string percountryname;
        public string PerCountryName { get => percountryname; set => percountryname = value; }

        /// <summary>
        /// Service length is held as four strings rather than numbers. Nothing computes them from
        /// DateOfJoining, and no arithmetic can be done on them without parsing.
        /// </summary>
        private string totalservice;
        private string totalyears;
        private string totalmonths;
        private string totalservicedays;
        public string TotalService { get => totalservice; set => totalservice = value; }
        public string TotalYears { get => totalyears; set => totalyears = value; }
        public string TotalMonths { get => totalmonths; set => totalmonths = value; }
        public string TotalServiceDays { get => totalservicedays; set => totalservicedays = value; }

        /// <summary>
        /// Payment file fields kept as strings: debit account, payment details and payment type.
        /// </summary>
        private string debitaccountno;
        public string DebitAccountNo { get => debitaccountno; set => debitaccountno = value; }
        private string paymentdetails1;
        public string PaymentDetails1 { get => paymentdetails1; set => paymentdetails1 = value; }
        private string paymenttype;
        public string PaymentType { get => paymenttype; set => paymenttype = value; }
        /// <summary>
        /// AccountType is an int and is separate from EmployeeAccountType, which is a byte.
        /// </summary>
        private int accounttype;
        public int AccountType { get => accounttype; set => accounttype = value; }

        /// <summary>
        /// PayEffectiveFrom and PayEffectiveTo default to DateTime.MinValue. Nothing checks that
        /// From is earlier than To.
        /// </summary>
        private DateTime payeffectivefrom;
        private DateTime payeffectiveto;
        public DateTime PayEffectiveFrom { get => payeffectivefrom; set => payeffectivefrom = value; }
        public DateTime PayEffectiveTo { get => payeffectiveto; set => payeffectiveto = value; }
        /// <summary>
        /// Item category and sub-category, each as id, code and name.
        /// </summary>
        private int categoryid;
        private string itemcategorycode;
        private string itemcategoryname;

        private int subcategoryid;
        private string itemsubcategorycode;
        private string itemsubcategoryname;
        public int CategoryId { get => categoryid; set => categoryid = value; }
        public string ItemCategoryCode { get => itemcategorycode; set => itemcategorycode = value; }
        public string ItemCategoryName { get => itemcategoryname; set => itemcategoryname = value; }
        public int SubCategoryId { get => subcategoryid; set => subcategoryid = value; }
        public string ItemSubCategoryCode { get => itemsubcategorycode; set => itemsubcategorycode = value; }
        public string ItemSubCategoryName { get => itemsubcategoryname; set => itemsubcategoryname = value; }

        /// <summary>
        /// Location address lines and zip code, stored separately from LocationId and LocationName.
        /// </summary>
        private int locationaddressid;
        private string locationaddressline1;
        private string locationaddressline2;
        private string locationaddressline3;
        private string locationaddressline4;
        private string locationaddressline5;
        private string locationaddresszipcode;
        public int LocationAddressId { get => locationaddressid; set => locationaddressid = value; }
        public string LocationAddressLine1 { get => locationaddressline1; set => locationaddressline1 = value; }
        public string LocationAddressLine2 { get => locationaddressline2; set => locationaddressline2 = value; }
        public string LocationAddressLine3 { get => locationaddressline3; set => locationaddressline3 = value; }
        public string LocationAddressLine4 { get => locationaddressline4; set => locationaddressline4 = value; }
        public string LocationAddressLine5 { get => locationaddressline5; set => locationaddressline5 = value; }
        public string LocationAddressZipCode { get => locationaddresszipcode; set => locationaddresszipcode = value; }

        /// <summary>
        /// Work OU address fields. Each property sits right after its field here, which has no
        /// effect on behaviour.
        /// </summary>
        private int workouaddressid;
        public int WorkOUAddressId { get => workouaddressid; set => workouaddressid = value; }
        private string workouaddressline1;
        public string WorkOUAddressLine1 { get => workouaddressline1; set => workouaddressline1 = value; }
        private string workouaddressline2;
        public string WorkOUAddressLine2 { get => workouaddressline2; set => workouaddressline2 = value; }
        private string workouaddressline3;
        public string WorkOUAddressLine3 { get => workouaddressline3; set => workouaddressline3 = value; }
        private string workouaddressline4;
        public string WorkOUAddressLine4 { get => workouaddressline4; set => workouaddressline4 = value; }
        private string workouaddressline5;
        public string WorkOUAddressLine5 { get => workouaddressline5; set => workouaddressline5 = value; }
        private string workouaddresszipcode;
        public string WorkOUAddressZipCode { get => workouaddresszipcode; set => workouaddresszipcode = value; }


    }
}
