/*
 * Gathers what one relieving printout needs into a single object. It repeats the employee,
 * department, approval, reporting, date and day-count properties of EmployeeClearenceReportDTO,
 * and adds account and bank text, salary grade, pay period, service period, served days, a pay
 * configuration id and three child lists. With no shared base type, values move from that report
 * DTO only by copying each property. Every member is a stored get/set with no validation or
 * derivation. The lists hold RelievingPrintingSettlementDTO, RelievingPrintingDetailReportDTO and
 * RelievingPrintingSalaryDetailDTO rows and are null until assigned.
 */
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.PayrollDAL.DTO;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
    /// <summary>
    /// Shares property names and types with EmployeeClearenceReportDTO but not its
    /// ReportPaginationDTO base, so it cannot be passed where that base type is expected.
    /// </summary>
    public class RelievingPrintingReportDTO
    {
        private int relievingid;
        private string departmentcode;
        private string departmentname;
        private string employeecode;
        private string employeename;
        private DateTime dateofresignation;
        private string dateofresignationstringformat;
        private string relievingremarks;
        private string remarks;
        private string nocremarks;
        private string particulars;

        private string approvaldepartmentcode;
        private string approvaldepartmentname;
        private string designation;
        private string worktypename;
        private int slno;
        private string approvalstatus;

        /// <summary>
        /// The relieving number is a string, so any leading zeros or separators are kept as given.
        /// </summary>
        private string relievingnumber;
        private DateTime relievingdate;
        private string relievingdatestringformat;
        private string referencenumber;
        private DateTime referencedate;
        private String settlementtype;
        private String relievingstatus;
        private String reason;
        private DateTime dateofintimation;
        private String dateofintimationstringformat;
        private decimal settlementamount;

        private int sex;
        private int maritalstatus;
        private String salutation;

        private int reportingtoemployeeid;
        private String reportingtoemployeecode;
        private String reportingtoemployeename;
        private String reportingtomailid;

        private int departmentheadid;
        private String headdepartmentcode;
        private String headdepartmentname;
        private String headmailid;

        /// <summary>
        /// The salary grade id, code and name are three separate stored values; the code and name
        /// are not looked up from the id.
        /// </summary>
        private int salarygradeid;
        private string salarygradecode;
        private string salarygradename;

        /// <summary>
        /// EmployeeId has no counterpart on EmployeeClearenceReportDTO, which identifies the
        /// employee only by code and name.
        /// </summary>
        private int employeeid;
        private DateTime doj;
        /// <summary>
        /// dateofreliving is distinct from relievingdate above; both default to DateTime.MinValue
        /// and nothing keeps them equal.
        /// </summary>
        private DateTime dateofreliving;
        /// <summary>
        /// Account and bank text is stored as given; no format check is made on AccountNumber or
        /// IFSC.
        /// </summary>
        private String accountnumber;
        private String branchname;
        private String bankname;
        private String ifsc;
        private String oudisplayname;
        private String payperiodcode;
        private String payperiodname;
        /// <summary>
        /// The amount in words is a separate string and is not produced from settlementamount here,
        /// so the two agree only if the caller writes both from the same value.
        /// </summary>
        private String settlementamountinwords;

        /// <summary>
        /// serviceperiod is free text while serveddays is a whole number of days; neither is
        /// computed from DOJ or DateofReliving.
        /// </summary>
        private string serviceperiod;
        private int serveddays;
        private int payconfigurationid;

        /// <summary>
        /// The three lists have no initialiser, so each is null on a new instance; code that adds
        /// rows must first assign a list, and code that enumerates must allow for null.
        /// </summary>
        IList<RelievingPrintingSettlementDTO> relievingprintingsettlementarray;
        IList<RelievingPrintingDetailReportDTO> relievingdetailreportarray;
        IList<RelievingPrintingSalaryDetailDTO> relievingprintingsalaryarray;

        /// <summary>
        /// These six day counts are decimal while ServedDays is int, so arithmetic that mixes them
        /// converts ServedDays to decimal implicitly.
        /// </summary>
        private decimal noticeperiod;
        private decimal otherdays;
        private decimal payfordays;
        private decimal recoverydays;
        private decimal salarydays;
        private decimal terminationdays;

    /// <summary>
    /// Declared outside any region and ahead of the other properties, but stored the same way; 0 is
    /// returned when unset.
    /// </summary>
    public int PayConfigurationId
    {
        get { return payconfigurationid; }
        set { payconfigurationid = value; }
    }

        #region AccountNumber
        public string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }
        #endregion

        #region SettlementAmountInWords
        /// <summary>
        /// For example, SettlementAmount may be 1500.50 while this string is still null because it
        /// was never written, so a reader must handle null.
        /// </summary>
        public string SettlementAmountInWords
        {
            get { return settlementamountinwords; }
            set { settlementamountinwords = value; }
        }
        #endregion

        #region ServicePeriod
        public string ServicePeriod
        {
            get { return serviceperiod; }
            set { serviceperiod = value; }
        }
        #endregion

        #region RelievingPrintingSettlementArray
        /// <summary>
        /// The setter stores the list reference and the getter returns that same reference, so
        /// adding to the returned list changes the list this object holds.
        /// </summary>
        public IList<RelievingPrintingSettlementDTO> RelievingPrintingSettlementArray
        {
            get { return relievingprintingsettlementarray; }
            set { relievingprintingsettlementarray = value; }
        }
        #endregion

        #region RelievingDetailReportArray
        /// <summary>
        /// Each entry carries its own RelievingId; nothing here checks that it matches this
        /// object's RelievingId.
        /// </summary>
        public IList<RelievingPrintingDetailReportDTO> RelievingDetailReportArray
        {
            get { return relievingdetailreportarray; }
            set { relievingdetailreportarray = value; }
        }
        #endregion

        #region RelievingPrintingSalaryArray
        /// <summary>
        /// Entries keep the order of the assigned list; no sorting by PayConfigurationDetailSlNo
        /// happens here.
        /// </summary>
        public IList<RelievingPrintingSalaryDetailDTO> RelievingPrintingSalaryArray
        {
            get { return relievingprintingsalaryarray; }
            set { relievingprintingsalaryarray = value; }
        }
        #endregion

        #region EmployeeId
        /// <summary>
        /// 0 until set, so a fresh instance cannot be told apart from one whose EmployeeId really
        /// is 0.
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        #endregion

        #region RelievingId
        public int RelievingId
        {
            get { return relievingid; }
            set { relievingid = value; }
        }
        #endregion

        #region RelievingNumber
        public string RelievingNumber
        {
            get { return relievingnumber; }
            set { relievingnumber = value; }
        }
        #endregion

        #region RelievingDate
        public DateTime RelievingDate
        {
            get { return relievingdate; }
            set { relievingdate = value; }
        }
        #endregion 

        #region RelievingDateStringFormat
        public string RelievingDateStringFormat
        {
            get { return relievingdatestringformat; }
            set { relievingdatestringformat = value; }
        }
        #endregion

        #region ReferenceNumber
        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }
        #endregion  

        #region DateOfIntimation
        public DateTime DateOfIntimation
        {
            get { return dateofintimation; }
            set { dateofintimation = value; }
        }
        #endregion  

        #region DateOfIntimationStringFormat
        public string DateOfIntimationStringFormat
        {
            get { return dateofintimationstringformat; }
            set { dateofintimationstringformat = value; }
        }
        #endregion  

        #region ReferenceDate
        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }
        #endregion

        #region DepartmentCode
        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }
        #endregion

        #region DepartmentName
        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }
        #endregion

        #region ApprovalDepartmentCode
        public string ApprovalDepartmentCode
        {
            get { return approvaldepartmentcode; }
            set { approvaldepartmentcode = value; }
        }
        #endregion

        #region ApprovalDepartmentName
        public string ApprovalDepartmentName
        {
            get { return approvaldepartmentname; }
            set { approvaldepartmentname = value; }
        }
        #endregion

        #region EmployeeCode
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        #endregion

        #region EmployeeName
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        #endregion

        #region DateofResignation
        public DateTime DateofResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }
        #endregion

        #region DateofResignationStringFormat
        /// <summary>
        /// Text for DateofResignation, stored apart from it; updating the DateTime leaves this
        /// string unchanged.
        /// </summary>
        public string DateofResignationStringFormat
        {
            get { return dateofresignationstringformat; }
            set { dateofresignationstringformat = value; }
        }
        #endregion

        #region RelievingRemarks
        public string RelievingRemarks
        {
            get { return relievingremarks; }
            set { relievingremarks = value; }
        }
        #endregion

        #region Remarks
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        #endregion

        #region NOCRemarks
        public string NOCRemarks
        {
            get { return nocremarks; }
            set { nocremarks = value; }
        }
        #endregion

        #region Particulars
        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        #endregion

        #region SlNo
        public int SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
        #endregion  

        #region ApprovalStatus
        public string ApprovalStatus
        {
            get { return approvalstatus; }
            set { approvalstatus = value; }
        }
        #endregion

        #region Designation
        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        #endregion

        #region WorktypeName
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
        #endregion


        #region RelievingStatus
        public string RelievingStatus
        {
            get { return relievingstatus; }
            set { relievingstatus = value; }
        }
        #endregion

        #region SettlementType
        public string SettlementType
        {
            get { return settlementtype; }
            set { settlementtype = value; }
        }
        #endregion

        #region Reason
        public string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        #endregion

        #region SettlementAmount
        public decimal SettlementAmount
        {
            get { return settlementamount; }
            set { settlementamount = value; }
        }
        #endregion

        #region Sex
        /// <summary>
        /// Int code stored as given; no enumeration restricts the values.
        /// </summary>
        public int Sex
        {
            get { return sex; }
            set { sex = value; }
        }
        #endregion   
   
        #region MaritalStatus
        public int MaritalStatus
        {
            get { return maritalstatus; }
            set { maritalstatus = value; }
        }
        #endregion

        #region Salutation
        /// <summary>
        /// Stored text that is not derived from Sex or MaritalStatus.
        /// </summary>
        public string Salutation
        {
            get { return salutation; }
            set { salutation = value; }
        }
        #endregion

        #region ReportingToEmployeeId
        public int ReportingToEmployeeId
        {
            get { return reportingtoemployeeid; }
            set { reportingtoemployeeid = value; }
        }
        #endregion   

        #region ReportingToEmployeeCode
        public string ReportingToEmployeeCode
        {
            get { return reportingtoemployeecode; }
            set { reportingtoemployeecode = value; }
        }
        #endregion

        #region ReportingToEmployeeName
        public string ReportingToEmployeeName
        {
            get { return reportingtoemployeename; }
            set { reportingtoemployeename = value; }
        }
        #endregion

        #region ReportingToMailId
        public string ReportingToMailId
        {
            get { return reportingtomailid; }
            set { reportingtomailid = value; }
        }
        #endregion  

        #region DepartmentHeadId
        public int DepartmentHeadId
        {
            get { return departmentheadid; }
            set { departmentheadid = value; }
        }
        #endregion 

        #region HeadDepartmentCode
        public string HeadDepartmentCode
        {
            get { return headdepartmentcode; }
            set { headdepartmentcode = value; }
        }
        #endregion

        #region HeadDepartmentName
        public string HeadDepartmentName
        {
            get { return headdepartmentname; }
            set { headdepartmentname = value; }
        }
        #endregion

        #region HeadMailId
        public string HeadMailId
        {
            get { return headmailid; }
            set { headmailid = value; }
        }
        #endregion

        #region DOJ
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }
        #endregion

        #region DateofReliving
        /// <summary>
        /// Name-based binding must match the exact spelling DateofReliving, which differs from the
        /// Relieving prefix used elsewhere.
        /// </summary>
        public DateTime DateofReliving
        {
            get { return dateofreliving; }
            set { dateofreliving= value; }
        }
        #endregion

        #region PayPeriodCode
        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }
        #endregion

        #region PayPeriodName
        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }
        #endregion

        #region BranchName
        public string BranchName
        {
            get { return branchname; }
            set { branchname = value; }
        }
        #endregion

        #region BankName
        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }
        #endregion

        #region IFSC
        /// <summary>
        /// Stored verbatim; no length or character check is applied.
        /// </summary>
        public string IFSC
        {
            get { return ifsc; }
            set { ifsc = value; }
        }
        #endregion

        #region OUDisplayName
        /// <summary>
        /// A single stored string with no code or id alongside it in this class.
        /// </summary>
        public string OUDisplayName
        {
            get { return oudisplayname; }
            set { oudisplayname = value; }
        }
        #endregion

        #region SalaryGradeId
        public int SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value; }
        }
        #endregion

        #region SalaryGradeCode
        public string SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }
        #endregion

        #region SalaryGradeName
        public string SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
        }
        #endregion

        #region NoticePeriod
        /// <summary>
        /// Decimal day count stored as given; for example, a NoticePeriod of 30 and RecoveryDays of
        /// 5 yield no derived value here, so the caller must compute any difference.
        /// </summary>
        public decimal NoticePeriod
        {
            get { return noticeperiod; }
            set { noticeperiod = value; }
        }                
        #endregion

        #region OtherDays
        public decimal OtherDays
        {
            get { return otherdays; }
            set { otherdays = value; }
        }                
        #endregion

        #region SalaryDays
        public decimal SalaryDays
        {
            get { return salarydays; }
            set { salarydays = value; }
        }                
        #endregion

        #region PayForDays
        public decimal PayForDays
        {
            get { return payfordays; }
            set { payfordays = value; }
        }                 
        #endregion

        #region TerminationDays
        public decimal TerminationDays
        {
            get { return terminationdays; }
            set { terminationdays = value; }
        }                
        #endregion

        #region RecoveryDays
        public decimal RecoveryDays 
        {
            get { return recoverydays; }
            set { recoverydays = value; }
        }                
        #endregion

        #region ServedDays
        /// <summary>
        /// ServedDays is an int, so a value like 12.5 from the decimal day fields must be cast
        /// before it can be stored; the cast truncates toward zero, giving 12.
        /// </summary>
        public int ServedDays
        {
            get { return serveddays; }
            set { serveddays = value; }
        }
        #endregion

    }
}
