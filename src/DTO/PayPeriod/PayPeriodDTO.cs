/*
 * Holds one pay period: its dates, attendance and overtime settings, posting switches, audit
 * fields and applicable unit and configuration strings, plus a larger struct of id, code, name and
 * related values. Most properties just store a value, but the three type setters also write a
 * display name taken from enums in Gb4EnumDTO, so each type byte and its name string change
 * together when the byte is set. Several dates, an id and some switches get non-default starting
 * values, so a new object is not all zeros. The applicable ids and names are plain strings, and
 * nothing in this class splits, checks or matches them.
 */
using System;



using Jallario.DevadminDAL.DTO.Enum;



namespace Evrenia.PayrollDAL.DTO.PayPeriod

{
    public class PayPeriodDTO

    {

        //Properties

        #region Properties



        private int payperiodid;

        private byte payperiodisvisible;

        /// <summary>
        /// Has no initializer, so it starts null like every other string in this class; no string
        /// here is defaulted to empty.
        /// </summary>
        private string periodcode; 

        private string periodname;

        private string payperiodcode;

        private string payperiodname;

        private DateTime payperiodfromdate;

        private DateTime payperiodtodate;

        private DateTime payperiodpaydate; 

        private byte payperiodperiodtype;

        private byte payperiodaddendancetype;

        private byte payperiodovertimetype;

        private double payperiodworkingdays;

        private string payperiodremarks;

        private DateTime payperiodaccountdate;

        private short payperiodtotaldays;

        private byte payperiodispayroll2taxpost;

        private byte payperiodistax2payrollpost;

        private string payperioddisplayname;

        private double payperiodpayfordays;

        private byte payperiodisregistercreation;

        private short payperiodsortorder;

        private byte payperiodstatus;

        private short payperiodversion;

        private byte payperiodsourcetype;

        private int payperiodcreatedbyid;

        private string payperiodcreatedbyname;

        private DateTime payperiodcreatedon;

        private int payperiodmodifiedbyid;

        private string payperiodmodifiedbyname;

        private DateTime payperiodmodifiedon;

		/// <summary>
		/// Filled by the PayPeriodPeriodType setter. It is null on a new object until that setter
		/// runs or a caller assigns it.
		/// </summary>
		private string  payperiodperiodtypename;

        private string payperiodaddendancetypename;

        private string  payperiodovertimetypename;

        /// <summary>
        /// The Temp fields have no initializers and no link to the other fields; each property just
        /// stores what a caller gives it.
        /// </summary>
        private int tempispayroll2taxpost;

        private int tempistax2paurollpost;

        /// <summary>
        /// Any list format inside these strings is up to the caller, since this class neither
        /// parses nor validates them.
        /// </summary>
        private string payperiodapplicableouids;

        private string payperiodapplicableounames;

        private string payperiodapplicablepayconfigids;

        private string payperiodapplicablepayconfignames;

        private int temppostingstatus;

        private int temppayconfigid;

        private int tempworkouid;

        private int tempemployeeid;

        /// <summary>
        /// Starts at -1 at construction while payperiodid starts at 0, so the two ids begin with
        /// different values.
        /// </summary>
        private int periodid = -1;

        /// <summary>
        /// (byte)0 matches the byte default, so this initializer changes nothing for a new object.
        /// </summary>
        private byte payperiodiswithoutattendance = (byte)0;

        /// <summary>
        /// The default lock date is today at midnight, local time.
        /// </summary>
        private DateTime payperiodlockdate = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);

        /// <summary>
        /// Defaults to 1 Jan 1899 rather than DateTime.MinValue, so an unset arrear range starts at
        /// that date instead of year 1.
        /// </summary>
        private DateTime payperiodarrearperiodfrom = new DateTime(1899, 1, 1);

        /// <summary>
        /// new DateTime(9999, 12, 31) is midnight at the start of that day, not DateTime.MaxValue.
        /// With the default from date, an unset arrear range runs from 1 Jan 1899 00:00 to 31 Dec
        /// 9999 00:00.
        /// </summary>
        private DateTime payperiodarrearperiodto = new DateTime(9999, 12, 31);

        /// <summary>
        /// Starts at 1 while payperiodstatus starts at 0. The two are separate fields, and neither
        /// property updates the other.
        /// </summary>
        private byte payperiodtypestatus = 1;

        private byte payperiodadvanceposttype = 0;

        /// <summary>
        /// An int, unlike the byte switches, starting at 0.
        /// </summary>
        private int updatedeleterequired = 0;
        #endregion



        //Let Get

        #region Let Get

        public int PayPeriodId

        {

            get { return payperiodid; }

            set { payperiodid = value; }

        }
        public int PeriodId

        {
            get { return periodid; }

            set { periodid = value; }

        }
        /// <summary>
        /// PeriodCode and PeriodName are stored apart from PayPeriodCode and PayPeriodName, and no
        /// property copies one pair into the other.
        /// </summary>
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

        public string PayPeriodCode

        {

            get { return payperiodcode; }

            set { payperiodcode = value; }

        }
        public string PayPeriodName
        {

            get { return payperiodname; }

            set { payperiodname = value; }

        }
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
        public DateTime PayPeriodPayDate

        {

            get { return payperiodpaydate; }

            set { payperiodpaydate = value; }

        }
        /// <summary>
        /// Setting this directly leaves PayPeriodPeriodType unchanged. A later byte assignment
        /// overwrites it, and a name assigned after the byte can disagree with it.
        /// </summary>
        public string PayPeriodPeriodTypeName
        {
            get { return payperiodperiodtypename; }
            set { payperiodperiodtypename = value; }
        }
        public byte PayPeriodPeriodType

        {

            get { return payperiodperiodtype; }

            set
            {
                // The field must be written first, because the next line reads it back through the
                // getter; swapping the lines would name the previous value.
                payperiodperiodtype = value;

                // Casts the byte to Gb4EnumDTO.PayPeriodPeriodType and stores the ToString text.
                // For a non-Flags enum, a byte with no named member comes back as digits, so a
                // byte of 9 without a member is stored as "9".
                PayPeriodPeriodTypeName = ((Gb4EnumDTO.PayPeriodPeriodType)PayPeriodPeriodType).ToString();
            }

        }
        public string PayPeriodAddendanceTypeName
        {
            get { return payperiodaddendancetypename; }
            set { payperiodaddendancetypename = value; }
        }
        /// <summary>
        /// Uses the same store-then-name order as the period type setter, with
        /// Gb4EnumDTO.PayPeriodAddendanceType.
        /// </summary>
        public byte PayPeriodAddendanceType

        {

            get { return payperiodaddendancetype; }

            set
            {
                payperiodaddendancetype = value;

                PayPeriodAddendanceTypeName = ((Gb4EnumDTO.PayPeriodAddendanceType)PayPeriodAddendanceType).ToString();
            }

        }
        /// <summary>
        /// When copying from a record that holds both values, setting the name before the byte has
        /// no lasting effect, because the byte setter replaces it; setting it after keeps the
        /// record's name.
        /// </summary>
        public string PayPeriodOvertimeTypeName
        {
            get { return payperiodovertimetypename; }
            set { payperiodovertimetypename = value; }
        }
        public byte PayPeriodOvertimeType

        {

            get { return payperiodovertimetype; }

            set
            {
                payperiodovertimetype = value;

                // Throws nothing for an unknown byte. For a non-Flags enum, the name simply
                // becomes the number as text.
                PayPeriodOvertimeTypeName = ((Gb4EnumDTO.PayPeriodOvertimeType)PayPeriodOvertimeType).ToString();
            }

        }
        /// <summary>
        /// A double, so fractional counts such as 22.5 days fit. PayPeriodPayForDays is also a
        /// double, while PayPeriodTotalDays is a short.
        /// </summary>
        public double PayPeriodWorkingDays

        {

            get { return payperiodworkingdays; }

            set { payperiodworkingdays = value; }

        }
        public string PayPeriodRemarks

        {

            get { return payperiodremarks; }

            set { payperiodremarks = value; }

        }
        public DateTime PayPeriodAccountDate

        {

            get { return payperiodaccountdate; }

            set { payperiodaccountdate = value; }

        }
        public short PayPeriodTotalDays

        {

            get { return payperiodtotaldays; }

            set { payperiodtotaldays = value; }

        }
        /// <summary>
        /// A byte switch accepting 0 to 255. The Temp int properties near the end are separate and
        /// are not kept in step with it.
        /// </summary>
        public byte PayPeriodIsPayroll2TaxPost

        {

            get { return payperiodispayroll2taxpost; }

            set { payperiodispayroll2taxpost = value; }

        }
        public byte PayPeriodIsTax2PayrollPost

        {

            get { return payperiodistax2payrollpost; }

            set { payperiodistax2payrollpost = value; }

        }
        public double PayPeriodPayForDays

        {

            get { return payperiodpayfordays; }

            set { payperiodpayfordays = value; }

        }
        /// <summary>
        /// Reads 0 on a new object because of the explicit initializer.
        /// </summary>
        public byte PayPeriodIsWithoutAttendance

        {

            get { return payperiodiswithoutattendance; }

            set { payperiodiswithoutattendance = value; }

        }
        public short PayPeriodSortOrder

        {

            get { return payperiodsortorder; }

            set { payperiodsortorder = value; }

        }
        public byte PayPeriodStatus

        {

            get { return payperiodstatus; }

            set { payperiodstatus = value; }

        }
        public byte PayPeriodSourceType

        {

            get { return payperiodsourcetype; }

            set { payperiodsourcetype = value; }

        }
        public short PayPeriodVersion

        {

            get { return payperiodversion; }

            set { payperiodversion = value; }

        }
        /// <summary>
        /// The default is computed at construction, so objects built on either side of midnight
        /// start with different lock dates. SpecifyKind gives the value Kind Unspecified instead of
        /// the Local kind that DateTime.Today carries.
        /// </summary>
        public DateTime PayPeriodLockDate

        {

            get { return payperiodlockdate; }

            set { payperiodlockdate = value; }

        }
        public int PayPeriodCreatedById

        {

            get { return payperiodcreatedbyid; }

            set { payperiodcreatedbyid = value; }

        }
        public string PayPeriodCreatedByName

        {

            get { return payperiodcreatedbyname; }

            set { payperiodcreatedbyname = value; }

        }
        public DateTime PayPeriodCreatedOn

        {

            get { return payperiodcreatedon; }

            set { payperiodcreatedon = value; }

        }
        public int PayPeriodModifiedById

        {

            get { return payperiodmodifiedbyid; }

            set { payperiodmodifiedbyid = value; }

        }
        public string PayPeriodModifiedByName

        {

            get { return payperiodmodifiedbyname; }

            set { payperiodmodifiedbyname = value; }

        }
        public DateTime PayPeriodModifiedOn

        {

            get { return payperiodmodifiedon; }

            set { payperiodmodifiedon = value; }

        }
        public int UpdateDeleteRequired
        {

            get { return updatedeleterequired; }

            set { updatedeleterequired = value; }

        }
        public int TempIsPayroll2TaxPost
        {
            get { return tempispayroll2taxpost; }
            set { tempispayroll2taxpost = value; }
        }
        /// <summary>
        /// Backs tempistax2paurollpost, whose spelling differs from the property name.
        /// </summary>
        public int TempIsTax2payrollPost
        {
            get { return tempistax2paurollpost; }
            set { tempistax2paurollpost = value; }
        }

        /// <summary>
        /// Returns whatever string was last set, or null. This class does not rebuild it from
        /// PayPeriodApplicableOuNames or the reverse.
        /// </summary>
        public string PayPeriodApplicableOuIds
        {
            get { return payperiodapplicableouids; }

            set { payperiodapplicableouids = value; }
        }
        public string PayPeriodApplicableOuNames
        {
            get { return payperiodapplicableounames; }

            set { payperiodapplicableounames = value; }
        }

        public string PayPeriodApplicablePayConfigIds
        {
            get { return payperiodapplicablepayconfigids; }

            set { payperiodapplicablepayconfigids = value; }
        }

        public string PayPeriodApplicablePayConfigNames
        {
            get { return payperiodapplicablepayconfignames; }

            set { payperiodapplicablepayconfignames = value; }
        }

        public byte PayPeriodIsVisible
        {
            get { return payperiodisvisible; }

            set { payperiodisvisible = value; }
        }
        public string PayPeriodDisplayName
        {
            get { return payperioddisplayname; }

            set { payperioddisplayname = value; }
        }
        /// <summary>
        /// Backs payperiodisregistercreation. The property and field names differ, so search for
        /// both when tracing this value.
        /// </summary>
        public byte PayPeriodIsRegister
        {
            get { return payperiodisregistercreation; }

            set { payperiodisregistercreation = value; }
        }
        /// <summary>
        /// Reads 1 Jan 1899 until set, and PayPeriodArrearPeriodTo reads 31 Dec 9999; neither
        /// setter checks that from is not after to.
        /// </summary>
        public DateTime PayPeriodArrearPeriodFrom
        {
            get { return payperiodarrearperiodfrom; }

            set { payperiodarrearperiodfrom = value; }
        }
        public DateTime PayPeriodArrearPeriodTo
        {
            get { return payperiodarrearperiodto; }

            set { payperiodarrearperiodto = value; }
        }
        public byte PayPeriodTypeStatus
        {
            get { return payperiodtypestatus; }

            set { payperiodtypestatus = value; }
        }
        public byte PayPeriodAdvancePostType
        {
            get { return payperiodadvanceposttype; }

            set { payperiodadvanceposttype = value; }
        }

        /// <summary>
        /// Has no initializer, so it reads 0 until a caller sets it, as do the other Temp
        /// properties.
        /// </summary>
        public int TempPostingStatus
        {
            get { return temppostingstatus; }
            set { temppostingstatus = value; }
        }
        public int TempPayConfigId
        {
            get { return temppayconfigid; }
            set { temppayconfigid = value; }
        }
        public int TempWorkOuId
        {
            get { return tempworkouid; }
            set { tempworkouid = value; }
        }
        public int TempEmployeeId
        {
            get { return tempemployeeid; }
            set { tempemployeeid = value; }
        }

        #endregion
    }
    /// <summary>
    /// A struct, so copies carry all sixteen fields by value. default(PayPeriodPicklistDTO) has
    /// zero numbers, NetSalary 0m and null strings, since no field has an initializer.
    /// </summary>
    public struct PayPeriodPicklistDTO
    {
        #region Properties
        private int id;
        private string code;
        private string name;
        private string applicableouids;
        private string applicablepayconfigids;
        private string displayname;
        private short sortorder;
        private int payconfigid;
        private string payconfigname;
        private int reportformatid;
        private string pathfilename;
        private int reportid;
        private string payslipstatus;
        /// <summary>
        /// Stored as given; this struct fills in no placeholders and checks no format.
        /// </summary>
        private string webserviceuritemplate;
        /// <summary>
        /// An int here, while PayPeriodDTO keeps attendance type as a byte, so copying this value
        /// into that class needs an explicit cast.
        /// </summary>
        private int attendancetype;
        /// <summary>
        /// A decimal, so amounts keep exact base-10 digits rather than binary floating point
        /// rounding.
        /// </summary>
        private decimal netsalary;
        #endregion

        #region Let Get
        public int Id
        {
            get { return id; }
            set { id = value; }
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

        public string ApplicableOuIds
        {
            get { return applicableouids; }
            set { applicableouids = value; }
        }
        public string ApplicablePayConfigIds
        {
            get { return applicablepayconfigids; }
            set { applicablepayconfigids = value; }
        }
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }

        public short SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }
        public int PayConfigId
        {
            get { return payconfigid; }
            set { payconfigid = value; }
        }
        public string PayConfigName
        {
            get { return payconfigname; }
            set { payconfigname = value; }
        }
        public int ReportFormatId
        {
            get { return reportformatid; }
            set { reportformatid = value; }
        }
        public string PathFileName
        {
            get { return pathfilename; }
            set { pathfilename = value; }
        }

        public int ReportId
        {
            get { return reportid; }
            set { reportid = value; }
        }

        /// <summary>
        /// Plain text, and nothing here ties it to PayPeriodStatus or any numeric status field.
        /// </summary>
        public string PaySlipStatus
        {
            get { return payslipstatus; }
            set { payslipstatus = value; }
        }
        public string WebServiceUriTemplate
        {
            get { return webserviceuritemplate; }
            set { webserviceuritemplate = value; }
        }
        public int AttendanceType
        {
            get { return attendancetype; }
            set { attendancetype = value; }
        }

        public decimal NetSalary
        {
            get { return netsalary; }
            set { netsalary = value; }
        }
        #endregion
    }

}
