using System;
using System.Collections.Generic;
using Evrenia.AccountsDAL.Poco.Reporting;
using Evrenia.AdminDAL.Poco.Reporting;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.Poco.Reporting;
using Evrenia.PayrollDAL.DTO.Advance;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.PayrollDAL.DTO.Employee;
using Jallario.DevadminDAL.DTO.Enum;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    /// <summary>
    /// The PayProcess object model class for Report.
    /// </summary>
    public class PayProcessReport
    {
        /// <summary>
        /// Each instance builds its own helper here at construction, before any property is set.
        /// The NetSalary and NetPaymentAmount setters use it to fill their in-words text with the
        /// "INR" currency code. Those setters therefore need this field to be initialised first,
        /// which a field initialiser guarantees even when an object is filled by reflection after
        /// the default constructor runs.
        /// </summary>
        ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

        /// <summary>
        /// This is the default constructor method
        /// </summary>

        public PayProcessReport() { }

        #region Members

        /// <summary>
        /// This is the PayProcessId member
        /// </summary>
        private int payprocessid;

        /// <summary>
        /// This is the Employee member
        /// </summary>
        private EmployeePayProcessReport employee;

        /// <summary>
        /// This is the PayPeriod member
        /// </summary>
        private PayPeriodReport payperiod;

        /// <summary>
        /// This is the OU member
        /// </summary>
        private OrganizationUnitReport ou;

        /// <summary>
        /// This is the PayConfiguration member
        /// </summary>
        private PayConfigurationReport payconfiguration;

        /// <summary>
        /// This is the PresentDays member
        /// </summary>
        private double presentdays;

        /// <summary>
        /// This is the WorkedDays member
        /// </summary>
        private double workeddays;

        /// <summary>
        /// This is the TotalWorkedDays member
        /// </summary>
        private double totalworkeddays;

        /// <summary>
        /// This is the WeeklyOffDays member
        /// </summary>
        private double weeklyoffdays;

        /// <summary>
        /// This is the TotalWeeklyOffDays member
        /// </summary>
        private double totalweeklyoffdays;

        /// <summary>
        /// This is the Holidays member
        /// </summary>
        private double holidays;

        /// <summary>
        /// This is the TotalHolidays member
        /// </summary>
        private double totalholidays;

        /// <summary>
        /// This is the LeaveDays member
        /// </summary>
        private double leavedays;

        /// <summary>
        /// This is the TotalLeaveDays member
        /// </summary>
        private double totalleavedays;

        /// <summary>
        /// This is the AbsentDays member
        /// </summary>
        private double absentdays;

        /// <summary>
        /// This is the TotalAbsentDays member
        /// </summary>
        private double totalabsentdays;

        /// <summary>
        /// This is the PaidDays member
        /// </summary>
        private double paiddays;

        /// <summary>
        /// This is the WorkedHours member
        /// </summary>
        private double workedhours;

        /// <summary>
        /// This is the TotalWorkedHours member
        /// </summary>
        private double totalworkedhours;

        /// <summary>
        /// This is the LeaveHours member
        /// </summary>
        private double leavehours;

        /// <summary>
        /// This is the PaidHours member
        /// </summary>
        private double paidhours;

        /// <summary>
        /// This is the OfficialPermissionHours member
        /// </summary>
        private double officialpermissionhours;

        /// <summary>
        /// This is the PersonalPermissionHours member
        /// </summary>
        private double personalpermissionhours;

        /// <summary>
        /// This is the EarlyIn member
        /// </summary>
        private double earlyin;

        /// <summary>
        /// This is the EarlyOut member
        /// </summary>
        private double earlyout;

        /// <summary>
        /// This is the LateIn member
        /// </summary>
        private double latein;

        /// <summary>
        /// This is the LateOut member
        /// </summary>
        private double lateout;

        /// <summary>
        /// This is the ShortageHours member
        /// </summary>
        private double shortagehours;

        /// <summary>
        /// This is the ExtraHours member
        /// </summary>
        private double extrahours;

        /// <summary>
        /// This is the GraceHours member
        /// </summary>
        private double gracehours;

        /// <summary>
        /// This is the TotalGraceHours member
        /// </summary>
        private double totalgracehours;

        /// <summary>
        /// This is the ActualHours member
        /// </summary>
        private double actualhours;

        /// <summary>
        /// This is the OtHours member
        /// </summary>
        private double othours;

        /// <summary>
        /// This is the OtFactorHours member
        /// </summary>
        private double otfactorhours;

        /// <summary>
        /// This is the CompensatoryWork member
        /// </summary>
        private double compensatorywork;

        /// <summary>
        /// This is the TotalCompensatoryWork member
        /// </summary>
        private double totalcompensatorywork;

        /// <summary>
        /// This is the CompensatoryLeave member
        /// </summary>
        private double compensatoryleave;

        /// <summary>
        /// This is the TotalCompensatoryLeave member
        /// </summary>
        private double totalcompensatoryleave;

        /// <summary>
        /// This is the PiHours member
        /// </summary>
        private double pihours;

        /// <summary>
        /// This is the PaymentBatch member
        /// </summary>
        private double paymentbatch;

        /// <summary>
        /// This is the PaidOn member
        /// </summary>
        private DateTime paidon;

        /// <summary>
        /// This is the PaidBy member
        /// </summary>
        private int paidby;

        /// <summary>
        /// This is the PaySlipStatus member
        /// </summary>
        private byte payslipstatus;

        /// <summary>
        /// This is the Reason member
        /// </summary>
        private string reason;

        /// <summary>
        /// This is the Remarks member
        /// </summary>
        private string remarks;

        /// <summary>
        /// This is the PayMode member
        /// </summary>
        private byte paymode;

        /// <summary>
        /// This is the ContractdetailId member
        /// </summary>
        private int contractdetailid;

        /// <summary>
        /// This is the RuleId member
        /// </summary>
        private int ruleid;

        /// <summary>
        /// This is the WorkType member
        /// </summary>
        private GcmReport worktype;

        /// <summary>
        /// This is the WorkSubType member
        /// </summary>
        private GcmReport worksubtype;

        /// <summary>
        /// This is the PFemployerpercentage member
        /// </summary>
        private double pfemployerpercentage;

        /// <summary>
        /// This is the PFemployeractualpercentage member
        /// </summary>
        private double pfemployeractualpercentage;

        /// <summary>
        /// This is the FPFemployerpercentage member
        /// </summary>
        private double fpfemployerpercentage;

        /// <summary>
        /// This is the FPFemployeractualpercentage member
        /// </summary>
        private double fpfemployeractualpercentage;

        /// <summary>
        /// This is the DLIPercentage member
        /// </summary>
        private double dlipercentage;

        /// <summary>
        /// This is the PFEmployeepercentage member
        /// </summary>
        private double pfemployeepercentage;

        /// <summary>
        /// This is the PFEmployeeactualpercentage member
        /// </summary>
        private double pfemployeeactualpercentage;

        /// <summary>
        /// This is the FPFEmployeeActualPercentage member
        /// </summary>
        private double fpfemployeeactualpercentage;

        /// <summary>
        /// This is the ESIEmployerpercentage member
        /// </summary>
        private double esiemployerpercentage;

        /// <summary>
        /// This is the ESIEmployeepercentage member
        /// </summary>
        private double esiemployeepercentage;

        /// <summary>
        /// This is the PfNumber member
        /// </summary>
        private string pfnumber = "";

        /// <summary>
        /// This is the EsiNumber member
        /// </summary>
        private string esinumber = "";

        /// <summary>
        /// This is the IsPFApplicable member
        /// </summary>
        private byte ispfapplicable;

        /// <summary>
        /// This is the IsESIApplicable member
        /// </summary>
        private byte isesiapplicable;

        /// <summary>
        /// This is the IsPFApplicableName member
        /// </summary>
        private string ispfapplicablename;

        /// <summary>
        /// This is the IsESIApplicableName member
        /// </summary>
        private string isesiapplicablename;

        /// <summary>
        /// This is the Kmeters member
        /// </summary>
        private double kmeters;

        /// <summary>
        /// This is the EmployeeKmCharges member
        /// </summary>
        private double employeekmcharges;

        /// <summary>
        /// This is the EmployerKmCharges member
        /// </summary>
        private double employerkmcharges;

        /// <summary>
        /// This is the Kmcharges member
        /// </summary>
        private double kmcharges;

        /// <summary>
        /// This is the TotalEarnings member
        /// </summary>
        private double totalearnings;

        /// <summary>
        /// This is the TotalDeductions member
        /// </summary>
        private double totaldeductions;

        /// <summary>
        /// This is the NetSalary member
        /// </summary>
        private double netsalary;

        /// <summary>
        /// This is the EmployeeAccount member
        /// </summary>
        private AccountReport employeeaccount;

        /// <summary>
        /// This is the EffectiveFrom Member
        /// </summary>
        private DateTime effectivefrom = Convert.ToDateTime("1800-01-01 00:00:00.000");

        /// <summary>
        /// This is the EffectiveTo Member
        /// </summary>
        private DateTime effectiveto = Convert.ToDateTime("1800-01-01 00:00:00.000");

        /// <summary>
        /// This is the TotalDays member
        /// </summary>
        private double totaldays;

        /// <summary>
        /// This is the WorkingDays member
        /// </summary>
        private double workingdays;

        /// <summary>
        /// This is the NetSalaryInWords member
        /// </summary>
        private string netsalaryinwords;

        /// <summary>
        /// This is the AddonType member
        /// </summary>
        private string addontype;

        /// <summary>
        /// This is the TempBankId member
        /// </summary>
        private int tempbankid;

        /// <summary>
        /// This is the TempEmployeeId member
        /// </summary>
        private int tempemployeeid;

        /// <summary>
        /// This is the BankName member
        /// </summary>
        private string bankname;

        /// <summary>
        /// This is the EmployeeCode member
        /// </summary>
        private string employeecode;

        /// <summary>
        /// This is the PaymentNumber member
        /// </summary>
        private string paymentnumber;

        /// <summary>
        /// This is the SettlementRelatedOtherDetailsDTO member
        /// </summary>
        private SettlementRelatedOtherDetailsDTO settlementrelatedotherdetailsdto;

        /// <summary>
        /// This is the EmployeeReportSortOrder member
        /// </summary>
        private int employeereportsortorder;


        /// <summary>
        /// This is the PeriodFromCode member
        /// </summary>
        private string periodfromcode;


        /// <summary>
        /// This is the PayDateString member
        /// </summary>
        private string paydatestring;


        /// <summary>
        /// This is the PaySlipStatusValue member
        /// </summary>
        private string payslipstatusvalue;

        /// <summary>
        /// This is the PayModeValue member
        /// </summary>
        private string paymodevalue;

        /// <summary>
        /// This is the OTDays member
        /// </summary>
        private double otdays;

        /// <summary>
        /// This is the BillDays member
        /// </summary>
        private double billdays;

        /// <summary>
        /// This is the SlNo member
        /// </summary>
        private int slno;

        /// <summary>
        /// This is the EmployeeWithAddon member
        /// </summary>
        private object employeewithaddon;

        /// <summary>
        /// This is the WeightedAverage member
        /// </summary>
        private string weightedaverage;

        /// <summary>
        /// This is the MonthDays member
        /// </summary>
        private int monthdays;

        /// <summary>
        /// This is the AdvanceDuringPayReportDTOs Member
        /// </summary>
        private List<AdvanceDuringPayReportDTO> advanceduringpayreportdtos;

        /// <summary>
        /// This is the EmployeeTDSCalculationReportDTOs Member
        /// </summary>
        private List<EmployeeTDSCalculationReportDTO> employeetdscalculationreportdtos;

        /// <summary>
        /// This is the MmdetailId member
        /// </summary>
        private int mmdetailid;

        /// <summary>
        /// This is the DocumentNumber member
        /// </summary>
        private string documentnumber;

        /// <summary>
        /// This is the DocumentDate member
        /// </summary>
        private DateTime documentdate;

        /// <summary>
        /// This is the PartyId member
        /// </summary>
        private int partyid;

        /// <summary>
        /// This is the PartyCode member
        /// </summary>
        private string partycode;

        /// <summary>
        /// This is the PartyName member
        /// </summary>
        private string partyname;

        /// <summary>
        /// This is the PartyBranchId member
        /// </summary>
        private int partybranchid;

        /// <summary>
        /// This is the PartyBranchCode member
        /// </summary>
        private string partybranchcode;

        /// <summary>
        /// This is the PartyBranchName member
        /// </summary>
        private string partybranchname;

        /// <summary>
        /// This is the WageRuleId member
        /// </summary>
        private int wageruleid;

        /// <summary>
        /// This is the ServiceRuleId member
        /// </summary>
        private int serviceruleid;

        /// <summary>
        /// This is the ServiceRuleCode member
        /// </summary>
        private string servicerulecode;

        /// <summary>
        /// This is the ServiceRuleName member
        /// </summary>
        private string servicerulename;

        /// <summary>
        /// This is the WorkSubTypeId member
        /// </summary>
        private int worksubtypeid;

        /// <summary>
        /// This is the WorkSubTypeCode member
        /// </summary>
        private string worksubtypecode;

        /// <summary>
        /// This is the WorkSubTypeName member
        /// </summary>
        private string worksubtypename;

        /// <summary>
        /// This is the WageUOM member
        /// </summary>
        private string wageuom;

        /// <summary>
        /// This is the WageCurrencyId member
        /// </summary>
        private int wagecurrencyid;

        /// <summary>
        /// This is the WageCurrencyCode member
        /// </summary>
        private string wagecurrencycode;

        /// <summary>
        /// This is the WageCurrencyName member
        /// </summary>
        private string wagecurrencyname;

        /// <summary>
        /// This is the WagePaymentCurrencyId member
        /// </summary>
        private int wagepaymentcurrencyid;

        /// <summary>
        /// This is the WagePaymentCurrencyCode member
        /// </summary>
        private string wagepaymentcurrencycode;

        /// <summary>
        /// This is the WagePaymentCurrencyName member
        /// </summary>
        private string wagepaymentcurrencyname;

        /// <summary>
        /// This is the WagePaymentCurrencySymbol member
        /// </summary>
        private string wagepaymentcurrencysymbol;

        /// <summary>
        /// This is the CurrencyConversion member
        /// </summary>
        private double currencyconversion;

        /// <summary>
        /// This is the WageRate member
        /// </summary>
        private double wagerate;

        /// <summary>
        /// This is the PWorkTypeId member
        /// </summary>
        private int pworktypeid;

        /// <summary>
        /// This is the PWorkTypeCode member
        /// </summary>
        private string pworktypecode;

        /// <summary>
        /// This is the PWorkTypeName member
        /// </summary>
        private string pworktypename;



        /// <summary>
        /// This is the PayProcessFromDate member
        /// </summary>
        private DateTime payprocessfromdate;

        /// <summary>
        /// This is the PayProcessToDate member
        /// </summary>
        private DateTime payprocesstodate;

        /// <summary>
        /// This is the NoofDaysWorked member
        /// </summary>
        private int noofdaysworked;

        /// <summary>
        /// This is the PTFormulaValue member
        /// </summary>
        private string ptformulavalue;

        /// <summary>
        /// This is the PTCategoryFormulaValue member
        /// </summary>
        private string ptcategoryformulavalue;

        /// <summary>
        /// This is the PTGrossFormulaValue member
        /// </summary>
        private string ptgrossformulavalue;


        /// <summary>
        /// This is the DailyAttendanceReportDTOs member
        /// </summary>
        private List<DailyAttendanceReportDTO> dailyattendancereportdtos = new List<DailyAttendanceReportDTO>();

        /// <summary>
        /// This is the DepartmentName member
        /// </summary>
        private string departmentname;

        /// <summary>
        /// This is the DepartmentId member
        /// </summary>
        private int departmentid;

        /// <summary>
        /// This is the OuAddonDTO member
        /// </summary>
        private List<OuAddonDTO> ouaddondtos = new List<OuAddonDTO>();
        /// <summary>
        /// This is the IBANNUMBER member
        /// </summary>
        private string ibannumber;

        /// <summary>
        /// This is the EmployeeBankBranchId member
        /// </summary>
        private int employeebankbranchid;

        /// <summary>
        /// This is the EmployeeBankName member
        /// </summary>
        private string employeebankname;

        /// <summary>
        /// This is the EmployeeBankBranchName member
        /// </summary>
        private string employeebankbranchname;

        /// <summary>
        /// This is the EmployeeBankIFSCCode member
        /// </summary>
        private string employeebankifsccode;

        /// <summary>
        /// This is the EmployeeBankSwiftCode member
        /// </summary>
        private string employeebankswiftcode;

        /// <summary>
        /// This is the BBANNumber member
        /// </summary>
        private string bbannumber;

        /// <summary>
        /// This is the EmployeeBankRemarks member
        /// </summary>
        private string employeebankremarks;

        /// <summary>
        /// This is the BankMobile member
        /// </summary>
        private string bankmobile;

        /// <summary>
        /// This is the BankPhone member
        /// </summary>
        private string bankphone;

        /// <summary>
        /// This is the BankMail member
        /// </summary>
        private string bankmail;

        /// <summary>
        /// This is the EmpBankName member
        /// </summary>
        private string empbankname;

        /// <summary>
        /// This is the EmpBankBranchName member
        /// </summary>
        private string empbankbranchname;

        /// <summary>
        /// This is the PrimaryEmailId member
        /// </summary>
        private string primaryemailid;

        /// <summary>
        /// This is the PerCountryName member
        /// </summary>
        private string percountryname;

        /// <summary>
        /// This is the TotalService member
        /// </summary>
        private string totalservice;

        /// <summary>
        /// This is the TotalYears member
        /// </summary>
        private string totalyears;

        /// <summary>
        /// This is the TotalMonths member
        /// </summary>
        private string totalmonths;

        /// <summary>
        /// This is the TotalServiceDays member
        /// </summary>
        private string totalservicedays;

        /// <summary>
        /// This is the EmployeeTotal member
        /// </summary>
        private double employeetotal;

        /// <summary>
        /// This is the MaleCount member
        /// </summary>
        private double malecount;

        /// <summary>
        /// This is the FemaleCount member
        /// </summary>
        private double femalecount;

        /// <summary>
        /// This is the NetPaymentAmount member
        /// </summary>
        private double netpaymentamount;

        /// <summary>
        /// This is the RVLNetPaymentAmountInWords member
        /// </summary>
        private string rvlnetpaymentamountinwords;

        /// <summary>
        /// This is the DebitAccountNo member
        /// </summary>
        private string debitaccountno;


        /// <summary>
        /// This is the PaymentType member
        /// </summary>
        private string paymenttype;

        /// <summary>
        /// This is the AccountType member
        /// </summary>
        private int accounttype;

        /// <summary>
        /// This is the PaymentDetails1 member
        /// </summary>
        private string paymentdetails1;

        /// <summary>
        /// This is the ConsolidatedNetSalaryInWords member
        /// </summary>
        private string consolidatednetsalaryinwords;

        /// <summary>
        /// This is the OrganizationName member
        /// </summary>
        private string organizationname;

        /// <summary>
        /// This is the SDateOfResignation member
        /// </summary>
        private string sdateofresignation;

        /// <summary>
        /// This is the CashRollRemarks member
        /// </summary>
        private string cashrollremarks;


        /// <summary>
        /// This is the IsInternal member
        /// </summary>
        private byte isinternal;

        /// <summary>
        /// This is the PayRevisionNumber member
        /// </summary>
        private string payrevisionnumber;

        /// <summary>
        /// This is the PayRevisionDate member
        /// </summary>
        private DateTime payrevisiondate;

        /// <summary>
        /// This is the PayOUCurrencyCode member
        /// </summary>
        private string payoucurrencycode;

        /// <summary>
        /// This is the PayOUCurrencyName member
        /// </summary>
        private string payoucurrencyname;

        /// <summary>
        /// This is the PayEffectiveFrom member
        /// </summary>
        private DateTime payeffectivefrom;

        /// <summary>
        /// This is the PayEffectiveTo member
        /// </summary>
        private DateTime payeffectiveto;

        /// <summary>
        /// This is the PaySlipVoucherNumber member
        /// </summary>
        private string payslipvouchernumber;

        /// <summary>
        /// This is the PaySlipVoucherDate member
        /// </summary>
        private DateTime payslipvoucherdate;

        /// <summary>
        /// This is the PayProductionValue member
        /// </summary>
        private decimal payproductionvalue;

        /// <summary>
        /// This is the PaySlipVoucherId member
        /// </summary>
        private int payslipvoucherid;

        /// <summary>
        /// This is the OUId member
        /// </summary>
        private int ouid;

        /// <summary>
        /// This is the LocationAddressId member
        /// </summary>
        private int locationaddressid;

        /// <summary>
        /// This is the LocationAddressLine1 member
        /// </summary>
        private string locationaddressline1;

        /// <summary>
        /// This is the LocationAddressLine2 member
        /// </summary>
        private string locationaddressline2;

        /// <summary>
        /// This is the LocationAddressLine3 member
        /// </summary>
        private string locationaddressline3;

        /// <summary>
        /// This is the LocationAddressLine4 member
        /// </summary>
        private string locationaddressline4;

        /// <summary>
        /// This is the LocationAddressLine5 member
        /// </summary>
        private string locationaddressline5;

        /// <summary>
        /// This is the LocationAddressZipCode member
        /// </summary>
        private string locationaddresszipcode;

        /// <summary>
        /// This is the WorkOUAddressId member
        /// </summary>
        private int workouaddressid;

        /// <summary>
        /// This is the WorkOUAddressLine1 member
        /// </summary>
        private string workouaddressline1;

        /// <summary>
        /// This is the WorkOUAddressLine2 member
        /// </summary>
        private string workouaddressline2;

        /// <summary>
        /// This is the WorkOUAddressLine3 member
        /// </summary>
        private string workouaddressline3;

        /// <summary>
        /// This is the WorkOUAddressLine4 member
        /// </summary>
        private string workouaddressline4;

        /// <summary>
        /// This is the WorkOUAddressLine5 member
        /// </summary>
        private string workouaddressline5;

        /// <summary>
        /// This is the WorkOUAddressZipCode member
        /// </summary>
        private string workouaddresszipcode;


        #endregion

        /// <summary>
        /// This is the PfNumber property
        /// </summary>
        public virtual string PfNumber { get { return pfnumber; } set { pfnumber = value; } }

        /// <summary>
        /// This is the EsiNumber property
        /// </summary>
        public virtual string EsiNumber { get { return esinumber; } set { esinumber = value; } }


        /// <summary>
        /// This is the IsPFApplicable property
        /// </summary>
        public virtual byte IsPFApplicable
        {
            // This returns the stored flag. It does not rebuild IsPFApplicableName, so the name
            // stays whatever the setter or a direct assignment last left it.
            get
            {
                // The raw byte is returned as stored, with no range check.
                return ispfapplicable;
            }
            // Setting the flag also overwrites IsPFApplicableName. If a loader assigns
            // IsPFApplicableName after this property, its value wins. If it assigns it before,
            // this setter replaces it.
            set
            {
                // The field is stored before the name is derived, because the next line reads the
                // value back through the property getter.
                ispfapplicable = value;
                // The name is built by casting the byte to the enum and calling ToString. A byte
                // with no matching enum member gives its digits as text, for example 7 gives "7",
                // and no exception is raised. This reads through the virtual getter rather than
                // the field, so an override of the getter changes the derived name.
                IsPFApplicableName = ((Gb4EnumDTO.IsPFApplicableName)IsPFApplicable).ToString();
            }
        }

        /// <summary>
        /// This is the IsPFApplicableName property
        /// </summary>
        public virtual string IsPFApplicableName { get { return ispfapplicablename; } set { ispfapplicablename = value; } }

        /// <summary>
        /// This is the IsESIApplicable property
        /// </summary>
        public virtual byte IsESIApplicable
        {
            // This returns the stored flag. It does not recompute IsESIApplicableName.
            get
            {
                // The raw byte is returned unchecked, and any value from 0 to 255 can come back.
                return isesiapplicable;

            }
            // Setting the flag also overwrites IsESIApplicableName. Whichever of the two is
            // assigned last decides the text that is shown.
            set
            {
                // The field must be stored first, because the derived name on the next line reads
                // it back through the getter.
                isesiapplicable = value;
                // An undefined byte becomes its number as text through the enum's ToString, for
                // example 9 gives "9". The lookup reads through the virtual getter, so an override
                // of IsESIApplicable affects the name.
                IsESIApplicableName = ((Gb4EnumDTO.IsESIApplicableName)IsESIApplicable).ToString();
            }
        }

        /// <summary>
        /// This is the IsESIApplicableName property
        /// </summary>
        public virtual string IsESIApplicableName { get { return isesiapplicablename; } set { isesiapplicablename = value; } }

        /// <summary>
        /// This is the PeriodFromCode Property
        /// </summary>
        public string PeriodFromCode { get { return periodfromcode; } set { periodfromcode = value; } }

        /// <summary>
        /// This is the PayDateString Property
        /// </summary>
        public string PayDateString { get { return paydatestring; } set { paydatestring = value; } }

        /// <summary>
        /// This is the PayProcessId property
        /// </summary>
        public virtual int PayProcessId { get { return payprocessid; } set { payprocessid = value; } }

        /// <summary>
        /// This is the Employee property
        /// </summary>
        public virtual EmployeePayProcessReport Employee { get { return employee; } set { employee = value; } }

        /// <summary>
        /// This is the PayPeriod property
        /// </summary>
        public virtual PayPeriodReport PayPeriod { get { return payperiod; } set { payperiod = value; } }

        /// <summary>
        /// This is the OU property
        /// </summary>
        public virtual OrganizationUnitReport OU { get { return ou; } set { ou = value; } }

        /// <summary>
        /// This is the PayConfiguration property
        /// </summary>
        public virtual PayConfigurationReport PayConfiguration { get { return payconfiguration; } set { payconfiguration = value; } }

        /// <summary>
        /// This is the TotalDays property
        /// </summary>
        public virtual double TotalDays { get { return totaldays; } set { totaldays = value; } }

        /// <summary>
        /// This is the WorkingDays property
        /// </summary>
        public virtual double WorkingDays { get { return workingdays; } set { workingdays = value; } }

        /// <summary>
        /// This is the PresentDays property
        /// </summary>
        public virtual double PresentDays { get { return presentdays; } set { presentdays = value; } }

        /// <summary>
        /// This is the WorkedDays property
        /// </summary>
        public virtual double WorkedDays { get { return workeddays; } set { workeddays = value; } }

        /// <summary>
        /// This is the TotalworkedDays property
        /// </summary>
        public virtual double TotalworkedDays { get { return totalworkeddays; } set { totalworkeddays = value; } }

        /// <summary>
        /// This is the WeeklyoffDays property
        /// </summary>
        public virtual double WeeklyoffDays { get { return weeklyoffdays; } set { weeklyoffdays = value; } }

        /// <summary>
        /// This is the TotalweeklyoffDays property
        /// </summary>
        public virtual double TotalweeklyoffDays { get { return totalweeklyoffdays; } set { totalweeklyoffdays = value; } }

        /// <summary>
        /// This is the Holidays property
        /// </summary>
        public virtual double Holidays { get { return holidays; } set { holidays = value; } }

        /// <summary>
        /// This is the TotalHolidays property
        /// </summary>
        public virtual double TotalHolidays { get { return totalholidays; } set { totalholidays = value; } }

        /// <summary>
        /// This is the LeaveDays property
        /// </summary>
        public virtual double LeaveDays { get { return leavedays; } set { leavedays = value; } }

        /// <summary>
        /// This is the TotalLeaveDays property
        /// </summary>
        public virtual double TotalLeaveDays { get { return totalleavedays; } set { totalleavedays = value; } }

        /// <summary>
        /// This is the AbsentDays property
        /// </summary>
        public virtual double AbsentDays { get { return absentdays; } set { absentdays = value; } }

        /// <summary>
        /// This is the TotalAbsentDays property
        /// </summary>
        public virtual double TotalAbsentDays { get { return totalabsentdays; } set { totalabsentdays = value; } }

        /// <summary>
        /// This is the PaidDays property
        /// </summary>
        public virtual double PaidDays { get { return paiddays; } set { paiddays = value; } }

        /// <summary>
        /// This is the WorkedHours property
        /// </summary>
        public virtual double WorkedHours { get { return workedhours; } set { workedhours = value; } }

        /// <summary>
        /// This is the PiHours property
        /// </summary>
        public virtual double PiHours { get { return pihours; } set { pihours = value; } }

        /// <summary>
        /// This is the TotalWorkedHours property
        /// </summary>
        public virtual double TotalWorkedHours { get { return totalworkedhours; } set { totalworkedhours = value; } }

        /// <summary>
        /// This is the LeaveHours property
        /// </summary>
        public virtual double LeaveHours { get { return leavehours; } set { leavehours = value; } }

        /// <summary>
        /// This is the PaidHours property
        /// </summary>
        public virtual double PaidHours { get { return paidhours; } set { paidhours = value; } }

        /// <summary>
        /// This is the OfficialPermissionHours property
        /// </summary>
        public virtual double OfficialPermissionHours { get { return officialpermissionhours; } set { officialpermissionhours = value; } }

        /// <summary>
        /// This is the PersonalPermissionHours property
        /// </summary>
        public virtual double PersonalPermissionHours { get { return personalpermissionhours; } set { personalpermissionhours = value; } }

        /// <summary>
        /// This is the EarlyIn property
        /// </summary>
        public virtual double EarlyIn { get { return earlyin; } set { earlyin = value; } }

        /// <summary>
        /// This is the EarlyOut property
        /// </summary>
        public virtual double EarlyOut { get { return earlyout; } set { earlyout = value; } }

        /// <summary>
        /// This is the LateIn property
        /// </summary>
        public virtual double LateIn { get { return latein; } set { latein = value; } }

        /// <summary>
        /// This is the LateOut property
        /// </summary>
        public virtual double LateOut { get { return lateout; } set { lateout = value; } }

        /// <summary>
        /// This is the ShortageHours property
        /// </summary>
        public virtual double ShortageHours { get { return shortagehours; } set { shortagehours = value; } }

        /// <summary>
        /// This is the ExtraHours property
        /// </summary>
        public virtual double ExtraHours { get { return extrahours; } set { extrahours = value; } }

        /// <summary>
        /// This is the GraceHours property
        /// </summary>
        public virtual double GraceHours { get { return gracehours; } set { gracehours = value; } }

        /// <summary>
        /// This is the TotalGraceHours property
        /// </summary>
        public virtual double TotalGraceHours { get { return totalgracehours; } set { totalgracehours = value; } }

        /// <summary>
        /// This is the ActualHours property
        /// </summary>
        public virtual double ActualHours { get { return actualhours; } set { actualhours = value; } }

        /// <summary>
        /// This is the OtHours property
        /// </summary>
        public virtual double OtHours { get { return othours; } set { othours = value; } }

        /// <summary>
        /// This is the OtfactorHours property
        /// </summary>
        public virtual double OtfactorHours { get { return otfactorhours; } set { otfactorhours = value; } }

        /// <summary>
        /// This is the CompensatoryWork property
        /// </summary>
        public virtual double CompensatoryWork { get { return compensatorywork; } set { compensatorywork = value; } }

        /// <summary>
        /// This is the TotalCompensatoryWork property
        /// </summary>
        public virtual double TotalCompensatoryWork { get { return totalcompensatorywork; } set { totalcompensatorywork = value; } }

        /// <summary>
        /// This is the CompensatoryLeave property
        /// </summary>
        public virtual double CompensatoryLeave { get { return compensatoryleave; } set { compensatoryleave = value; } }

        /// <summary>
        /// This is the TotalCompensatoryLeave property
        /// </summary>
        public virtual double TotalCompensatoryLeave { get { return totalcompensatoryleave; } set { totalcompensatoryleave = value; } }

        /// <summary>
        /// This is the PaymentBatch property
        /// </summary>
        public virtual double PaymentBatch { get { return paymentbatch; } set { paymentbatch = value; } }

        /// <summary>
        /// This is the PaidOn property
        /// </summary>
        public virtual DateTime PaidOn { get { return paidon; } set { paidon = value; } }

        /// <summary>
        /// This is the PaidBy property
        /// </summary>
        public virtual int PaidBy { get { return paidby; } set { paidby = value; } }

        /// <summary>
        /// This is the PaySlipStatusValue property
        /// </summary>
        public virtual string PaySlipStatusValue { get { return payslipstatusvalue; } set { payslipstatusvalue = value; } }

        /// <summary>
        /// This is the PaySlipStatus property
        /// </summary>
        public virtual byte PaySlipStatus
        {
            // This returns the stored status byte. PaySlipStatusValue is not refreshed on read.
            get
            {
                // The byte is returned as stored, without validation against the enum.
                return payslipstatus;
            }
            // Setting the status also rewrites PaySlipStatusValue. A later direct assignment to
            // PaySlipStatusValue replaces the derived text, and an earlier one is lost.
            set
            {
                // The field is assigned before the text is derived, because the next line reads it
                // back through the property.
                payslipstatus = value;
                // The text is the enum member name for the byte, or its digits when no member
                // matches, for example 12 gives "12". It goes through the virtual getter, so
                // overrides of PaySlipStatus change the text.
                PaySlipStatusValue = ((Gb4EnumDTO.PaySlipStatusValue)PaySlipStatus).ToString();
            }
        }

        /// <summary>
        /// This is the Reason property
        /// </summary>
        public virtual string Reason { get { return reason; } set { reason = value; } }

        /// <summary>
        /// This is the Remarks property
        /// </summary>
        public virtual string Remarks { get { return remarks; } set { remarks = value; } }

        /// <summary>
        /// This is the PayMode property
        /// </summary>
        public virtual byte PayMode
        {
            // This returns the stored mode byte. PayModeValue is not recomputed here.
            get
            {


                // The raw byte is returned as stored, with no range check.
                return paymode;

            }
            // Setting the mode also overwrites PayModeValue. Assigning PayModeValue afterwards
            // keeps the caller's text, while assigning it before is lost.
            set
            {
                // The field must hold the new value before the next line, which casts the field
                // itself.
                paymode = value;
                // Unlike the other flags, this casts the field directly, so an override of the
                // PayMode getter does not affect PayModeValue. A byte with no enum member yields
                // its digits as text, for example 5 gives "5".
                PayModeValue = ((Gb4EnumDTO.PayMode)paymode).ToString();
            }
        }


        /// <summary>
        /// This is the PayModeValue property
        /// </summary>
        public virtual string PayModeValue { get { return paymodevalue; } set { paymodevalue = value; } }

        /// <summary>
        /// This is the ContractdetailId property
        /// </summary>
        public virtual int ContractdetailId { get { return contractdetailid; } set { contractdetailid = value; } }

        /// <summary>
        /// This is the RuleId property
        /// </summary>
        public virtual int RuleId { get { return ruleid; } set { ruleid = value; } }

        /// <summary>
        /// This is the WorkType property
        /// </summary>
        public virtual GcmReport WorkType { get { return worktype; } set { worktype = value; } }

        /// <summary>
        /// This is the WorkSubType property
        /// </summary>
        public virtual GcmReport WorkSubType { get { return worksubtype; } set { worksubtype = value; } }

        /// <summary>
        /// This is the PFEmployerPercentage property
        /// </summary>
        public virtual double PFEmployerPercentage { get { return pfemployerpercentage; } set { pfemployerpercentage = value; } }

        /// <summary>
        /// This is the PFActualEmployerPercentage property
        /// </summary>
        public virtual double PFActualEmployerPercentage { get { return pfemployeractualpercentage; } set { pfemployeractualpercentage = value; } }

        /// <summary>
        /// This is the FPFemployerpercentage property
        /// </summary>
        public virtual double FPFemployerPercentage { get { return fpfemployerpercentage; } set { fpfemployerpercentage = value; } }

        /// <summary>
        /// This is the FPFEmployeractualPercentage property
        /// </summary>
        public virtual double FPFEmployeractualPercentage { get { return fpfemployeractualpercentage; } set { fpfemployeractualpercentage = value; } }

        /// <summary>
        /// This is the DLIPercentage property
        /// </summary>
        public virtual double DLIPercentage { get { return dlipercentage; } set { dlipercentage = value; } }

        /// <summary>
        /// This is the PFEmployeePercentage property
        /// </summary>
        public virtual double PFEmployeePercentage { get { return pfemployeepercentage; } set { pfemployeepercentage = value; } }

        /// <summary>
        /// This is the PFEmployeeActualPercentage property
        /// </summary>
        public virtual double PFEmployeeActualPercentage { get { return pfemployeeactualpercentage; } set { pfemployeeactualpercentage = value; } }

        /// <summary>
        /// This is the FPFEmployeeActualPercentage property
        /// </summary>
        public virtual double FPFEmployeeActualPercentage { get { return fpfemployeeactualpercentage; } set { fpfemployeeactualpercentage = value; } }

        /// <summary>
        /// This is the ESIEmployerPercentage property
        /// </summary>
        public virtual double ESIEmployerPercentage { get { return esiemployerpercentage; } set { esiemployerpercentage = value; } }

        /// <summary>
        /// This is the EsiEmployeepercentage property
        /// </summary>
        public virtual double EsiEmployeepercentage { get { return esiemployeepercentage; } set { esiemployeepercentage = value; } }

        /// <summary>
        /// This is the Kmeters property
        /// </summary>
        public virtual double Kmeters { get { return kmeters; } set { kmeters = value; } }

        /// <summary>
        /// This is the EmployeeKmCharges property
        /// </summary>
        public virtual double EmployeeKmCharges { get { return employeekmcharges; } set { employeekmcharges = value; } }

        /// <summary>
        /// This is the EmployerKmCharges property
        /// </summary>
        public virtual double EmployerKmCharges { get { return employerkmcharges; } set { employerkmcharges = value; } }

        /// <summary>
        /// This is the Kmcharges property
        /// </summary>
        public virtual double Kmcharges { get { return kmcharges; } set { kmcharges = value; } }

        /// <summary>
        /// This is the TotalEarnings property
        /// </summary>
        public virtual double TotalEarnings { get { return totalearnings; } set { totalearnings = value; } }

        /// <summary>
        /// This is the TotalDeductions property
        /// </summary>
        public virtual double TotalDeductions { get { return totaldeductions; } set { totaldeductions = value; } }

        /// <summary>
        /// This is the NetSalary property
        /// </summary>
        public virtual double NetSalary { get { return netsalary; } set { netsalary = value; NetSalaryInWords = Common.ChangeToWords(Convert.ToString(netsalary), "INR"); } }

        /// <summary>
        /// This is the EmployeeAccount property
        /// </summary>
        public virtual AccountReport EmployeeAccount { get { return employeeaccount; } set { employeeaccount = value; } }

        /// <summary>
        /// This is a EffectiveFrom property
        /// </summary>
        public virtual DateTime EffectiveFrom { get { return effectivefrom; } set { effectivefrom = value; } }

        /// <summary>
        /// This is a EffectiveTo property
        /// </summary>
        public virtual DateTime EffectiveTo { get { return effectiveto; } set { effectiveto = value; } }

        /// <summary>
        /// This is the NetSalaryInWords property
        /// </summary>
        public virtual string NetSalaryInWords { get { return netsalaryinwords; } set { netsalaryinwords = value; } }

        /// <summary>
        /// This is the AddonType property
        /// </summary>
        public virtual string AddonType { get { return addontype; } set { addontype = value; } }

        /// <summary>
        /// This is the TempBankId property
        /// </summary>
        public virtual int TempBankId { get { return tempbankid; } set { tempbankid = value; } }

        /// <summary>
        /// This is the TempEmployeeId property
        /// </summary>
        public virtual int TempEmployeeId { get { return tempemployeeid; } set { tempemployeeid = value; } }

        /// <summary>
        /// This is the BankName property
        /// </summary>
        public virtual string BankName { get { return bankname; } set { bankname = value; } }

        /// <summary>
        /// This is the EmployeeCode property
        /// </summary>
        public virtual string EmployeeCode { get { return employeecode; } set { employeecode = value; } }

        /// <summary>
        /// This is the OtDays property
        /// </summary>
        public double OTDays { get { return otdays; } set { otdays = value; } }

        /// <summary>
        /// This is the BillDays property
        /// </summary>
        public double BillDays { get { return billdays; } set { billdays = value; } }


        /// <summary>
        /// This is the SlNo property
        /// </summary>
        public virtual int SlNo { get { return slno; } set { slno = value; } }

        /// <summary>
        /// This is the EmployeeWithAddon property
        /// </summary>
        public virtual object EmployeeWithAddon { get { return employeewithaddon; } set { employeewithaddon = value; } }

        /// <summary>
        /// This is the WeightedAverage property
        /// </summary>
        public virtual string WeightedAverage { get { return weightedaverage; } set { weightedaverage = value; } }

        /// <summary>
        /// This is the MonthDays property
        /// </summary>
        public virtual int MonthDays { get { return monthdays; } set { monthdays = value; } }

        /// <summary>
        /// This is the PaymentNumber property
        /// </summary>
        public virtual string PaymentNumber { get { return paymentnumber; } set { paymentnumber = value; } }

        /// <summary>
        /// This is the AdvanceDuringPayReportDTOs property
        /// </summary>
        public virtual List<AdvanceDuringPayReportDTO> AdvanceDuringPayReportDTOs { get { return advanceduringpayreportdtos; } set { advanceduringpayreportdtos = value; } }

        /// <summary>
        /// This is the EmployeeTDSCalculationReportDTOs property
        /// </summary>
        public virtual List<EmployeeTDSCalculationReportDTO> EmployeeTDSCalculationReportDTOs { get { return employeetdscalculationreportdtos; } set { employeetdscalculationreportdtos = value; } }

        /// <summary>
        /// This is the SettlementRelatedOtherDetailsDTO property
        /// </summary>
        public SettlementRelatedOtherDetailsDTO SettlementRelatedOtherDetailsDTO { get { return settlementrelatedotherdetailsdto; } set { settlementrelatedotherdetailsdto = value; } }

        /// <summary>
        /// This is the MmdetailId property
        /// </summary>
        public int MMdetailId { get { return mmdetailid; } set { mmdetailid = value; } }

        /// <summary>
        /// This is the DocumentNumber property
        /// </summary>
        public string DocumentNumber { get { return documentnumber; } set { documentnumber = value; } }

        /// <summary>
        /// This is the DocumentDate property
        /// </summary>
        public DateTime DocumentDate { get { return documentdate; } set { documentdate = value; } }

        /// <summary>
        /// This is the PartyId property
        /// </summary>
        public int PartyId { get { return partyid; } set { partyid = value; } }

        /// <summary>
        /// This is the PartyCode property
        /// </summary>
        public string PartyCode { get { return partycode; } set { partycode = value; } }

        /// <summary>
        /// This is the PartyName property
        /// </summary>
        public string PartyName { get { return partyname; } set { partyname = value; } }

        /// <summary>
        /// This is the PartyBranchId property
        /// </summary>
        public int PartyBranchId { get { return partybranchid; } set { partybranchid = value; } }

        /// <summary>
        /// This is the PartyBranchCode property
        /// </summary>
        public string PartyBranchCode { get { return partybranchcode; } set { partybranchcode = value; } }

        /// <summary>
        /// This is the PartyBranchName property
        /// </summary>
        public string PartyBranchName { get { return partybranchname; } set { partybranchname = value; } }

        /// <summary>
        /// This is the WageRuleId property
        /// </summary>
        public int WageRuleId { get { return wageruleid; } set { wageruleid = value; } }

        /// <summary>
        /// This is the ServiceRuleId property
        /// </summary>
        public int ServiceRuleId { get { return serviceruleid; } set { serviceruleid = value; } }

        /// <summary>
        /// This is the ServiceRuleCode property
        /// </summary>
        public string ServiceRuleCode { get { return servicerulecode; } set { servicerulecode = value; } }


        /// <summary>
        /// This is the ServiceRuleName property
        /// </summary>
        public string ServiceRuleName { get { return servicerulename; } set { servicerulename = value; } }

        /// <summary>
        /// This is the WorkSubTypeId property
        /// </summary>
        public int WorkSubTypeId { get { return worksubtypeid; } set { worksubtypeid = value; } }

        /// <summary>
        /// This is the WorkSubTypeCode property
        /// </summary>
        public string WorkSubTypeCode { get { return worksubtypecode; } set { worksubtypecode = value; } }

        /// <summary>
        /// This is the WorkSubTypeName property
        /// </summary>
        public string WorkSubTypeName { get { return worksubtypename; } set { worksubtypename = value; } }

        /// <summary>
        /// This is the WageUOM property
        /// </summary>
        public string WageUOM { get { return wageuom; } set { wageuom = value; } }

        /// <summary>
        /// This is the WageCurrencyId property
        /// </summary>
        public int WageCurrencyId { get { return wagecurrencyid; } set { wagecurrencyid = value; } }

        /// <summary>
        /// This is the WageCurrencyCode property
        /// </summary>
        public string WageCurrencyCode { get { return wagecurrencycode; } set { wagecurrencycode = value; } }

        /// <summary>
        /// This is the WageCurrencyName property
        /// </summary>
        public string WageCurrencyName { get { return wagecurrencyname; } set { wagecurrencyname = value; } }

        /// <summary>
        /// This is the WagePaymentCurrencyId property
        /// </summary>
        public int WagePaymentCurrencyId { get { return wagepaymentcurrencyid; } set { wagepaymentcurrencyid = value; } }

        /// <summary>
        /// This is the WagePaymentCurrencyCode property
        /// </summary>
        public string WagePaymentCurrencyCode { get { return wagepaymentcurrencycode; } set { wagepaymentcurrencycode = value; } }

        /// <summary>
        /// This is the WagePaymentCurrencyName property
        /// </summary>
        public string WagePaymentCurrencyName { get { return wagepaymentcurrencyname; } set { wagepaymentcurrencyname = value; } }

        /// <summary>
        /// This is the WagePaymentCurrencySymbol property
        /// </summary>
        public string WagePaymentCurrencySymbol { get { return wagepaymentcurrencysymbol; } set { wagepaymentcurrencysymbol = value; } }

        /// <summary>
        /// This is the CurrencyConversion property
        /// </summary>
        public double CurrencyConversion { get { return currencyconversion; } set { currencyconversion = value; } }

        /// <summary>
        /// This is the WageRate property
        /// </summary>
        public double WageRate { get { return wagerate; } set { wagerate = value; } }


        /// <summary>
        /// This is the PWorkTypeId property
        /// </summary>
        public int PWorkTypeId { get { return pworktypeid; } set { pworktypeid = value; } }

        /// <summary>
        /// This is the PWorkTypeCode property
        /// </summary>
        public string PWorkTypeCode { get { return pworktypecode; } set { pworktypecode = value; } }

        /// <summary>
        /// This is the PWorkTypeName property
        /// </summary>
        public string PWorkTypeName { get { return pworktypename; } set { pworktypename = value; } }



        /// <summary>
        /// This is the PayProcessFromDate property
        /// </summary>
        public DateTime PayProcessFromDate { get { return payprocessfromdate; } set { payprocessfromdate = value; } }

        /// <summary>
        /// This is the PayProcessToDate property
        /// </summary>
        public DateTime PayProcessToDate { get { return payprocesstodate; } set { payprocesstodate = value; } }

        /// <summary>
        /// This is the NoofDaysWorked property
        /// </summary>
        public int NoofDaysWorked { get { return noofdaysworked; } set { noofdaysworked = value; } }

        /// <summary>
        /// This is the PTFormulaValue property
        /// </summary>
        public string PTFormulaValue { get { return ptformulavalue; } set { ptformulavalue = value; } }

        /// <summary>
        /// This is the PTCategoryFormulaValue property
        /// </summary>
        public string PTCategoryFormulaValue { get { return ptcategoryformulavalue; } set { ptcategoryformulavalue = value; } }

        /// <summary>
        /// This is the PTGrossFormulaValue property
        /// </summary>
        public string PTGrossFormulaValue { get { return ptgrossformulavalue; } set { ptgrossformulavalue = value; } }


        /// <summary>
        /// This is the DailyAttendanceReportDTOs property
        /// </summary>
        public List<DailyAttendanceReportDTO> DailyAttendanceReportDTOs { get { return dailyattendancereportdtos; } set { dailyattendancereportdtos = value; } }

        /// <summary>
        /// This is the DepartmentName Property
        /// </summary>
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }

        /// <summary>
        /// This is the DepartmentId Property
        /// </summary>
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }

        /// <summary>
        /// This is the OuAddonDTO Property
        /// </summary>
        public List<OuAddonDTO> OuAddonDTO { get { return ouaddondtos; } set { ouaddondtos = value; } }

        /// <summary>
        /// This is the IBANNUMBER Property
        /// </summary>
        public string IBANNUMBER { get { return ibannumber; } set { ibannumber = value; } }

        /// <summary>
        /// This is the EmployeeBankBranchId Property
        /// </summary>
        public int EmployeeBankBranchId { get { return employeebankbranchid; } set { employeebankbranchid = value; } }

        /// <summary>
        /// This is the EmployeeBankName Property
        /// </summary>
        public string EmployeeBankName { get { return employeebankname; } set { employeebankname = value; } }

        /// <summary>
        /// This is the EmployeeBankBranchName Property
        /// </summary>
        public string EmployeeBankBranchName { get { return employeebankbranchname; } set { employeebankbranchname = value; } }

        /// <summary>
        /// This is the EmployeeBankIFSCCode Property
        /// </summary>
        public string EmployeeBankIFSCCode { get { return employeebankifsccode; } set { employeebankifsccode = value; } }

        /// <summary>
        /// This is the EmployeeBankSwiftCode Property
        /// </summary>
        public string EmployeeBankSwiftCode { get { return employeebankswiftcode; } set { employeebankswiftcode = value; } }

        /// <summary>
        /// This is the BBANNumber Property
        /// </summary>
        public string BBANNumber { get { return bbannumber; } set { bbannumber = value; } }

        /// <summary>
        /// This is the EmployeeBankRemarks Property
        /// </summary>
        public string EmployeeBankRemarks { get { return employeebankremarks; } set { employeebankremarks = value; } }

        /// <summary>
        /// This is the BankMobile Property
        /// </summary>
        public string BankMobile { get { return bankmobile; } set { bankmobile = value; } }

        /// <summary>
        /// This is the BankPhone Property
        /// </summary>
        public string BankPhone { get { return bankphone; } set { bankphone = value; } }

        /// <summary>
        /// This is the BankMail  Property
        /// </summary>
        public string BankMail { get { return bankmail; } set { bankmail = value; } }

        /// <summary>
        /// This is the EmployeeReportSortOrder property
        /// </summary>
        public virtual int EmployeeReportSortOrder { get { return employeereportsortorder; } set { employeereportsortorder = value; } }

        /// <summary>
        /// This is the PrimaryEmailId Property
        /// </summary>
        public string PrimaryEmailId { get { return primaryemailid; } set { primaryemailid = value; } }

        /// <summary>
        /// This is the EmpBankName Property
        /// </summary>
        public string EmpBankName { get { return empbankname; } set { empbankname = value; } }

        /// <summary>
        /// This is the EmpBankBranchName Property
        /// </summary>
        public string EmpBankBranchName { get { return empbankbranchname; } set { empbankbranchname = value; } }

        /// <summary>
        /// This is the PerCountryName Property
        /// </summary>
        public string PerCountryName { get { return percountryname; } set { percountryname = value; } }

        /// <summary>
        /// This is the TotalService Property
        /// </summary>
        public string TotalService { get { return totalservice; } set { totalservice = value; } }

        /// <summary>
        /// This is the TotalYears Property
        /// </summary>
        public string TotalYears { get { return totalyears; } set { totalyears = value; } }

        /// <summary>
        /// This is the TotalMonths Property
        /// </summary>
        public string TotalMonths { get { return totalmonths; } set { totalmonths = value; } }

        /// <summary>
        /// This is the TotalServiceDays Property
        /// </summary>
        public string TotalServiceDays { get { return totalservicedays; } set { totalservicedays = value; } }

        /// <summary>
        /// This is the EmployeeTotal Property
        /// </summary>
        public double EmployeeTotal { get { return employeetotal; } set { employeetotal = value; } }

        /// <summary>
        /// This is the MaleCount Property
        /// </summary>
        public double MaleCount { get { return malecount; } set { malecount = value; } }

        /// <summary>
        /// This is the FemaleCount Property
        /// </summary>
        public double FemaleCount { get { return femalecount; } set { femalecount = value; } }

        /// <summary>
        /// This is the NetPaymentAmount Property
        /// </summary>
        public double NetPaymentAmount { get { return netpaymentamount; } set { netpaymentamount = value; RVLNetPaymentAmountInWords = Common.ChangeToWords(Convert.ToString(netpaymentamount), "INR"); } }

        /// <summary>
        /// This is the RVLNetPaymentAmountInWords Property
        /// </summary>
        public string RVLNetPaymentAmountInWords { get { return rvlnetpaymentamountinwords; } set { rvlnetpaymentamountinwords = value; } }

        /// <summary>
        /// This is the DebitAccountNo Property
        /// </summary>
        public string DebitAccountNo { get { return debitaccountno; } set { debitaccountno = value; } }

        /// <summary>
        /// This is the PaymentDetails1 Property
        /// </summary>
        public string PaymentDetails1 { get { return paymentdetails1; } set { paymentdetails1 = value; } }

        /// <summary>
        /// This is the PaymentType Property
        /// </summary>
        public string PaymentType { get { return paymenttype; } set { paymenttype = value; } }

        /// <summary>
        /// This is the AccountType Property
        /// </summary>
        public int AccountType { get { return accounttype; } set { accounttype = value; } }

        /// <summary>
        /// This is the ConsolidatedNetSalaryInWords Property
        /// </summary>
        public virtual string ConsolidatedNetSalaryInWords { get { return consolidatednetsalaryinwords; } set { consolidatednetsalaryinwords = value; } }

        /// <summary>
        /// This is the OrganizationName Property
        /// </summary>
        public virtual string OrganizationName { get { return organizationname; } set { organizationname = value; } }

        /// <summary>
        /// This is the SDateOfResignation Property
        /// </summary>
        public string SDateOfResignation { get { return sdateofresignation; } set { sdateofresignation = value; } }

        /// <summary>
        /// This is the CashRollRemarks Property
        /// </summary>
        public string CashRollRemarks { get { return cashrollremarks; } set { cashrollremarks = value; } }


        /// <summary>
        /// This is the IsInternal property
        /// </summary>
        public virtual byte IsInternal { get { return isinternal; } set { isinternal = value; } }

        /// <summary>
        /// This is the PayOUCurrencyCode property
        /// </summary>
        public string PayOUCurrencyCode { get { return payoucurrencycode; } set { payoucurrencycode = value; } }

        /// <summary>
        /// This is the PayOUCurrencyName property
        /// </summary>
        public string PayOUCurrencyName { get { return payoucurrencyname; } set { payoucurrencyname = value; } }

        /// <summary>
        /// This is the PayRevisionNumber property
        /// </summary>
        public string PayRevisionNumber { get { return payrevisionnumber; } set { payrevisionnumber = value; } }

        /// <summary>
        /// This is the PayRevisionDate property
        /// </summary>
        public DateTime PayRevisionDate { get { return payrevisiondate; } set { payrevisiondate = value; } }

        /// <summary>
        /// This is the PayEffectiveFrom Property
        /// </summary>
        public DateTime PayEffectiveFrom { get { return payeffectivefrom; } set { payeffectivefrom = value; } }

        /// <summary>
        /// This is the PayEffectiveTo Property
        /// </summary>
        public DateTime PayEffectiveTo { get { return payeffectiveto; } set { payeffectiveto = value; } }

        /// <summary>
        /// This is the PaySlipVoucherId property
        /// </summary>
        public int PaySlipVoucherId { get { return payslipvoucherid; } set { payslipvoucherid = value; } }

        /// <summary>
        /// This is the PaySlipVoucherNumber property
        /// </summary>
        public string PaySlipVoucherNumber { get { return payslipvouchernumber; } set { payslipvouchernumber = value; } }

        /// <summary>
        /// This is the PaySlipVoucherDate property
        /// </summary>
        public DateTime PaySlipVoucherDate { get { return payslipvoucherdate; } set { payslipvoucherdate = value; } }

        /// <summary>
        /// This is the PayProductionValue property
        /// </summary>
        public decimal PayProductionValue { get { return payproductionvalue; } set { payproductionvalue = value; } }

        /// <summary>
        /// This is the OUId property
        /// </summary>
        public int OUId { get { return ouid; } set { ouid = value; } }

        /// <summary>
        /// This is the LocationAddressId property
        /// </summary>
        public int LocationAddressId { get { return locationaddressid; } set { locationaddressid = value; } }

        /// <summary>
        /// This is the LocationAddressLine1 property
        /// </summary>
        public string LocationAddressLine1 { get { return locationaddressline1; } set { locationaddressline1 = value; } }

        /// <summary>
        /// This is the LocationAddressLine2 property
        /// </summary>
        public string LocationAddressLine2 { get { return locationaddressline2; } set { locationaddressline2 = value; } }

        /// <summary>
        /// This is the LocationAddressLine3 property
        /// </summary>
        public string LocationAddressLine3 { get { return locationaddressline3; } set { locationaddressline3 = value; } }

        /// <summary>
        /// This is the LocationAddressLine4 property
        /// </summary>
        public string LocationAddressLine4 { get { return locationaddressline4; } set { locationaddressline4 = value; } }

        /// <summary>
        /// This is the LocationAddressLine5 property
        /// </summary>
        public string LocationAddressLine5 { get { return locationaddressline5; } set { locationaddressline5 = value; } }

        /// <summary>
        /// This is the LocationAddressZipCode property
        /// </summary>
        public string LocationAddressZipCode { get { return locationaddresszipcode; } set { locationaddresszipcode = value; } }

        /// <summary>
        /// This is the WorkOUAddressId property
        /// </summary>
        public int WorkOUAddressId { get { return workouaddressid; } set { workouaddressid = value; } }

        /// <summary>
        /// This is the WorkOUAddressLine1 property
        /// </summary>
        public string WorkOUAddressLine1 { get { return workouaddressline1; } set { workouaddressline1 = value; } }

        /// <summary>
        /// This is the WorkOUAddressLine2 property
        /// </summary>
        public string WorkOUAddressLine2 { get { return workouaddressline2; } set { workouaddressline2 = value; } }

        /// <summary>
        /// This is the WorkOUAddressLine3 property
        /// </summary>
        public string WorkOUAddressLine3 { get { return workouaddressline3; } set { workouaddressline3 = value; } }

        /// <summary>
        /// This is the WorkOUAddressLine4 property
        /// </summary>
        public string WorkOUAddressLine4 { get { return workouaddressline4; } set { workouaddressline4 = value; } }

        /// <summary>
        /// This is the WorkOUAddressLine5 property
        /// </summary>
        public string WorkOUAddressLine5 { get { return workouaddressline5; } set { workouaddressline5 = value; } }

        /// <summary>
        /// This is the WorkOUAddressZipCode property
        /// </summary>
        public string WorkOUAddressZipCode { get { return workouaddresszipcode; } set { workouaddresszipcode = value; } }

    }
}
