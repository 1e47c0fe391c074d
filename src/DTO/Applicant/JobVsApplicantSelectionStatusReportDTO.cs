/*
 * Defines a data holder with no behaviour that puts job-opening, applicant, selection, work-step
 * and task values side by side in one object, plus a list of applicant name/value add-on entries.
 * It inherits from ReportPaginationDTO, so an instance also carries whatever that base type
 * declares. Most state lives in private fields that public properties read and write directly,
 * with no validation, conversion or change notification. A handful of auto-properties use
 * compiler-generated storage instead. No member needs to be set in any order, and an unset value
 * simply keeps its type default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Applicant
{
    /// <summary>
    /// Nothing in the class computes one value from another or checks values against each other.
    /// Keeping related fields consistent, such as a salary range or a date range, is left to
    /// whoever fills the object.
    /// </summary>
    public class JobVsApplicantSelectionStatusReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// These four properties are declared ahead of their backing fields, which sit in the
        /// ApplicantSelectionStatus region below. C# resolves field names across the whole class,
        /// so the declaration order has no effect.
        /// </summary>
        public string TaskStatusName { get { return taskstatusname; } set { taskstatusname = value; } }
        public int SubSlNo { get { return subslno; } set { subslno = value; } }
        public string JobTitle { get { return jobtitle; } set { jobtitle = value; } }
        public string JobDescription { get { return jobdescription; } set { jobdescription = value; } }
        /// <summary>
        /// Job fields left unassigned keep their defaults: 0 for the numeric ids, null for the
        /// strings below and DateTime.MinValue for the dates. A consumer cannot tell an unset id
        /// from one that was set to 0.
        /// </summary>
        int jobid, ouid, periodid, biztransactiontypeid, partyid, employmenttype, experience;
        int designationlevel, jobfunction, educationlevel, reportingtodesignationid;
        int hiringmanagerid, hrinchargeid, gradeid;
        int jobprofileid, primarylocationid, forouid;
        int allocationid, partybranchid;
        string jobnumber, refnumber, title, description, requirements, placeofwork;
        string salaryparticulars, benefits, responsibilities;
        string jobremarks, jobstatus;
        /// <summary>
        /// The location and unit lists are kept as single strings. The class never parses or splits
        /// them, so their format is fixed by whoever fills them.
        /// </summary>
        string forlocationids, forouids;
        DateTime jobdate, refdate;
        /// <summary>
        /// A byte field accepts only 0 to 255, and its meaning is not defined in this class.
        /// </summary>
        byte jobfortype;
        DateTime recruitmentstartdate, recruitmentenddate;
        /// <summary>
        /// The decimal type keeps exact base-10 values, so salary amounts avoid binary
        /// floating-point rounding.
        /// </summary>
        decimal salarymaximum, salaryminimum;
        int selectioncycletypeid;
        /// <summary>
        /// This count is a decimal, not an int, so a fractional value is stored exactly as given.
        /// </summary>
        decimal noofrequirements;
        byte basison;
        DateTime requirementbefore, requirementfromdate, requirementtodate;
        int reportingtoemployeeid;
        string reasonforopening;
        byte searchtype;
        string additionalinfo, otherattractions;
        int skillsetid, selectionprocesssid;
        #region Applicant
        /// <summary>
        /// Applicant fields start here. As with the job fields, unset strings are null and unset
        /// byte flags and ids are 0.
        /// </summary>
        int applicantid;
        string mailid;
        string firstname, middlename, lastname;
        string mobile, alternatemobile, alternatemailid;
        byte sex;
        /// <summary>
        /// This field and the other DateTime fields in the region default to DateTime.MinValue
        /// until set. A check for a missing date must compare against that value, because DateTime
        /// cannot be null.
        /// </summary>
        DateTime dob;
        byte applicantstatus;
        string url;
        byte ismailauthenticated;
        byte ismobileauthenticated;
        int addressid;
        string timetocall, otherpreference;
        int datesourceid;
        string educational;
        string keyskills;
        /// <summary>
        /// Experience is text here, unlike the int experience field of the job section, so any
        /// arithmetic on it needs parsing by the consumer.
        /// </summary>
        string totalexperience;
        string relaventexperience;
        string currentemployer;
        string reference;
        string currentpay, desiredpay;
        byte relocatetype;
        DateTime availablefrom;
        string aadharnumber;
        int permanentaddressid;
        DateTime dateofapplication;
        string fathername;
        string mothername;
        string spousename;
        byte maritalsatus;
        string bloodgroup;
        int nationalityid;
        int religionid;
        int casteid;
        string passportnumber;
        DateTime passportissuedate;
        DateTime passportvaliddate;
        string passportissueplace;
        string sponser;
        /// <summary>
        /// Height and weight use decimal, so fractional measurements keep their exact digits.
        /// </summary>
        decimal heightincms;
        decimal weightinkgs;
        string awards;
        string hobbies;
        string extracurricularactivities;
        string identificationmark;
        byte ishandicapped;
        string physicalcondition;
        byte willingtowork;
        byte willingtorelocate;
        int designationid;
        #endregion Applicant
        #region ApplicantItem
        int selectionid;
         /// <summary>
         /// These two share one declaration but are independent byte values.
         /// </summary>
         byte selectionstatus, selectiontype;
        int reasonid;
        string remarks;
        string selectionprocess;
        #endregion ApplicantItem
        #region StepView
        int worktypedetailid;
        /// <summary>
        /// Because slno is a short, SlNo accepts only -32,768 to 32,767. An int source must be cast
        /// explicitly, and in an unchecked context a larger value wraps around.
        /// </summary>
        short slno;
        string worktypedescription;
        #endregion StepView
        #region ApplicantSelectionStatus
        int stageid;
        /// <summary>
        /// stepslno is a long while slno is a short. The two sequence numbers therefore have
        /// different ranges, and moving a value from the long to the short needs an explicit cast.
        /// </summary>
        long stepslno;
        int taskid;
        string tasknumber;
        string taskname;
        /// <summary>
        /// This field is an int despite its name, so FromTaskName carries a number, not text.
        /// </summary>
        int fromtaskname;
        DateTime taskdate;
        decimal plannedduration;
        byte taskstatus;
        int employeeid;
        string employeecode;
        string employeename;
        byte actiontype;
        string actionremarks;
        /// <summary>
        /// sucessstatus holds a number, and sucessstatuscode and sucessstatusname hold text beside
        /// it. Nothing here keeps the three in step.
        /// </summary>
        int sucessstatus;
        string sucessstatuscode;
        string sucessstatusname;
        decimal score;
        decimal actionduration;
        /// <summary>
        /// These text fields sit next to the int hiringmanagerid of the job section but are not
        /// derived from it.
        /// </summary>
        string hiriningmanagercode;
        string hiriningmanagername;
        /// <summary>
        /// These are the backing fields for the four properties declared at the top of the class.
        /// </summary>
        int subslno;
        string jobtitle;
        string jobdescription;
        string taskstatusname;

        #endregion
        /// <summary>
        /// The list starts empty rather than null, so a new instance already returns a usable
        /// collection and callers can add entries without a null check.
        /// </summary>
        private IList<ApplicantAddonDetailDTO> applicantaddondetaildtos = new List<ApplicantAddonDetailDTO>();
        #region Properties
        /// <summary>
        /// The setter stores the given reference as is. The DTO and the caller then share one list,
        /// and assigning null makes the getter return null.
        /// </summary>
        public IList<ApplicantAddonDetailDTO> ApplicantAddonDetailDTOs { get { return applicantaddondetaildtos; } set { applicantaddondetaildtos = value; } }
        public int JobId { get { return jobid; } set { jobid = value; } }
        public string JobNumber { get { return jobnumber; } set { jobnumber = value; } }
        public DateTime JobDate { get { return jobdate; } set { jobdate = value; } }
        /// <summary>
        /// ApplicantName has no field of its own and is not built from FirstName, MiddleName and
        /// LastName. It holds only what is assigned to it.
        /// </summary>
        public string ApplicantName { get; set; }

        /// <summary>
        /// The stage and step codes and names are auto-properties with storage separate from
        /// StageId and StepSlNo, so each set must be filled independently.
        /// </summary>
        public string StageCode { get; set; }
        public string StageName { get; set; }
        public string StepCode { get; set; }
        public string StepName { get; set; }
        /// <summary>
        /// From here on, each property with an explicit backing field returns and stores that field
        /// unchanged, with no checks. Values such as negative ids or zero dates pass through
        /// exactly as given.
        /// </summary>
        public int SelectionId { get { return selectionid; } set { selectionid = value; } }
        public byte SelectionStatus { get { return selectionstatus; } set { selectionstatus = value; } }
        public byte SelectionType { get { return selectiontype; } set { selectiontype = value; } }
        public int ReasonId { get { return reasonid; } set { reasonid = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public int PeriodId { get { return periodid; } set { periodid = value; } }
        public int BiztransactionTypeId { get { return biztransactiontypeid; } set { biztransactiontypeid = value; } }
        public string RefNumber { get { return refnumber; } set { refnumber = value; } }
        public DateTime RefDate { get { return refdate; } set { refdate = value; } }
        public byte JobForType { get { return jobfortype; } set { jobfortype = value; } }
        public int PartyId { get { return partyid; } set { partyid = value; } }
        public string Title { get { return title; } set { title = value; } }
        public string Description { get { return description; } set { description = value; } }
        public string Requirements { get { return requirements; } set { requirements = value; } }
        public string PlaceOfWork { get { return placeofwork; } set { placeofwork = value; } }
        public int EmploymentType { get { return employmenttype; } set { employmenttype = value; } }
        public int Experience { get { return experience; } set { experience = value; } }
        public int DesignationLevel { get { return designationlevel; } set { designationlevel = value; } }
        public int JobFunction { get { return jobfunction; } set { jobfunction = value; } }
        public int EducationLevel { get { return educationlevel; } set { educationlevel = value; } }
        public int ReportingToDesignationId { get { return reportingtodesignationid; } set { reportingtodesignationid = value; } }
        public int HiringManagerId { get { return hiringmanagerid; } set { hiringmanagerid = value; } }
        public int HRInchargeId { get { return hrinchargeid; } set { hrinchargeid = value; } }
        /// <summary>
        /// The recruitment dates are not compared, so a start date later than the end date is
        /// stored as is.
        /// </summary>
        public DateTime RecruitmentStartDate { get { return recruitmentstartdate; } set { recruitmentstartdate = value; } }
        public DateTime RecruitmentEndDate { get { return recruitmentenddate; } set { recruitmentenddate = value; } }
        /// <summary>
        /// Neither salary setter checks the other, so a maximum below the minimum is accepted.
        /// </summary>
        public decimal SalaryMaximum { get { return salarymaximum; } set { salarymaximum = value; } }
        public decimal SalaryMinimum { get { return salaryminimum; } set { salaryminimum = value; } }
        public string SalaryParticulars { get { return salaryparticulars; } set { salaryparticulars = value; } }
        public int GradeId { get { return gradeid; } set { gradeid = value; } }
        public string Benefits { get { return benefits; } set { benefits = value; } }
        public int SelectionCycleTypeId { get { return selectioncycletypeid; } set { selectioncycletypeid = value; } }
        public decimal NoOfRequirements { get { return noofrequirements; } set { noofrequirements = value; } }
        public string Responsibilities { get { return responsibilities; } set { responsibilities = value; } }
        public string JobRemarks { get { return jobremarks; } set { jobremarks = value; } }
        public string JobStatus { get { return jobstatus; } set { jobstatus = value; } }
        public int JobProfileId { get { return jobprofileid; } set { jobprofileid = value; } }
        public int PrimaryLocationId { get { return primarylocationid; } set { primarylocationid = value; } }
        /// <summary>
        /// ForLocationIds is a string while PrimaryLocationId is an int, and the class does not
        /// link the two.
        /// </summary>
        public string ForLocationIds { get { return forlocationids; } set { forlocationids = value; } }
        public int ForOUId { get { return forouid; } set { forouid = value; } }
        /// <summary>
        /// ForOUIds, the single ForOUId and OUId each hold their own value. Setting one does not
        /// change the others.
        /// </summary>
        public string ForOUIds { get { return forouids; } set { forouids = value; } }
        public byte Basison { get { return basison; } set { basison = value; } }
        public int AllocationId { get { return allocationid; } set { allocationid = value; } }
        public int PartyBranchId { get { return partybranchid; } set { partybranchid = value; } }
        /// <summary>
        /// The three requirement dates are independent, and none is derived from or checked against
        /// another.
        /// </summary>
        public DateTime RequirementBefore { get { return requirementbefore; } set { requirementbefore = value; } }
        public DateTime RequirementFromDate { get { return requirementfromdate; } set { requirementfromdate = value; } }
        public DateTime RequirementToDate { get { return requirementtodate; } set { requirementtodate = value; } }
        public int ReportingToEmployeeId { get { return reportingtoemployeeid; } set { reportingtoemployeeid = value; } }
        public string ReasonForOpening { get { return reasonforopening; } set { reasonforopening = value; } }
        public byte SearchType { get { return searchtype; } set { searchtype = value; } }
        public string AdditionalInfo { get { return additionalinfo; } set { additionalinfo = value; } }
        public string OtherAttractions { get { return otherattractions; } set { otherattractions = value; } }
        public int SkillSetId { get { return skillsetid; } set { skillsetid = value; } }
        /** <summary>jobvsapplicantselectionstatus Selection Process </summary> **/
        public int SelectionProcesssId { get { return selectionprocesssid; } set { selectionprocesssid = value; } }
        /// <summary>
        /// This ApplicantId is separate from the ApplicantId on each entry in
        /// ApplicantAddonDetailDTOs. Nothing copies it into the entries, so a caller building the
        /// list must set the id on both.
        /// </summary>
        public int ApplicantId { get { return applicantid; } set { applicantid = value; } }
        public string MailId { get { return mailid; } set { mailid = value; } }
        public string FirstName { get { return firstname; } set { firstname = value; } }
        public string MiddleName { get { return middlename; } set { middlename = value; } }
        public string LastName { get { return lastname; } set { lastname = value; } }
        public string Mobile { get { return mobile; } set { mobile = value; } }
        public string AlternateMobile { get { return alternatemobile; } set { alternatemobile = value; } }
        public string AlternateMailId { get { return alternatemailid; } set { alternatemailid = value; } }
        /// <summary>
        /// Sex and the byte flags that follow hold raw 0 to 255 codes whose meanings are not
        /// defined in this class.
        /// </summary>
        public byte Sex { get { return sex; } set { sex = value; } }
        public DateTime DOB { get { return dob; } set { dob = value; } }
        /** <summary>jobvsapplicantselectionstatus Applicant Status</summary> **/
        public byte ApplicantStatus { get { return applicantstatus; } set { applicantstatus = value; } }
        public string URL { get { return url; } set { url = value; } }
        /// <summary>
        /// The authentication flags are bytes, not bools, and nothing limits them to 0 and 1.
        /// </summary>
        public byte IsMailAuthenticated { get { return ismailauthenticated; } set { ismailauthenticated = value; } }
        public byte IsMobileAuthenticated { get { return ismobileauthenticated; } set { ismobileauthenticated = value; } }
        public int AddressId { get { return addressid; } set { addressid = value; } }
        public string TimeToCall { get { return timetocall; } set { timetocall = value; } }
        public string OtherPreference { get { return otherpreference; } set { otherpreference = value; } }
        public int DateSourceId { get { return datesourceid; } set { datesourceid = value; } }
        public string Educational { get { return educational; } set { educational = value; } }
        public string KeySkills { get { return keyskills; } set { keyskills = value; } }
        /// <summary>
        /// TotalExperience and RelaventExperience are free text, so comparing or summing them needs
        /// parsing first.
        /// </summary>
        public string TotalExperience { get { return totalexperience; } set { totalexperience = value; } }
        public string RelaventExperience { get { return relaventexperience; } set { relaventexperience = value; } }
        public string CurrentEmployer { get { return currentemployer; } set { currentemployer = value; } }
        public string Reference { get { return reference; } set { reference = value; } }
        /// <summary>
        /// CurrentPay and DesiredPay are strings, unlike the decimal SalaryMinimum and
        /// SalaryMaximum. They cannot be compared with that range without conversion.
        /// </summary>
        public string CurrentPay { get { return currentpay; } set { currentpay = value; } }
        public string DesiredPay { get { return desiredpay; } set { desiredpay = value; } }
        public byte RelocateType { get { return relocatetype; } set { relocatetype = value; } }
        public DateTime AvailableFrom { get { return availablefrom; } set { availablefrom = value; } }
        public string AadharNumber { get { return aadharnumber; } set { aadharnumber = value; } }
        public int PermanentAddressId { get { return permanentaddressid; } set { permanentaddressid = value; } }
        public DateTime DateOfApplication { get { return dateofapplication; } set { dateofapplication = value; } }
        public string FatherName { get { return fathername; } set { fathername = value; } }
        public string MotherName { get { return mothername; } set { mothername = value; } }
        public string SpouseName { get { return spousename; } set { spousename = value; } }
        public byte MaritalSatus { get { return maritalsatus; } set { maritalsatus = value; } }
        public string BloodGroup { get { return bloodgroup; } set { bloodgroup = value; } }
        public int NationalityId { get { return nationalityid; } set { nationalityid = value; } }
        public int ReligionId { get { return religionid; } set { religionid = value; } }
        public int CasteId { get { return casteid; } set { casteid = value; } }
        public string PassportNumber { get { return passportnumber; } set { passportnumber = value; } }
        /// <summary>
        /// The passport dates stay at DateTime.MinValue unless set. The valid date is not checked
        /// against the issue date.
        /// </summary>
        public DateTime PassportIssueDate { get { return passportissuedate; } set { passportissuedate = value; } }
        public DateTime PassportValidDate { get { return passportvaliddate; } set { passportvaliddate = value; } }
        public string PassportIssuePlace { get { return passportissueplace; } set { passportissueplace = value; } }
        public string Sponser { get { return sponser; } set { sponser = value; } }
        public decimal HeightInCMs { get { return heightincms; } set { heightincms = value; } }
        public decimal WeightInKGs { get { return weightinkgs; } set { weightinkgs = value; } }
        public string Awards { get { return awards; } set { awards = value; } }
        public string Hobbies { get { return hobbies; } set { hobbies = value; } }
        public string ExtraCurricularActivities { get { return extracurricularactivities; } set { extracurricularactivities = value; } }
        public string IdentificationMark { get { return identificationmark; } set { identificationmark = value; } }
        public byte IsHandicapped { get { return ishandicapped; } set { ishandicapped = value; } }
        public string PhysicalCondition { get { return physicalcondition; } set { physicalcondition = value; } }
        public byte WillingToWork { get { return willingtowork; } set { willingtowork = value; } }
        public byte WillingToRelocate { get { return willingtorelocate; } set { willingtorelocate = value; } }
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string SelectionProcess { get { return selectionprocess; } set { selectionprocess = value; } }
        public int WorkTypeDetailId { get { return worktypedetailid; } set { worktypedetailid = value; } }
        /// <summary>
        /// The short type limits this property to -32,768 to 32,767, while StepSlNo below is a
        /// long.
        /// </summary>
        public short SlNo { get { return slno; } set { slno = value; } }
        public string WorkTypeDescription { get { return worktypedescription; } set { worktypedescription = value; } }
        public int StageId { get { return stageid; } set { stageid = value; } }
        public long StepSlNo { get { return stepslno; } set { stepslno = value; } }
        public int TaskId { get { return taskid; } set { taskid = value; } }
        public string TaskNumber { get { return tasknumber; } set { tasknumber = value; } }
        public string TaskName { get { return taskname; } set { taskname = value; } }
        /// <summary>
        /// Despite the name, this property reads and writes an int, not a string.
        /// </summary>
        public int FromTaskName { get { return fromtaskname; } set { fromtaskname = value; } }
        public DateTime TaskDate { get { return taskdate; } set { taskdate = value; } }
        public decimal PlannedDuration { get { return plannedduration; } set { plannedduration = value; } }
        public byte TaskStatus { get { return taskstatus; } set { taskstatus = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public byte ActionType { get { return actiontype; } set { actiontype = value; } }
        public string ActionRemarks { get { return actionremarks; } set { actionremarks = value; } }
        /// <summary>
        /// SucessStatus is an int while TaskStatus and ActionType are bytes. A byte value fits into
        /// SucessStatus without a cast, but the reverse needs an explicit one.
        /// </summary>
        public int SucessStatus { get { return sucessstatus; } set { sucessstatus = value; } }
        public string SucessStatusCode { get { return sucessstatuscode; } set { sucessstatuscode = value; } }
        public string SucessStatusName { get { return sucessstatusname; } set { sucessstatusname = value; } }
        /// <summary>
        /// Score and ActionDuration are decimals, like PlannedDuration, so fractional values are
        /// kept. The class does not relate the planned duration to the action duration.
        /// </summary>
        public decimal Score { get { return score; } set { score = value; } }
        public decimal ActionDuration { get { return actionduration; } set { actionduration = value; } }
        /// <summary>
        /// These two properties expose the hiriningmanager text fields. HiringManagerId is a
        /// separate int, and neither of these properties reads it.
        /// </summary>
        public string HiriningManagerCode { get { return hiriningmanagercode; } set { hiriningmanagercode = value; } }
        public string HiriningManagerName { get { return hiriningmanagername; } set { hiriningmanagername = value; } }
        #endregion Properties
    }
}
