/*
 * Holds one job opening as plain data passed between the data layer and its callers. Every
 * property is a get/set pass-through to a private field, with no checks and no derived values.
 * Linked records are flattened into separate Id, Code and Name fields, and applicants are carried
 * as a nested list of ApplicantDTO. Four ids start at -1. All other fields start at their type's
 * default, so ints are 0, strings and the list are null, and dates are DateTime.MinValue. No call
 * order is required: any property can be set or read at any time.
 */
namespace Evrenia.PayrollDAL.DTO.Job
{
    using System;
    using System.Collections.Generic;
    using Evrenia.PayrollDAL.DTO.Applicant;

    /// <summary>
    /// Програм   : JobDTO
    /// Зорилго   : Job бүртгэл мэдээллийг, агуулж File, компонент, веб сервис хооронд дамжуулах
    /// Хувилбар  : UB 1.0              
    ///
    /// Classes:
    /// - JobDTO: Үндсэн хэсэг. JobId, OUId, OUCode, OUName, PeriodId, PeriodCode, PeriodName, PeriodFromDate, PeriodToDate, BIZTransactionTypeId, BIZTransactionTypeCode, BIZTransactionTypeName, BIZTransactionTypeAssetPostType, JobNumber, JobDate, JobReferenceNumber, JobReferenceDate, JobJobForType, JobTitle, JobDescription, JobRequirements, JobPlaceOfWork, EmployementTypeId, EmployementTypeCode, EmployementTypeName, ExperianceId, ExperianceCode, ExperianceName, DesignationLevelId, DesignationLevelCode, DesignationLevelName, JobFunctionId, JobFunctionCode, JobFunctionName, EducationLevelId, EducationLevelCode, EducationLevelName, DepartmentId, DepartmentCode, DepartmentName, DesignationId, DesignationCode, DesignationName, ReportingToDesignationId, ReportingToDesignationCode, ReportingToDesignationName, HiringManagerId, HiringManagerCode, HiringManagerName, HRInchargeId, HRInchargeCode, HRInchargeName, JobRecruitmentStartDate, JobRecruitmentEndDate, JobSalaryMaximum, JobSalaryMinimum, JobSalaryParticulars, GradeId, GradeCode, GradeName, JobBenifits, SelectionCycleTypeId, SelectionCycleTypeCode, SelectionCycleTypeName, SelectionCycleTypeRemarks, PartyId, PartyCode, PartyName, JobNoOfRequirements, JobResponsibilities, JobRemarks, JobJobStatus, JobStatus, JobVersion, JobCreatedById, JobCreatedByName, JobCreatedOn, JobModifiedById, JobModifiedByName, JobModifiedOn
    /// </summary>
    public class JobDTO
    {
        #region Private variables...
        /// <summary>
        /// These four ids start at -1 instead of the int default of 0. A new JobDTO therefore
        /// reports -1 for ReportingToEmployeeId, ReasonId, SkillSetId and SelectionProcessId until
        /// a caller assigns them. Code that checks these ids for "not set" must compare with -1,
        /// while every other id field in this class starts at 0.
        /// </summary>
        private int reportingtoemployeeid = -1;
        private int reasonid = -1;
        private int skillsetid = -1;
        private int selectionprocessid = -1;
        /// <summary>
        /// jobid starts at 0, and nothing in this class ever assigns it. A new instance keeps 0
        /// until whoever loads or builds the record sets JobId.
        /// </summary>
        private int jobid;
        private int ouid;
        /// <summary>
        /// Linked reference data is stored as separate Id, Code and Name fields, for example ouid,
        /// oucode and ouname. These are independent fields, so changing OUId leaves OUCode and
        /// OUName as they were. A caller that switches to a different linked record must set all
        /// three to keep them matching.
        /// </summary>
        private string oucode;
        private string ouname;
        private int periodid;
        private string periodcode;
        private string periodname;
        /// <summary>
        /// DateTime is a value type, so an unassigned date such as periodfromdate holds
        /// DateTime.MinValue (0001-01-01 00:00:00), not null. A date that was never filled in can
        /// only be recognised by comparing it with that value.
        /// </summary>
        private DateTime periodfromdate;
        private DateTime periodtodate;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// This byte, like jobjobfortype, basison, searchtype and callingtype, holds a code whose
        /// meaning is not defined in this class. Unlike KRADTO.KRANature, no setter here turns the
        /// code into a name, so any readable label has to be produced outside JobDTO.
        /// </summary>
        private byte biztransactiontypeassetposttype;
        /// <summary>
        /// jobnumber and jobreferencenumber are free strings. This class does not check format,
        /// uniqueness or emptiness.
        /// </summary>
        private string jobnumber;
        private DateTime jobdate;
        private string jobreferencenumber;
        private DateTime jobreferencedate;
        private byte jobjobfortype;
        private string jobtitle;
        private string jobdescription;
        private string jobrequirements;
        private string jobplaceofwork;
        private int employementtypeid;
        private string employementtypecode;
        private string employementtypename;
        private int experianceid;
        private string experiancecode;
        private string experiancename;
        private int designationlevelid;
        private string designationlevelcode;
        private string designationlevelname;
        private int jobfunctionid;
        private string jobfunctioncode;
        private string jobfunctionname;
        private int educationlevelid;
        private string educationlevelcode;
        private string educationlevelname;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int designationid;
        private string designationcode;
        private string designationname;
        private int reportingtodesignationid;
        private string reportingtodesignationcode;
        private string reportingtodesignationname;
        private int hiringmanagerid;
        private string hiringmanagercode;
        private string hiringmanagername;
        private int hrinchargeid;
        private string hrinchargecode;
        private string hrinchargename;
        /// <summary>
        /// The recruitment start and end dates are stored independently. An end date earlier than
        /// the start date is kept as given, so any ordering rule has to be enforced by the caller.
        /// </summary>
        private DateTime jobrecruitmentstartdate;
        private DateTime jobrecruitmentenddate;
        /// <summary>
        /// Salary limits are doubles and their setters do no checks. A minimum above the maximum, a
        /// negative amount or NaN is stored unchanged, and the comparison between JobSalaryMinimum
        /// and JobSalaryMaximum is left to the caller.
        /// </summary>
        private double jobsalarymaximum;
        private double jobsalaryminimum;
        private string jobsalaryparticulars;
        private int gradeid;
        private string gradecode;
        private string gradename;
        private string jobbenifits;
        private int selectioncycletypeid;
        private string selectioncycletypecode;
        private string selectioncycletypename;
        private string selectioncycletyperemarks;
        private int partyid;
        private string partycode;
        private string partyname;
        /// <summary>
        /// jobnoofrequirements is a double rather than an integer, so a value such as 2.5 passes
        /// through unchanged. Code that needs a whole count must round or truncate it itself.
        /// </summary>
        private double jobnoofrequirements;
        private string jobresponsibilities;
        private string jobremarks;
        /// <summary>
        /// jobjobstatus and jobstatus are two separate byte fields. Setting JobJobStatus never
        /// changes JobStatus, and setting JobStatus never changes JobJobStatus.
        /// </summary>
        private byte jobjobstatus;
        private byte jobstatus;
        /// <summary>
        /// jobversion is a short, so its range is -32768 to 32767. Nothing in this class increments
        /// it; it changes only when a caller assigns JobVersion.
        /// </summary>
        private short jobversion;
        /// <summary>
        /// The created and modified audit fields are plain storage. Nothing here stamps the current
        /// time or user, so they hold only what the loading or saving code puts in them.
        /// </summary>
        private int jobcreatedbyid;
        private string jobcreatedbyname;
        private DateTime jobcreatedon;
        private int jobmodifiedbyid;
        private string jobmodifiedbyname;
        private DateTime jobmodifiedon;
        private int jobprofileid;
        private string jobprofilename;
        private int primarylocationId;
        private string primarylocationcode;
        private string primarylocationname;
        /// <summary>
        /// forlocationids and its code and name companions, like forouids, foroucodes and
        /// forounames below, each keep several values inside one string. This class never splits or
        /// joins them. The separator, and how the ids line up with the codes and names, are decided
        /// by whoever fills them.
        /// </summary>
        private string forlocationids;
        private string forlocationidcodes;
        private string forlocationidnames;
        /// <summary>
        /// forouid, foroucode and forouname hold a single OU, while forouids, foroucodes and
        /// forounames hold a multi-value string. Both forms are stored side by side, and nothing
        /// here keeps them consistent with each other.
        /// </summary>
        private int forouid;
        private string foroucode;
        private string forouname;
        private string forouids;
        private string foroucodes;
        private string forounames;
        private byte basison;
        private int allocationid;
        private string allocationcode;
        private string allocationname;
        private int partybranchid;
        private string partybranchcode;
        /// <summary>
        /// partybrachname is the backing field for PartyBranchName. Its spelling differs from the
        /// property name, so searching for "partybranchname" will not find it.
        /// </summary>
        private string partybrachname;
        /// <summary>
        /// requirementbefore, requiredfromdate and requiredtodate are three independent dates. Each
        /// stays at DateTime.MinValue until assigned, and none of them is checked against the
        /// others.
        /// </summary>
        private DateTime requirementbefore;
        private DateTime requiredfromdate;
        private DateTime requiredtodate;
        /// <summary>
        /// reportingemployeecode and reportingemployeename back ReportingToEmployeeCode and
        /// ReportingToEmployeeName. The matching id lives in reportingtoemployeeid, declared at the
        /// top of this list, which starts at -1.
        /// </summary>
        private string reportingemployeecode;
        private string reportingemployeename;
        private string reasoncode;
        private string reasonname;
        private string reasonforopening;
        private byte searchtype;
        private string additionalinformation;
        private string otherattractions;
        private string skillsetcode;
        private string skillsetname;
        private string selectionprocesscode;
        private string selectionprocessname;
        private byte callingtype;
        /// <summary>
        /// applicantdtos has no initializer, so ApplicantDTOs is null on a new JobDTO. A list must
        /// be assigned before calling Add or looping over it. This differs from NOCListDTO, whose
        /// detail list starts empty.
        /// </summary>
        private List<ApplicantDTO> applicantdtos;

        //JFA -> employee -> functionreportingto -> mail, mobilenumber
        private string functionreportingtomailid;
        private string functionreportingtomobilenumber;

        //JFA -> employee -> adminreportingto -> mail, mobile number
        private string adminreportingtomailid;
        private string adminreportingtomobilenumber;

        //JFA -> employee -> function and adminreportingto -> mail, mobilenumber
        private string functionandadminreportingtomailid;
        private string functionandadminreportingtomobilenumber;

        #endregion Private variables...

        #region Properties...
        public int JobId
        {
            get { return jobid; }
            set { jobid = value; }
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

        public DateTime PeriodFromDate
        {
            get { return periodfromdate; }
            set { periodfromdate = value; }
        }

        public DateTime PeriodToDate
        {
            get { return periodtodate; }
            set { periodtodate = value; }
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

        public byte BIZTransactionTypeAssetPostType
        {
            get { return biztransactiontypeassetposttype; }
            set { biztransactiontypeassetposttype = value; }
        }

        public string JobNumber
        {
            get { return jobnumber; }
            set { jobnumber = value; }
        }

        public DateTime JobDate
        {
            get { return jobdate; }
            set { jobdate = value; }
        }

        public string JobReferenceNumber
        {
            get { return jobreferencenumber; }
            set { jobreferencenumber = value; }
        }

        public DateTime JobReferenceDate
        {
            get { return jobreferencedate; }
            set { jobreferencedate = value; }
        }

        public byte JobJobForType
        {
            get { return jobjobfortype; }
            set { jobjobfortype = value; }
        }

        public string JobTitle
        {
            get { return jobtitle; }
            set { jobtitle = value; }
        }

        public string JobDescription
        {
            get { return jobdescription; }
            set { jobdescription = value; }
        }

        public string JobRequirements
        {
            get { return jobrequirements; }
            set { jobrequirements = value; }
        }

        public string JobPlaceOfWork
        {
            get { return jobplaceofwork; }
            set { jobplaceofwork = value; }
        }

        public int EmployementTypeId
        {
            get { return employementtypeid; }
            set { employementtypeid = value; }
        }

        public string EmployementTypeCode
        {
            get { return employementtypecode; }
            set { employementtypecode = value; }
        }

        public string EmployementTypeName
        {
            get { return employementtypename; }
            set { employementtypename = value; }
        }

        public int ExperianceId
        {
            get { return experianceid; }
            set { experianceid = value; }
        }

        public string ExperianceCode
        {
            get { return experiancecode; }
            set { experiancecode = value; }
        }

        public string ExperianceName
        {
            get { return experiancename; }
            set { experiancename = value; }
        }

        public int DesignationLevelId
        {
            get { return designationlevelid; }
            set { designationlevelid = value; }
        }

        public string DesignationLevelCode
        {
            get { return designationlevelcode; }
            set { designationlevelcode = value; }
        }

        public string DesignationLevelName
        {
            get { return designationlevelname; }
            set { designationlevelname = value; }
        }

        public int JobFunctionId
        {
            get { return jobfunctionid; }
            set { jobfunctionid = value; }
        }

        public string JobFunctionCode
        {
            get { return jobfunctioncode; }
            set { jobfunctioncode = value; }
        }

        public string JobFunctionName
        {
            get { return jobfunctionname; }
            set { jobfunctionname = value; }
        }

        public int EducationLevelId
        {
            get { return educationlevelid; }
            set { educationlevelid = value; }
        }

        public string EducationLevelCode
        {
            get { return educationlevelcode; }
            set { educationlevelcode = value; }
        }

        public string EducationLevelName
        {
            get { return educationlevelname; }
            set { educationlevelname = value; }
        }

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

        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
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

        public int ReportingToDesignationId
        {
            get { return reportingtodesignationid; }
            set { reportingtodesignationid = value; }
        }

        public string ReportingToDesignationCode
        {
            get { return reportingtodesignationcode; }
            set { reportingtodesignationcode = value; }
        }

        public string ReportingToDesignationName
        {
            get { return reportingtodesignationname; }
            set { reportingtodesignationname = value; }
        }

        public int HiringManagerId
        {
            get { return hiringmanagerid; }
            set { hiringmanagerid = value; }
        }

        public string HiringManagerCode
        {
            get { return hiringmanagercode; }
            set { hiringmanagercode = value; }
        }

        public string HiringManagerName
        {
            get { return hiringmanagername; }
            set { hiringmanagername = value; }
        }

        public int HRInchargeId
        {
            get { return hrinchargeid; }
            set { hrinchargeid = value; }
        }

        public string HRInchargeCode
        {
            get { return hrinchargecode; }
            set { hrinchargecode = value; }
        }

        public string HRInchargeName
        {
            get { return hrinchargename; }
            set { hrinchargename = value; }
        }

        public DateTime JobRecruitmentStartDate
        {
            get { return jobrecruitmentstartdate; }
            set { jobrecruitmentstartdate = value; }
        }

        public DateTime JobRecruitmentEndDate
        {
            get { return jobrecruitmentenddate; }
            set { jobrecruitmentenddate = value; }
        }

        public double JobSalaryMaximum
        {
            get { return jobsalarymaximum; }
            set { jobsalarymaximum = value; }
        }

        public double JobSalaryMinimum
        {
            get { return jobsalaryminimum; }
            set { jobsalaryminimum = value; }
        }

        public string JobSalaryParticulars
        {
            get { return jobsalaryparticulars; }
            set { jobsalaryparticulars = value; }
        }

        public int GradeId
        {
            get { return gradeid; }
            set { gradeid = value; }
        }

        public string GradeCode
        {
            get { return gradecode; }
            set { gradecode = value; }
        }

        public string GradeName
        {
            get { return gradename; }
            set { gradename = value; }
        }

        public string JobBenifits
        {
            get { return jobbenifits; }
            set { jobbenifits = value; }
        }

        public int SelectionCycleTypeId
        {
            get { return selectioncycletypeid; }
            set { selectioncycletypeid = value; }
        }

        public string SelectionCycleTypeCode
        {
            get { return selectioncycletypecode; }
            set { selectioncycletypecode = value; }
        }

        public string SelectionCycleTypeName
        {
            get { return selectioncycletypename; }
            set { selectioncycletypename = value; }
        }

        public string SelectionCycleTypeRemarks
        {
            get { return selectioncycletyperemarks; }
            set { selectioncycletyperemarks = value; }
        }

        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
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

        public double JobNoOfRequirements
        {
            get { return jobnoofrequirements; }
            set { jobnoofrequirements = value; }
        }

        public string JobResponsibilities
        {
            get { return jobresponsibilities; }
            set { jobresponsibilities = value; }
        }

        public string JobRemarks
        {
            get { return jobremarks; }
            set { jobremarks = value; }
        }

        public byte JobJobStatus
        {
            get { return jobjobstatus; }
            set { jobjobstatus = value; }
        }

        public byte JobStatus
        {
            get { return jobstatus; }
            set { jobstatus = value; }
        }

        public short JobVersion
        {
            get { return jobversion; }
            set { jobversion = value; }
        }

        public int JobCreatedById
        {
            get { return jobcreatedbyid; }
            set { jobcreatedbyid = value; }
        }

        public string JobCreatedByName
        {
            get { return jobcreatedbyname; }
            set { jobcreatedbyname = value; }
        }

        public DateTime JobCreatedOn
        {
            get { return jobcreatedon; }
            set { jobcreatedon = value; }
        }

        public int JobModifiedById
        {
            get { return jobmodifiedbyid; }
            set { jobmodifiedbyid = value; }
        }

        public string JobModifiedByName
        {
            get { return jobmodifiedbyname; }
            set { jobmodifiedbyname = value; }
        }

        public DateTime JobModifiedOn
        {
            get { return jobmodifiedon; }
            set { jobmodifiedon = value; }
        }

        public int JobProfileId
        {
            get { return jobprofileid; }
            set { jobprofileid = value; }
        }

        public string JobProfileName
        {
            get { return jobprofilename; }
            set { jobprofilename = value; }
        }

        /// <summary>
        /// PrimaryLocationId reads and writes primarylocationId, the field declared with different
        /// casing.
        /// </summary>
        public int PrimaryLocationId
        {
            get { return primarylocationId; }
            set { primarylocationId = value; }
        }

        public string PrimaryLocationCode
        {
            get { return primarylocationcode; }
            set { primarylocationcode = value; }
        }

        public string PrimaryLocationName
        {
            get { return primarylocationname; }
            set { primarylocationname = value; }
        }

        public string ForLocationIds
        {
            get { return forlocationids; }
            set { forlocationids = value; }
        }

        public string ForLocationIdCodes
        {
            get { return forlocationidcodes; }
            set { forlocationidcodes = value; }
        }

        public string ForLocationIdNames
        {
            get { return forlocationidnames; }
            set { forlocationidnames = value; }
        }

        public int ForOUId
        {
            get { return forouid; }
            set { forouid = value; }
        }

        public string ForOUCode
        {
            get { return foroucode; }
            set { foroucode = value; }
        }

        public string ForOUName
        {
            get { return forouname; }
            set { forouname = value; }
        }

        public string ForOUIds
        {
            get { return forouids; }
            set { forouids = value; }
        }

        public string ForOUCodes
        {
            get { return foroucodes; }
            set { foroucodes = value; }
        }

        public string ForOUNames
        {
            get { return forounames; }
            set { forounames = value; }
        }

        public byte BasisOn
        {
            get { return basison; }
            set { basison = value; }
        }

        public int AllocationId
        {
            get { return allocationid; }
            set { allocationid = value; }
        }

        public string AllocationCode
        {
            get { return allocationcode; }
            set { allocationcode = value; }
        }

        public string AllocationName
        {
            get { return allocationname; }
            set { allocationname = value; }
        }

        public int PartyBranchId
        {
            get { return partybranchid; }
            set { partybranchid = value; }
        }

        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }

        /// <summary>
        /// Reads and writes partybrachname. Renaming that field requires changing both accessors
        /// here.
        /// </summary>
        public string PartyBranchName
        {
            get { return partybrachname; }
            set { partybrachname = value; }
        }

        public DateTime RequirementBefore
        {
            get { return requirementbefore; }
            set { requirementbefore = value; }
        }

        public DateTime RequiredFromDate
        {
            get { return requiredfromdate; }
            set { requiredfromdate = value; }
        }

        public DateTime RequiredToDate
        {
            get { return requiredtodate; }
            set { requiredtodate = value; }
        }

        /// <summary>
        /// Because of its field initializer, this returns -1 until a caller assigns a value. It can
        /// only return 0 after an explicit assignment of 0.
        /// </summary>
        public int ReportingToEmployeeId
        {
            get { return reportingtoemployeeid; }
            set { reportingtoemployeeid = value; }
        }

        /// <summary>
        /// The code and name for the reporting employee come from fields named
        /// reportingemployee..., not reportingtoemployee.... Only the id field uses the longer
        /// name.
        /// </summary>
        public string ReportingToEmployeeCode
        {
            get { return reportingemployeecode; }
            set { reportingemployeecode = value; }
        }

        public string ReportingToEmployeeName
        {
            get { return reportingemployeename; }
            set { reportingemployeename = value; }
        }

        public int ReasonId
        {
            get { return reasonid; }
            set { reasonid = value; }
        }

        public string ReasonCode
        {
            get { return reasoncode; }
            set { reasoncode = value; }
        }

        public string ReasonName
        {
            get { return reasonname; }
            set { reasonname = value; }
        }

        public string ReasonForOpening
        {
            get { return reasonforopening; }
            set { reasonforopening = value; }
        }

        public byte SearchType
        {
            get { return searchtype; }
            set { searchtype = value; }
        }

        public string AdditionalInformation
        {
            get { return additionalinformation; }
            set { additionalinformation = value; }
        }

        public string OtherAttractions
        {
            get { return otherattractions; }
            set { otherattractions = value; }
        }

        public int SkillSetId
        {
            get { return skillsetid; }
            set { skillsetid = value; }
        }

        public string SkillsetCode
        {
            get { return skillsetcode; }
            set { skillsetcode = value; }
        }

        public string SkillsetName
        {
            get { return skillsetname; }
            set { skillsetname = value; }
        }

        public int SelectionProcessId
        {
            get { return selectionprocessid; }
            set { selectionprocessid = value; }
        }

        public string SelectionProcessCode
        {
            get { return selectionprocesscode; }
            set { selectionprocesscode = value; }
        }

        public string SelectionProcessName
        {
            get { return selectionprocessname; }
            set { selectionprocessname = value; }
        }

        /// <summary>
        /// The getter returns the stored list itself, not a copy. Items added through ApplicantDTOs
        /// are therefore seen by every holder of this JobDTO. The setter accepts any list,
        /// including null, and replaces the previous one.
        /// </summary>
        public List<ApplicantDTO> ApplicantDTOs
        {
            get { return applicantdtos; }
            set { applicantdtos = value; }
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

        /// <summary>
        /// CallingType, like SearchType and BasisOn, passes its byte through with no conversion or
        /// range check.
        /// </summary>
        public byte CallingType
        {
            get { return callingtype; }
            set { callingtype = value; }
        }
        #endregion Properties...
    }
}
