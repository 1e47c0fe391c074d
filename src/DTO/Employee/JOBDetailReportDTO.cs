/*
 * Holds one row of a job detail report as a flat set of values. It holds the job's own numbers,
 * dates and texts. For most related records it also holds an id with that record's code and name
 * beside it. Every property is a plain getter and setter over one private field, with no checks,
 * conversions or links between properties, so a value reads back exactly as it was written. Fields
 * that are never set keep the C# defaults: 0 for int and decimal, null for string, and
 * DateTime.MinValue for DateTime. The class derives from ReportPaginationDTO, so each instance
 * also carries whatever that base type declares.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Each code and name sits next to its id, for example DepartmentId with DepartmentCode and
    /// DepartmentName, and nothing keeps the three in agreement. A caller that changes DepartmentId
    /// alone leaves the old code and name in place.
    /// </summary>
    public class JOBDetailReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// The fields are declared in a different order from the properties further down, so find a
        /// property's backing field by name, not by position. A few backing fields are spelled
        /// differently from their properties, such as partybrachname behind PartyBranchName and
        /// reportingemployeecode behind ReportingToEmployeeCode.
        /// </summary>
        private int jobid;
        private string jobnumber;
        /// <summary>
        /// jobdate and referencedate are non-nullable DateTime, so a row with no reference date
        /// cannot store null there; it either gets a value or keeps the default.
        /// </summary>
        private DateTime jobdate;
        private string referencenumber;
        private DateTime referencedate;
        /// <summary>
        /// jobfortype is a string with no id beside it, unlike most related values in this class.
        /// </summary>
        private string jobfortype;
        private string description;
        private string requirements;
        private string placeofwork;
        /// <summary>
        /// The business transaction type, the work type and the ForOU pair each carry only a code
        /// and a name, with no id field in this class.
        /// </summary>
        private string biztransactiontypecode;
        private string biztransactiontypename;
        private string partycode;
        private string partyname;
        private int partyid;
        private string worktypecode;
        private string worktypename;
        /// <summary>
        /// statusofjob is an int, separate from the string fields jobstatus and status declared
        /// further down. The three are stored independently, so setting one leaves the other two as
        /// they were.
        /// </summary>
        private int statusofjob;
        private string title;
        private int partybranchid;
        private string partybranchcode;
        private string partybrachname;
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
        private int gradeid;
        private string gradecode;
        private string gradename;
        private int selectioncycletypeid;
        private string selectioncycletypecode;
        private string selectioncycletypename;
        /// <summary>
        /// selectioncycletyperemarks gives the selection cycle type a fourth value beside its id,
        /// code and name; it is the only related group here with a remarks value.
        /// </summary>
        private string selectioncycletyperemarks;
        private int primarylocationId;
        private string primarylocationcode;
        private string primarylocationname;
        private string foroucode;
        private string forouname;
        private int reasonid;
        private string reasoncode;
        private string reasonname;
        /// <summary>
        /// reasonforopening is free text kept apart from the reason id, code and name, so a row can
        /// hold both a chosen reason and its own wording.
        /// </summary>
        private string reasonforopening;
        /// <summary>
        /// searchtype is a bare int with no code or name beside it, and this class gives none of
        /// its values a meaning.
        /// </summary>
        private int searchtype;
        private string additionalinformation;
        private string otherattractions;
        private int skillsetid;
        private string skillsetcode;
        private string skillsetname;
        private int selectionprocessid;
        private string selectionprocesscode;
        private string selectionprocessname;
        /// <summary>
        /// The three requirement dates are stored separately and nothing orders them, so
        /// RequiredFromDate can be later than RequiredToDate if a caller sets them that way.
        /// </summary>
        private DateTime requirementbefore;
        private DateTime requiredfromdate;
        private DateTime requiredtodate;
        private int reportingtoemployeeid;
        private string reportingemployeecode;
        private string reportingemployeename;
        /// <summary>
        /// The recruitment start and end dates are also independent of each other and of the
        /// requirement dates above.
        /// </summary>
        private DateTime jobrecruitmentstartdate;
        private DateTime jobrecruitmentenddate;
        /// <summary>
        /// The salary bounds are decimal, so an amount such as 45000.50 is held exactly rather than
        /// with the rounding a double would bring.
        /// </summary>
        private decimal jobsalarymaximum;
        private decimal jobsalaryminimum;
        private string jobsalaryparticulars;
        private string jobbenifits;
        /// <summary>
        /// jobnoofrequirements is decimal rather than int, so it can hold a fractional value such
        /// as 1.5.
        /// </summary>
        private decimal jobnoofrequirements;
        private string jobresponsibilities;
        private string jobremarks;
        private string jobstatus;
        private string status;
        /// <summary>
        /// periodname and allocationname are plain strings with no id beside them.
        /// </summary>
        private string periodname;
        private string allocationname;
        /// <summary>
        /// JobId is 0 on a new instance; the class itself gives 0 no special meaning.
        /// </summary>
        public int JobId
        {
            get { return jobid; }
            set { jobid = value; }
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
        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }
        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }
        public string JobForType
        {
            get { return jobfortype; }
            set { jobfortype = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string Requirements
        {
            get { return requirements; }
            set { requirements = value; }
        }
        public string PlaceOfWork
        {
            get { return placeofwork; }
            set { placeofwork = value; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        /// <summary>
        /// PartyId, PartyCode and PartyName each read and write their own field; none is derived
        /// from another.
        /// </summary>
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
        /// PartyBranchName reads and writes the field partybrachname, so a search for the
        /// property's lower-case name will not find its field.
        /// </summary>
        public string PartyBranchName
        {
            get { return partybrachname; }
            set { partybrachname = value; }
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
        /// <summary>
        /// HiringManager and HRIncharge each keep their own id, code and name, and nothing stops
        /// both groups from holding the same id.
        /// </summary>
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
        /// <summary>
        /// SelectionCycleTypeRemarks belongs to the selection cycle type group only; JobRemarks
        /// further down is a separate value.
        /// </summary>
        public string SelectionCycleTypeRemarks
        {
            get { return selectioncycletyperemarks; }
            set { selectioncycletyperemarks = value; }
        }
        /// <summary>
        /// PrimaryLocationId reads and writes primarylocationId, the one field here whose name
        /// contains an upper-case letter.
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
        /// <summary>
        /// SearchType returns the int stored in searchtype exactly as it was set; any meaning of
        /// its values comes from outside this class.
        /// </summary>
        public int SearchType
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
        public int ReportingToEmployeeId
        {
            get { return reportingtoemployeeid; }
            set { reportingtoemployeeid = value; }
        }
        /// <summary>
        /// ReportingToEmployeeCode and ReportingToEmployeeName read and write reportingemployeecode
        /// and reportingemployeename, field names without the "to" that the property names carry.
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
        /// <summary>
        /// The BIZTransactionType properties sit here rather than beside their fields near the top;
        /// they are plain pass-throughs like the rest.
        /// </summary>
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
        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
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
        /// <summary>
        /// JobSalaryMaximum and JobSalaryMinimum each accept any decimal, negatives included, and
        /// neither setter looks at the other. After setting the maximum to 30000 and the minimum to
        /// 50000, both read back unchanged.
        /// </summary>
        public decimal JobSalaryMaximum
        {
            get { return jobsalarymaximum; }
            set { jobsalarymaximum = value; }
        }
        public decimal JobSalaryMinimum
        {
            get { return jobsalaryminimum; }
            set { jobsalaryminimum = value; }
        }        
        public string JobSalaryParticulars
        {
            get { return jobsalaryparticulars; }
            set { jobsalaryparticulars = value; }
        }
        
        public string JobBenifits
        {
            get { return jobbenifits; }
            set { jobbenifits = value; }
        }
        /// <summary>
        /// JobNoOfRequirements is a decimal property, so a caller that needs a whole count must
        /// round or convert the value itself.
        /// </summary>
        public decimal JobNoOfRequirements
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
        /// <summary>
        /// JobStatus, Status and StatusofJob are three independent values: JobStatus and Status are
        /// strings and StatusofJob is an int, and setting any one of them never updates the others.
        /// </summary>
        public string JobStatus
        {
            get { return jobstatus; }
            set { jobstatus = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string AllocationName
        {
            get { return allocationname; }
            set { allocationname = value; }
        }
        /// <summary>
        /// WorkTypeCode and WorkTypeName have no WorkTypeId property in this class, unlike
        /// LocationWiseEmployeeListReportDTO, which carries one.
        /// </summary>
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
        public int StatusofJob
        {
            get { return statusofjob; }
            set { statusofjob = value; }
        }
    }
}
