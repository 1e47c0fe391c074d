/*
 * Holds one row of an employee clearance report as plain settable properties. Each property is
 * backed by a private field, with no validation, conversion or cross-field logic. The class
 * derives from ReportPaginationDTO, so an instance carries that base type's members alongside the
 * ones declared here. Nothing is computed inside, so paired values such as a date and its string
 * form agree only if the caller sets both. Unset members keep C# defaults: null for strings, zero
 * for numbers and DateTime.MinValue for dates.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.PayrollDAL.DTO;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
    /// <summary>
    /// ReportPaginationDTO is the only supertype, so an instance can be passed wherever that base
    /// type is expected; everything declared below is plain storage.
    /// </summary>
    public class EmployeeClearenceReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// An unset instance reports 0 for this id and for the other int fields below, so a caller
        /// cannot tell "never set" apart from a real 0.
        /// </summary>
        private int relievingid;
        private string departmentcode;
        private string departmentname;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// This DateTime and its string twin on the next line are separate fields; nothing formats
        /// one into the other, so updating only the date leaves the old text in place.
        /// </summary>
        private DateTime dateofresignation;
        private string dateofresignationstringformat;
        private string relievingremarks;
        private string remarks;
        private string nocremarks;
        private string particulars;

        /// <summary>
        /// The approval department pair is stored apart from DepartmentCode and DepartmentName
        /// above, so the two pairs can hold different values.
        /// </summary>
        private string approvaldepartmentcode;
        private string approvaldepartmentname;
        private string designation;
        private string worktypename;
        /// <summary>
        /// SlNo is settable and never computed, so numbering rows is the filler's job; two rows may
        /// carry the same value.
        /// </summary>
        private int slno;
        private string approvalstatus;

        /// <summary>
        /// The relieving and reference numbers are strings, so leading zeros and non-digit
        /// characters are kept exactly as given.
        /// </summary>
        private string relievingnumber;
        private DateTime relievingdate;
        private string relievingdatestringformat;
        private string referencenumber;
        private DateTime referencedate;
        /// <summary>
        /// settlementtype, relievingstatus and reason are declared as String, the same
        /// System.String type that the string properties below expose.
        /// </summary>
        private String settlementtype;
        private String relievingstatus;
        private String reason;
        private DateTime dateofintimation;
        private String dateofintimationstringformat;
        /// <summary>
        /// decimal keeps the settlement amount exact in base ten, unlike the double amounts on
        /// RelievingDetailDTO and RelievingSettlementDTO; moving a value between decimal and double
        /// needs an explicit cast in either direction.
        /// </summary>
        private decimal settlementamount;

        /// <summary>
        /// Sex and MaritalStatus are plain int codes; this class maps them to no text and accepts
        /// any int.
        /// </summary>
        private int sex;
        private int maritalstatus;
        private String salutation;

        /// <summary>
        /// The reporting-to block and the department head block below each pair an int id with
        /// code, name and mail text; they are set independently, so the id and the text can
        /// disagree if only one is updated.
        /// </summary>
        private int reportingtoemployeeid;
        private String reportingtoemployeecode;
        private String reportingtoemployeename;
        private String reportingtomailid;

        private int departmentheadid;
        private String headdepartmentcode;
        private String headdepartmentname;
        private String headmailid;

        /// <summary>
        /// The six day counts after DOJ are decimal, so fractional days are kept exactly; none is
        /// derived from the dates, and no sum or ordering among them is enforced here.
        /// </summary>
        private DateTime doj;
        private decimal noticeperiod;
        private decimal otherdays;
        private decimal payfordays;
        private decimal recoverydays;
        private decimal salarydays;
        private decimal terminationdays;
        #region RelievingId
        /// <summary>
        /// The other DTOs in this folder carry a RelievingId of the same int type, so rows for one
        /// relieving can be matched by equal values.
        /// </summary>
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
        /// <summary>
        /// Text form of RelievingDate, stored verbatim; no format is applied or parsed here, so its
        /// layout is whatever the caller wrote.
        /// </summary>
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
        /// <summary>
        /// A never-set instance returns DateTime.MinValue here, so a caller that needs "no date"
        /// must test for that value.
        /// </summary>
        public DateTime DateOfIntimation
        {
            get { return dateofintimation; }
            set { dateofintimation = value; }
        }
        #endregion

        public string DateOfIntimationStringFormat
        {
            get { return dateofintimationstringformat; }
            set { dateofintimationstringformat = value; }
        }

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
        /// <summary>
        /// The lower-case "of" in DateofResignation differs from DateOfIntimation; reflection- or
        /// name-based mapping must use this exact spelling.
        /// </summary>
        public DateTime DateofResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }
        #endregion

        #region DateofResignationStringFormat
        public string DateofResignationStringFormat
        {
            get { return dateofresignationstringformat; }
            set { dateofresignationstringformat = value; }
        }
        #endregion

        #region RelievingRemarks
        /// <summary>
        /// RelievingRemarks, Remarks and NOCRemarks are three distinct strings; none falls back to
        /// another when null.
        /// </summary>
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
        /// <summary>
        /// The property is spelled WorkTypeName though its region label reads WorktypeName; binding
        /// by name must use the property spelling.
        /// </summary>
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
        /// <summary>
        /// Any decimal is accepted, including negative values; no sign or range rule is applied.
        /// </summary>
        public decimal SettlementAmount
        {
            get { return settlementamount; }
            set { settlementamount = value; }
        }
        #endregion

        #region Sex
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
        /// Salutation is stored text and is not derived from Sex or MaritalStatus.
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
        /// <summary>
        /// DepartmentHeadId and ReportingToEmployeeId are separate ints and may hold the same
        /// value; nothing here compares them.
        /// </summary>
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
        /// <summary>
        /// DOJ is stored as given and is not compared with DateofResignation or RelievingDate, so
        /// no order between these dates is checked.
        /// </summary>
        public DateTime DOJ
        {
            get { return doj; }
            set { doj = value; }
        }
        #endregion

        #region NoticePeriod
        /// <summary>
        /// Stored as a decimal count like the other day fields; for example 30 and 2.5 are both
        /// kept exactly as given.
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
        /// <summary>
        /// The six day counts are independent, so any total across them, such as SalaryDays minus
        /// RecoveryDays, must be computed by the caller.
        /// </summary>
        public decimal RecoveryDays 
        {
            get { return recoverydays; }
            set { recoverydays = value; }
        }                
        #endregion
    }
}
