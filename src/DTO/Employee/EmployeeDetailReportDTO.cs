/*
 * Holds a flat employee record as one mutable object, with personal data, statutory numbers,
 * organisation links, addresses, contacts, nominee, qualification, experience, salary, reference
 * and skill values side by side. Each related record type has just one set of fields, so one
 * instance carries at most one nominee, one qualification, one salary row and so on. Most members
 * are private fields behind get/set pairs that store and return the value unchanged. The
 * exceptions are the three revision-date setters, which also write a formatted string into a
 * matching public field, so those dates must be set through the property for the string to follow.
 * Ids, flags, codes and names are all kept separately, and nothing here keeps related values
 * consistent with each other.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Derives from the shared report pagination DTO, so an instance carries whatever that base
    /// type declares as well as the employee fields below. There is no constructor, so every
    /// value-type field starts at its default (0 for numbers, DateTime.MinValue for dates) and
    /// every string and list starts null, except the OU addon list, which starts empty.
    /// </summary>
    public class EmployeeDetailReportDTO : Evrenia.DevadminDAL.DTO.Base.ReportPaginationDTO
    {
        /// <summary>
        /// Integer keys such as this one default to 0 when a caller never assigns them. Nothing in
        /// the class tells a 0 that was never assigned from a 0 that was stored on purpose.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string fathername;
        private string firstname;
        private string middlename;
        private string lastname;
        private string mothername;
        private string spousename;
        /// <summary>
        /// The org-unit, work type, employee type, staff type, designation, nationality and
        /// religion ids are separate from their code and name strings further down. Changing an id
        /// here does not update the matching code or name.
        /// </summary>
        private int workouid;
        private int worktypeid;
        private int employeetypeid;
        private int stafftypeid;
        private int designationid;
        private int nationalityid;
        private int religionid;
        /// <summary>
        /// The byte status and the employeestatusname string are separate fields. Any mapping
        /// between the number and its text is left to the code that fills the object.
        /// </summary>
        private byte employeestatus;
        /// <summary>
        /// The date fields in this block are value types. An unset date reads back as
        /// DateTime.MinValue, not null, so a caller checking for "no date" has to compare against
        /// that value.
        /// </summary>
        private DateTime dateofbirth;
        private DateTime actualdateofbirth;
        private DateTime dateofjoining;
        private DateTime joinservicedate;
        /// <summary>
        /// The string forms of the joining, confirmation and resignation dates are plain storage.
        /// Setting dateofjoining does not refresh stringdateofjoining, unlike the revision dates
        /// further down, which format themselves.
        /// </summary>
        private string stringdateofjoining;
        private DateTime dateofconfirmation;
        private string stringdateofconfirmation;
        /// <summary>
        /// Stored as free text; the class neither parses nor checks it.
        /// </summary>
        private string delay;
        private DateTime dateofresignation;
        private string stringdateofresignation;
        private DateTime calculateofretirement;
        private DateTime actualdateofretirement;
        /// <summary>
        /// The byte code and the display name are held in two fields for both marital status and
        /// sex. A byte limits each code to 0 through 255, and nothing here keeps the name in step
        /// with the code.
        /// </summary>
        private byte maritalstatus;
        private string maritalstatusname;
        private byte sex;
        private string sexname;
        private string empsalutation;
        private string bloodgroup;
        /// <summary>
        /// Flags such as ispfapplicable, isesiapplicable and istdsapplicable are strings, not
        /// booleans. Any string, including null or empty, is accepted, and callers must agree on
        /// the values they compare against.
        /// </summary>
        private string ispfapplicable;
        private string paymode;
        private string otpaymode;
        private string pfstatus;
        private string pfnumber;
        private string employeepfnumber;
        /// <summary>
        /// The PF percentages are decimals with no range check. A value such as 12.5 is stored
        /// exactly as given, and nothing here enforces that the employee and employer shares add up
        /// to the statutory one.
        /// </summary>
        private decimal statutorypfpercentage;
        private decimal employeepfpercentage;
        private decimal employerpfpercentage;
        private string familypensionnumber;
        private decimal familypensionpercentage;
        private DateTime pfjoindate;
        private DateTime pfenddate;
        private string isesiapplicable;
        private string esistatus;
        private string esinumber;
        private string employeeesinumber;
        /// <summary>
        /// The ESI join and end dates default to DateTime.MinValue when unset, and nothing here
        /// orders the end after the join.
        /// </summary>
        private DateTime esijoindate;
        private DateTime esienddate;
        private string esidispensary;
        private decimal employeeesipercentage;
        private string istdsapplicable;
        private int salarygradeid;
        private string pannumber;
        private string accountnumber;
        private int shiftid;
        private int accountid;
        private string nominee;
        private string nomineerelation;
        /// <summary>
        /// The attendance type and the week-off day are free strings; no set of allowed values is
        /// checked here.
        /// </summary>
        private string attendancetype;
        private string adharnumber;
        private string pfuannumber;
        private int locationid;
        private string locationcode;
        private string locationname;
        private string stafftypecode;
        private string stafftypename;
        private string designationcode;
        private string designationname;
        private string empversiondesignationcode;
        private string empversiondesignationname;
        private string worktypecode;
        private string worktypename;
        private string nationalitycode;
        private string nationalityname;
        private string religioncode;
        private string religionname;
        private string weekoffday;
        /// <summary>
        /// The designation start date has a companion string that is filled separately; the setter
        /// does not format it.
        /// </summary>
        private DateTime designationfromdate;
        private string stringdesignationfromdate;
        /// <summary>
        /// These three backing fields are written only by the revision-date properties, whose
        /// setters also produce the public string copies declared further down.
        /// </summary>
        private DateTime reveffectivefromdate;
        private DateTime reveffectivetodate;
        private DateTime revisiondate;
        /// <summary>
        /// Holds the status text as supplied; it is not worked out from employeestatus.
        /// </summary>
        private string employeestatusname;
        private string costcentertypename;
        /// <summary>
        /// The image and signature ids and their view URLs are four independent strings; setting an
        /// id does not build or clear its URL.
        /// </summary>
        private string userdefaultimageid;
        private string useresignatureid;
        private string userdefaultimageviewurl;
        private string useresignatureviewurl;
        private string adminreportingtocode;
        private string adminreportingtoname;
        private string adminreportingtoprimarymail;
        /// <summary>
        /// The training period is a decimal and the ending date is stored on its own; the class
        /// does not add the period to any start date to get trainingendingdate.
        /// </summary>
        private decimal trainingperiod;
        private DateTime trainingendingdate;
        private int noofverification;
        private string ibannumber;
        /// <summary>
        /// A second string form of the resignation date sits beside stringdateofresignation. The
        /// two are separate fields, so both may need setting if callers read either one.
        /// </summary>
        private string sdateofresignation;
        private DateTime employeeversionfromdate;
        private int employeeversionid;
        private int noticeperiodindays;
        /// <summary>
        /// The age is stored as given and is not computed from dateofbirth or actualdateofbirth, so
        /// it can drift from them if only the dates change.
        /// </summary>
        private int employeeage;
        private int latestpayrevisionid;
        /// <summary>
        /// Public fields rather than properties. Each one is assigned a "dd-MMM-yyyy" text whenever
        /// the matching revision-date property is set, but code can also write them directly, which
        /// leaves them out of step with the DateTime. They stay null if the property is never set.
        /// </summary>
        public string StringRevEffectiveFromDate;
        public string StringRevEffectiveToDate;
        public string StringRevisionDate;
        /// <summary>
        /// The shift values come in two forms: integers here and strings in the callshift fields
        /// below. No conversion between them exists in this class, so each form has to be filled on
        /// its own.
        /// </summary>
        private int shiftminutes;
        private int shiftstarttime;
        private int shiftendtime;
        private int shiftbreakminute;
        private string callshiftminutes;
        private string callshiftstarttime;
        private string callshiftendtime;
        /// <summary>
        /// A single nominee's fields live inline. A second nominee needs a second instance, because
        /// setting these again overwrites the first.
        /// </summary>
        private int employeenomineeid;
        /// <summary>
        /// Separate from employeeid; filling one does not fill the other.
        /// </summary>
        private int nemployeeid;
        private byte nomineetype;
        private int slno;
        private string nomineename;
        private string nrelation;
        private DateTime nomineedob;
        private string nomineeaddress;
        private decimal npercentage;
        private string nomineeaadharnumber;
        private string nguardian;
        private string nguardianaddress;
        /// <summary>
        /// The nominee birth year is held apart from nomineedob and is not taken from it.
        /// </summary>
        private int nomineedobyear;
        /// <summary>
        /// The department, OU group, unit and company are each kept as an id plus a code and a
        /// name, three fields that must be set together for a consistent record.
        /// </summary>
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int ougroupid;
        private string ougroupcode;
        private string ougroupname;
        private int unitid;
        private string ouunitcode;
        private string ouunitname;
        private int companyid;
        private string companycode;
        private string companyname;
        private string primarymobile;
        private string secondarymailid;
        private string secondarymobile;
        private int paygroupid;
        private string paygroupcode;
        private string paygroupname;
        /// <summary>
        /// The branch, DA group and bank triples follow the same id, code and name pattern, and the
        /// IFSC string sits between them with no link to either.
        /// </summary>
        private int branchid;
        private string branchcode;
        private string branchname;
        private string bankifsc;
        private int dagroupid;
        private string dagroupcode;
        private string dagroupname;
        private int bankid;
        private string bankcode;
        private string bankname;
        /// <summary>
        /// This first address block uses line1 to line5 with a byte type code; it is distinct from
        /// the emp, tmp, pr and pm address blocks below, and none of them copies into another.
        /// </summary>
        private int addressid;
        private string line1;
        private string line2;
        private string line3;
        private string line4;
        private string line5;
        private byte addresstype;
        private string addressmail;
        private string addressmobile;
        private string addressphone;
        private string addressweb;
        private int cityid;
        private int countryid;
        private string gstin;
        private int bankbranchid;
        private string bankbranchcode;
        private string bankbranchname;
        /// <summary>
        /// The emp address block adds a state string and city and country codes and names beside
        /// their ids. The tmp block below has no city or country code or name fields, only ids.
        /// </summary>
        private int empaddressid;
        private string empaddressline1;
        private string empaddressline2;
        private string empaddressline3;
        private string empaddressline4;
        private string empaddressline5;
        private string empaddressstate;
        private byte empaddresstype;
        private string empaddressmail;
        private string empaddressmobile;
        private string empaddressphone;
        private string empaddressweb;
        private int empcityid;
        private string empcitycode;
        private string empcityname;
        private int empcountryid;
        private string empcountrycode;
        private string empcountryname;
        private string empgstin;
        private string empzipcode;
        /// <summary>
        /// One contact person's fields. contactnature, contactsex and contactstatus are bytes,
        /// limited to 0 through 255.
        /// </summary>
        private int contactid;
        private string company;
        private byte contactnature;
        private string contactdesignation;
        private DateTime contactdob;
        private string contactfirstname;
        private string contactlastname;
        private string contactmiddlename;
        private string contactmobileno;
        private string contactname;
        private string contactphoneno;
        private string contactrelationship;
        private string contactsalutation;
        private byte contactsex;
        private byte contactstatus;
        /// <summary>
        /// A second full address block; it shares no storage with the emp address fields above.
        /// </summary>
        private int tmpaddressid;
        private string tmpaddressline1;
        private string tmpaddressline2;
        private string tmpaddressline3;
        private string tmpaddressline4;
        private string tmpaddressline5;
        private string tmpaddressstate;
        private byte tmpaddresstype;
        private string tmpaddressmail;
        private string tmpaddressmobile;
        private string tmpaddressphone;
        private string tmpaddressweb;
        private int tmpcityid;
        private int tmpcountryid;
        private string tmpgstin;
        private string tmpzipcode;
        /// <summary>
        /// One qualification row. The from year is a string while the to year is a decimal, so the
        /// two cannot be compared without converting one of them.
        /// </summary>
        private int employeequalificationid;
        private short employeequalificationslno;
        private string employeequalificationcourse;
        private string employeequalificationinstitute;
        private string employeequalificationduration;
        private string employeequalificationfromyear;
        private decimal employeequalificationtoyear;
        private string employeequalificationgrade;
        private string employeequalificationremarks;
        /// <summary>
        /// Working-history rows carry a short serial number (range -32768 to 32767) and stored
        /// department, location and grade codes and names rather than ids.
        /// </summary>
        private short employeeworkingslno;
        private DateTime employeeworkingfromdate;
        private DateTime employeeworkingtodate;
        private string employeeworkingdepartmentcode;
        private string employeeworkingdepartmentname;
        private string employeeworkinglocationcode;
        private string employeeworkinglocationname;
        private string employeeworkinggradecode;
        private string employeeworkinggradename;
        private string employeeworkinggraderemarks;
        /// <summary>
        /// One experience row. The month-year bounds are strings and the year count is a decimal
        /// stored separately, so the class does not work one out from the others.
        /// </summary>
        private int employeeexperienceid;
        private short employeeexperienceslno;
        private string employeeexperienceemployer;
        private string employeeexperiencecity;
        private string employeeexperiencefrommonthyear;
        private string employeeexperiencetomonthyear;
        private decimal employeeexperiencenumberofyear;
        private string employeeexperiencedesignation;
        private decimal employeeexperiencesalarydrawn;
        private string employeeexperiencereasonforleaving;
        /// <summary>
        /// One salary row. The totals, net pay and C2C values are stored independently: net pay is
        /// not computed as earnings minus deductions here, and the yearly C2C is not derived from
        /// the periodic one.
        /// </summary>
        private int employeesalaryid;
        private short employeesalaryslno;
        private byte employeesalarytype;
        private byte employeesalarymonth;
        private decimal employeesalaryyear;
        private DateTime employeesalaryfromdate;
        private DateTime employeesalarytodate;
        private decimal employeesalarytotalearnings;
        private decimal employeesalarytotaldeduction;
        private decimal employeesalarynetpay;
        /// <summary>
        /// The amount-in-words strings are kept apart from the decimal amounts and are not
        /// generated here.
        /// </summary>
        private string employeesalarynetpayinwords;
        private decimal employeesalaryc2c;
        private decimal employeesalaryc2cforyear;
        private string employeesalaryc2cinwords;
        private string employeesalaryc2cforyearinwords;
        /// <summary>
        /// Related-salary amounts sit apart from the employee salary block and have no tie to it in
        /// code.
        /// </summary>
        private decimal employeerelatedsalaryc2c;
        private decimal employeerelatedsalarynetpay;
        private int currencyid;
        private string currencycode;
        private string currencyname;
        /// <summary>
        /// One reference row. The verified flag is a byte and verifiedbyid is a plain int, with
        /// nothing enforcing that a verified date or verifier is set when the flag is.
        /// </summary>
        private int employeereferenceid;
        private short employeereferenceslno;
        private string employeereferencereference;
        private string employeereferencereferencecompany;
        private string employeereferencedesignation;
        private string employeereferencerelationship;
        private string employeereferencetimeknown;
        private byte employeereferenceisverified;
        private DateTime employeereferenceverifiedon;
        private string employeereferenceremarks;
        private int verifiedbyid;
        /// <summary>
        /// One skill row, with the skill level held as a decimal.
        /// </summary>
        private int employeeskillid;
        private short employeeskillslno;
        private decimal employeeskillskilllevel;
        private string employeeskillparticulars;
        private int skillid;
        private int employeecommonid;
        private int codedefineid;
        /// <summary>
        /// costcentertype and iscrossou are bytes while most other flags in the class are strings,
        /// so callers compare them against numbers, not text.
        /// </summary>
        private byte costcentertype;
        private int costcenterid;
        private byte iscrossou;
        private int costcenterpatternid;
        private int casteid;
        /// <summary>
        /// Height, weight and chest size are decimals stored as given, with no unit conversion or
        /// range check.
        /// </summary>
        private decimal heightincms;
        private decimal weightincms;
        private decimal chestsize;
        private string ishandicapped;
        private string identificationmark;
        private string physicalcondition;
        /// <summary>
        /// More string flags; each holds any text, including null.
        /// </summary>
        private string isconfirmed;
        private string isfamilypension;
        private string isesihourlycontribution;
        private string basicon;
        private string onsiteplace;
        private string isdailyreport;
        private string punchtype;
        /// <summary>
        /// primarymoblie is a field of its own, separate from primarymobile declared earlier. Each
        /// has its own property, and setting one leaves the other unchanged.
        /// </summary>
        private string primaryemailid;
        private string primarymoblie;
        /// <summary>
        /// The reporting-to id is stored apart from the code, name, mail and designation strings
        /// further down.
        /// </summary>
        private int reportintoemployeeid;
        private string experience;
        private string istemporarycard;
        private string temporarycardnumber;
        /// <summary>
        /// The card validity date defaults to DateTime.MinValue when unset.
        /// </summary>
        private DateTime cardvalidtill;
        private string isnumberrequired;
        /// <summary>
        /// A byte, so it only takes values 0 through 255.
        /// </summary>
        private byte biomatchnumber;
        private int advanceaccountid;
        private int salaryaccountid;
        private string defaultimageid;
        private string employeeiscontract;
        private string employeeisnumber;
        private string employeeispurchase;
        private string employeeismarketing;
        private string employeeissales;
        private string employeeisplanning;
        private string employeeisservice;
        private string isuser;
        /// <summary>
        /// Version, status and the created/modified audit values are plain fields with no automatic
        /// stamping; whoever fills the object sets them.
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
        /// <summary>
        /// The pattern date and shiftpatterndetailid are stored side by side and are not checked
        /// against each other.
        /// </summary>
        private DateTime patterndate;
        private string reasonforesileaving;
        private string ressonforpfleaving;
        /// <summary>
        /// The employer ESI percentage is a separate field from the employee ESI percentage.
        /// </summary>
        private decimal employeresipercentage;
        private int villageid;
        /// <summary>
        /// sourcetype and ottype are bytes, limited to 0 through 255.
        /// </summary>
        private byte sourcetype;
        private int sortorder;
        private byte ottype;
        private int calendarid;
        /// <summary>
        /// The probation start date has a string companion filled separately, as with the joining
        /// date.
        /// </summary>
        private DateTime probationstartdate;
        private string stringprobationstartdate;
        private int resourcetypeid;
        private string resourcetypecode;
        private string resourcetypename;
        private string isproduction;
        private int payconfigurationid;
        private string payconfigurationcode;
        private string payconfigurationname;
        /// <summary>
        /// Holds ids packed into one string. The class neither splits nor checks it, and the same
        /// goes for productcategoryids further down.
        /// </summary>
        private string productpricecategoryids;
        /// <summary>
        /// A plain int like the other ids; nothing in the class uses it to filter or check other
        /// values.
        /// </summary>
        private int tenantid;
        private string ispirequired;
        /// <summary>
        /// The lookup code and name pairs for calendar, caste, cost centre, creator, modifier,
        /// accounts, shift, village and segment mirror ids declared earlier, and they are filled
        /// independently of those ids.
        /// </summary>
        private string calendarcode;
        private string calendarname;
        private string castecode;
        private string castename;
        private string codedefinecategorycode;
        private string codedefinecategoryname;
        private string costcentercode;
        private string costcentername;
        private string costcenterpatterncode;
        private string costcenterpatternname;
        private string createdbycode;
        private string createdbyname;
        private string modifiedbycode;
        private string modifiedbyname;
        private string employeecommoncode;
        private string employeecommonname;
        private string salaryaccountcode;
        private string salaryaccountname;
        private string advanceaccountcode;
        private string advanceaccountname;
        private string shiftcode;
        private string shiftdescription;
        private string villagecode;
        private string villagename;
        private string segmentcode;
        private string segmentname;
        private int empaddonemployeeid;
        private string productcategoryids;
        private string employeetypecode;
        private string employeetypename;
        private string salarygradecode;
        private string salarygradename;
        private string unitcode;
        private string unitname;
        private string divisioncode;
        private string divisionname;
        private string accountcode;
        private string accountname;
        private string reportinttoemployeecode;
        private string reportinttoemployeename;
        private string reportintoprimarymail;
        private string reportintosecondarymail;
        private string reportintodesignationcode;
        private string reportintodesignationname;
        /// <summary>
        /// Both salary addon lists start null. Callers must check for null before enumerating them,
        /// unlike the OU addon list, which starts empty.
        /// </summary>
        private IList<EmployeeSalaryAddonDTO> salaryaddon;
        private IList<EmployeeSalaryAddonDTO> employeesalaryemployeeaddondtos;
        /// <summary>
        /// Created empty at construction, so reading it on a new instance yields a list with zero
        /// items instead of null. Assigning null through the property removes that guarantee.
        /// </summary>
        private IList<OuAddonDetailsDTO> ouaddondetailsdtos = new List<OuAddonDetailsDTO>();
        /// <summary>
        /// The total years of experience is stored, not summed from the single experience row's
        /// year count.
        /// </summary>
        private decimal totalnumberofyearsexperience;
        /// <summary>
        /// The pr and pm blocks each hold four address lines plus a zip code, mobile, state and
        /// city code and name, with no shared storage between them or with the other address
        /// blocks.
        /// </summary>
        private string praddressline1;
        private string praddressline2;
        private string praddressline3;
        private string praddressline4;
        private string przipcode;
        private string prmobile;
        private string pmaddressline1;
        private string pmaddressline2;
        private string pmaddressline3;
        private string pmaddressline4;
        private string pmzipcode;
        private string pmmobile;
        private string pmstatecode;
        private string pmstatename;
        private string prstatecode;
        private string prstatename;
        private string pmcitycode;
        private string pmcityname;
        private string prcitycode;
        private string prcityname;
        /// <summary>
        /// Job and role are held as code and name strings only, with no ids beside them.
        /// </summary>
        private string jobcode;
        private string jobname;
        private string rolecode;
        private string rolename;
        private string roledescription;
        /// <summary>
        /// The current OU id, code and name are separate from workouid and the OU group and unit
        /// fields.
        /// </summary>
        private int currentouid;
        private string currentoucode;
        private string currentouname;

        /// <summary>
        /// The properties below store and return their backing fields unchanged, apart from the
        /// three revision-date setters.
        /// </summary>
        public int EmployeeAge
        {
            get { return employeeage; }
            set { employeeage = value; }
        }

        /// <summary>
        /// The latest pay revision id is a plain int with no link to the revision dates.
        /// </summary>
        public int LatestPayRevisionId
        {
            get { return latestpayrevisionid; }
            set { latestpayrevisionid = value; }
        }

        /// <summary>
        /// The notice period in days is an int; no end date is computed from it here.
        /// </summary>
        public int NoticePeriodInDays
        {
            get { return noticeperiodindays; }
            set { noticeperiodindays = value; }
        }

        /// <summary>
        /// Backed by sdateofresignation, not by stringdateofresignation; the two properties do not
        /// share storage.
        /// </summary>
        public string SDateOfResignation
        {
            get { return sdateofresignation; }
            set { sdateofresignation = value; }
        }

        /// <summary>
        /// The version start date and versionid are stored together but independently, with no
        /// check tying one to the other.
        /// </summary>
        public DateTime EmployeeVersionFromDate
        {
            get { return employeeversionfromdate; }
            set { employeeversionfromdate = value; }
        }

        public int EmployeeVersionId
        {
            get { return employeeversionid; }
            set { employeeversionid = value; }
        }

        /// <summary>
        /// Returns 0 until assigned, because employeeid is a value type with no initialiser.
        /// </summary>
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

        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        public string FirstName
        {
            get { return firstname; }
            set { firstname = value; }
        }

        public string MiddleName
        {
            get { return middlename; }
            set { middlename = value; }
        }

        public string LastName
        {
            get { return lastname; }
            set { lastname = value; }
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

        public int WorkOuId
        {
            get { return workouid; }
            set { workouid = value; }
        }

        public int WorkTypeId
        {
            get { return worktypeid; }
            set { worktypeid = value; }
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

        /// <summary>
        /// Reads and writes nationalityid; only the letter case of the property name differs from
        /// the field.
        /// </summary>
        public int NatioNalityId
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
        /// Works with the byte code; EmployeeStatusName holds the text separately.
        /// </summary>
        public byte EmployeeStatus
        {
            get { return employeestatus; }
            set { employeestatus = value; }
        }

        /// <summary>
        /// DateOfBirth and ActualDateOfBirth are backed by two distinct fields, so one can be set
        /// without the other.
        /// </summary>
        public DateTime DateOfBirth
        {
            get { return dateofbirth; }
            set { dateofbirth = value; }
        }

        public DateTime ActualDateOfBirth
        {
            get { return actualdateofbirth; }
            set { actualdateofbirth = value; }
        }

        public DateTime DateOfJoining
        {
            get { return dateofjoining; }
            set { dateofjoining = value; }
        }

        public DateTime JoinServiceDate
        {
            get { return joinservicedate; }
            set { joinservicedate = value; }
        }

        /// <summary>
        /// Plain storage. Assigning DateOfJoining leaves this string as it was, so both must be set
        /// if consumers read the string.
        /// </summary>
        public string StringDateOfJoining
        {
            get { return stringdateofjoining; }
            set { stringdateofjoining = value; }
        }

        public DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }

        public string StringDateOfConfirmation
        {
            get { return stringdateofconfirmation; }
            set { stringdateofconfirmation = value; }
        }

        /// <summary>
        /// Returns the delay text as stored; no parsing is done.
        /// </summary>
        public string Delay
        {
            get { return delay; }
            set { delay = value; }
        }

        public DateTime DateOfResignation
        {
            get { return dateofresignation; }
            set { dateofresignation = value; }
        }

        public string StringDateOfResignation
        {
            get { return stringdateofresignation; }
            set { stringdateofresignation = value; }
        }

        /// <summary>
        /// The calculated and actual retirement dates are independent fields; neither is derived
        /// from the birth date here.
        /// </summary>
        public DateTime CalculateOfRetirement
        {
            get { return calculateofretirement; }
            set { calculateofretirement = value; }
        }

        public DateTime ActualDateOfRetirement
        {
            get { return actualdateofretirement; }
            set { actualdateofretirement = value; }
        }

        /// <summary>
        /// The byte accepts any value from 0 to 255 without checking it against a known list.
        /// </summary>
        public byte MaritalStatus
        {
            get { return maritalstatus; }
            set { maritalstatus = value; }
        }

        public string MaritalStatusName
        {
            get { return maritalstatusname; }
            set { maritalstatusname = value; }
        }

        public byte Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public string SexName
        {
            get { return sexname; }
            set { sexname = value; }
        }

        public string EmpSalutation
        {
            get { return empsalutation; }
            set { empsalutation = value; }
        }

        public string BloodGroup
        {
            get { return bloodgroup; }
            set { bloodgroup = value; }
        }

        /// <summary>
        /// A string flag: the comparison value is up to callers, and null is possible when unset.
        /// </summary>
        public string IsPFApplicable
        {
            get { return ispfapplicable; }
            set { ispfapplicable = value; }
        }

        public string PayMode
        {
            get { return paymode; }
            set { paymode = value; }
        }

        public string OtPayMode
        {
            get { return otpaymode; }
            set { otpaymode = value; }
        }

        public string PFStatus
        {
            get { return pfstatus; }
            set { pfstatus = value; }
        }

        public string PFNumber
        {
            get { return pfnumber; }
            set { pfnumber = value; }
        }

        public string EmployeePFNumber
        {
            get { return employeepfnumber; }
            set { employeepfnumber = value; }
        }

        /// <summary>
        /// No range check: a negative or over-100 value is kept as given.
        /// </summary>
        public decimal StatutoryPFPercentage
        {
            get { return statutorypfpercentage; }
            set { statutorypfpercentage = value; }
        }

        public decimal EmployeePFPercentage
        {
            get { return employeepfpercentage; }
            set { employeepfpercentage = value; }
        }

        public decimal EmployerPFPercentage
        {
            get { return employerpfpercentage; }
            set { employerpfpercentage = value; }
        }

        public string FamilyPensionNumber
        {
            get { return familypensionnumber; }
            set { familypensionnumber = value; }
        }

        public decimal FamilyPensionPercentage
        {
            get { return familypensionpercentage; }
            set { familypensionpercentage = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue when the join date was never set.
        /// </summary>
        public DateTime PFJoinDate
        {
            get { return pfjoindate; }
            set { pfjoindate = value; }
        }

        public DateTime PFEndDate
        {
            get { return pfenddate; }
            set { pfenddate = value; }
        }

        public string IsESIApplicable
        {
            get { return isesiapplicable; }
            set { isesiapplicable = value; }
        }

        public int SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value; }
        }

        public string PANNumber
        {
            get { return pannumber; }
            set { pannumber = value; }
        }

        public string AccountNumber
        {
            get { return accountnumber; }
            set { accountnumber = value; }
        }

        public int ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        }

        /// <summary>
        /// Nominee and NomineeRelation are single strings distinct from the full nominee block
        /// (NomineeName, NRelation and the rest), and they share no storage.
        /// </summary>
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

        public string AttendanceType
        {
            get { return attendancetype; }
            set { attendancetype = value; }
        }

        /// <summary>
        /// The number is held as a string, so leading zeros survive, and no format check is
        /// applied.
        /// </summary>
        public string ADHARNumber
        {
            get { return adharnumber; }
            set { adharnumber = value; }
        }

        public string PFUANNumber
        {
            get { return pfuannumber; }
            set { pfuannumber = value; }
        }

        public int AccountId
        {
            get { return accountid; }
            set { accountid = value; }
        }

        public string ESIStatus
        {
            get { return esistatus; }
            set { esistatus = value; }
        }

        public string ESINumber
        {
            get { return esinumber; }
            set { esinumber = value; }
        }

        /// <summary>
        /// EmployeeESINumber and ESINumber are two separate strings, as are EmployeePFNumber and
        /// PFNumber.
        /// </summary>
        public string EmployeeESINumber
        {
            get { return employeeesinumber; }
            set { employeeesinumber = value; }
        }

        public DateTime ESIJoinDate
        {
            get { return esijoindate; }
            set { esijoindate = value; }
        }

        public DateTime ESIEndDate
        {
            get { return esienddate; }
            set { esienddate = value; }
        }

        public string ESIDisPensary
        {
            get { return esidispensary; }
            set { esidispensary = value; }
        }

        /// <summary>
        /// Decimal with no bounds; the employer share lives in EmployerESIPercentage.
        /// </summary>
        public decimal EmployeeESIPercentage
        {
            get { return employeeesipercentage; }
            set { employeeesipercentage = value; }
        }

        public string IsTDSApplicable
        {
            get { return istdsapplicable; }
            set { istdsapplicable = value; }
        }

        public int LocationId
        {
            get { return locationid; }
            set { locationid = value; }
        }

        public string LocationCode
        {
            get { return locationcode; }
            set { locationcode = value; }
        }

        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }

        public string StaffTypeCode
        {
            get { return stafftypecode; }
            set { stafftypecode = value; }
        }

        public string StaffTypeName
        {
            get { return stafftypename; }
            set { stafftypename = value; }
        }

        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        /// <summary>
        /// The version-level designation code and name sit beside DesignationCode and
        /// DesignationName, and each pair is set on its own.
        /// </summary>
        public string EmpVersionDesignationCode
        {
            get { return empversiondesignationcode; }
            set { empversiondesignationcode = value; }
        }

        public string EmpVersionDesignationName
        {
            get { return empversiondesignationname; }
            set { empversiondesignationname = value; }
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

        public string NationalityCode
        {
            get { return nationalitycode; }
            set { nationalitycode = value; }
        }

        public string NationalityName
        {
            get { return nationalityname; }
            set { nationalityname = value; }
        }

        public string ReligionCode
        {
            get { return religioncode; }
            set { religioncode = value; }
        }

        public string ReligionName
        {
            get { return religionname; }
            set { religionname = value; }
        }

        public string WeekOffDay
        {
            get { return weekoffday; }
            set { weekoffday = value; }
        }

        /// <summary>
        /// Setting this date leaves StringDesignationFromDate unchanged.
        /// </summary>
        public DateTime DesignationFromDate
        {
            get { return designationfromdate; }
            set { designationfromdate = value; }
        }

        public string StringDesignationFromDate
        {
            get { return stringdesignationfromdate; }
            set { stringdesignationfromdate = value; }
        }

        /// <summary>
        /// Stores the date and then formats it with "dd-MMM-yyyy" into StringRevEffectiveFromDate.
        /// The month abbreviation comes from the current thread culture, so the fifth of March
        /// gives "05-Mar-" and a four-digit year under an English culture but different text
        /// elsewhere. Setting the date to DateTime.MinValue still produces a string.
        /// </summary>
        public DateTime RevEffectiveFromDate
        {
            get { return reveffectivefromdate; }
            set
            {
                reveffectivefromdate = value;
                StringRevEffectiveFromDate = value.ToString("dd-MMM-yyyy");
            }
        }

        /// <summary>
        /// Same pattern as RevEffectiveFromDate, writing StringRevEffectiveToDate. The string
        /// changes only through this setter or a direct write to the public field, so a later
        /// direct write can leave the two disagreeing.
        /// </summary>
        public DateTime RevEffectiveToDate
        {
            get { return reveffectivetodate; }
            set
            {
                reveffectivetodate = value;
                StringRevEffectiveToDate = value.ToString("dd-MMM-yyyy");
            }
        }

        /// <summary>
        /// Same pattern, writing StringRevisionDate. Reading the string before this setter has ever
        /// run gives null, not a formatted default date.
        /// </summary>
        public DateTime RevisionDate
        {
            get { return revisiondate; }
            set
            {
                revisiondate = value;
                StringRevisionDate = value.ToString("dd-MMM-yyyy");
            }
        }

        public string EmployeeStatusName
        {
            get { return employeestatusname; }
            set { employeestatusname = value; }
        }

        public string CostCenterTypeName
        {
            get { return costcentertypename; }
            set { costcentertypename = value; }
        }

        /// <summary>
        /// The id is stored without building UserDefaultImageViewUrl; the URL must be set
        /// separately.
        /// </summary>
        public string UserDefaultImageId
        {
            get { return userdefaultimageid; }
            set { userdefaultimageid = value; }
        }

        public string UserESignatureId
        {
            get { return useresignatureid; }
            set { useresignatureid = value; }
        }

        public string UserDefaultImageViewUrl
        {
            get { return userdefaultimageviewurl; }
            set { userdefaultimageviewurl = value; }
        }

        public string UserESignatureViewUrl
        {
            get { return useresignatureviewurl; }
            set { useresignatureviewurl = value; }
        }

        public string AdminReportingToCode
        {
            get { return adminreportingtocode; }
            set { adminreportingtocode = value; }
        }

        public string AdminReportingToName
        {
            get { return adminreportingtoname; }
            set { adminreportingtoname = value; }
        }

        public string AdminReportingToPrimaryMail
        {
            get { return adminreportingtoprimarymail; }
            set { adminreportingtoprimarymail = value; }
        }

        /// <summary>
        /// A decimal, so fractional periods such as 1.5 are kept; TrainingEndingDate is not
        /// recomputed when it changes.
        /// </summary>
        public decimal TrainingPeriod
        {
            get { return trainingperiod; }
            set { trainingperiod = value; }
        }

        public DateTime TrainingEndingDate
        {
            get { return trainingendingdate; }
            set { trainingendingdate = value; }
        }

        /// <summary>
        /// A plain count with no lower bound; negative values are accepted.
        /// </summary>
        public int Noofverification
        {
            get { return noofverification; }
            set { noofverification = value; }
        }

        public string IBANNumber
        {
            get { return ibannumber; }
            set { ibannumber = value; }
        }

        /// <summary>
        /// The integer shift values are stored as given; there is no check that the end comes after
        /// the start or that the minutes match the difference.
        /// </summary>
        public int ShiftMinutes
        {
            get { return shiftminutes; }
            set { shiftminutes = value; }
        }

        public int ShiftStartTime
        {
            get { return shiftstarttime; }
            set { shiftstarttime = value; }
        }

        public int ShiftEndTime
        {
            get { return shiftendtime; }
            set { shiftendtime = value; }
        }

        public int ShiftBreakMinute
        {
            get { return shiftbreakminute; }
            set { shiftbreakminute = value; }
        }

        /// <summary>
        /// The string shift values are not produced from the integer ones above; both forms must be
        /// filled if consumers read both.
        /// </summary>
        public string CallShiftMinutes
        {
            get { return callshiftminutes; }
            set { callshiftminutes = value; }
        }

        public string CallShiftStartTime
        {
            get { return callshiftstarttime; }
            set { callshiftstarttime = value; }
        }

        public string CallShiftEndTime
        {
            get { return callshiftendtime; }
            set { callshiftendtime = value; }
        }



        /// <summary>
        /// The nominee properties map one-to-one to the single nominee block, so listing several
        /// nominees takes several instances.
        /// </summary>
        public int EmployeeNomineeId
        {
            get { return employeenomineeid; }
            set { employeenomineeid = value; }
        }

        /// <summary>
        /// Separate from EmployeeId; the class does not copy one into the other.
        /// </summary>
        public int NEmployeeId
        {
            get { return nemployeeid; }
            set { nemployeeid = value; }
        }

        public byte NomineeType
        {
            get { return nomineetype; }
            set { nomineetype = value; }
        }

        /// <summary>
        /// SlNo is an int while the other serial numbers in the class are shorts, so their ranges
        /// differ.
        /// </summary>
        public int SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public string NomineeName
        {
            get { return nomineename; }
            set { nomineename = value; }
        }

        public string NRelation
        {
            get { return nrelation; }
            set { nrelation = value; }
        }

        public DateTime NomineeDOB
        {
            get { return nomineedob; }
            set { nomineedob = value; }
        }

        public string NomineeAddress
        {
            get { return nomineeaddress; }
            set { nomineeaddress = value; }
        }

        /// <summary>
        /// No check that nominee percentages across instances add up to any total.
        /// </summary>
        public decimal NPercentage
        {
            get { return npercentage; }
            set { npercentage = value; }
        }

        public string NomineeAADHARNumber
        {
            get { return nomineeaadharnumber; }
            set { nomineeaadharnumber = value; }
        }

        public string NGuardian
        {
            get { return nguardian; }
            set { nguardian = value; }
        }

        public string NGuardianAddress
        {
            get { return nguardianaddress; }
            set { nguardianaddress = value; }
        }

        /// <summary>
        /// Independent of NomineeDOB; setting the date does not change the year.
        /// </summary>
        public int NomineeDOBYear
        {
            get { return nomineedobyear; }
            set { nomineedobyear = value; }
        }


        /// <summary>
        /// The department id, code and name properties each write only their own field.
        /// </summary>
        public int DepartmentId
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

        public int OuGroupId
        {
            get { return ougroupid; }
            set { ougroupid = value; }
        }

        public string OUGroupCode
        {
            get { return ougroupcode; }
            set { ougroupcode = value; }
        }

        public string OUGroupName
        {
            get { return ougroupname; }
            set { ougroupname = value; }
        }

        /// <summary>
        /// UnitId pairs with OUUnitCode and OUUnitName here, while UnitCode and UnitName further
        /// down use other fields, so the two code/name pairs can differ.
        /// </summary>
        public int UnitId
        {
            get { return unitid; }
            set { unitid = value; }
        }

        public string OUUnitCode
        {
            get { return ouunitcode; }
            set { ouunitcode = value; }
        }

        public string OUUnitName
        {
            get { return ouunitname; }
            set { ouunitname = value; }
        }

        public int CompanyId
        {
            get { return companyid; }
            set { companyid = value; }
        }

        public string CompanyCode
        {
            get { return companycode; }
            set { companycode = value; }
        }

        public string CompanyName
        {
            get { return companyname; }
            set { companyname = value; }
        }

        public string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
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

        public int BranchId
        {
            get { return branchid; }
            set { branchid = value; }
        }

        public string BranchCode
        {
            get { return branchcode; }
            set { branchcode = value; }
        }

        public string BranchName
        {
            get { return branchname; }
            set { branchname = value; }
        }

        /// <summary>
        /// The IFSC string is not linked to BankBranchId or BankId.
        /// </summary>
        public string BankIFSC
        {
            get { return bankifsc; }
            set { bankifsc = value; }
        }

        public int DAGroupId
        {
            get { return dagroupid; }
            set { dagroupid = value; }
        }

        public string DAGroupCode
        {
            get { return dagroupcode; }
            set { dagroupcode = value; }
        }

        public string DAGroupName
        {
            get { return dagroupname; }
            set { dagroupname = value; }
        }

        public int BankId
        {
            get { return bankid; }
            set { bankid = value; }
        }

        public string BankCode
        {
            get { return bankcode; }
            set { bankcode = value; }
        }

        public string BankName
        {
            get { return bankname; }
            set { bankname = value; }
        }

        /// <summary>
        /// Starts the first address block; Line1 to Line5 have no state or zip fields, unlike the
        /// emp and tmp blocks.
        /// </summary>
        public int AddressId
        {
            get { return addressid; }
            set { addressid = value; }
        }

        public string Line1
        {
            get { return line1; }
            set { line1 = value; }
        }

        public string Line2
        {
            get { return line2; }
            set { line2 = value; }
        }

        public string Line3
        {
            get { return line3; }
            set { line3 = value; }
        }

        public string Line4
        {
            get { return line4; }
            set { line4 = value; }
        }

        public string Line5
        {
            get { return line5; }
            set { line5 = value; }
        }

        public byte AddressType
        {
            get { return addresstype; }
            set { addresstype = value; }
        }

        public string AddressMail
        {
            get { return addressmail; }
            set { addressmail = value; }
        }

        public string AddressMobile
        {
            get { return addressmobile; }
            set { addressmobile = value; }
        }

        public string AddressPhone
        {
            get { return addressphone; }
            set { addressphone = value; }
        }

        public string AddressWeb
        {
            get { return addressweb; }
            set { addressweb = value; }
        }

        public int CityId
        {
            get { return cityid; }
            set { cityid = value; }
        }

        public int CountryId
        {
            get { return countryid; }
            set { countryid = value; }
        }

        public string GSTIN
        {
            get { return gstin; }
            set { gstin = value; }
        }

        public int BankBranchId
        {
            get { return bankbranchid; }
            set { bankbranchid = value; }
        }

        public string BankBranchCode
        {
            get { return bankbranchcode; }
            set { bankbranchcode = value; }
        }

        public string BankBranchName
        {
            get { return bankbranchname; }
            set { bankbranchname = value; }
        }

        /// <summary>
        /// The emp address properties are independent of the tmp, pr and pm address properties;
        /// copying one address to another is left to callers.
        /// </summary>
        public int EmpAddressId
        {
            get { return empaddressid; }
            set { empaddressid = value; }
        }

        public string EmpAddressLine1
        {
            get { return empaddressline1; }
            set { empaddressline1 = value; }
        }

        public string EmpAddressLine2
        {
            get { return empaddressline2; }
            set { empaddressline2 = value; }
        }

        public string EmpAddressLine3
        {
            get { return empaddressline3; }
            set { empaddressline3 = value; }
        }

        public string EmpAddressLine4
        {
            get { return empaddressline4; }
            set { empaddressline4 = value; }
        }

        public string EmpAddressLine5
        {
            get { return empaddressline5; }
            set { empaddressline5 = value; }
        }

        public string EmpAddressState
        {
            get { return empaddressstate; }
            set { empaddressstate = value; }
        }

        public byte EmpAddressType
        {
            get { return empaddresstype; }
            set { empaddresstype = value; }
        }

        public string EmpAddressMail
        {
            get { return empaddressmail; }
            set { empaddressmail = value; }
        }

        public string EmpAddressMobile
        {
            get { return empaddressmobile; }
            set { empaddressmobile = value; }
        }

        public string EmpAddressPhone
        {
            get { return empaddressphone; }
            set { empaddressphone = value; }
        }

        public string EmpAddressWeb
        {
            get { return empaddressweb; }
            set { empaddressweb = value; }
        }

        public int EmpCityId
        {
            get { return empcityid; }
            set { empcityid = value; }
        }

        public string EmpCityCode
        {
            get { return empcitycode; }
            set { empcitycode = value; }
        }

        public string EmpCityName
        {
            get { return empcityname; }
            set { empcityname = value; }
        }

        public int EmpCountryId
        {
            get { return empcountryid; }
            set { empcountryid = value; }
        }

        public string EmpCountryCode
        {
            get { return empcountrycode; }
            set { empcountrycode = value; }
        }

        public string EmpCountryName
        {
            get { return empcountryname; }
            set { empcountryname = value; }
        }

        public string EmpGSTIN
        {
            get { return empgstin; }
            set { empgstin = value; }
        }

        public string EmpZipCode
        {
            get { return empzipcode; }
            set { empzipcode = value; }
        }
        /// <summary>
        /// Contact person values; ContactName is stored on its own and is not joined from the
        /// first, middle and last names.
        /// </summary>
        public int ContactId
        {
            get { return contactid; }
            set { contactid = value; }
        }

        public string Company
        {
            get { return company; }
            set { company = value; }
        }

        public byte ContactNature
        {
            get { return contactnature; }
            set { contactnature = value; }
        }

        public string ContactDesignation
        {
            get { return contactdesignation; }
            set { contactdesignation = value; }
        }

        public DateTime ContactDOB
        {
            get { return contactdob; }
            set { contactdob = value; }
        }

        public string ContactFirstName
        {
            get { return contactfirstname; }
            set { contactfirstname = value; }
        }

        public string ContactLastName
        {
            get { return contactlastname; }
            set { contactlastname = value; }
        }

        public string ContactMiddleName
        {
            get { return contactmiddlename; }
            set { contactmiddlename = value; }
        }

        public string ContactMobileNo
        {
            get { return contactmobileno; }
            set { contactmobileno = value; }
        }

        public string ContactName
        {
            get { return contactname; }
            set { contactname = value; }
        }

        public string ContactPhoneNo
        {
            get { return contactphoneno; }
            set { contactphoneno = value; }
        }

        public string ContactRelationShip
        {
            get { return contactrelationship; }
            set { contactrelationship = value; }
        }

        public string ContactSalutation
        {
            get { return contactsalutation; }
            set { contactsalutation = value; }
        }

        public byte ContactSex
        {
            get { return contactsex; }
            set { contactsex = value; }
        }

        public byte ContactStatus
        {
            get { return contactstatus; }
            set { contactstatus = value; }
        }

        /// <summary>
        /// The tmp address block carries ids for city and country but no code or name properties
        /// for them.
        /// </summary>
        public int TmpAddressId
        {
            get { return tmpaddressid; }
            set { tmpaddressid = value; }
        }

        public string TmpAddressLine1
        {
            get { return tmpaddressline1; }
            set { tmpaddressline1 = value; }
        }

        public string TmpAddressLine2
        {
            get { return tmpaddressline2; }
            set { tmpaddressline2 = value; }
        }

        public string TmpAddressLine3
        {
            get { return tmpaddressline3; }
            set { tmpaddressline3 = value; }
        }

        public string TmpAddressLine4
        {
            get { return tmpaddressline4; }
            set { tmpaddressline4 = value; }
        }

        public string TmpAddressLine5
        {
            get { return tmpaddressline5; }
            set { tmpaddressline5 = value; }
        }

        public string TmpAddressState
        {
            get { return tmpaddressstate; }
            set { tmpaddressstate = value; }
        }

        public byte TmpAddressType
        {
            get { return tmpaddresstype; }
            set { tmpaddresstype = value; }
        }

        public string TmpAddressMail
        {
            get { return tmpaddressmail; }
            set { tmpaddressmail = value; }
        }

        public string TmpAddressMobile
        {
            get { return tmpaddressmobile; }
            set { tmpaddressmobile = value; }
        }

        public string TmpAddressPhone
        {
            get { return tmpaddressphone; }
            set { tmpaddressphone = value; }
        }

        public string TmpAddressWeb
        {
            get { return tmpaddressweb; }
            set { tmpaddressweb = value; }
        }

        public int TmpCityId
        {
            get { return tmpcityid; }
            set { tmpcityid = value; }
        }

        public int TmpCountryId
        {
            get { return tmpcountryid; }
            set { tmpcountryid = value; }
        }

        public string TmpGSTIN
        {
            get { return tmpgstin; }
            set { tmpgstin = value; }
        }

        public string TmpZipCode
        {
            get { return tmpzipcode; }
            set { tmpzipcode = value; }
        }

        /// <summary>
        /// Qualification values for a single row; the serial number is a short.
        /// </summary>
        public int EmployeeQualificationId
        {
            get { return employeequalificationid; }
            set { employeequalificationid = value; }
        }

        public short EmployeeQualificationSlNo
        {
            get { return employeequalificationslno; }
            set { employeequalificationslno = value; }
        }

        public string EmployeeQualificationCourse
        {
            get { return employeequalificationcourse; }
            set { employeequalificationcourse = value; }
        }

        public string EmployeeQualificationInstitute
        {
            get { return employeequalificationinstitute; }
            set { employeequalificationinstitute = value; }
        }

        public string EmployeeQualificationDuration
        {
            get { return employeequalificationduration; }
            set { employeequalificationduration = value; }
        }

        /// <summary>
        /// The from year is a string and the to year a decimal, so sorting or comparing the two
        /// needs a conversion by the caller.
        /// </summary>
        public string EmployeeQualificationFromYear
        {
            get { return employeequalificationfromyear; }
            set { employeequalificationfromyear = value; }
        }

        public decimal EmployeeQualificationToYear
        {
            get { return employeequalificationtoyear; }
            set { employeequalificationtoyear = value; }
        }

        public string EmployeeQualificationGrade
        {
            get { return employeequalificationgrade; }
            set { employeequalificationgrade = value; }
        }

        public string EmployeeQualificationRemarks
        {
            get { return employeequalificationremarks; }
            set { employeequalificationremarks = value; }
        }

        /// <summary>
        /// Working-history values use codes and names only, with no ids for department, location or
        /// grade.
        /// </summary>
        public short EmployeeWorkingSlNo
        {
            get { return employeeworkingslno; }
            set { employeeworkingslno = value; }
        }

        public DateTime EmployeeWorkingFromDate
        {
            get { return employeeworkingfromdate; }
            set { employeeworkingfromdate = value; }
        }

        public DateTime EmployeeWorkingToDate
        {
            get { return employeeworkingtodate; }
            set { employeeworkingtodate = value; }
        }

        public string EmployeeWorkingDepartmentCode
        {
            get { return employeeworkingdepartmentcode; }
            set { employeeworkingdepartmentcode = value; }
        }

        public string EmployeeWorkingDepartmentName
        {
            get { return employeeworkingdepartmentname; }
            set { employeeworkingdepartmentname = value; }
        }

        public string EmployeeWorkingLocationCode
        {
            get { return employeeworkinglocationcode; }
            set { employeeworkinglocationcode = value; }
        }

        public string EmployeeWorkingLocationName
        {
            get { return employeeworkinglocationname; }
            set { employeeworkinglocationname = value; }
        }

        public string EmployeeWorkingGradeCode
        {
            get { return employeeworkinggradecode; }
            set { employeeworkinggradecode = value; }
        }

        public string EmployeeWorkingGradeName
        {
            get { return employeeworkinggradename; }
            set { employeeworkinggradename = value; }
        }

        public string EmployeeWorkingGradeRemarks
        {
            get { return employeeworkinggraderemarks; }
            set { employeeworkinggraderemarks = value; }
        }

        /// <summary>
        /// Experience values for a single row; the serial number is a short.
        /// </summary>
        public int EmployeeExperienceId
        {
            get { return employeeexperienceid; }
            set { employeeexperienceid = value; }
        }

        public short EmployeeExperienceSlno
        {
            get { return employeeexperienceslno; }
            set { employeeexperienceslno = value; }
        }

        public string EmployeeExperienceEmployer
        {
            get { return employeeexperienceemployer; }
            set { employeeexperienceemployer = value; }
        }

        public string EmployeeExperienceCity
        {
            get { return employeeexperiencecity; }
            set { employeeexperiencecity = value; }
        }

        /// <summary>
        /// The month-year bounds are text, and EmployeeExperienceNumberOfYear is not computed from
        /// them.
        /// </summary>
        public string EmployeeExperienceFromMonthYear
        {
            get { return employeeexperiencefrommonthyear; }
            set { employeeexperiencefrommonthyear = value; }
        }

        public string EmployeeExperienceToMonthYear
        {
            get { return employeeexperiencetomonthyear; }
            set { employeeexperiencetomonthyear = value; }
        }

        public decimal EmployeeExperienceNumberOfYear
        {
            get { return employeeexperiencenumberofyear; }
            set { employeeexperiencenumberofyear = value; }
        }

        public string EmployeeExperienceDesignation
        {
            get { return employeeexperiencedesignation; }
            set { employeeexperiencedesignation = value; }
        }

        public decimal EmployeeExperienceSalaryDrawn
        {
            get { return employeeexperiencesalarydrawn; }
            set { employeeexperiencesalarydrawn = value; }
        }

        public string EmployeeExperienceReasonForLeaving
        {
            get { return employeeexperiencereasonforleaving; }
            set { employeeexperiencereasonforleaving = value; }
        }

        /// <summary>
        /// These related amounts have no tie to EmployeeSalaryC2C or EmployeeSalaryNetPay.
        /// </summary>
        public decimal EmployeeRelatedSalaryC2C
        {
            get { return employeerelatedsalaryc2c; }
            set { employeerelatedsalaryc2c = value; }
        }

        public decimal EmployeeRelatedSalaryNetPay
        {
            get { return employeerelatedsalarynetpay; }
            set { employeerelatedsalarynetpay = value; }
        }

        /// <summary>
        /// Salary values for a single row, with the id and serial number stored separately.
        /// </summary>
        public int EmployeeSalaryId
        {
            get { return employeesalaryid; }
            set { employeesalaryid = value; }
        }

        public short EmployeeSalarySlNo
        {
            get { return employeesalaryslno; }
            set { employeesalaryslno = value; }
        }

        public byte EmployeeSalaryType
        {
            get { return employeesalarytype; }
            set { employeesalarytype = value; }
        }

        /// <summary>
        /// The month is a byte, so 0 through 255 are accepted with no check for a valid month; the
        /// year is a decimal.
        /// </summary>
        public byte EmployeeSalaryMonth
        {
            get { return employeesalarymonth; }
            set { employeesalarymonth = value; }
        }

        public decimal EmployeeSalaryYear
        {
            get { return employeesalaryyear; }
            set { employeesalaryyear = value; }
        }

        public DateTime EmployeeSalaryFromDate
        {
            get { return employeesalaryfromdate; }
            set { employeesalaryfromdate = value; }
        }

        public DateTime EmployeeSalaryToDate
        {
            get { return employeesalarytodate; }
            set { employeesalarytodate = value; }
        }

        public decimal EmployeeSalaryTotalEarnings
        {
            get { return employeesalarytotalearnings; }
            set { employeesalarytotalearnings = value; }
        }

        public decimal EmployeeSalaryTotalDeduction
        {
            get { return employeesalarytotaldeduction; }
            set { employeesalarytotaldeduction = value; }
        }

        /// <summary>
        /// Stored as given. For earnings of 1000 and deductions of 200, this reads 800 only if the
        /// caller set it to 800, because nothing here subtracts.
        /// </summary>
        public decimal EmployeeSalaryNetPay
        {
            get { return employeesalarynetpay; }
            set { employeesalarynetpay = value; }
        }

        public string EmployeeSalaryNetPayInWords
        {
            get { return employeesalarynetpayinwords; }
            set { employeesalarynetpayinwords = value; }
        }

        /// <summary>
        /// EmployeeSalaryC2CForYear is not derived from this value; a periodic 1000 does not become
        /// a yearly 12000 here.
        /// </summary>
        public decimal EmployeeSalaryC2C
        {
            get { return employeesalaryc2c; }
            set { employeesalaryc2c = value; }
        }

        public decimal EmployeeSalaryC2CForYear
        {
            get { return employeesalaryc2cforyear; }
            set { employeesalaryc2cforyear = value; }
        }

        /// <summary>
        /// The words strings are set by callers and do not follow the decimal amounts.
        /// </summary>
        public string EmployeeSalaryC2CInWords
        {
            get { return employeesalaryc2cinwords; }
            set { employeesalaryc2cinwords = value; }
        }

        public string EmployeeSalaryC2CForYearInWords
        {
            get { return employeesalaryc2cforyearinwords; }
            set { employeesalaryc2cforyearinwords = value; }
        }

        /// <summary>
        /// The currency id, code and name are three independent values.
        /// </summary>
        public int CurrencyId
        {
            get { return currencyid; }
            set { currencyid = value; }
        }

        public string CurrencyCode
        {
            get { return currencycode; }
            set { currencycode = value; }
        }

        public string CurrencyName
        {
            get { return currencyname; }
            set { currencyname = value; }
        }

        /// <summary>
        /// Reference values for a single row, with a short serial number.
        /// </summary>
        public int EmployeeReferenceId
        {
            get { return employeereferenceid; }
            set { employeereferenceid = value; }
        }

        public short EmployeeReferenceSlNo
        {
            get { return employeereferenceslno; }
            set { employeereferenceslno = value; }
        }

        public string EmployeeReferenceReference
        {
            get { return employeereferencereference; }
            set { employeereferencereference = value; }
        }

        public string EmployeeReferenceReferenceCompany
        {
            get { return employeereferencereferencecompany; }
            set { employeereferencereferencecompany = value; }
        }

        public string EmployeeReferenceDesignation
        {
            get { return employeereferencedesignation; }
            set { employeereferencedesignation = value; }
        }

        public string EmployeeReferenceRelationship
        {
            get { return employeereferencerelationship; }
            set { employeereferencerelationship = value; }
        }

        public string EmployeeReferenceTimeKnown
        {
            get { return employeereferencetimeknown; }
            set { employeereferencetimeknown = value; }
        }

        /// <summary>
        /// A byte flag, so "verified" is whatever number callers agree on;
        /// EmployeeReferenceVerifiedOn and VerifiedById are not required when it is set.
        /// </summary>
        public byte EmployeeReferenceIsVerified
        {
            get { return employeereferenceisverified; }
            set { employeereferenceisverified = value; }
        }

        public DateTime EmployeeReferenceVerifiedOn
        {
            get { return employeereferenceverifiedon; }
            set { employeereferenceverifiedon = value; }
        }

        public string EmployeeReferenceRemarks
        {
            get { return employeereferenceremarks; }
            set { employeereferenceremarks = value; }
        }

        public int VerifiedById
        {
            get { return verifiedbyid; }
            set { verifiedbyid = value; }
        }

        /// <summary>
        /// Skill values for a single row; SkillId is a separate int.
        /// </summary>
        public int EmployeeSkillId
        {
            get { return employeeskillid; }
            set { employeeskillid = value; }
        }

        public short EmployeeSkillSlno
        {
            get { return employeeskillslno; }
            set { employeeskillslno = value; }
        }

        public decimal EmployeeSkillSkillLevel
        {
            get { return employeeskillskilllevel; }
            set { employeeskillskilllevel = value; }
        }

        public string EmployeeSkillParticulars
        {
            get { return employeeskillparticulars; }
            set { employeeskillparticulars = value; }
        }

        public int SkillId
        {
            get { return skillid; }
            set { skillid = value; }
        }

        public int EmployeeCommonId
        {
            get { return employeecommonid; }
            set { employeecommonid = value; }
        }

        public int Codedefineid
        {
            get { return codedefineid; }
            set { codedefineid = value; }
        }

        /// <summary>
        /// The byte code is held apart from CostCenterTypeName.
        /// </summary>
        public byte CostCenterType
        {
            get { return costcentertype; }
            set { costcentertype = value; }
        }

        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }

        /// <summary>
        /// A byte flag, unlike the string flags such as IsConfirmed; callers compare it against
        /// numbers.
        /// </summary>
        public byte IsCrossOu
        {
            get { return iscrossou; }
            set { iscrossou = value; }
        }

        public int CostCenterPatternId
        {
            get { return costcenterpatternid; }
            set { costcenterpatternid = value; }
        }

        public int CasteId
        {
            get { return casteid; }
            set { casteid = value; }
        }

        /// <summary>
        /// The decimal is stored with no unit conversion or range check.
        /// </summary>
        public decimal HeightinCMS
        {
            get { return heightincms; }
            set { heightincms = value; }
        }

        public decimal WeightinCMS
        {
            get { return weightincms; }
            set { weightincms = value; }
        }

        /// <summary>
        /// Stored as given with no range check.
        /// </summary>
        public decimal ChestSize
        {
            get { return chestsize; }
            set { chestsize = value; }
        }

        public string IsHandiCapped
        {
            get { return ishandicapped; }
            set { ishandicapped = value; }
        }

        public string IdentificationMark
        {
            get { return identificationmark; }
            set { identificationmark = value; }
        }

        public string PhysicalCondition
        {
            get { return physicalcondition; }
            set { physicalcondition = value; }
        }

        public string IsConfirmed
        {
            get { return isconfirmed; }
            set { isconfirmed = value; }
        }


        public string IsESIHourlyContribution
        {
            get { return isesihourlycontribution; }
            set { isesihourlycontribution = value; }
        }

        public string BasicOn
        {
            get { return basicon; }
            set { basicon = value; }
        }

        public string OnSitePlace
        {
            get { return onsiteplace; }
            set { onsiteplace = value; }
        }

        public string IsDailyReport
        {
            get { return isdailyreport; }
            set { isdailyreport = value; }
        }

        public string PunchType
        {
            get { return punchtype; }
            set { punchtype = value; }
        }

        /// <summary>
        /// Its companion mobile value is PrimaryMoblie below, not PrimaryMobile.
        /// </summary>
        public string PrimaryEmailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }

        /// <summary>
        /// Backed by primarymoblie, which is a different field from primarymobile behind
        /// PrimaryMobile; a caller reading one does not see a value written to the other.
        /// </summary>
        public string PrimaryMoblie
        {
            get { return primarymoblie; }
            set { primarymoblie = value; }
        }

        /// <summary>
        /// The id is separate from ReportInttoEmployeeCode and ReportInttoEmployeeName, which are
        /// set independently.
        /// </summary>
        public int ReportinToEmployeeId
        {
            get { return reportintoemployeeid; }
            set { reportintoemployeeid = value; }
        }

        public string Experience
        {
            get { return experience; }
            set { experience = value; }
        }

        public string IsTemporaryCard
        {
            get { return istemporarycard; }
            set { istemporarycard = value; }
        }

        public string TemporaryCardNumber
        {
            get { return temporarycardnumber; }
            set { temporarycardnumber = value; }
        }

        public string IsFamilyPension
        {
            get { return isfamilypension; }
            set { isfamilypension = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue if no card date was set; nothing ties it to IsTemporaryCard.
        /// </summary>
        public DateTime CardValidTill
        {
            get { return cardvalidtill; }
            set { cardvalidtill = value; }
        }

        public string IsNumberRequired
        {
            get { return isnumberrequired; }
            set { isnumberrequired = value; }
        }

        /// <summary>
        /// A byte, so values above 255 cannot be stored.
        /// </summary>
        public byte BioMatchNumber
        {
            get { return biomatchnumber; }
            set { biomatchnumber = value; }
        }

        public int AdvanceAccountId
        {
            get { return advanceaccountid; }
            set { advanceaccountid = value; }
        }

        public string DefaultImageId
        {
            get { return defaultimageid; }
            set { defaultimageid = value; }
        }

        public int SalaryAccountId
        {
            get { return salaryaccountid; }
            set { salaryaccountid = value; }
        }

        /// <summary>
        /// The Is* role strings accept any text and are not checked against each other.
        /// </summary>
        public string EmployeeIsContract
        {
            get { return employeeiscontract; }
            set { employeeiscontract = value; }
        }

        public string EmployeeIsNumber
        {
            get { return employeeisnumber; }
            set { employeeisnumber = value; }
        }

        public string EmployeeIsPurchase
        {
            get { return employeeispurchase; }
            set { employeeispurchase = value; }
        }

        public string EmployeeIsMarketing
        {
            get { return employeeismarketing; }
            set { employeeismarketing = value; }
        }

        public string EmployeeIsSales
        {
            get { return employeeissales; }
            set { employeeissales = value; }
        }

        public string EmployeeIsPlanning
        {
            get { return employeeisplanning; }
            set { employeeisplanning = value; }
        }

        public string EmployeeIsService
        {
            get { return employeeisservice; }
            set { employeeisservice = value; }
        }

        public string IsUser
        {
            get { return isuser; }
            set { isuser = value; }
        }

        /// <summary>
        /// A plain int that is not incremented here; any versioning rule is up to the code that
        /// saves the object.
        /// </summary>
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Status
        {
            get { return status; }
            set { status = value; }
        }

        public int CreatedById
        {
            get { return createdbyid; }
            set { createdbyid = value; }
        }

        public int ModifiedById
        {
            get { return modifiedbyid; }
            set { modifiedbyid = value; }
        }

        /// <summary>
        /// Created and modified stamps are not set automatically and default to DateTime.MinValue.
        /// </summary>
        public DateTime CreatedOn
        {
            get { return createdon; }
            set { createdon = value; }
        }

        public DateTime ModifiedOn
        {
            get { return modifiedon; }
            set { modifiedon = value; }
        }

        public int SegmentId
        {
            get { return segmentid; }
            set { segmentid = value; }
        }

        public int DivisionId
        {
            get { return divisionid; }
            set { divisionid = value; }
        }

        public int ShiftPatternDetailId
        {
            get { return shiftpatterndetailid; }
            set { shiftpatterndetailid = value; }
        }

        public DateTime PatternDate
        {
            get { return patterndate; }
            set { patterndate = value; }
        }

        /// <summary>
        /// The ESI and PF leaving reasons are free text with no link to ESIEndDate or PFEndDate.
        /// </summary>
        public string ReasonForESILeaving
        {
            get { return reasonforesileaving; }
            set { reasonforesileaving = value; }
        }

        public string RessonForPFLeaving
        {
            get { return ressonforpfleaving; }
            set { ressonforpfleaving = value; }
        }

        /// <summary>
        /// Backed by employeresipercentage, separate from EmployeeESIPercentage.
        /// </summary>
        public decimal EmployerESIPercentage
        {
            get { return employeresipercentage; }
            set { employeresipercentage = value; }
        }

        public int VillageId
        {
            get { return villageid; }
            set { villageid = value; }
        }

        public byte SourceType
        {
            get { return sourcetype; }
            set { sourcetype = value; }
        }

        public int SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }

        /// <summary>
        /// A byte code, 0 through 255, with no check on its value.
        /// </summary>
        public byte OtType
        {
            get { return ottype; }
            set { ottype = value; }
        }

        public int CalendarId
        {
            get { return calendarid; }
            set { calendarid = value; }
        }

        /// <summary>
        /// Setting this date leaves StringProbationStartDate unchanged.
        /// </summary>
        public DateTime ProbationStartDate
        {
            get { return probationstartdate; }
            set { probationstartdate = value; }
        }

        public string StringProbationStartDate
        {
            get { return stringprobationstartdate; }
            set { stringprobationstartdate = value; }
        }

        public int ResourceTypeId
        {
            get { return resourcetypeid; }
            set { resourcetypeid = value; }
        }

        public string ResourceTypeCode
        {
            get { return resourcetypecode; }
            set { resourcetypecode = value; }
        }

        public string ResourceTypeName
        {
            get { return resourcetypename; }
            set { resourcetypename = value; }
        }

        public string IsProduction
        {
            get { return isproduction; }
            set { isproduction = value; }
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
        /// Returns the packed id string as stored; no splitting or checking happens here.
        /// </summary>
        public string ProductPriceCategoryIds
        {
            get { return productpricecategoryids; }
            set { productpricecategoryids = value; }
        }

        /// <summary>
        /// A plain int, 0 when unset, with no checks against other ids.
        /// </summary>
        public int TenantId
        {
            get { return tenantid; }
            set { tenantid = value; }
        }

        public string IsPIRequired
        {
            get { return ispirequired; }
            set { ispirequired = value; }
        }
        /// <summary>
        /// Like ProductPriceCategoryIds, a single string holding ids, passed through unchanged.
        /// </summary>
        public string ProductCategoryIds
        {
            get { return productcategoryids; }
            set { productcategoryids = value; }
        }


        /// <summary>
        /// The lookup code and name properties from here on are filled independently of the ids
        /// declared earlier.
        /// </summary>
        public string CalendarCode
        {
            get { return calendarcode; }
            set { calendarcode = value; }
        }

        public string CalendarName
        {
            get { return calendarname; }
            set { calendarname = value; }
        }

        public string CasteCode
        {
            get { return castecode; }
            set { castecode = value; }
        }

        public string CasteName
        {
            get { return castename; }
            set { castename = value; }
        }

        public string CodeDefineCategoryCode
        {
            get { return codedefinecategorycode; }
            set { codedefinecategorycode = value; }
        }

        public string CodeDefineCategoryName
        {
            get { return codedefinecategoryname; }
            set { codedefinecategoryname = value; }
        }

        public string CostCenterCode
        {
            get { return costcentercode; }
            set { costcentercode = value; }
        }

        public string CostCenterName
        {
            get { return costcentername; }
            set { costcentername = value; }
        }

        public string CostCenterPatternCode
        {
            get { return costcenterpatterncode; }
            set { costcenterpatterncode = value; }
        }

        public string CostCenterPatternName
        {
            get { return costcenterpatternname; }
            set { costcenterpatternname = value; }
        }

        /// <summary>
        /// The creator and modifier code and name are separate from CreatedById and ModifiedById.
        /// </summary>
        public string CreatedByCode
        {
            get { return createdbycode; }
            set { createdbycode = value; }
        }

        public string CreatedByName
        {
            get { return createdbyname; }
            set { createdbyname = value; }
        }

        public string ModifiedByCode
        {
            get { return modifiedbycode; }
            set { modifiedbycode = value; }
        }

        public string ModifiedByName
        {
            get { return modifiedbyname; }
            set { modifiedbyname = value; }
        }

        public string EmployeeCommonCode
        {
            get { return employeecommoncode; }
            set { employeecommoncode = value; }
        }

        public string EmployeeCommonName
        {
            get { return employeecommonname; }
            set { employeecommonname = value; }
        }

        /// <summary>
        /// The salary and advance account code and name are independent of SalaryAccountId and
        /// AdvanceAccountId.
        /// </summary>
        public string SalaryAccountCode
        {
            get { return salaryaccountcode; }
            set { salaryaccountcode = value; }
        }

        public string SalaryAccountName
        {
            get { return salaryaccountname; }
            set { salaryaccountname = value; }
        }

        public string AdvanceAccountCode
        {
            get { return advanceaccountcode; }
            set { advanceaccountcode = value; }
        }

        public string AdvanceAccountName
        {
            get { return advanceaccountname; }
            set { advanceaccountname = value; }
        }

        public string ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        }

        public string ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        }

        public string VillageCode
        {
            get { return villagecode; }
            set { villagecode = value; }
        }

        public string VillageName
        {
            get { return villagename; }
            set { villagename = value; }
        }

        public string SegmentCode
        {
            get { return segmentcode; }
            set { segmentcode = value; }
        }

        public string SegmentName
        {
            get { return segmentname; }
            set { segmentname = value; }
        }

        /// <summary>
        /// Separate from EmployeeId and NEmployeeId; none of the three is copied from another.
        /// </summary>
        public int EmpAddonEmployeeId
        {
            get { return empaddonemployeeid; }
            set { empaddonemployeeid = value; }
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

        public string SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }

        public string SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
        }

        /// <summary>
        /// UnitCode and UnitName use their own fields, distinct from OUUnitCode and OUUnitName.
        /// </summary>
        public string UnitCode
        {
            get { return unitcode; }
            set { unitcode = value; }
        }

        public string UnitName
        {
            get { return unitname; }
            set { unitname = value; }
        }

        public string DivisionCode
        {
            get { return divisioncode; }
            set { divisioncode = value; }
        }

        public string DivisionName
        {
            get { return divisionname; }
            set { divisionname = value; }
        }

        public string AccountCode
        {
            get { return accountcode; }
            set { accountcode = value; }
        }

        public string AccountName
        {
            get { return accountname; }
            set { accountname = value; }
        }

        /// <summary>
        /// These reporting-to properties are independent of ReportinToEmployeeId and of the
        /// AdminReportingTo values.
        /// </summary>
        public string ReportInttoEmployeeCode
        {
            get { return reportinttoemployeecode; }
            set { reportinttoemployeecode = value; }
        }

        public string ReportInttoEmployeeName
        {
            get { return reportinttoemployeename; }
            set { reportinttoemployeename = value; }
        }

        public string ReportIntoPrimaryMail
        {
            get { return reportintoprimarymail; }
            set { reportintoprimarymail = value; }
        }

        public string ReportIntoSecondaryMail
        {
            get { return reportintosecondarymail; }
            set { reportintosecondarymail = value; }
        }

        public string ReportIntoDesignationCode
        {
            get { return reportintodesignationcode; }
            set { reportintodesignationcode = value; }
        }

        public string ReportIntoDesignationName
        {
            get { return reportintodesignationname; }
            set { reportintodesignationname = value; }
        }

        /// <summary>
        /// Null until assigned, because its field has no initialiser; enumerating it on a fresh
        /// instance throws.
        /// </summary>
        public IList<EmployeeSalaryAddonDTO> SalaryAddon
        {
            get { return salaryaddon; }
            set { salaryaddon = value; }
        }

        /// <summary>
        /// Also null by default and separate from SalaryAddon, even though both hold the same
        /// element type.
        /// </summary>
        public IList<EmployeeSalaryAddonDTO> EmployeeSalaryEmployeeAddonDTOs
        {
            get { return employeesalaryemployeeaddondtos; }
            set { employeesalaryemployeeaddondtos = value; }
        }

        /// <summary>
        /// Returns the list created with the object, which starts empty; the setter can swap in
        /// another list or null.
        /// </summary>
        public IList<OuAddonDetailsDTO> OuAddonDetailsDTO
        {
            get { return ouaddondetailsdtos; }
            set { ouaddondetailsdtos = value; }
        }

        /// <summary>
        /// Stored total, not summed from the experience row values.
        /// </summary>
        public decimal TotalNumberOfYearsExperience
        {
            get { return totalnumberofyearsexperience; }
            set { totalnumberofyearsexperience = value; }
        }

        /// <summary>
        /// The current OU id, code and name are independent of WorkOuId and the OU group and unit
        /// values.
        /// </summary>
        public int CurrentOUId
        {
            get { return currentouid; }
            set { currentouid = value; }
        }

        public string CurrentOUCode
        {
            get { return currentoucode; }
            set { currentoucode = value; }
        }

        public string CurrentOUName
        {
            get { return currentouname; }
            set { currentouname = value; }
        }

        /// <summary>
        /// The pr address lines are separate from the pm lines below and from every other address
        /// block.
        /// </summary>
        public string PRAddressLine1
        {
            get { return praddressline1; }
            set { praddressline1 = value; }
        }

        public string PRAddressLine2
        {
            get { return praddressline2; }
            set { praddressline2 = value; }
        }

        public string PRAddressLine3
        {
            get { return praddressline3; }
            set { praddressline3 = value; }
        }

        public string PRAddressLine4
        {
            get { return praddressline4; }
            set { praddressline4 = value; }
        }

        /// <summary>
        /// The pm address lines share no storage with the pr lines; copying between them is left to
        /// callers.
        /// </summary>
        public string PMAddressLine1
        {
            get { return pmaddressline1; }
            set { pmaddressline1 = value; }
        }

        public string PMAddressLine2
        {
            get { return pmaddressline2; }
            set { pmaddressline2 = value; }
        }

        public string PMAddressLine3
        {
            get { return pmaddressline3; }
            set { pmaddressline3 = value; }
        }

        public string PMAddressLine4
        {
            get { return pmaddressline4; }
            set { pmaddressline4 = value; }
        }

        /// <summary>
        /// The pm and pr state codes and names are four independent strings.
        /// </summary>
        public string PMStateCode
        {
            get { return pmstatecode; }
            set { pmstatecode = value; }
        }

        public string PMStateName
        {
            get { return pmstatename; }
            set { pmstatename = value; }
        }

        public string PRStateCode
        {
            get { return prstatecode; }
            set { prstatecode = value; }
        }

        public string PRStateName
        {
            get { return prstatename; }
            set { prstatename = value; }
        }

        /// <summary>
        /// The pm zip code and mobile are separate from the pr pair below.
        /// </summary>
        public string PMZipCode
        {
            get { return pmzipcode; }
            set { pmzipcode = value; }
        }

        public string PMMobile
        {
            get { return pmmobile; }
            set { pmmobile = value; }
        }

        public string PRZipCode
        {
            get { return przipcode; }
            set { przipcode = value; }
        }

        public string PRMobile
        {
            get { return prmobile; }
            set { prmobile = value; }
        }

        /// <summary>
        /// The pm and pr city codes and names are stored without any city id alongside them.
        /// </summary>
        public string PMCityCode
        {
            get { return pmcitycode; }
            set { pmcitycode = value; }
        }

        public string PMCityName
        {
            get { return pmcityname; }
            set { pmcityname = value; }
        }

        public string PRCityCode
        {
            get { return prcitycode; }
            set { prcitycode = value; }
        }

        public string PRCityName
        {
            get { return prcityname; }
            set { prcityname = value; }
        }

        /// <summary>
        /// Job values are held as code and name strings with no id.
        /// </summary>
        public string JobCode
        {
            get { return jobcode; }
            set { jobcode = value; }
        }

        public string JobName
        {
            get { return jobname; }
            set { jobname = value; }
        }

        /// <summary>
        /// The role code, name and description are three independent strings.
        /// </summary>
        public string RoleCode
        {
            get { return rolecode; }
            set { rolecode = value; }
        }

        public string RoleName
        {
            get { return rolename; }
            set { rolename = value; }
        }

        public string RoleDescription
        {
            get { return roledescription; }
            set { roledescription = value; }
        }


    }
}
