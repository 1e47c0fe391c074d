/*
 * Holds one overtime record as plain data. It carries header values for the transaction type,
 * organisational unit, period, employee, shift and work type. It also holds a list of
 * OverTimeDetailDTO rows, created-by and modified-by values, and a set of mail and mobile contact
 * strings. Every property is a get/set pair over a private field with no validation or side
 * effects, so a value changes only when a caller assigns it. Detail rows are attached through
 * OverTimeDetailArray, and nothing here links a detail's OverTimeId back to this header's
 * OverTimeId.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.OverTime
{
    public class OverTimeDTO
    {
        /// <summary>
        /// Has no initialiser, so an instance that was never assigned reports 0; the same holds for
        /// biztransactiontypeid, ouid and the two audit ids.
        /// </summary>
        private int overtimeid;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private int ouid;
        private string oucode;
        private string ouname;
        /// <summary>
        /// Starts at -1, as do shiftid, worktypeid and employeeid, while every other int field in
        /// this class starts at 0. Code that tests whether one of these four was set must compare
        /// with -1, because 0 is a value a caller can assign.
        /// </summary>
        private int periodid = -1;
        private string periodcode;
        private string periodname;
        private string overtimeovertimenumber;
        /// <summary>
        /// Holds default(DateTime), which is DateTime.MinValue, until assigned; the other three
        /// DateTime fields in this class behave the same way.
        /// </summary>
        private DateTime overtimeovertimedate;
        private DateTime overtimeforthedate;
        private string overtimeremarks;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Shares the -1 start with periodid, so a header built without a shift reads -1, not 0.
        /// </summary>
        private int shiftid = -1;
        private string shiftdescription;
        private int worktypeid = -1;
        private string worktypename;
        private int employeeid = -1;
        /// <summary>
        /// Text kept beside the DateTime field overtimeforthedate. The two are stored apart and
        /// neither setter touches the other, so a caller that changes one must also set the other
        /// if both are read later.
        /// </summary>
        private string overtimetempforthedate;
        /// <summary>
        /// Status and source type are bytes (0 to 255) and the version below is a short. All three
        /// start at 0, and this class attaches no meaning to any particular value.
        /// </summary>
        private byte overtimestatus;
        private short overtimeversion;
        private byte overtimesourcetype;
        /// <summary>
        /// Created along with the instance, so a new DTO reports an empty list rather than null.
        /// The setter can still replace it with null or with a list that other code also holds.
        /// </summary>
        private List<OverTimeDetailDTO> overtimedetailarray = new List<OverTimeDetailDTO>();
        private int overtimecreatedbyid;
        private string overtimecreatedbyname;
        private DateTime overtimecreatedon;
        private int overtimemodifiedbyid;
        private string overtimemodifiedbyname;
        private DateTime overtimemodifiedon;

        /// <summary>
        /// The contact fields from here down are free strings with no format checks, and each one
        /// starts as null.
        /// </summary>
        private string loginmailid;
        private string functionreportingtomailid;
        private string functionreportingtomobilenumber;
        private string adminreportingtomailid;
        private string adminreportingtomobilenumber;
        private string functionandadminreportingtomailid;
        private string functionandadminreportingtomobilenumber;
        private string createdbyuserfunctionreportingtomailid;
        private string createdbyuserfunctionreportingtomobilenumber;
        private string createdbyuseradminreportingtomailid;
        private string createdbyuseradminreportingtomobilenumber;
        private string modifiedbydepartmentheadmailid;
        private string modifiedbydepartmentheadmobilenumber;
        public int OverTimeId
        {
            get { return overtimeid; }
            set { overtimeid = value; }
        }
        public int BIZTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }
        public string BIZTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }
        public string BIZTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }
        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }
        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
        /// <summary>
        /// Returns -1 on an instance whose period was never assigned, because of the field
        /// initialiser above.
        /// </summary>
        public int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }
        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }
        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }
        public string OverTimeOverTimeNumber
        {
            get { return overtimeovertimenumber; }
            set { overtimeovertimenumber = value; }
        }
        public DateTime OverTimeOverTimeDate
        {
            get { return overtimeovertimedate; }
            set { overtimeovertimedate = value; }
        }
        public DateTime OverTimeForTheDate
        {
            get { return overtimeforthedate; }
            set { overtimeforthedate = value; }
        }
        public string OverTimeRemarks
        {
            get { return overtimeremarks; }
            set { overtimeremarks = value; }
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
        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }
        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }
        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
        /// <summary>
        /// Reports -1 until assigned. OverTimeDetailDTO.EmployeeId has no initialiser and reads 0,
        /// so the same unset state looks different in a header and in its detail rows.
        /// </summary>
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string OverTimeTempForTheDate
        {
            get { return overtimetempforthedate; }
            set { overtimetempforthedate = value; }
        }
        public byte OverTimeStatus
        {
            get { return overtimestatus; }
            set { overtimestatus = value; }
        }
        /// <summary>
        /// A short, so incrementing it past 32767 wraps to -32768 in an unchecked context and
        /// throws OverflowException in a checked one. Nothing in this class increments it.
        /// </summary>
        public short OverTimeVersion
        {
            get { return overtimeversion; }
            set { overtimeversion = value; }
        }
        public byte OverTimeSourcetype
        {
            get { return overtimesourcetype; }
            set { overtimesourcetype = value; }
        }
        /// <summary>
        /// The getter returns the stored list itself, not a copy, so Add or Remove on the result
        /// changes this DTO. The setter keeps the caller's reference in the same way, so later
        /// changes through that reference show up here too.
        /// </summary>
        public List<OverTimeDetailDTO> OverTimeDetailArray
        {
            get { return overtimedetailarray; }
            set { overtimedetailarray = value; }
        }

        public int OverTimeCreatedById
        {
            get { return overtimecreatedbyid; }
            set { overtimecreatedbyid = value; }
        }
        public string OverTimeCreatedByName
        {
            get { return overtimecreatedbyname; }
            set { overtimecreatedbyname = value; }
        }
        /// <summary>
        /// Only stored here: nothing in this class stamps the created or modified values.
        /// OverTimeCreatedOn and OverTimeModifiedOn read DateTime.MinValue unless a caller sets
        /// them.
        /// </summary>
        public DateTime OverTimeCreatedOn
        {
            get { return overtimecreatedon; }
            set { overtimecreatedon = value; }
        }
        public int OverTimeModifiedById
        {
            get { return overtimemodifiedbyid; }
            set { overtimemodifiedbyid = value; }
        }
        public string OverTimeModifiedByName
        {
            get { return overtimemodifiedbyname; }
            set { overtimemodifiedbyname = value; }
        }
        public DateTime OverTimeModifiedOn
        {
            get { return overtimemodifiedon; }
            set { overtimemodifiedon = value; }
        }

        /// <summary>
        /// Returns whatever string was last assigned, or null, and the contact properties below
        /// behave the same way.
        /// </summary>
        public string LoginMailId
        {
            get { return loginmailid; }
            set { loginmailid = value; }
        }
        public string FunctionReportingToMailId
        {
            get { return functionreportingtomailid; }
            set { functionreportingtomailid = value; }
        }
        public string FunctionReportingToMobileNumber
        {
            get { return functionreportingtomobilenumber; }
            set { functionreportingtomobilenumber = value; }
        }
        public string AdminReportingToMailId
        {
            get { return adminreportingtomailid; }
            set { adminreportingtomailid = value; }
        }
        public string AdminReportingToMobileNumber
        {
            get { return adminreportingtomobilenumber; }
            set { adminreportingtomobilenumber = value; }
        }
        public string FunctionAndAdminReportingToMailId
        {
            get { return functionandadminreportingtomailid; }
            set { functionandadminreportingtomailid = value; }
        }
        public string FunctionAndAdminReportingToMobileNumber
        {
            get { return functionandadminreportingtomobilenumber; }
            set { functionandadminreportingtomobilenumber = value; }
        }
        public string CreatedByUserFunctionReportingToMailId
        {
            get { return createdbyuserfunctionreportingtomailid; }
            set { createdbyuserfunctionreportingtomailid = value; }
        }
        public string CreatedByUserFunctionReportingToMobileNumber
        {
            get { return createdbyuserfunctionreportingtomobilenumber; }
            set { createdbyuserfunctionreportingtomobilenumber = value; }
        }
        public string CreatedByUserAdminReportingToMailId
        {
            get { return createdbyuseradminreportingtomailid; }
            set { createdbyuseradminreportingtomailid = value; }
        }
        public string CreatedByUserAdminReportingToMobileNumber
        {
            get { return createdbyuseradminreportingtomobilenumber; }
            set { createdbyuseradminreportingtomobilenumber = value; }
        }
        public string ModifiedByDepartmentHeadMailId
        {
            get { return modifiedbydepartmentheadmailid; }
            set { modifiedbydepartmentheadmailid = value; }
        }
        public string ModifiedByDepartmentHeadMobileNumber
        {
            get { return modifiedbydepartmentheadmobilenumber; }
            set { modifiedbydepartmentheadmobilenumber = value; }
        }
    }
}
