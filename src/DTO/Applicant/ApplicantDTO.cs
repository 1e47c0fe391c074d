/*
 * Collects the attributes of one applicant in a single mutable object: contact strings, byte-coded
 * flags, dates, job and data-source references, two nested address objects, and family, passport,
 * physical and stage details. Every member is a private field behind a get/set property that
 * stores and returns the value unchanged, with no validation, conversion or change tracking. Some
 * fields start at -1, "NONE" or 0, so a freshly constructed object can be told apart from a filled
 * one. The rest take C# defaults (null, 0, DateTime.MinValue). No call order is required, and
 * fields can be set in any sequence.
 */
using System;
using System.Collections.Generic;

using Evrenia.PayrollDAL.Poco;
using Evrenia.FrameworkDAL.DTO.Address;
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    /// <summary>
    /// The class has only the implicit parameterless constructor. It is a reference type, so
    /// passing an instance to another method shares that instance, and setters called there are
    /// visible to the caller.
    /// </summary>
    public class ApplicantDTO
    {
        /// <summary>
        /// Starts at 0, not -1 like AddressId, so an applicant whose id was never set and one with
        /// id 0 look the same here.
        /// </summary>
        private int applicantid;
        private string applicantmailid;
        private string applicantfirstname;
        private string applicantmiddlename;
        private string applicantlastname;
        private string applicantmobile;
        private string applicantalternatemobile;
        private string applicantalternamemailid;
        /// <summary>
        /// This byte code and the others like it accept any value from 0 to 255, with no check on
        /// which numbers are meaningful. ApplicantIsMailAuthenticated, IsHandicapped, WillingToWork
        /// and similar flags work the same way.
        /// </summary>
        private byte applicantsex;
        /// <summary>
        /// DateTime fields without an initializer hold DateTime.MinValue until set. Code reading
        /// ApplicantDOB, ApplicantAvailableFrom or the passport dates can only tell "not supplied"
        /// apart by comparing against that value.
        /// </summary>
        private DateTime applicantdob;
        private byte applicantapplicantstatus;
        private string applicanturl;
        private byte applicantismailauthenticated;
        private byte applicantismobileauthenticated;
        private string applicanttimetocall;
        private string applicantotherspreference;
        private string applicanteducational;
        private string applicantkeyskills;
        private string applicanttotalexperience;
        private string applicantrelaventexperience;
        private string applicantcurrentemployer;
        private string applicantreference;
        /// <summary>
        /// Pay and experience values are kept as strings, so no numeric format, currency or unit is
        /// enforced. Comparing or summing them needs parsing by the caller.
        /// </summary>
        private string applicantcurrentpay;
        private string applicantdesiredpay;
        private byte applicantrelocatetype;
        private DateTime applicantavailablefrom;
        private string applicantaadharnumber;
        /// <summary>
        /// The list holds ApplicantAddon items from the Poco namespace, not ApplicantAddonDTO, and
        /// is null until assigned. The getter hands back the same list object, so adding to it
        /// through the property changes this DTO's contents.
        /// </summary>
        private IList<ApplicantAddon> applicantaddon;
        /// <summary>
        /// Null until assigned. The address object and the separate integer AddressId are
        /// independent fields, and nothing here keeps the two in step.
        /// </summary>
        private AddressDTO addressdto;
        /// <summary>
        /// Job and data-source references are each stored as an id plus code/number and display
        /// strings; setting one does not update the others.
        /// </summary>
        private int jobid;
        private string jobnumber;
        private string jobtitle;
        private int datasourceid;
        private string datasourcecode;
        private string datasourcename;
        private byte applicantstatus;
        /// <summary>
        /// A short field, so it holds -32768 to 32767. Nothing here increments it; it only keeps
        /// what the caller sets.
        /// </summary>
        private short applicantversion;
        /// <summary>
        /// Created/modified ids and timestamps are plain values; no setter stamps the time or user
        /// automatically.
        /// </summary>
        private int applicantcreatedbyid;
        private DateTime applicantcreatedon;
        private int applicantmodifiedbyid;
        private DateTime applicantmodifiedon;
        private string applicantapplicantname;
        /// <summary>
        /// A second, independent address object with its own id in PermanentAddressId. Assigning
        /// the same AddressDTO instance to both address properties makes them share one object, so
        /// editing one edits both.
        /// </summary>
        private AddressDTO permanentaddressdto;
        private DateTime dateofapplication;
        private string fathername;
        private string mothername;
        private string spousename;
        private byte maritalstatus;
        private string bloodgroup;
        /// <summary>
        /// Nationality, religion and caste each follow the id, code, name pattern, with ids
        /// defaulting to 0 and strings to null.
        /// </summary>
        private int nationalityid;
        private string nationalitycode;
        private string nationalityname;
        private int religionid;
        private string religioncode;
        private string religionname;
        private int casteid;
        private string castecode;
        private string castename;
        private string passportnumber;
        private DateTime passportissuedate;
        private DateTime passportvaliddate;
        private string passportissueplace;
        private string sponser;
        /// <summary>
        /// Height and weight are doubles defaulting to 0.0. The property names carry the unit, and
        /// nothing converts or range-checks on set.
        /// </summary>
        private double heightincms;
        private double weightinkgs;
        private string awards;
        private string hobbies;
        private string extracurricularactivities;
        private string identificationmark;
        private byte ishandicapped;
        private string physicalcondition;
        private byte willingtowork;
        private byte willingtorelocate;
        /// <summary>
        /// The -1 initializers on the address, stage and step ids mark a value that was never
        /// assigned. For example, a DTO filled only with ApplicantId = 5 still reports AddressId =
        /// -1 and PermanentAddressId = -1, so a check for an unassigned address id has to compare
        /// with -1, not 0.
        /// </summary>
        private int addressid = -1;
        private int permanentaddressid = -1;
        private int applicantstageid = -1;
        /// <summary>
        /// Stage, step, position, institute and employee name start as the literal "NONE", not
        /// null. A check such as string.IsNullOrEmpty therefore reports them as present on a fresh
        /// object.
        /// </summary>
        private string applicantstagename = "NONE";
        private int applicantstepid = -1;
        private string applicantstepname = "NONE";
        private string applicantcurrentposition = "NONE";
        private string applicantinstitute = "NONE";
        private int applicantscore = 0;
        /// <summary>
        /// Unlike the stage and step ids, this id has no -1 initializer and starts at 0, while its
        /// paired name starts as "NONE".
        /// </summary>
        private int applicantemployeeid;
         private string applicantemployeename = "NONE";

        /// <summary>
        /// Each property below is an expression-bodied get/set pair over its field, so a read
        /// returns exactly what was last written and a write never throws.
        /// </summary>
        public int ApplicantId { get => applicantid; set => applicantid = value; }
        public string ApplicantMailId { get => applicantmailid ; set => applicantmailid = value ; }
        public string ApplicantFirstName { get => applicantfirstname ; set => applicantfirstname = value ; }
        public string ApplicantMiddleName { get => applicantmiddlename ; set => applicantmiddlename = value ; }
        public string ApplicantLastName { get => applicantlastname ; set => applicantlastname = value ; }
        public string ApplicantMobile { get => applicantmobile ; set => applicantmobile = value ; }
        public string ApplicantAlternateMobile { get => applicantalternatemobile ; set => applicantalternatemobile = value ; }
        public string ApplicantAlternameMailId { get => applicantalternamemailid ; set => applicantalternamemailid = value ; }
        public byte ApplicantSex { get => applicantsex ; set => applicantsex = value ; }
        public DateTime ApplicantDOB { get => applicantdob ; set => applicantdob = value ; }
        public byte ApplicantApplicantStatus { get => applicantapplicantstatus ; set => applicantapplicantstatus = value ; }
        public string ApplicantURL { get => applicanturl ; set => applicanturl = value ; }
        public byte ApplicantIsMailAuthenticated { get => applicantismailauthenticated ; set => applicantismailauthenticated = value ; }
        public byte ApplicantIsMobileAuthenticated { get => applicantismobileauthenticated ; set => applicantismobileauthenticated = value ; }
        public string ApplicantTimeToCall { get => applicanttimetocall ; set => applicanttimetocall = value ; }
        public string ApplicantOthersPreference { get => applicantotherspreference ; set => applicantotherspreference = value ; }
        public string ApplicantEducational { get => applicanteducational ; set => applicanteducational = value ; }
        public string ApplicantKeySkills { get => applicantkeyskills ; set => applicantkeyskills = value ; }
        public string ApplicantTotalExperience { get => applicanttotalexperience ; set => applicanttotalexperience = value ; }
        public string ApplicantRelaventExperience { get => applicantrelaventexperience ; set => applicantrelaventexperience = value ; }
        public string ApplicantCurrentEmployer { get => applicantcurrentemployer ; set => applicantcurrentemployer = value ; }
        public string ApplicantReference { get => applicantreference ; set => applicantreference = value ; }
        public string ApplicantCurrentPay { get => applicantcurrentpay ; set => applicantcurrentpay = value ; }
        public string ApplicantDesiredPay { get => applicantdesiredpay ; set => applicantdesiredpay = value ; }
        public byte ApplicantRelocateType { get => applicantrelocatetype ; set => applicantrelocatetype = value ; }
        public DateTime ApplicantAvailableFrom { get => applicantavailablefrom ; set => applicantavailablefrom = value ; }
        public string ApplicantAadharNumber { get => applicantaadharnumber ; set => applicantaadharnumber = value ; }
        /// <summary>
        /// Setting this replaces the whole list reference. Null is accepted, and later reads then
        /// return null.
        /// </summary>
        public IList<ApplicantAddon> ApplicantAddon { get => applicantaddon ; set => applicantaddon = value ; }
        public int JobId { get => jobid ; set => jobid = value ; }
        public string JobNumber { get => jobnumber ; set => jobnumber = value ; }
        public string JobTitle { get => jobtitle ; set => jobtitle = value ; }
        public int AddressId { get => addressid ; set => addressid = value ; }
        public int DataSourceId { get => datasourceid ; set => datasourceid = value ; }
        public string DataSourceCode { get => datasourcecode ; set => datasourcecode = value ; }
        public string DataSourceName { get => datasourcename ; set => datasourcename = value ; }
        public byte ApplicantStatus { get => applicantstatus ; set => applicantstatus = value ; }
        public short ApplicantVersion { get => applicantversion ; set => applicantversion = value ; }
        public int ApplicantCreatedById { get => applicantcreatedbyid ; set => applicantcreatedbyid = value ; }
        public DateTime ApplicantCreatedOn { get => applicantcreatedon ; set => applicantcreatedon = value ; }
        public int ApplicantModifiedById { get => applicantmodifiedbyid ; set => applicantmodifiedbyid = value ; }
        public DateTime ApplicantModifiedOn { get => applicantmodifiedon ; set => applicantmodifiedon = value ; }
        public AddressDTO AddressDTO { get => addressdto ; set => addressdto = value ; }
        public string ApplicantApplicantName { get => applicantapplicantname ; set => applicantapplicantname = value ; }
        public int PermanentAddressId { get => permanentaddressid ; set => permanentaddressid = value ; }
        public AddressDTO PermanentAddressDTO { get => permanentaddressdto ; set => permanentaddressdto = value ; }
        public DateTime DateOfApplication { get => dateofapplication ; set => dateofapplication = value ; }
        public string FatherName { get => fathername ; set => fathername = value ; }
        public string MotherName { get => mothername ; set => mothername = value ; }
        public string SpouseName { get => spousename ; set => spousename = value ; }
        public byte MaritalStatus { get => maritalstatus ; set => maritalstatus = value ; }
        public string BloodGroup { get => bloodgroup ; set => bloodgroup = value ; }
        public int NationalityId { get => nationalityid ; set => nationalityid = value ; }
        public string NationalityCode { get => nationalitycode ; set => nationalitycode = value ; }
        public string NationalityName { get => nationalityname ; set => nationalityname = value ; }
        public int ReligionId { get => religionid ; set => religionid = value ; }
        public string ReligionCode { get => religioncode ; set => religioncode = value ; }
        public string ReligionName { get => religionname ; set => religionname = value ; }
        public int CasteId { get => casteid ; set => casteid = value ; }
        public string CasteCode { get => castecode ; set => castecode = value ; }
        public string CasteName { get => castename ; set => castename = value ; }
        public string PassportNumber { get => passportnumber ; set => passportnumber = value ; }
        public DateTime PassportIssueDate { get => passportissuedate ; set => passportissuedate = value ; }
        public DateTime PassportValiddate { get => passportvaliddate ; set => passportvaliddate = value ; }
        public string PassportIssuePlace { get => passportissueplace ; set => passportissueplace = value ; }
        public string Sponser { get => sponser ; set => sponser = value ; }
        public double HeightInCMs { get => heightincms ; set => heightincms = value ; }
        public double WeightInKGs { get => weightinkgs ; set => weightinkgs = value ; }
        public string Awards { get => awards ; set => awards = value ; }
        public string Hobbies { get => hobbies ; set => hobbies = value ; }
        public string ExtraCurricularActivities { get => extracurricularactivities ; set => extracurricularactivities = value ; }
        public string IdentificationMark { get => identificationmark ; set => identificationmark = value ; }
        public byte IsHandicapped { get => ishandicapped ; set => ishandicapped = value ; }
        public string PhysicalCondition { get => physicalcondition ; set => physicalcondition = value ; }
        public byte WillingToWork { get => willingtowork ; set => willingtowork = value ; }
        public byte WillingToRelocate { get => willingtorelocate ; set => willingtorelocate = value ; }
        /// <summary>
        /// Stage and step ids start at -1 and their names at "NONE". Setting only ApplicantStageId
        /// = 3 leaves ApplicantStageName reporting "NONE".
        /// </summary>
        public int ApplicantStageId { get => applicantstageid ; set => applicantstageid = value ; }
        public string ApplicantStageName { get => applicantstagename ; set => applicantstagename = value ; }
        public int ApplicantStepId { get => applicantstepid ; set => applicantstepid = value ; }
        public string ApplicantStepName { get => applicantstepname ; set => applicantstepname = value ; }
        public string ApplicantCurrentPosition { get => applicantcurrentposition ; set => applicantcurrentposition = value ; }
        public string ApplicantInstitute { get => applicantinstitute ; set => applicantinstitute = value ; }
        /// <summary>
        /// A plain int with no bounds, so negative or very large scores are stored as given.
        /// </summary>
        public int ApplicantScore { get => applicantscore ; set => applicantscore = value ; }
        public int ApplicantEmployeeId { get => applicantemployeeid ; set => applicantemployeeid = value ; }
        public string ApplicantEmployeeName { get => applicantemployeename ; set => applicantemployeename = value ; }
    }
}
