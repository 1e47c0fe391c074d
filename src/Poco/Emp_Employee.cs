/*
 * Holds the data for an employee record in four classes. Employee carries personal,
 * organisational, statutory and payroll values, and two add-on classes keep a JSON text alongside
 * a parsed key/value dictionary. EmployeeExperience holds one prior-employment row that points
 * back to an Employee. In Employee and EmployeeExperience each virtual property reads or writes
 * one private field with no checks, so any rule on values lives with the callers. In EmployeeAddon
 * and EmployeeAddonVersion, assigning FeAddon parses its JSON into a dictionary, and reading
 * Attributes serializes that dictionary into GetAddon before wrapping it in a
 * HashtableDynamicObject.
 */
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Location;
using Evrenia.MMDAL.Poco;
using Evrenia.AccountsDAL.Poco;
using Evrenia.FrameworkDAL.Poco.User;
using Evrenia.CostingDAL.Poco;
using Evrenia.FrameworkDAL.Poco.AddonFields;
using Evrenia.FrameworkDAL.Poco.Address;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;


namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Derives from GB4Master and adds no methods; every member is a virtual property over a
    /// private field, so a derived type can override any accessor. After construction, references
    /// to other records start as null, numbers and byte flags start at 0, and dates start at
    /// DateTime.MinValue, apart from the two fields that have initializers further down.
    /// </summary>
    public class Employee : GB4Master
    {
        /// <summary>
        /// Stays 0 until assigned, so this field alone can't tell a new instance from one whose
        /// stored id is 0.
        /// </summary>
        private int id;
        /// <summary>
        /// A self-typed link: an Employee may point at another Employee or at itself, and nothing
        /// here stops chains or loops, so code that follows the link repeatedly can come back to
        /// the same instance.
        /// </summary>
        private Employee employeecommon;
        private int codedefineid;
        private string code;
        private string name;
        private string fathername;
        private string mothername;
        private string spousename;
        private Department department;
        /// <summary>
        /// Flags and small codes in this class are bytes, not bools or enums, so any value from 0
        /// to 255 is accepted; what each value means is settled by the code that reads it.
        /// </summary>
        private byte costcentertype;
        /// <summary>
        /// CostCenter and the CostCenterPattern kept below are separate references, and the class
        /// doesn't keep them consistent with each other or with CostCenterType.
        /// </summary>
        private CostCenter costcenter;
        private CostCenterPattern costcenterallocation;
        /// <summary>
        /// WorkOU and CurrentOU further down are independent OrganizationUnit references, and
        /// setting one leaves the other unchanged.
        /// </summary>
        private OrganizationUnit workou;
        private byte iscrossou;
        private OrganizationGroup ougroup;
        private PayGroup paygroup;
        /// <summary>
        /// Many lookups in this class share the Gcm type, among them work type, employee type,
        /// designation, religion, salary grade, bank and bank branch. The compiler therefore won't
        /// catch a Gcm record of one kind being assigned to a property meant for another.
        /// </summary>
        private Gcm worktype;
        private Gcm employeetype;
        private Gcm stafftype;
        private Gcm designation;
        private Gcm nationality;
        private Gcm religion;
        private Location location;
        private Gcm caste;
        private Branch ourbranch;
        /// <summary>
        /// Height, weight and chest size are plain doubles with no unit conversion or range check;
        /// zero or negative values are stored as given.
        /// </summary>
        private double heightincms;
        private double weightinkgs;
        private double chestsize;
        private byte ishandicapped;
        private string identificationmark;
        private string physicalcondition;
        private byte employerstatus;
        /// <summary>
        /// DateTime is a value type, so no date field here is ever null. An unset date reads as
        /// DateTime.MinValue, and callers that need "no date" must test for that value.
        /// </summary>
        private DateTime dateofbirth;
        /// <summary>
        /// Kept apart from DateOfBirth; nothing in the class copies one into the other or checks
        /// that they agree.
        /// </summary>
        private DateTime actualdateofbirth;
        private DateTime dateofjoining;
        private DateTime dateofintimation;
        private byte isconfirmed;
        private DateTime dateofconfirmation;
        private DateTime dateofresignation;
        /// <summary>
        /// Both retirement dates are stored values only. The class doesn't compute
        /// CalculatedDateOfRetirment from DateOfBirth, so whoever sets it owns that derivation.
        /// </summary>
        private DateTime calculateddateofretirment;
        private DateTime actualdateofretirment;
        private byte maritalstatus;
        private byte sex;
        private string bloodgroup;
        private byte ispfapplicable;
        private byte pfstatus;
        private string pfnumber;
        /// <summary>
        /// Percentages are doubles stored exactly as given. Nothing checks that they lie between 0
        /// and 100 or that the employee and employer shares relate to each other.
        /// </summary>
        private double statutorypfpercentage;
        private double employeepfpercentage;
        private byte isfamilypension;
        private string familypensionnumber;
        private double familypensionpercentage;
        /// <summary>
        /// PFJoinDate and PFEndDate are independent, with no check that the end comes after the
        /// start; the ESI join and end dates below behave the same way.
        /// </summary>
        private DateTime pfjoindate;
        private DateTime pfenddate;
        private byte isesiapplicable;
        private byte esistatus;
        private string esinumber;
        private DateTime esijoindate;
        private DateTime esienddate;
        private string esidispensary;
        private double employeeesipercentage;
        private byte isesihourlycontribution;
        private byte basicon;
        private byte paymode;
        private byte otpaymode;
        private byte istdsapplicable;
        private Gcm salarygrade;
        private DAPointGroup dapointgroup;
        private string pannumber;
        private Gcm bank;
        private Gcm bankbranch;
        private string accountnumber;
        private Shift shift;
        /// <summary>
        /// A byte like the other codes. Nothing limits it to the seven weekdays, so values 7 to 255
        /// are stored as readily as 0 to 6.
        /// </summary>
        private byte weekofday;
        /// <summary>
        /// Account, AdvanceAccount and SalaryAccount are three independent references that may all
        /// point at the same Account instance.
        /// </summary>
        private Account account;
        private string nominee;
        private string nomineerelation;
        private byte attendancetype;
        private string onsiteplace;
        private byte isdailyreport;
        private byte punchtype;
        private string primaryemailid;
        private string primarymobile;
        /// <summary>
        /// Like EmployeeCommon, this link can name the employee itself or form a loop across
        /// several employees, and nothing here detects either case.
        /// </summary>
        private Employee reportinttoemployee;
        private string experience;
        private byte istemporarycard;
        private string temporarycardnumber;
        /// <summary>
        /// Stored only; the class never compares it with the current time, so a card past this date
        /// isn't flagged here.
        /// </summary>
        private DateTime cardvalidtill;
        private byte isnumberrequired;
        /// <summary>
        /// As a byte this holds 0 to 255 only; a larger value needs an explicit cast, which wraps
        /// in an unchecked context, so 256 becomes 0.
        /// </summary>
        private byte biomatchnumber;
        private Account advanceaccount;
        private Account salaryaccount;
        private string defaultimage;
        private byte iscontract;
        private byte isnumber;
        private byte ispurchase;
        private byte ismarketing;
        private byte issales;
        private byte isplanning;
        private byte isservice;
        private byte isuser;
        private double employerpfpercentage;
        private Gcm segment;
        private Gcm unit;
        private Division division;
        private string reasonforesileaving;
        private string reasonforleaving;
        private string reasonforpfleaving;
        /// <summary>
        /// The detail reference and PatternDate are kept separately, and setting one doesn't update
        /// the other.
        /// </summary>
        private ShiftPatternDetail shiftpatterndetail;
        private DateTime patterndate;
        private Village village;
        private double employeresipercentage;
        private byte ottype;
        private Calendar calendar;
        private DateTime probationstartdate;
        /// <summary>
        /// Null until assigned, because the constructor creates no empty list. Code that adds to it
        /// or counts it must first check for null or assign a list.
        /// </summary>
        private IList<EmployeeAddon> employeeaddon;
        private ResourceType resourcetype;
        private PayConfiguration payconfiguration;
        private byte isproduction;
        private string adharnumber;
        private string pfuannumber;
        /// <summary>
        /// Kept as a single string that this class never splits or parses, so its format is fixed
        /// by the code that writes and reads it; the same holds for the other id string fields
        /// below.
        /// </summary>
        private string productcategoryids;
        private string productpricecategoryids;
        private byte ispirequired;
        private int sortingemployee;
        private GratuityGroup gratuitygroup;
        private string secondarymailid;
        private string secondarymobile;
        /// <summary>
        /// Unlike the other string fields, which start as null, this one starts non-null, so
        /// reading it before any assignment gives a string that string methods can be called on.
        /// </summary>
        private string ibannumber = "";
        /// <summary>
        /// Starts at -1 instead of int's default 0. It is separate from the BankBranch reference,
        /// and nothing keeps the two in step.
        /// </summary>
        private int employeebankbranchid = -1;
        /// <summary>
        /// The present and permanent addresses are separate references that may be set to one
        /// shared Address instance; a change made through either property is then visible through
        /// both.
        /// </summary>
        private Address employeepresentaddress;
        private Address employeepermenantaddress;
        /// <summary>
        /// The class doesn't derive TrainingendingDate from this period plus any start date; both
        /// are written independently.
        /// </summary>
        private double trainingperiod;
        private DateTime trainingendingdate;
        /// <summary>
        /// A bare int, not a reference, so no job position record can be reached from here; its
        /// default 0 is indistinguishable from an assigned 0.
        /// </summary>
        private int jobpositionid;
        private OrganizationUnit currentou;
        private Currency currency;
        /// <summary>
        /// Uses the fully qualified type name because a namespace named User is also imported at
        /// the top of the file.
        /// </summary>
        private Evrenia.FrameworkDAL.Poco.User.User adminreportingto;
        /// <summary>
        /// First, middle and last names are stored alongside Name, and the class never builds one
        /// from the others.
        /// </summary>
        private string firstname;
        private string middlename;
        private string lastname;
        private byte istimesheetrequired;
        private byte ispostingrequired;
        private string placeofbirth;
        private string nativeplace;
        private string nativedistrict;
        /// <summary>
        /// A short holds -32768 to 32767, so a notice period of 40000 days can't be stored without
        /// an explicit cast that wraps the value; negative values are accepted as well.
        /// </summary>
        private short noticeperiodindays;
        private DateTime dateofrejoin;
        private string legacyemployeecode;
        private string thumbnail;
        private int ouwisedepartmentwiseheadid;
        private Gcm visaentity;
        /// <summary>
        /// A short like NoticePeriodInDays, with the same range and no check against negative
        /// minutes.
        /// </summary>
        private short graceminutes;
        /// <summary>
        /// Stored and returned as given, with no transformation, so anything that persists or
        /// serializes this object carries the value unchanged.
        /// </summary>
        private string secretkey;
        /// <summary>
        /// A byte counter, so it holds at most 255.
        /// </summary>
        private byte noofverfication;
        private string locationids;
        private Evrenia.FrameworkDAL.Poco.Address.Contact contact;
        private byte nature;
        /// <summary>
        /// A plain stored date; the class keeps no history of earlier versions itself.
        /// </summary>
        private DateTime versionfrom;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual Employee EmployeeCommon
        {
            get { return employeecommon; }
            set { employeecommon = value; }
        }

        public virtual int CodeDefineId
        {
            get { return codedefineid; }
            set { codedefineid = value; }
        }

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        public virtual string MotherName
        {
            get { return mothername; }
            set { mothername = value; }
        }

        public virtual string SpouseName
        {
            get { return spousename; }
            set { spousename = value; }
        }

        public virtual Department Department
        {
            get { return department; }
            set { department = value; }
        }

        public virtual byte CostCenterType
        {
            get { return costcentertype; }
            set { costcentertype = value; }
        }

        public virtual CostCenter CostCenter
        {
            get { return costcenter; }
            set { costcenter = value; }
        }

        public virtual CostCenterPattern CostCenterAllocation
        {
            get { return costcenterallocation; }
            set { costcenterallocation = value; }
        }

        public virtual OrganizationUnit WorkOU
        {
            get { return workou; }
            set { workou = value; }
        }

        public virtual byte IsCrossOU
        {
            get { return iscrossou; }
            set { iscrossou = value; }
        }

        public virtual OrganizationGroup OUGroup
        {
            get { return ougroup; }
            set { ougroup = value; }
        }

        public virtual PayGroup PayGroup
        {
            get { return paygroup; }
            set { paygroup = value; }
        }

        public virtual Gcm WorkType
        {
            get { return worktype; }
            set { worktype = value; }
        }

        public virtual Gcm EmployeeType
        {
            get { return employeetype; }
            set { employeetype = value; }
        }

        public virtual Gcm StaffType
        {
            get { return stafftype; }
            set { stafftype = value; }
        }

        public virtual Gcm Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        public virtual Gcm Nationality
        {
            get { return nationality; }
            set { nationality = value; }
        }

        public virtual Gcm Religion
        {
            get { return religion; }
            set { religion = value; }
        }

        public virtual Location Location
        {
            get { return location; }
            set { location = value; }
        }

        public virtual Gcm Caste
        {
            get { return caste; }
            set { caste = value; }
        }

        public virtual Branch OurBranch
        {
            get { return ourbranch; }
            set { ourbranch = value; }
        }

        public virtual double HeightInCMS
        {
            get { return heightincms; }
            set { heightincms = value; }
        }

        public virtual double WeightInKGS
        {
            get { return weightinkgs; }
            set { weightinkgs = value; }
        }

        public virtual double ChestSize
        {
            get { return chestsize; }
            set { chestsize = value; }
        }

        public virtual byte IsHandiCapped
        {
            get { return ishandicapped; }
            set { ishandicapped = value; }
        }

        public virtual string IdentificationMark
        {
            get { return identificationmark; }
            set { identificationmark = value; }
        }

        public virtual string PhysicalCondition
        {
            get { return physicalcondition; }
            set { physicalcondition = value; }
        }

        public virtual byte EmployerStatus
        {
            get { return employerstatus; }
            set { employerstatus = value; }
        }

        public virtual DateTime DateOfBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }

        public virtual DateTime ActualDateOfBirth
        {
            get { return actualdateofbirth; }
            set { actualdateofbirth = value; }
        }

        public virtual DateTime DateOfJoining
        {
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }

        public virtual DateTime DateOfIntimation
        {
            get { return dateofintimation; }
            set { dateofintimation = value; }
        }

        public virtual byte IsConfirmed
        {
            get { return isconfirmed; }
            set { isconfirmed = value; }
        }

        public virtual DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }

        public virtual DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }

        public virtual DateTime CalculatedDateOfRetirment
        {
            get { return calculateddateofretirment; }
            set { calculateddateofretirment = value; }
        }

        public virtual DateTime ActualDateOfRetirment
        {
            get { return actualdateofretirment; }
            set { actualdateofretirment = value; }
        }

        public virtual byte MaritalStatus
        {
            get { return maritalstatus; }
            set { maritalstatus = value; }
        }

        public virtual byte Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public virtual string BloodGroup
        {
            get { return bloodgroup; }
            set { bloodgroup = value; }
        }

        public virtual byte IsPFApplicable
        {
            get { return ispfapplicable; }
            set { ispfapplicable = value; }
        }

        public virtual byte PFStatus
        {
            get { return pfstatus; }
            set { pfstatus = value; }
        }

        public virtual string PFNumber
        {
            get { return pfnumber; }
            set { pfnumber = value; }
        }

        public virtual double StatutorypfPercentage
        {
            get { return statutorypfpercentage; }
            set { statutorypfpercentage = value; }
        }

        public virtual double EmployeePFPercentage
        {
            get { return employeepfpercentage; }
            set { employeepfpercentage = value; }
        }

        public virtual byte IsFamilyPension
        {
            get { return isfamilypension; }
            set { isfamilypension = value; }
        }

        public virtual string FamilyPensionNumber
        {
            get { return familypensionnumber; }
            set { familypensionnumber = value; }
        }

        public virtual double FamilyPensionPercentage
        {
            get { return familypensionpercentage; }
            set { familypensionpercentage = value; }
        }

        public virtual DateTime PFJoinDate
        {
            get { return pfjoindate; }
            set { pfjoindate = value; }
        }

        public virtual DateTime PFEndDate
        {
            get { return pfenddate; }
            set { pfenddate = value; }
        }

        public virtual byte IsESIApplicable
        {
            get { return isesiapplicable; }
            set { isesiapplicable = value; }
        }

        public virtual byte ESIStatus
        {
            get { return esistatus; }
            set { esistatus = value; }
        }

        public virtual string ESINumber
        {
            get { return esinumber; }
            set { esinumber = value; }
        }

        public virtual DateTime ESIJoinDate
        {
            get { return esijoindate; }
            set { esijoindate = value; }
        }

        public virtual DateTime ESIEndDate
        {
            get { return esienddate; }
            set { esienddate = value; }
        }

        public virtual string ESIDispensary
        {
            get { return esidispensary; }
            set { esidispensary = value; }
        }

        public virtual double EmployeeESIPercentage
        {
            get { return employeeesipercentage; }
            set { employeeesipercentage = value; }
        }

        public virtual byte IsESIHourlyContribution
        {
            get { return isesihourlycontribution; }
            set { isesihourlycontribution = value; }
        }

        public virtual byte BasicOn
        {
            get { return basicon; }
            set { basicon = value; }
        }

        public virtual byte PayMode
        {
            get { return paymode; }
            set { paymode = value; }
        }

        public virtual byte OTPayMode
        {
            get { return otpaymode; }
            set { otpaymode = value; }
        }

        public virtual byte IsTDSApplicable
        {
            get { return istdsapplicable; }
            set { istdsapplicable = value; }
        }

        public virtual Gcm SalaryGrade
        {
            get { return salarygrade; }
            set { salarygrade = value; }
        }

        public virtual DAPointGroup DAPointGroup
        {
            get { return dapointgroup; }
            set { dapointgroup = value; }
        }

        public virtual string PANNumber
        {
            get { return pannumber; }
            set { pannumber = value; }
        }

        public virtual Gcm Bank
        {
            get { return bank; }
            set { bank = value; }
        }

        public virtual Gcm BankBranch
        {
            get { return bankbranch; }
            set { bankbranch = value; }
        }

        public virtual string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }

        public virtual Shift Shift
        {
            get { return shift; }
            set { shift = value; }
        }

        public virtual byte WeekOfDay
        {
            get { return weekofday; }
            set { weekofday = value; }
        }

        public virtual Account Account
        {
            get { return account; }
            set { account = value; }
        }

        public virtual string Nominee
        {
            get { return nominee; }
            set { nominee = value; }
        }

        public virtual string NomineeRelation
        {
            get { return nomineerelation; }
            set { nomineerelation = value; }
        }

        public virtual byte AttendanceType
        {
            get { return attendancetype; }
            set { attendancetype = value; }
        }

        public virtual string OnSitePlace
        {
            get { return onsiteplace; }
            set { onsiteplace = value; }
        }

        public virtual byte IsDailyReport
        {
            get { return isdailyreport; }
            set { isdailyreport = value; }
        }

        public virtual byte PunchType
        {
            get { return punchtype; }
            set { punchtype = value; }
        }

        public virtual string PrimaryEMailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }

        public virtual string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }

        public virtual Employee ReportInttoEmployee
        {
            get { return reportinttoemployee; }
            set { reportinttoemployee = value; }
        }

        public virtual string Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        public virtual byte IsTemporaryCard
        {
            get { return istemporarycard; }
            set { istemporarycard = value; }
        }

        public virtual string TemporaryCardNumber
        {
            get { return temporarycardnumber; }
            set { temporarycardnumber = value; }
        }

        public virtual DateTime CardValidTill
        {
            get { return cardvalidtill; }
            set { cardvalidtill = value; }
        }

        public virtual byte IsNumberRequired
        {
            get { return isnumberrequired; }
            set { isnumberrequired = value; }
        }

        public virtual byte BioMatchNumber
        {
            get { return biomatchnumber; }
            set { biomatchnumber = value; }
        }

        public virtual Account AdvanceAccount
        {
            get { return advanceaccount; }
            set { advanceaccount = value; }
        }

        public virtual Account SalaryAccount
        {
            get { return salaryaccount; }
            set { salaryaccount = value; }
        }

        public virtual string DefaultImage
        {
            get { return defaultimage; }
            set { defaultimage = value; }
        }

        public virtual byte IsContract
        {
            get { return iscontract; }
            set { iscontract = value; }
        }

        public virtual byte IsNumber
        {
            get { return isnumber; }
            set { isnumber = value; }
        }

        public virtual byte IsPurchase
        {
            get { return ispurchase; }
            set { ispurchase = value; }
        }

        public virtual byte IsMarketing
        {
            get { return ismarketing; }
            set { ismarketing = value; }
        }

        public virtual byte IsSales
        {
            get { return issales; }
            set { issales = value; }
        }

        public virtual byte IsPlanning
        {
            get { return isplanning; }
            set { isplanning = value; }
        }

        public virtual byte IsService
        {
            get { return isservice; }
            set { isservice = value; }
        }

        public virtual byte IsUser
        {
            get { return isuser; }
            set { isuser = value; }
        }

        public virtual double EmployerPFPercentage
        {
            get { return employerpfpercentage; }
            set { employerpfpercentage = value; }
        }

        public virtual Gcm Segment
        {
            get { return segment; }
            set { segment = value; }
        }

        public virtual Gcm Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public virtual Division Division
        {
            get { return division; }
            set { division = value; }
        }

        public virtual string ReasonForESILeaving
        {
            get { return reasonforesileaving; }
            set { reasonforesileaving = value; }
        }

        public virtual string ReasonForLeaving
        {
            get { return reasonforleaving; }
            set { reasonforleaving = value; }
        }

        public virtual string ReasonForPFLeaving
        {
            get { return reasonforpfleaving; }
            set { reasonforpfleaving = value; }
        }

        public virtual ShiftPatternDetail ShiftPatternDetail
        {
            get { return shiftpatterndetail; }
            set { shiftpatterndetail = value; }
        }

        public virtual DateTime PatternDate
        {
            get { return patterndate; }
            set { patterndate = value; }
        }

        public virtual Village Village
        {
            get { return village; }
            set { village = value; }
        }

        public virtual double EmployerESIPercentage
        {
            get { return employeresipercentage; }
            set { employeresipercentage = value; }
        }

        public virtual byte OtType
        {
            get { return ottype; }
            set { ottype = value; }
        }

        public virtual Calendar Calendar
        {
            get { return calendar; }
            set { calendar = value; }
        }

        public virtual DateTime ProbationStartDate
        {
            get { return probationstartdate; }
            set { probationstartdate = value; }
        }

        /// <summary>
        /// Returns the list object itself, not a copy, so items a caller adds or removes change
        /// this employee's list directly.
        /// </summary>
        public virtual IList<EmployeeAddon> EmployeeAddon
        {
            get { return employeeaddon; }
            set { employeeaddon = value; }
        }

        public virtual ResourceType ResourceType
        {
            get { return resourcetype; }
            set { resourcetype = value; }
        }

        public virtual byte IsProduction
        {
            get { return isproduction; }
            set { isproduction = value; }
        }

        public virtual string AdharNumber
        {
            get { return adharnumber; }
            set { adharnumber = value; }
        }

        public virtual string PFUANNumber
        {
            get { return pfuannumber; }
            set { pfuannumber = value; }
        }

        public virtual PayConfiguration PayConfiguration
        {
            get { return payconfiguration; }
            set { payconfiguration = value; }
        }

        public virtual string ProductCategoryIds
        {
            get { return productcategoryids; }
            set { productcategoryids = value; }
        }

        public virtual string ProductPriceCategoryIds
        {
            get { return productpricecategoryids; }
            set { productpricecategoryids = value; }
        }

        public virtual byte IsPiRequired
        {
            get { return ispirequired; }
            set { ispirequired = value; }
        }

        public virtual int SortingEmployee
        {
            get { return sortingemployee; }
            set { sortingemployee = value; }
        }

        public virtual GratuityGroup GratuityGroup
        {
            get { return gratuitygroup; }
            set { gratuitygroup = value; }
        }

        public virtual Currency Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.User.User AdminReportingTo
        {
            get { return adminreportingto; }
            set { adminreportingto = value; }
        }

        public virtual string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }

        public virtual string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }

        public virtual string LastName
        {
            get { return lastname; }
            set { lastname = value; }
        }

        public virtual byte NoOfVerfication
        {
            get { return noofverfication; }
            set { noofverfication = value; }
        }

        public virtual string LocationIds
        {
            get { return locationids; }
            set { locationids = value; }
        }

        public virtual string SecondaryMailId
        {
            get { return secondarymailid; }
            set { secondarymailid = value; }
        }

        public virtual string SecondaryMobile
        {
            get { return secondarymobile; }
            set { secondarymobile = value; }
        }

        public virtual string IBANNumber
        {
            get { return ibannumber; }
            set { ibannumber = value; }
        }

        public virtual int EmployeeBankBranchId
        {
            get { return employeebankbranchid; }
            set { employeebankbranchid = value; }
        }

        public virtual Address EmployeePresentAddress
        {
            get { return employeepresentaddress; }
            set { employeepresentaddress = value; }
        }

        public virtual Address EmployeePermenantAddress
        {
            get { return employeepermenantaddress; }
            set { employeepermenantaddress = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Address.Contact Contact
        {
            get { return contact; }
            set { contact = value; }
        }

        public virtual double TrainingPeriod
        {
            get { return trainingperiod; }
            set { trainingperiod = value; }
        }

        public virtual DateTime TrainingendingDate
        {
            get { return trainingendingdate; }
            set { trainingendingdate = value; }
        }

        public virtual byte IsTimeSheetRequired
        {
            get { return istimesheetrequired; }
            set { istimesheetrequired = value; }
        }

        public virtual byte IsPostingRequired
        {
            get { return ispostingrequired; }
            set { ispostingrequired = value; }
        }

        public virtual string PlaceOfBirth
        {
            get { return placeofbirth; }
            set { placeofbirth = value; }
        }

        public virtual string NativePlace
        {
            get { return nativeplace; }
            set { nativeplace = value; }
        }

        public virtual string NativeDistrict
        {
            get { return nativedistrict; }
            set { nativedistrict = value; }
        }

        public virtual short NoticePeriodInDays
        {
            get { return noticeperiodindays; }
            set { noticeperiodindays = value; }
        }

        public virtual DateTime DateOfReJoin
        {
            get { return dateofrejoin; }
            set { dateofrejoin = value; }
        }

        public virtual string LegacyEmployeeCode
        {
            get { return legacyemployeecode; }
            set { legacyemployeecode = value; }
        }

        public virtual byte Nature
        {
            get { return nature; }
            set { nature = value; }
        }

        public virtual DateTime VersionFrom
        {
            get { return versionfrom; }
            set { versionfrom = value; }
        }

        public virtual int JobPositionId
        {
            get { return jobpositionid; }
            set { jobpositionid = value; }
        }

        public virtual OrganizationUnit CurrentOU
        {
            get { return currentou; }
            set { currentou = value; }
        }

        public virtual string ThumbNail
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }

        public virtual int OuWiseDepartmentWiseHeadId
        {
            get { return ouwisedepartmentwiseheadid; }
            set { ouwisedepartmentwiseheadid = value; }
        }

        public virtual Gcm VisaEntity
        {
            get { return visaentity; }
            set { visaentity = value; }
        }

        public virtual short GraceMinutes
        {
            get { return graceminutes; }
            set { graceminutes = value; }
        }

        public virtual string SecretKey
        {
            get { return secretkey; }
            set { secretkey = value; }
        }

        /// <summary>
        /// Empty, so field initializers alone set starting state: IBAN text starts non-null, the
        /// bank branch id starts at -1, and everything else gets its type default.
        /// </summary>
        public Employee()
        {
        }
    }

    /// <summary>
    /// Keeps add-on values in two forms. JSON text assigned to FeAddon is parsed into a dictionary,
    /// and GetAddon is refreshed from that dictionary each time Attributes is read. Order matters:
    /// set FeAddon, then read Attributes, then read GetAddon. Reading GetAddon first returns
    /// whatever was last assigned or serialized, which is null on a new instance.
    /// </summary>
    public class EmployeeAddon
    {
        /// <summary>
        /// Each instance creates its own helper and reaches it through its interface. It is used
        /// only to parse FeAddon and to serialize the dictionary in Attributes.
        /// </summary>
        private ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

        private int id;
        private string feaddon;
        private string getaddon;
        /// <summary>
        /// Starts as an empty Hashtable, so reading Attributes before FeAddon has been set
        /// serializes and wraps an empty dictionary instead of null.
        /// </summary>
        private System.Collections.IDictionary attributes = new System.Collections.Hashtable();

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string FeAddon
        {
            get { return feaddon; }
            // The raw text is stored before parsing, so FeAddon always returns exactly what was
            // assigned.
            set
            {
                feaddon = value;
                // A null value skips parsing: the stored text becomes null, but the dictionary
                // keeps whatever it already held, which is empty on a new instance.
                if (feaddon != null)
                {
                    // Replaces the dictionary instead of merging into it, so after two assignments
                    // of different JSON texts the dictionary holds only what the second parse
                    // returned. The generic Dictionary can be stored in the non-generic
                    // IDictionary field because it implements that interface.
                    attributes = Common.JsonDeserializerString<Dictionary<object, object>>(feaddon);
                }
            }
        }

        /// <summary>
        /// Has a public setter, but any value assigned here is overwritten the next time Attributes
        /// is read.
        /// </summary>
        public virtual string GetAddon
        {
            get { return getaddon; }
            set { getaddon = value; }
        }

        /// <summary>
        /// A getter with a side effect: it serializes the current dictionary into getaddon, then
        /// passes the same dictionary reference to a new HashtableDynamicObject. Serialization
        /// happens before the wrapper is returned, so GetAddon shows the dictionary as it was at
        /// that read, not anything done through the returned object later. Read Attributes again to
        /// refresh GetAddon; each read builds a new wrapper object.
        /// </summary>
        public virtual object Attributes
        {
            get
            {
                getaddon = Common.SerializeJosn(attributes);
                return new HashtableDynamicObject(attributes);
            }
        }

        /// <summary>
        /// Empty; the helper and the empty Hashtable come from the field initializers, so a new
        /// instance can serve Attributes at once.
        /// </summary>
        public EmployeeAddon()
        {
        }
    }

    /// <summary>
    /// Repeats EmployeeAddon's parse-and-serialize pair in a separate type with its own helper and
    /// dictionary. A change to the JSON handling in one class must be repeated in the other for
    /// them to behave alike.
    /// </summary>
    public class EmployeeAddonVersion
    {
        /// <summary>
        /// Without an access modifier, a class member in C# is private, so this matches the helper
        /// field in EmployeeAddon.
        /// </summary>
        ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();

        private int id;
        private string feaddon;
        private string getaddon;
        /// <summary>
        /// Starts as an empty Hashtable, so Attributes can be read before FeAddon is set; it is
        /// private by default, like the helper.
        /// </summary>
        System.Collections.IDictionary attributes = new System.Collections.Hashtable();

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string FeAddon
        {
            get { return feaddon; }
            set
            {
                feaddon = value;

                // Null skips parsing, leaving the stored text null while the dictionary keeps its
                // previous contents.
                if (feaddon != null)
                {
                    // Each non-null assignment swaps in a freshly parsed dictionary, and no keys
                    // carry over from the earlier one.
                    attributes = Common.JsonDeserializerString<Dictionary<object, object>>(feaddon);
                }
            }
        }

        public virtual string GetAddon
        {
            get { return getaddon; }
            set { getaddon = value; }
        }

        /// <summary>
        /// Reading this overwrites getaddon with the current dictionary serialized, then hands back
        /// a new wrapper around that same dictionary.
        /// </summary>
        public virtual object Attributes
        {
            get
            {
                getaddon = Common.SerializeJosn(attributes);
                return new HashtableDynamicObject(attributes);
            }
        }
        public EmployeeAddonVersion()
        {
        }
    }

    /// <summary>
    /// One prior-employment row linked to its Employee, with only stored fields and no logic.
    /// </summary>
    public class EmployeeExperience
    {
        private int id;
        /// <summary>
        /// A back reference only. Employee has no collection of these rows, so finding an
        /// employee's rows depends on whatever loads them by this link.
        /// </summary>
        private Employee employee;
        /// <summary>
        /// A short, so row numbers above 32767 can't be held; nothing checks that numbers are
        /// unique or continuous for one employee.
        /// </summary>
        private short slno;
        private string employer;
        private string city;
        /// <summary>
        /// The from and to periods are free-form strings with no date parsing. Comparing or sorting
        /// them works on text, not on calendar order.
        /// </summary>
        private string frommonthyear;
        private string tomonthyear;
        /// <summary>
        /// Stored independently and not computed from the two period strings; a row spanning
        /// eighteen months shows 1.5 only if whoever fills the row writes that value.
        /// </summary>
        private double numberofyear;
        /// <summary>
        /// Plain text here, while Employee holds designation as a Gcm reference, so the two can't
        /// be matched by reference.
        /// </summary>
        private string designation;
        /// <summary>
        /// A bare double with no currency attached, unlike Employee, which carries a Currency
        /// reference.
        /// </summary>
        private double salarydrawn;
        private string reasonforleaving;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        public virtual short Slno
        {
            get { return slno; }
            set { slno = value; }
        }

        public virtual string Employer
        {
            get { return employer; }
            set { employer = value; }
        }

        public virtual string City
        {
            get { return city; }
            set { city = value; }
        }

        public virtual string FromMonthYear
        {
            get { return frommonthyear; }
            set { frommonthyear = value; }
        }

        public virtual string ToMonthYear
        {
            get { return tomonthyear; }
            set { tomonthyear = value; }
        }

        public virtual double NumberOfYear
        {
            get { return numberofyear; }
            set { numberofyear = value; }
        }

        public virtual string Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        public virtual double SalaryDrawn
        {
            get { return salarydrawn; }
            set { salarydrawn = value; }
        }

        public virtual string ReasonForLeaving
        {
            get { return reasonforleaving; }
            set { reasonforleaving = value; }
        }

        /// <summary>
        /// Empty, so a new row starts with a null Employee, a serial number of 0 and null strings.
        /// </summary>
        public EmployeeExperience()
        {
        }
    }
}
