/*
 * Carries one periodic record for a pay period. It holds the pay group, OU, employee, DA group and
 * pay configuration it refers to, each as an id plus code and name, along with a list of
 * PeriodicAddon objects, audit values and a set of extra display, party, work and contact values.
 * The only logic is in the PeriodicApplicable setter. That setter also fills
 * PeriodicApplicableValue with the name of the matching Gb4EnumDTO.PayRevisionApplicable member,
 * so the text matches the byte only if the byte is set last. Several ids start at -1 and several
 * strings start at "" rather than 0 and null, so unset fields read as those values.
 */
using System;
using System.Collections.Generic;
using Jallario.DevadminDAL.DTO.Enum;
namespace Evrenia.PayrollDAL.DTO.Periodic
{
    #region ASPX.CS HELPER DTO

    public class PeriodicDTO
    {

        #region Private fields
       
        private int periodicid;
        private int payperiodid;
        private string payperiodcode;
        /// <summary>
        /// Only the PeriodicApplicable setter writes this field, and that setter refreshes
        /// PeriodicApplicableValue at the same time.
        /// </summary>
        private byte periodicapplicable;

        /// <summary>
        /// Starts at -1, so a record without a pay group reads as -1 rather than 0; the code and
        /// name stay null until set.
        /// </summary>
        private int paygroupid = -1;
        private string paygroupcode;
        private string paygroupname;

        private int ouid;
        private string oucode;
        private string ouname;

        private int employeeid;
        private string employeecode;
        private string employeename;
        private short employeesortorder;

        /// <summary>
        /// Backs the DAGroupId property despite the different name; like the pay group id it starts
        /// at -1.
        /// </summary>
        private int periodicdagroup = -1;
        private string dagroupcode;
        private string dagroupName;

        private int payconfigurationid;
        private string payconfigurationcode;
        private string payconfigurationname;

        /// <summary>
        /// Not initialised, so PeriodicAddon is null on a new instance, and a list must be assigned
        /// before anything can be added to it.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.PeriodicAddon> periodicaddon;

        private byte periodicstatus;
        private short periodicversion;
        private int periodiccreatedbyid;
        private DateTime periodiccreatedon;
        private int periodicmodifiedbyid;
        private DateTime periodicmodifiedon;

        // Control Properties
        private string periodicapplicablevalue;
        /// <summary>
        /// A long, so counts above int's 2,147,483,647 still fit.
        /// </summary>
        private long numberofrecords;
        /// <summary>
        /// Starts as "", so Label is never null unless a caller sets it to null.
        /// </summary>
        private string label = "";

        /// <summary>
        /// These ids also start at -1, giving -1 rather than 0 as the unset reading, as with
        /// PayGroupId and DAGroupId.
        /// </summary>
        private int mmdetailid = -1;

        private int mainsubtypeid = -1;
        private string mainsubtypecode;
        private string mainsubtypename;

        private int monthlyattendanceid = -1;

        /// <summary>
        /// The party and work code strings start as "", while OrderNumber and OrderDate start as
        /// null. OrderDate is a string, so no date parsing or validation happens here.
        /// </summary>
        private string partycode = "";
        private string partyname = "";
        private string partybranchcode = "";
        private string partybranchname = "";

        private string worktypecode = "";
        private string worksubtypecode = "";
        /// <summary>
        /// No initialiser, so WorkExcelTypeId reads 0 when unset, unlike the -1 ids above it.
        /// </summary>
        private int workexceltypeid;
        private string workexceltypecode = "";
        private string workexceltypename = "";
        private string ordernumber;
        private string orderdate;

        /// <summary>
        /// An unset wage rate reads as 0, because decimal is a value type.
        /// </summary>
        private decimal wagerate;

        /// <summary>
        /// The function and admin reporting contact values are free strings with no format check,
        /// and they are null until set.
        /// </summary>
        private string functionreportingtomailid;
        private string functionreportingtomobilenumber;

        private string adminreportingtomailid;
        private string adminreportingtomobilenumber;

        #endregion

        #region Public Properties

        public int PeriodicId
        {
            get { return periodicid; }
            set { periodicid = value; }
        }

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        /// <summary>
        /// Setting this overwrites PeriodicApplicableValue, so text assigned there earlier is lost,
        /// and assigning PeriodicApplicableValue afterwards replaces the enum name. On a new
        /// instance the byte is 0 but PeriodicApplicableValue is null, because field initialisation
        /// does not run this setter.
        /// </summary>
        public byte PeriodicApplicable
        {
            get { return periodicapplicable; }
            set
            {
                periodicapplicable = value;
                // Casts the just-stored byte to Gb4EnumDTO.PayRevisionApplicable and keeps the
                // member name. A byte with no matching member becomes its digits; for example, 200
                // gives "200" if no member has that value.
                PeriodicApplicableValue = ((Gb4EnumDTO.PayRevisionApplicable)PeriodicApplicable).ToString();
            }
        }

        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }

        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }

        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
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

        public int EmployeeId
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

        public short EmployeeSortOrder
        {
            get { return employeesortorder; }
            set { employeesortorder = value; }
        }

        /// <summary>
        /// Reads and writes the periodicdagroup field, so a new record returns -1 here.
        /// </summary>
        public int DAGroupId
        {
            get { return periodicdagroup; }
            set { periodicdagroup = value; }
        }

        public string DAGroupCode
        {
            get { return dagroupcode; }
            set { dagroupcode = value; }
        }

        public string DAGroupName
        {
            get { return dagroupName; }
            set { dagroupName = value; }
        }

        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }

        public string PayConfigurationCode
        {
            get { return payconfigurationcode; }
            set { payconfigurationcode = value; }
        }

        public string PayConfigurationName
        {
            get { return payconfigurationname; }
            set { payconfigurationname = value; }
        }

        /// <summary>
        /// Returns the stored list reference itself, or null if none has been assigned; edits
        /// through it change this record's add-ons.
        /// </summary>
        public IList<Evrenia.PayrollDAL.Poco.PeriodicAddon> PeriodicAddon
        {
            get { return periodicaddon; }
            set { periodicaddon = value; }
        }

        public byte PeriodicStatus
        {
            get { return periodicstatus; }
            set { periodicstatus = value; }
        }

        public short PeriodicVersion
        {
            get { return periodicversion; }
            set { periodicversion = value; }
        }

        public int PeriodicCreatedById
        {
            get { return periodiccreatedbyid; }
            set { periodiccreatedbyid = value; }
        }

        public DateTime PeriodicCreatedOn
        {
            get { return periodiccreatedon; }
            set { periodiccreatedon = value; }
        }

        public int PeriodicModifiedById
        {
            get { return periodicmodifiedbyid; }
            set { periodicmodifiedbyid = value; }
        }

        public DateTime PeriodicModifiedOn
        {
            get { return periodicmodifiedon; }
            set { periodicmodifiedon = value; }
        }

        /// <summary>
        /// A plain string with no link back to the byte: setting it leaves PeriodicApplicable
        /// unchanged, and the next PeriodicApplicable assignment overwrites it.
        /// </summary>
        public string PeriodicApplicableValue
        {
            get { return periodicapplicablevalue; }
            set { periodicapplicablevalue = value; }
        }

        public long NumberOfRecords
        {
            get { return numberofrecords; }
            set { numberofrecords = value; }
        }

        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        public int MMDetailId
        {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }

        public int MainSubTypeId
        {
            get { return mainsubtypeid; }
            set { mainsubtypeid = value; }
        }
        public string MainSubTypeCode
        {
            get { return mainsubtypecode; }
            set { mainsubtypecode = value; }
        }
        public string MainSubTypeName
        {
            get { return mainsubtypename; }
            set { mainsubtypename = value; }
        }

        /// <summary>
        /// Reads -1 until a monthly attendance id is assigned.
        /// </summary>
        public int MonthlyAttendanceId
        {
            get { return monthlyattendanceid; }
            set { monthlyattendanceid = value; }
        }

        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }

        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        public string WorkSubTypeCode
        {
            get { return worksubtypecode; }
            set { worksubtypecode = value; }
        }

        public int WorkExcelTypeId
        {
            get { return workexceltypeid; }
            set { workexceltypeid = value; }
        }

        public string WorkExcelTypeCode
        {
            get { return workexceltypecode; }
            set { workexceltypecode = value; }
        }

        public string WorkExcelTypeName
        {
            get { return workexceltypename; }
            set { workexceltypename = value; }
        }

        public string OrderNumber
        {
            get { return ordernumber; }
            set { ordernumber = value; }
        }

        /// <summary>
        /// Kept as text, so ordering or comparing dates here works on the string, not on a date
        /// value.
        /// </summary>
        public string OrderDate
        {
            get { return orderdate; }
            set { orderdate = value; }
        }

        public decimal WageRate {
            get {
                return wagerate;
            }
            set {
                wagerate = value;
            }
        }

        public string FunctionReportingToMailId {
            get {
                return functionreportingtomailid;
            }
            set {
                functionreportingtomailid = value;
            }
        }
        public string FunctionReportingToMobileNumber {
            get {
                return functionreportingtomobilenumber;
            }
            set {
                functionreportingtomobilenumber = value;
            }
        }

        public string AdminReportingToMailId {
            get {
                return adminreportingtomailid;
            }
            set {
                adminreportingtomailid = value;
            }
        }
        public string AdminReportingToMobileNumber {
            get {
                return adminreportingtomobilenumber;
            }
            set {
                adminreportingtomobilenumber = value;
            }
        }

        #endregion
    }

    #endregion

}
