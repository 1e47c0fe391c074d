/*
 * Holds one applicant row for a paginated report as a flat set of mutable fields. Each field is
 * exposed through a get/set property that reads or writes its backing field with no validation,
 * conversion or derived logic. Values come in from whatever fills the object and go out unchanged
 * to whatever reads it, and nothing here links one field to another. Identity, contact, job, data
 * source, personal and passport details sit side by side with two address blocks, one present and
 * one permanent. Unset members keep their C# defaults: null for strings, 0 for ints and decimals,
 * and DateTime.MinValue for dates.
 */
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    using System;

    using Evrenia.DevadminDAL.DTO.Base;

    /// <summary>
    /// Derives from ReportPaginationDTO, so an instance also carries whatever that base type
    /// declares. This class adds no constructor, so every field starts at its default until a
    /// caller sets it.
    /// </summary>
    public class ApplicantReportDTO : ReportPaginationDTO
    {

        /// <summary>
        /// Stays 0 until assigned, so this field alone cannot tell a missing id from an id of zero.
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
        /// Held as free text; no code here limits it to a fixed set of values.
        /// </summary>
        private string applicantsex;
        /// <summary>
        /// A non-nullable DateTime, so an unknown birth date cannot be stored as absent; an unset
        /// value reads back as DateTime.MinValue.
        /// </summary>
        private DateTime applicantdob;
        private string appliedforspecific;
        private string applicanturl;
        /// <summary>
        /// These flags are strings, not bool, so any text is accepted and callers must agree on the
        /// values they compare against.
        /// </summary>
        private string applicantismailauthenticated;
        private string applicantismobileauthenticated;
        private string applicanttimetocall;
        private string applicantotherspreference;
        private string applicanteducational;
        private string applicantkeyskills;
        private string applicanttotalexperience;
        private string applicantrelaventexperience;
        private string applicantcurrentemployer;
        private string applicantreference;
        /// <summary>
        /// Pay amounts and experience figures are kept as strings, so no numeric parsing, range
        /// check or arithmetic happens here; sorting or summing them needs conversion by the
        /// caller.
        /// </summary>
        private string applicantcurrentpay;
        private string applicantdesiredpay;
        private string applicantrelocatetype;
        private DateTime applicantavailablefrom;
        private string applicantaadharnumber;
        /// <summary>
        /// jobid, jobnumber and jobdate are set independently, so nothing here guarantees that the
        /// number and date belong to the id.
        /// </summary>
        private int jobid;       
        private string jobnumber;
        private DateTime jobdate;
        private  string remarks  ;
        private string designation;
        /// <summary>
        /// Id, code and name for the data source form a triplet filled separately; changing the id
        /// does not refresh the code or name.
        /// </summary>
        private int datasourceid;
        private string datasourcecode;
        private string datasourcename;

        /// <summary>
        /// Status is text; this type enforces no allowed values or transitions.
        /// </summary>
        private string applicantstatus;

        /// <summary>
        /// A single name field separate from the first, middle and last name fields; nothing here
        /// builds it from those parts, so it holds only what a caller puts in.
        /// </summary>
        private string applicantname;
        private DateTime dateofapplication;

        private string fathername;
        private string mothername;
        private string spousename;
        private string maritalstatus;
        private string bloodgroup;
        /// <summary>
        /// Nationality, religion and caste follow the same id/code/name pattern as the data source:
        /// the int id defaults to 0, the two strings default to null, and no link is kept between
        /// them.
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
        /// Height and weight are decimals defaulting to 0, so a 0 can mean either unset or an
        /// entered zero; no unit conversion is done.
        /// </summary>
        private decimal heightincms;
        private decimal weightinkgs;
        private string awards;
        private string hobbies;
        private string extracurricularactivities;
        private string identificationmark;
        /// <summary>
        /// Another flag held as text; any string is accepted as given.
        /// </summary>
        private string ishandicapped;
        private string physicalcondition;
        private string willingtowork;
        private string willingtorelocate;
        /// <summary>
        /// The present address exists both as one address string and as three line fields plus
        /// city, state, location and zip. This class does not keep the two forms in step.
        /// </summary>
        private string  address;
        private string presentline1;
        private string presentline2;
        private string presentline3;
        private int cityid;
        private string cityname;
        private int stateid;
        private string statename;
        private int locationid;
        private string locationname;
        private string zipcode;


        /// <summary>
        /// The permanent address mirrors the present address layout field for field, with its own
        /// ids and names, so copying one into the other means setting each member.
        /// </summary>
        private string  permenantaddress;        
        private string permenantline1;
        private string  permenantline2;
        private string  permenantline3;
        private int  permenantcityid;
        private string permenantcityname;
        private int  permenantstateid;
        private string permenantstatename;
        private int  permenantlocationid;
        private string  permenantlocationname;
        private string   permenantzipcode;

        /// <summary>
        /// Every property below is a plain pass-through to its private field: the getter returns it
        /// and the setter overwrites it, with no null check, trimming or notification.
        /// </summary>
        public int ApplicantId { get { return applicantid; } set { applicantid = value; } }
        public string ApplicantMailId { get { return applicantmailid; } set { applicantmailid = value; } }
        public string ApplicantFirstName { get { return applicantfirstname; } set { applicantfirstname = value; } }
        public string ApplicantMiddleName { get { return applicantmiddlename; } set { applicantmiddlename = value; } }
        public string ApplicantLastName { get { return applicantlastname; } set { applicantlastname = value; } }
        public string ApplicantMobile { get { return applicantmobile; } set { applicantmobile = value; } }
        public string ApplicantAlternateMobile { get { return applicantalternatemobile; } set { applicantalternatemobile = value; } }
        public string ApplicantAlternameMailId { get { return applicantalternamemailid; } set { applicantalternamemailid = value; } }
        public string ApplicantSex { get { return applicantsex; } set { applicantsex = value; } }
        /// <summary>
        /// Returns the stored DateTime as is; no age is derived, and a value never assigned comes
        /// back as DateTime.MinValue.
        /// </summary>
        public DateTime ApplicantDOB { get { return applicantdob; } set { applicantdob = value; } }
        public string ApplicantStatus { get { return applicantstatus; } set { applicantstatus = value; } }
        public string AppliedforSpecific { get { return appliedforspecific; } set { appliedforspecific = value; } }
        public string ApplicantURL { get { return applicanturl; } set { applicanturl = value; } }
        public string ApplicantIsMailAuthenticated { get { return applicantismailauthenticated; } set { applicantismailauthenticated = value; } }
        public string ApplicantIsMobileAuthenticated { get { return applicantismobileauthenticated; } set { applicantismobileauthenticated = value; } }
        public string ApplicantTimeToCall { get { return applicanttimetocall; } set { applicanttimetocall = value; } }
        public string ApplicantOthersPreference { get { return applicantotherspreference; } set { applicantotherspreference = value; } }
        public string ApplicantEducational { get { return applicanteducational; } set { applicanteducational = value; } }
        public string ApplicantKeySkills { get { return applicantkeyskills; } set { applicantkeyskills = value; } }
        public string ApplicantTotalExperience { get { return applicanttotalexperience; } set { applicanttotalexperience = value; } }
        public string ApplicantRelaventExperience { get { return applicantrelaventexperience; } set { applicantrelaventexperience = value; } }
        public string ApplicantCurrentEmployer { get { return applicantcurrentemployer; } set { applicantcurrentemployer = value; } }
        public string ApplicantReference { get { return applicantreference; } set { applicantreference = value; } }
        public string ApplicantCurrentPay { get { return applicantcurrentpay; } set { applicantcurrentpay = value; } }
        public string ApplicantDesiredPay { get { return applicantdesiredpay; } set { applicantdesiredpay = value; } }
        public string ApplicantRelocateType { get { return applicantrelocatetype; } set { applicantrelocatetype = value; } }
        public DateTime ApplicantAvailableFrom { get { return applicantavailablefrom; } set { applicantavailablefrom = value; } }
        /// <summary>
        /// A string, so any leading zeros or spacing in the number are kept exactly as assigned.
        /// </summary>
        public string ApplicantAadharNumber { get { return applicantaadharnumber; } set { applicantaadharnumber = value; } }
        public int JobId { get { return jobid; } set { jobid = value; } }       
        public string JobNumber { get { return jobnumber; } set { jobnumber = value; } }
        public string   Remarks { get { return remarks; } set { remarks   = value; } }
        public string Designation { get { return designation   ; } set { designation   = value; } }
        public DateTime JobDate { get { return jobdate; } set { jobdate = value; } }

        public int DataSourceId { get { return datasourceid; } set { datasourceid = value; } }
        public string DataSourceCode { get { return datasourcecode; } set { datasourcecode = value; } }
        public string DataSourceName { get { return datasourcename; } set { datasourcename = value; } }                



        /// <summary>
        /// Reads and writes only the applicantname field; setting it does not change
        /// ApplicantFirstName, ApplicantMiddleName or ApplicantLastName.
        /// </summary>
        public string ApplicantName { get { return applicantname; } set { applicantname = value; } }

        public DateTime DateOfApplication { get { return dateofapplication; } set { dateofapplication = value; } }

        public string FatherName { get { return fathername; } set { fathername = value; } }
        public string MotherName { get { return mothername; } set { mothername = value; } }
        public string SpouseName { get { return spousename; } set { spousename = value; } }
        public string MaritalStatus { get { return maritalstatus; } set { maritalstatus = value; } }
        public string BloodGroup { get { return bloodgroup; } set { bloodgroup = value; } }
        public int NationalityId { get { return nationalityid; } set { nationalityid = value; } }
        public string NationalityCode { get { return nationalitycode; } set { nationalitycode = value; } }
        public string NationalityName { get { return nationalityname; } set { nationalityname = value; } }
        public int ReligionId { get { return religionid; } set { religionid = value; } }
        public string ReligionCode { get { return religioncode; } set { religioncode = value; } }
        public string ReligionName { get { return religionname; } set { religionname = value; } }
        public int CasteId { get { return casteid; } set { casteid = value; } }
        public string CasteCode { get { return castecode; } set { castecode = value; } }
        public string CasteName { get { return castename; } set { castename = value; } }
        public string PassportNumber { get { return passportnumber; } set { passportnumber = value; } }
        /// <summary>
        /// Issue and valid dates are stored independently; any ordering between them is left to the
        /// caller.
        /// </summary>
        public DateTime PassportIssueDate { get { return passportissuedate; } set { passportissuedate = value; } }
        public DateTime PassportValiddate { get { return passportvaliddate; } set { passportvaliddate = value; } }
        public string PassportIssuePlace { get { return passportissueplace; } set { passportissueplace = value; } }
        public string Sponser { get { return sponser; } set { sponser = value; } }
        public decimal HeightInCMs { get { return heightincms; } set { heightincms = value; } }
        public decimal WeightInKGs { get { return weightinkgs; } set { weightinkgs = value; } }
        public string Awards { get { return awards; } set { awards = value; } }
        public string Hobbies { get { return hobbies; } set { hobbies = value; } }
        public string ExtraCurricularActivities { get { return extracurricularactivities; } set { extracurricularactivities = value; } }
        public string IdentificationMark { get { return identificationmark; } set { identificationmark = value; } }
        public string IsHandicapped { get { return ishandicapped; } set { ishandicapped = value; } }
        public string PhysicalCondition { get { return physicalcondition; } set { physicalcondition = value; } }
        public string WillingToWork { get { return willingtowork; } set { willingtowork = value; } }
        public string WillingToRelocate { get { return willingtorelocate; } set { willingtorelocate = value; } }
        public string Address { get { return address; } set { address = value; } }
        public string PresentLine1 { get { return presentline1; } set { presentline1 = value; } }
        public string PresentLine2 { get { return presentline2; } set { presentline2 = value; } }
        public string PresentLine3 { get { return presentline3; } set { presentline3 = value; } }
        /// <summary>
        /// Returns the single-string permanent address; the PermenantLine1 to PermenantLine3
        /// properties below read separate fields and are not derived from it.
        /// </summary>
        public string PermenantAddress { get { return permenantaddress; } set { permenantaddress = value; } }
        public string PermenantLine1 { get { return permenantline1; } set { permenantline1 = value; } }
        public string PermenantLine2 { get { return permenantline2; } set { permenantline2 = value; } }
        public string PermenantLine3 { get { return permenantline3; } set { permenantline3 = value; } }
        public int PermenantCityId { get { return permenantcityid; } set { permenantcityid = value; } }
        public string PermenantCityName { get { return permenantcityname; } set { permenantcityname = value; } }
        public int PermenantStateId { get { return permenantstateid; } set { permenantstateid = value; } }
        public string PermenantStateName { get { return permenantstatename; } set { permenantstatename = value; } }
        public int PermenantLocationId { get { return permenantlocationid; } set { permenantlocationid = value; } }
        public string PermenantLocationName { get { return permenantlocationname; } set { permenantlocationname = value; } }
        public string PermenantZipCode { get { return permenantzipcode; } set { permenantzipcode = value; } }
        /// <summary>
        /// The present-address city, state and location properties appear after the permanent ones,
        /// but they read and write the present fields cityid, stateid and locationid.
        /// </summary>
        public int CityId { get { return cityid; } set { cityid = value; } }
        public string CityName { get { return cityname; } set { cityname = value; } }
        public int StateId { get { return stateid; } set { stateid = value; } }
        public string StateName { get { return statename; } set { statename = value; } }
        public int LocationId { get { return locationid; } set { locationid = value; } }
        public string LocationName { get { return locationname; } set { locationname = value; } }
        /// <summary>
        /// Zip code is a string, so formats with letters, spaces or leading zeros pass through
        /// unchanged.
        /// </summary>
        public string ZipCode { get { return zipcode; } set { zipcode = value; } }


    }
}
