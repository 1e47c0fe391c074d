/*
 * Carries one employee record's values as private fields, each exposed through a property whose
 * setter stores the value as given and whose getter returns it, with no checks. Callers fill an
 * instance through the setters and read it back through the getters. No method ties one field to
 * another, so related values such as a status byte and its text form stay independent. The field
 * initializers set a new instance's starting state: -1 for every int field, empty strings for most
 * text, 0 or 1 for byte flags, and 31 December 9999 for several end dates. A few dates take the
 * clock when the object is built, and fields without an initializer start at the language
 * defaults: null for strings and the list, DateTime.MinValue for dates.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeImportCommonDTO
    {
        #region "Variable"
        /// <summary>
        /// Text fields start as empty strings, so reading Length or calling string methods on a
        /// fresh instance does not throw. The exceptions are the few string fields declared without
        /// an initializer further down, which start as null.
        /// </summary>
        private string codecategory = "";
        private string employeecode = "";
        private string employeename = "";
        /// <summary>
        /// Status and flag values are bytes, so they hold 0 to 255. An int has to be cast to be
        /// stored here, and an unchecked cast wraps: 256 becomes 0 and 257 becomes 1.
        /// </summary>
        private byte employeestatus = 0;
        /// <summary>
        /// Every int field here and below starts at -1 rather than 0, so a fresh instance can be
        /// told apart from one whose id was set to 0. The setters accept any int, so -1 holds only
        /// until a caller assigns a value.
        /// </summary>
        private int departmentid = -1;
        private int employeetypeid = -1;
        private int stafftypeid = -1;
        private int designationid = -1;
        private int segmentid = -1;
        private int subunitid = -1;
        private int locationid = -1;
        private int employeegroupid = -1;
        private int worktypeid = -1;
        private int destinationid = -1;
        private int salarygradeid = -1;
        private string fathername = "";
        private string mothername = "";
        private string spousename = "";
        private int casteid = -1;
        private byte martialstatus = 0;
        private byte sex = 0;
        private string bloodgroup = "";
        private string nominee = "";
        private string nomineerelation = "";
        private int nationalityid = -1;
        private int religionid = -1;
        /// <summary>
        /// With no initializer, this starts at DateTime.MinValue with Unspecified kind. The actual
        /// birth, joining, probation start, confirmation, PF join and ESI join dates below start
        /// the same way until a caller sets them.
        /// </summary>
        private DateTime dateofbirth;
        private DateTime actualdateofbirth;
        private string experience = "";
        private string aadharnumber = "";
        private DateTime dateofjoining;
        private DateTime probationstartdate;
        private byte confirmedstatus = 0;
        private DateTime dateofconfirmation;
        private int ounameid = -1;
        private int workingbranchid = -1;
        private int workingdivisionid = -1;
        private int gratuitygroupid = -1;
        private byte pfapplicalble = 0;
        private byte pfstatus = 0;
        private string pfnumber = "";
        private DateTime pfjoindate;
        /// <summary>
        /// Contribution percentages are binary doubles starting at 0. A value such as 0.1 is not
        /// held exactly, so sums or equality tests on these can differ slightly from decimal
        /// arithmetic.
        /// </summary>
        private double pfemployeepercentage = 0;
        private double pfemployerpercentage = 0;
        private string pfuannumber = "";
        private byte esiapplicable = 0;
        private byte esistatus = 0;
        private string esinumber = "";
        private DateTime esijoindate;
        private double esiemployeepercentage = 0;
        private double esiemployerpercentage = 0;
        private int shiftid = -1;
        /// <summary>
        /// Starts at 1, not 0 like the neighbouring byte settings, so an instance that never has
        /// this set still carries 1.
        /// </summary>
        private byte weekoffday = 1;
        private byte attendancetype = 0;
        private byte punchtype = 0;
        private byte dailyreport = 0;
        private int reportingtoemployeeid = -1;
        private byte biomatchnumber = 0;
        private string primaryemailid = "";
        private string primarymobileno = "";
        private string pannumber = "";
        private byte paymode = 0;
        private int banknameid = -1;
        private int bankbranchnameid = -1;
        private string ifsccode = "";
        private string accountnumber = "";
        private byte ottype = 0;
        private byte salarybasison = 0;
        private int payconfigurationid = -1;
        private byte pirequired = 0;
        /// <summary>
        /// Body measurements are text with a default of "0" rather than an empty string, so a fresh
        /// instance holds a parsable zero. The setters do not check that assigned text is numeric.
        /// </summary>
        private string heightincms = "0";
        private string weightinkgs = "0";
        private string chestsize = "0";
        private byte ishandicapped = 0;
        private string identificationmark = "";
        /// <summary>
        /// Defaults to 1, while most of the byte flags above default to 0.
        /// </summary>
        private byte isuser = 1;
        private int roleid = -1;
        private string presentaddress1 = "";
        private string presentaddress2 = "";
        private string presentaddress3 = "";
        private string presentaddress4 = "";
        /// <summary>
        /// Pincodes are strings defaulting to "0". No number conversion happens here, so leading
        /// zeros in an assigned value are kept.
        /// </summary>
        private string presentaddresspincode = "0";
        private int presentaddressstateid = -1;
        private string permanentaddress1 = "";
        private string permanentaddress2 = "";
        private string permanentaddress3 = "";
        private string permanentaddresspincode = "0";
        private int permanentaddressstateid = -1;
        private string contactpersonname = "";
        private string contactmobileno = "";
        private string contactpersonrelationship = "";
        private string contactsalutation = "";
        private string secondarymailid = "";
        private string secondarymobile = "";
        private string ibannumber = "";
        private string employeebankbranch = "";
        private int employeebankbranchid = -1;
        private string temporarycardnumber = "";
        /// <summary>
        /// Held apart from the employeestatus byte, and nothing here keeps the two in step, so
        /// setting one leaves the other as it was.
        /// </summary>
        private string employeestatusstring = "";
        /// <summary>
        /// Open-ended dates are set when the object is built. The value is 31 December 9999, which
        /// stands for "no resignation yet", whatever the current thread culture.
        /// </summary>
        private DateTime dateofresignation = new DateTime(9999, 12, 31);
        /// <summary>
        /// This and the ESI string below have no initializer, so they start as null, unlike the
        /// empty-string text fields. They are also independent of the pfapplicalble and
        /// esiapplicable bytes.
        /// </summary>
        private string ispfapplicablestring;
        private string isesiapplicablestring;
        private int costcenterid = -1;
        private string categoryflg = "";
        private string docflg = "";
        /// <summary>
        /// Starts at 12 rather than 0. It is not linked to employeetrainingendingdate, which takes
        /// today's date on its own when the object is built.
        /// </summary>
        private double employeetrainingperiod = 12;
        /// <summary>
        /// Separate from employeename, middlename and lastname. No code here builds the full name
        /// from the parts or splits it into them.
        /// </summary>
        private string employeefirstname = "";
        /// <summary>
        /// Here the same far-future date, 31 December 9999, is used as in the fields around it.
        /// </summary>
        private DateTime dateofintimation = new DateTime(9999, 12, 31);
        private string reasonforleaving = "";
        /// <summary>
        /// Starts as null, not as an empty list, so a caller has to check for null before counting
        /// or looping over it.
        /// </summary>
        private IList<EmployeeAddon> employeeaddon = null;
        /// <summary>
        /// With no initializer, this starts at 0, the same as an explicit 0. employeeotpaymode and
        /// employeeistdsapplicable below start the same way.
        /// </summary>
        private byte employeecostcentertype;
        private int costcenterallocationid = -1;
        /// <summary>
        /// Defaults to 1, like the run of employeeis flags further down.
        /// </summary>
        private byte employeeiscrossou = 1;
        private int ougroupid = -1;
        /// <summary>
        /// No initializer, so this starts as null, unlike most text fields here.
        /// </summary>
        private string employeephysicalcondition;
        /// <summary>
        /// Both retirement dates start at the same 31 December 9999 value as the resignation date.
        /// On a fresh instance, a test such as someDate &lt; this retirement date is true for any
        /// date before that last day.
        /// </summary>
        private DateTime employeecalculateddateofretirment = new DateTime(9999, 12, 31);
        private DateTime employeeactualdateofretirment = new DateTime(9999, 12, 31);
        private byte employeeisfamilypension = 1;
        private string employeefamilypensionnumber = "";
        /// <summary>
        /// No initializer, so this starts at 0.0, matching the PF and ESI percentages.
        /// </summary>
        private double employeefamilypensionpercentage;
        /// <summary>
        /// The PF and ESI end dates share the far-future default, so they compare later than any
        /// earlier real date until set.
        /// </summary>
        private DateTime employeepfenddate = new DateTime(9999, 12, 31);
        private DateTime employeeesienddate = new DateTime(9999, 12, 31);
        private byte employeeotpaymode;
        private byte employeeistdsapplicable;
        private int accountid = -1;
        private string employeeonsiteplace = "";
        private int advanceaccountid = -1;
        private int salaryaccountid = -1;
        /// <summary>
        /// This run of flags, contract through service, all start at 1, as does
        /// employeeisproduction further down. The employeeistimesheetrequired and
        /// employeeispostingrequired flags also start at 1.
        /// </summary>
        private byte employeeiscontract = 1;
        private byte employeeisnumber = 1;
        private byte employeeispurchase = 1;
        private byte employeeismarketing = 1;
        private byte employeeissales = 1;
        private byte employeeisplanning = 1;
        private byte employeeisservice = 1;
        private int shiftpatterndetailid = -1;
        /// <summary>
        /// Unlike the training-ending and version-from dates, this keeps the time of day and Local
        /// kind. An object built at 14:35 holds that day at 14:35, so comparing it with a date-only
        /// value from the same day finds it later.
        /// </summary>
        private DateTime employeepatterndate = DateTime.Now;
        private int villageid = -1;
        private int calendarid = -1;
        private int resourcetypeid = -1;
        private byte employeeisproduction = 1;
        private int currencyid = -1;
        private int adminreportingtoid = -1;
        /// <summary>
        /// middlename starts empty, but lastname on the next line has no initializer and starts as
        /// null. Joining names with + treats null as empty, but calling a method on a null lastname
        /// throws.
        /// </summary>
        private string middlename = "";
        private string lastname;
        /// <summary>
        /// Today's date with the time of day dropped. Example: built at 14:35 on 5 Mar 2024, the
        /// stored value is 5 Mar 2024 00:00.
        /// </summary>
        private DateTime employeetrainingendingdate = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
        private byte employeeistimesheetrequired = 1;
        private byte employeeispostingrequired = 1;
        private string employeeplaceofbirth = "";
        private string employeenativeplace = "";
        private string employeenativedistrict = "";
        /// <summary>
        /// Int16 holds -32768 to 32767. Storing a larger int needs a cast, which wraps in an
        /// unchecked context: 40000 becomes -25536.
        /// </summary>
        private Int16 employeenoticeperiodindays = 0;
        /// <summary>
        /// The rejoin date starts at the same far-future value as the other open-ended dates.
        /// </summary>
        private DateTime employeedateofrejoin = new DateTime(9999, 12, 31);
        private string employeelegacyemployeecode = "";
        private int presentcityid = -1;
        /// <summary>
        /// Separate from primarymobileno and contactmobileno. The permanent mobile number below is
        /// likewise independent.
        /// </summary>
        private string presentmobilenumber = "";
        private int permanentcityid = -1;
        private string permanentmobilenumber = "";
        /// <summary>
        /// Read from the clock once, when the instance is built, so two instances built either side
        /// of midnight hold different days. The value does not change afterwards unless the setter
        /// is used.
        /// </summary>
        private DateTime employeeversionfrom = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
        #endregion

        #region "Properties"
        /// <summary>
        /// Every property below is a plain pass-through. The setter stores the value as given,
        /// including null or out-of-range numbers, and the getter returns it unchanged, so the
        /// field defaults above hold only until a caller assigns.
        /// </summary>
        public string CodeCategory
        {
            get { return codecategory; }
            set { codecategory = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// Setting this does not update EmployeeFirstName, MiddleName or LastName, and setting
        /// those does not update this.
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// Independent of EmployeeStatusString, so a caller that sets one has to set the other too
        /// if both are to match.
        /// </summary>
        public byte EmployeeStatus
        {
            get { return employeestatus; }
            set { employeestatus = value; }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }

        public int StaffTypeId
        {
            get { return stafftypeid; }
            set { stafftypeid = value; }
        }

        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }

        public int SegmentId
        {
            get { return segmentid; }
            set { segmentid = value; }
        }

        public int SubUnitId
        {
            get { return subunitid; }
            set { subunitid = value; }
        }

        public int LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }

        public int EmployeeGroupId
        {
            get { return employeegroupid; }
            set { employeegroupid = value; }
        }

        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
        }

        public int DestinationId
        {
            get { return destinationid; }
            set { destinationid = value; }
        }

        public int SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value; }
        }

        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        public string MotherName
        {
            get { return mothername; }
            set { mothername = value; }
        }

        public string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }

        public int CasteId
        {
            get { return casteid; }
            set { casteid = value; }
        }

        public byte MartialStatus
        {
            get { return martialstatus; }
            set { martialstatus = value; }
        }

        public byte Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public string BloodGroup
        {
            get { return bloodgroup; }
            set { bloodgroup = value; }
        }

        public string Nominee
        {
            get { return nominee; }
            set { nominee = value; }
        }

        public string NomineeRelation
        {
            get { return nomineerelation; }
            set { nomineerelation = value; }
        }

        public int NationalityId
        {
            get { return nationalityid; }
            set { nationalityid = value; }
        }

        public int ReligionId
        {
            get { return religionid; }
            set { religionid = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue when never set. That value cannot be told apart from an
        /// explicit assignment of MinValue.
        /// </summary>
        public DateTime DateofBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }

        public DateTime ActualDateofBirth
        {
            get { return actualdateofbirth; }
            set { actualdateofbirth = value; }
        }

        public string Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        public string AadharNumber
        {
            get { return aadharnumber; }
            set { aadharnumber = value; }
        }

        /// <summary>
        /// Not compared with ProbationStartDate, DateOfConfirmation or DateOfResignation, so these
        /// dates are accepted in any order.
        /// </summary>
        public DateTime DateofJoining
        {
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }

        public DateTime ProbationStartDate
        {
            get { return probationstartdate; }
            set { probationstartdate = value; }
        }

        public byte ConfirmedStatus
        {
            get { return confirmedstatus; }
            set { confirmedstatus = value; }
        }

        public DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }

        public int OuNameId
        {
            get { return ounameid; }
            set { ounameid = value; }
        }

        public int WorkingBranchId
        {
            get { return workingbranchid; }
            set { workingbranchid = value; }
        }

        public int WorkingDivisionId
        {
            get { return workingdivisionid; }
            set { workingdivisionid = value; }
        }

        public int GratuityGroupId
        {
            get { return gratuitygroupid; }
            set { gratuitygroupid = value; }
        }

        /// <summary>
        /// Independent of IsPFApplicableString and PfStatus. A 0 here does not clear PfNumber,
        /// PfjoinDate or the PF percentages.
        /// </summary>
        public byte PfApplicalble
        {
            get { return pfapplicalble; }
            set { pfapplicalble = value; }
        }

        public byte PfStatus
        {
            get { return pfstatus; }
            set { pfstatus = value; }
        }

        public string PfNumber
        {
            get { return pfnumber; }
            set { pfnumber = value; }
        }

        public DateTime PfjoinDate
        {
            get { return pfjoindate; }
            set { pfjoindate = value; }
        }

        /// <summary>
        /// Any double is accepted here, including negatives, values above 100 and NaN.
        /// </summary>
        public double PfEmployeePercentage
        {
            get { return pfemployeepercentage; }
            set { pfemployeepercentage = value; }
        }

        public double PfEmployerPercentage
        {
            get { return pfemployerpercentage; }
            set { pfemployerpercentage = value; }
        }

        public string PfuanNumber
        {
            get { return pfuannumber; }
            set { pfuannumber = value; }
        }

        /// <summary>
        /// Works like the PF byte: independent of IsESIApplicableString, and a 0 here leaves the
        /// other ESI fields as they were.
        /// </summary>
        public byte EsIApplicable
        {
            get { return esiapplicable; }
            set { esiapplicable = value; }
        }

        public byte EsiStatus
        {
            get { return esistatus; }
            set { esistatus = value; }
        }

        public string EsiNumber
        {
            get { return esinumber; }
            set { esinumber = value; }
        }

        public DateTime EsiJoinDate
        {
            get { return esijoindate; }
            set { esijoindate = value; }
        }

        public double EsiEmployeePercentage
        {
            get { return esiemployeepercentage; }
            set { esiemployeepercentage = value; }
        }

        public double EsiEmployerPercentage
        {
            get { return esiemployerpercentage; }
            set { esiemployerpercentage = value; }
        }

        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }

        /// <summary>
        /// Returns 1 until a caller assigns another value.
        /// </summary>
        public byte WeekOffDay
        {
            get { return weekoffday; }
            set { weekoffday = value; }
        }

        public byte AttendanceType
        {
            get { return attendancetype; }
            set { attendancetype = value; }
        }

        public byte PunchType
        {
            get { return punchtype; }
            set { punchtype = value; }
        }

        public byte DailyReport
        {
            get { return dailyreport; }
            set { dailyreport = value; }
        }

        public int ReportingToEmployeeId
        {
            get { return reportingtoemployeeid; }
            set { reportingtoemployeeid = value; }
        }

        public byte BioMatchNumber
        {
            get { return biomatchnumber; }
            set { biomatchnumber = value; }
        }

        /// <summary>
        /// Stored as given, with no format check; an empty string is the starting value.
        /// </summary>
        public string PrimaryEmailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }

        public string PrimaryMobileNo
        {
            get { return primarymobileno; }
            set { primarymobileno = value; }
        }

        public string PanNumber
        {
            get { return pannumber; }
            set { pannumber = value; }
        }

        public byte PayMode
        {
            get { return paymode; }
            set { paymode = value; }
        }

        public int BankNameId
        {
            get { return banknameid; }
            set { banknameid = value; }
        }

        public int BankBranchNameId
        {
            get { return bankbranchnameid; }
            set { bankbranchnameid = value; }
        }

        /// <summary>
        /// Stored exactly as given, with no length, case or format check. AccountNumber and
        /// IBANNumber are handled the same way.
        /// </summary>
        public string IFSCCode
        {
            get { return ifsccode; }
            set { ifsccode = value; }
        }

        public string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }

        public byte OTTYPE
        {
            get { return ottype; }
            set { ottype = value; }
        }

        public byte SalaryBasisOn
        {
            get { return salarybasison; }
            set { salarybasison = value; }
        }

        public int PayconfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }

        public byte PIrequired
        {
            get { return pirequired; }
            set { pirequired = value; }
        }

        /// <summary>
        /// Returns the text "0" until set. Assigning null stores null, replacing that default.
        /// </summary>
        public string HeightinCMS
        {
            get { return heightincms; }
            set { heightincms = value; }
        }

        public string WeightinKGS
        {
            get { return weightinkgs; }
            set { weightinkgs = value; }
        }

        public string ChestSize
        {
            get { return chestsize; }
            set { chestsize = value; }
        }

        public byte IsHandicapped
        {
            get { return ishandicapped; }
            set { ishandicapped = value; }
        }

        public string IdentificationMark
        {
            get { return identificationmark; }
            set { identificationmark = value; }
        }

        public byte IsUser
        {
            get { return isuser; }
            set { isuser = value; }
        }

        public int RoleId
        {
            get { return roleid; }
            set { roleid = value; }
        }

        public string PresentAddress1
        {
            get { return presentaddress1; }
            set { presentaddress1 = value; }
        }

        public string PresentAddress2
        {
            get { return presentaddress2; }
            set { presentaddress2 = value; }
        }

        public string PresentAddress3
        {
            get { return presentaddress3; }
            set { presentaddress3 = value; }
        }

        public string PresentAddress4
        {
            get { return presentaddress4; }
            set { presentaddress4 = value; }
        }

        /// <summary>
        /// Returns "0" until set. Nothing copies between the present and permanent address
        /// properties.
        /// </summary>
        public string PresentAddressPincode
        {
            get { return presentaddresspincode; }
            set { presentaddresspincode = value; }
        }

        public int PresentAddressStateId
        {
            get { return presentaddressstateid; }
            set { presentaddressstateid = value; }
        }

        public string PermanentAddress1
        {
            get { return permanentaddress1; }
            set { permanentaddress1 = value; }
        }

        public string PermanentAddress2
        {
            get { return permanentaddress2; }
            set { permanentaddress2 = value; }
        }

        public string PermanentAddress3
        {
            get { return permanentaddress3; }
            set { permanentaddress3 = value; }
        }

        /// <summary>
        /// Set separately from PresentAddressPincode, and keeps its own "0" default.
        /// </summary>
        public string PermanentAddressPinCode
        {
            get { return permanentaddresspincode; }
            set { permanentaddresspincode = value; }
        }

        public int PermanentAddressStateId
        {
            get { return permanentaddressstateid; }
            set { permanentaddressstateid = value; }
        }

        public string ContactPersonName
        {
            get { return contactpersonname; }
            set { contactpersonname = value; }
        }

        public string ContactMobileNo
        {
            get { return contactmobileno; }
            set { contactmobileno = value; }
        }

        public string ContactPersonRelationship
        {
            get { return contactpersonrelationship; }
            set { contactpersonrelationship = value; }
        }

        public string ContactSalutation
        {
            get { return contactsalutation; }
            set { contactsalutation = value; }
        }
        public string SecondaryMailId
        {
            get { return secondarymailid; }
            set { secondarymailid = value; }
        }
        public string SecondaryMobile
        {
            get { return secondarymobile; }
            set { secondarymobile = value; }
        }

        public string IBANNumber
        {
            get { return ibannumber; }
            set { ibannumber = value; }
        }

        /// <summary>
        /// Independent of EmployeeBankBranchId and BankBranchNameId, so the text and the ids can
        /// disagree.
        /// </summary>
        public string EmployeeBankBranch
        {
            get { return employeebankbranch; }
            set { employeebankbranch = value; }
        }
        public int EmployeeBankBranchId
        {
            get { return employeebankbranchid; }
            set { employeebankbranchid = value; }
        }
        public string TemporaryCardNumber
        {
            get { return temporarycardnumber; }
            set { temporarycardnumber = value; }
        }
        public string EmployeeStatusString
        {
            get { return employeestatusstring; }
            set { employeestatusstring = value; }
        }

        /// <summary>
        /// Returns the far-future default until set, so an unset instance compares as later than
        /// any real date before that last day.
        /// </summary>
        public DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }

        /// <summary>
        /// Returns null until set, unlike the empty-string text properties.
        /// </summary>
        public string IsPFApplicableString
        {
            get { return ispfapplicablestring; }
            set { ispfapplicablestring = value; }
        }

        public string IsESIApplicableString
        {
            get { return isesiapplicablestring; }
            set { isesiapplicablestring = value; }
        }
        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }
        /// <summary>
        /// The getter returns the stored list reference itself, so adding to the returned list
        /// changes this instance's list. The setter keeps the caller's reference the same way, and
        /// it accepts null.
        /// </summary>
        public IList<EmployeeAddon> EmployeeAddon
        {
            get { return employeeaddon; }
            set { employeeaddon = value; }
        }
        public string CategoryFlg
        {
            get { return categoryflg; }
            set { categoryflg = value; }
        }
        public string DocFlg
        {
            get { return docflg; }
            set { docflg = value; }
        }

        /// <summary>
        /// Returns 12 until set. Changing it does not move EmployeeTrainingendingDate.
        /// </summary>
        public double EmployeeTrainingPeriod
        {
            get { return employeetrainingperiod; }
            set { employeetrainingperiod = value; }
        }

        public string EmployeeFirstName
        {
            get { return employeefirstname; }
            set { employeefirstname = value; }
        }

        public DateTime DateOfIntimation
        {
            get { return dateofintimation; }
            set { dateofintimation = value; }
        }

        public string ReasonForLeaving
        {
            get { return reasonforleaving; }
            set { reasonforleaving = value; }
        }

        public byte EmployeeCostCenterType
        {
            get { return employeecostcentertype; }
            set { employeecostcentertype = value; }
        }

        public int CostCenterAllocationId
        {
            get { return costcenterallocationid; }
            set { costcenterallocationid = value; }
        }

        public byte EmployeeIsCrossOU
        {
            get { return employeeiscrossou; }
            set { employeeiscrossou = value; }
        }

        public int OUGroupId
        {
            get { return ougroupid; }
            set { ougroupid = value; }
        }

        /// <summary>
        /// Returns null until set.
        /// </summary>
        public string EmployeePhysicalCondition
        {
            get { return employeephysicalcondition; }
            set { employeephysicalcondition = value; }
        }

        /// <summary>
        /// Not computed from DateofBirth or anything else here. This and the actual retirement date
        /// are stored separately and can differ.
        /// </summary>
        public DateTime EmployeeCalculatedDateOfRetirment
        {
            get { return employeecalculateddateofretirment; }
            set { employeecalculateddateofretirment = value; }
        }

        public DateTime EmployeeActualDateOfRetirment
        {
            get { return employeeactualdateofretirment; }
            set { employeeactualdateofretirment = value; }
        }

        public byte EmployeeIsFamilyPension
        {
            get { return employeeisfamilypension; }
            set { employeeisfamilypension = value; }
        }

        public string EmployeeFamilyPensionNumber
        {
            get { return employeefamilypensionnumber; }
            set { employeefamilypensionnumber = value; }
        }

        /// <summary>
        /// Returns 0.0 until set, and it accepts any double.
        /// </summary>
        public double EmployeeFamilyPensionPercentage
        {
            get { return employeefamilypensionpercentage; }
            set { employeefamilypensionpercentage = value; }
        }

        /// <summary>
        /// The PF and ESI end dates are not checked against the PF and ESI join dates.
        /// </summary>
        public DateTime EmployeePFEndDate
        {
            get { return employeepfenddate; }
            set { employeepfenddate = value; }
        }

        public DateTime EmployeeESIEndDate
        {
            get { return employeeesienddate; }
            set { employeeesienddate = value; }
        }

        public byte EmployeeOTPayMode
        {
            get { return employeeotpaymode; }
            set { employeeotpaymode = value; }
        }

        public byte EmployeeIsTDSApplicable
        {
            get { return employeeistdsapplicable; }
            set { employeeistdsapplicable = value; }
        }

        public int AccountId
        {
            get { return accountid; }
            set { accountid = value; }
        }
        public string EmployeeOnSitePlace
        {
            get { return employeeonsiteplace; }
            set { employeeonsiteplace = value; }
        }

        public int AdvanceAccountId
        {
            get { return advanceaccountid; }
            set { advanceaccountid = value; }
        }

        public int SalaryAccountId
        {
            get { return salaryaccountid; }
            set { salaryaccountid = value; }
        }

        public byte EmployeeIsContract
        {
            get { return employeeiscontract; }
            set { employeeiscontract = value; }
        }

        public byte EmployeeIsNumber
        {
            get { return employeeisnumber; }
            set { employeeisnumber = value; }
        }

        public byte EmployeeIsPurchase
        {
            get { return employeeispurchase; }
            set { employeeispurchase = value; }
        }

        public byte EmployeeIsMarketing
        {
            get { return employeeismarketing; }
            set { employeeismarketing = value; }
        }

        public byte EmployeeIsSales
        {
            get { return employeeissales; }
            set { employeeissales = value; }
        }

        public byte EmployeeIsPlanning
        {
            get { return employeeisplanning; }
            set { employeeisplanning = value; }
        }

        public byte EmployeeIsService
        {
            get { return employeeisservice; }
            set { employeeisservice = value; }
        }
        public int ShiftPatternDetailId
        {
            get { return shiftpatterndetailid; }
            set { shiftpatterndetailid = value; }
        }
        /// <summary>
        /// Returns the timestamp taken when the instance was built; reading it again does not
        /// refresh it.
        /// </summary>
        public DateTime EmployeePatternDate
        {
            get { return employeepatterndate; }
            set { employeepatterndate = value; }
        }

        public int VillageId
        {
            get { return villageid; }
            set { villageid = value; }
        }

        public int CalendarId
        {
            get { return calendarid; }
            set { calendarid = value; }
        }

        public int ResourceTypeId
        {
            get { return resourcetypeid; }
            set { resourcetypeid = value; }
        }
        public byte EmployeeIsProduction
        {
            get { return employeeisproduction; }
            set { employeeisproduction = value; }
        }
        public int CurrencyId
        {
            get { return currencyid; }
            set { currencyid = value; }
        }
        public int AdminReportingToId
        {
            get { return adminreportingtoid; }
            set { adminreportingtoid = value; }
        }

        public string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }
        /// <summary>
        /// Returns null until set, unlike MiddleName and EmployeeFirstName.
        /// </summary>
        public string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }

        /// <summary>
        /// Not derived from EmployeeTrainingPeriod; it holds the construction day until a caller
        /// sets it.
        /// </summary>
        public DateTime EmployeeTrainingendingDate
        {
            get { return employeetrainingendingdate; }
            set { employeetrainingendingdate = value; }
        }

        public byte EmployeeIsTimeSheetRequired
        {
            get { return employeeistimesheetrequired; }
            set { employeeistimesheetrequired = value; }
        }
        public byte EmployeeIsPostingRequired
        {
            get { return employeeispostingrequired; }
            set { employeeispostingrequired = value; }
        }

        public string EmployeePlaceOfBirth
        {
            get { return employeeplaceofbirth; }
            set { employeeplaceofbirth = value; }
        }

        public string EmployeeNativePlace
        {
            get { return employeenativeplace; }
            set { employeenativeplace = value; }
        }
        public string EmployeeNativeDistrict
        {
            get { return employeenativedistrict; }
            set { employeenativedistrict = value; }
        }

        /// <summary>
        /// Any Int16 is accepted, including negative values.
        /// </summary>
        public Int16 EmployeeNoticePeriodInDays
        {
            get { return employeenoticeperiodindays; }
            set { employeenoticeperiodindays = value; }
        }

        /// <summary>
        /// Returns the far-future default until set.
        /// </summary>
        public DateTime EmployeeDateOfReJoin
        {
            get { return employeedateofrejoin; }
            set { employeedateofrejoin = value; }
        }

        public string EmployeeLegacyEmployeeCode
        {
            get { return employeelegacyemployeecode; }
            set { employeelegacyemployeecode = value; }
        }

        public int PresentCityId
        {
            get { return presentcityid; }
            set { presentcityid = value; }
        }

        public string PresentMobileNumber
        {
            get { return presentmobilenumber; }
            set { presentmobilenumber = value; }
        }

        public int PermanentCityId
        {
            get { return permanentcityid; }
            set { permanentcityid = value; }
        }

        public string PermanentMobileNumber
        {
            get { return permanentmobilenumber; }
            set { permanentmobilenumber = value; }
        }

        /// <summary>
        /// Returns the day the instance was built, at midnight with Unspecified kind, until set.
        /// </summary>
        public DateTime EmployeeVersionFrom
        {
            get { return employeeversionfrom; }
            set { employeeversionfrom = value; }
        }


        #endregion
    }
}
