/*
 * Holds one job opening as a plain record: every value is a private field behind a virtual
 * property that only reads or writes it. By reference, the job links to an organization unit,
 * period, transaction type, party and branch, department, employees and location. It also links to
 * a reason, an allocation, a selection cycle and a selection process, plus many classification
 * values through Gcm references. Several links appear twice, once as a reference and once as a
 * bare int or an id string. No member keeps such pairs, date ranges or salary bounds consistent,
 * so that falls to the code that fills the record.
 */
using System;
using Evrenia.AccountsDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.CRMDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Location;

namespace Evrenia.PayrollDAL.Poco
{
    public class Job : GB4Transaction
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private OrganizationUnit ou;

        public virtual OrganizationUnit OU
        {
            get { return ou; }
            set { ou = value; }
        }

        private Period period;

        public virtual Period Period
        {
            get { return period; }
            set { period = value; }
        }

        private BIZTransactionType biztransactiontype;

        public virtual BIZTransactionType BIZTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }

        private string number;

        public virtual string Number
        {
            get { return number; }
            set { number = value; }
        }

        private DateTime date;

        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        private string referencenumber;

        public virtual string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        private DateTime referencedate;

        public virtual DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }

        /// <summary>
        /// JobForType is a byte code stored as given; nothing here ties its value to whether Party
        /// or PartyBranch is set.
        /// </summary>
        private byte jobfortype;

        public virtual byte JobForType
        {
            get { return jobfortype; }
            set { jobfortype = value; }
        }

        /// <summary>
        /// Party and PartyBranch, further down, are separate references; nothing here checks that
        /// the branch belongs to that party.
        /// </summary>
        private Party party;

        public virtual Party Party
        {
            get { return party; }
            set { party = value; }
        }

        private string title;

        public virtual string Title
        {
            get { return title; }
            set { title = value; }
        }

        private string description;

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        private string requirements;

        public virtual string Requirements
        {
            get { return requirements; }
            set { requirements = value; }
        }

        private string placeofwork;

        public virtual string PlaceOfWork
        {
            get { return placeofwork; }
            set { placeofwork = value; }
        }

        /// <summary>
        /// EmployementType, Experiance, DesignationLevel, JobFunction, EducationLevel, Designation,
        /// ReportingToDesignation and Grade all share the Gcm type, so the compiler cannot catch
        /// one being assigned where another was meant.
        /// </summary>
        private Gcm employementtype;

        public virtual Gcm EmployementType
        {
            get { return employementtype; }
            set { employementtype = value; }
        }

        private Gcm experiance;

        public virtual Gcm Experiance
        {
            get { return experiance; }
            set { experiance = value; }
        }

        private Gcm designationlevel;

        public virtual Gcm DesignationLevel
        {
            get { return designationlevel; }
            set { designationlevel = value; }
        }

        private Gcm jobfunction;

        public virtual Gcm JobFunction
        {
            get { return jobfunction; }
            set { jobfunction = value; }
        }

        private Gcm educationlevel;

        public virtual Gcm EducationLevel
        {
            get { return educationlevel; }
            set { educationlevel = value; }
        }

        private Department department;

        public virtual Department Department
        {
            get { return department; }
            set { department = value; }
        }

        private Gcm designation;

        public virtual Gcm Designation
        {
            get { return designation; }
            set { designation = value; }
        }

        private Gcm reportingtodesignation;

        public virtual Gcm ReportingToDesignation
        {
            get { return reportingtodesignation; }
            set { reportingtodesignation = value; }
        }

        /// <summary>
        /// HiringManager and HRIncharge are separate Employee references and may point to the same
        /// employee.
        /// </summary>
        private Employee hiringmanager;

        public virtual Employee HiringManager
        {
            get { return hiringmanager; }
            set { hiringmanager = value; }
        }

        private Employee hrincharge;

        public virtual Employee HRIncharge
        {
            get { return hrincharge; }
            set { hrincharge = value; }
        }

        /// <summary>
        /// RecruitmentStartDate and RecruitmentEndDate are not compared, so an end before the start
        /// is accepted; when unset, both are DateTime.MinValue.
        /// </summary>
        private DateTime recruitmentstartdate;

        public virtual DateTime RecruitmentStartDate
        {
            get { return recruitmentstartdate; }
            set { recruitmentstartdate = value; }
        }

        private DateTime recruitmentenddate;

        public virtual DateTime RecruitmentEndDate
        {
            get { return recruitmentenddate; }
            set { recruitmentenddate = value; }
        }

        /// <summary>
        /// SalaryMaximum and SalaryMinimum are stored without comparison; for example, a maximum of
        /// 30000 with a minimum of 45000 is kept as given.
        /// </summary>
        private double salarymaximum;

        public virtual double SalaryMaximum
        {
            get { return salarymaximum; }
            set { salarymaximum = value; }
        }

        private double salaryminimum;

        public virtual double SalaryMinimum
        {
            get { return salaryminimum; }
            set { salaryminimum = value; }
        }

        private string salaryparticulars;

        public virtual string SalaryParticulars
        {
            get { return salaryparticulars; }
            set { salaryparticulars = value; }
        }

        private Gcm grade;

        public virtual Gcm Grade
        {
            get { return grade; }
            set { grade = value; }
        }

        /// <summary>
        /// Benifits, SalaryParticulars, Responsibilities, AdditionalInformation and
        /// OtherAttractions are free-text strings with no length limit or check in this class.
        /// </summary>
        private string benifits;

        public virtual string Benifits
        {
            get { return benifits; }
            set { benifits = value; }
        }

        private SelectionCycle selectioncycletype;

        public virtual SelectionCycle SelectionCycleType
        {
            get { return selectioncycletype; }
            set { selectioncycletype = value; }
        }

        /// <summary>
        /// NoOfRequirements is a double, so a fractional count such as 2.5 can be stored; nothing
        /// rounds it.
        /// </summary>
        private double noofrequirements;

        public virtual double NoOfRequirements
        {
            get { return noofrequirements; }
            set { noofrequirements = value; }
        }

        private string responsibilities;

        public virtual string Responsibilities
        {
            get { return responsibilities; }
            set { responsibilities = value; }
        }

        private string remarks;

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        /// <summary>
        /// JobStatus is a raw byte code with no enumeration or range check here.
        /// </summary>
        private byte jobstatus;

        public virtual byte JobStatus
        {
            get { return jobstatus; }
            set { jobstatus = value; }
        }

        /// <summary>
        /// JobProfileId is a bare int, while JobProfile holds a Job reference back; setting either
        /// side does not change the other.
        /// </summary>
        private int jobprofileid;

        public virtual int JobProfileId
        {
            get { return jobprofileid; }
            set { jobprofileid = value; }
        }

        /// <summary>
        /// PrimaryLocation is a single reference, while ForLocationIds keeps further locations as
        /// one unparsed string; nothing here checks that the primary one is among them.
        /// </summary>
        private Location primarylocation;

        public virtual Location PrimaryLocation
        {
            get { return primarylocation; }
            set { primarylocation = value; }
        }

        private string forlocationids;

        public virtual string ForLocationIds
        {
            get { return forlocationids; }
            set { forlocationids = value; }
        }

        /// <summary>
        /// ForOU and ForOUIds follow the same pattern: one OrganizationUnit reference beside one id
        /// string. They are set independently of each other and of OU above.
        /// </summary>
        private OrganizationUnit forou;

        public virtual OrganizationUnit ForOU
        {
            get { return forou; }
            set { forou = value; }
        }

        private string forouids;

        public virtual string ForOUIds
        {
            get { return forouids; }
            set { forouids = value; }
        }

        /// <summary>
        /// Only the values 1 and 2 are described, but any byte is accepted. A new Job starts at 0,
        /// which is neither.
        /// </summary>
        private byte basison; //1-Positions, 2-Headcount

        public virtual byte BasisOn
        {
            get { return basison; }
            set { basison = value; }
        }

        /// <summary>
        /// Allocation is typed MAllocation; like every other reference here it is null on a new
        /// Job.
        /// </summary>
        private MAllocation allocation;

        public virtual MAllocation Allocation
        {
            get { return allocation; }
            set { allocation = value; }
        }

        private PartyBranch partybranch;

        public virtual PartyBranch PartyBranch
        {
            get { return partybranch; }
            set { partybranch = value; }
        }

        /// <summary>
        /// RequirementBefore, RequiredFromDate and RequiredToDate are three independent dates with
        /// no ordering enforced between them.
        /// </summary>
        private DateTime requirementbefore;

        public virtual DateTime RequirementBefore
        {
            get { return requirementbefore; }
            set { requirementbefore = value; }
        }

        private DateTime requiredfromdate;

        public virtual DateTime RequiredFromDate
        {
            get { return requiredfromdate; }
            set { requiredfromdate = value; }
        }

        private DateTime requiredtodate;

        public virtual DateTime RequiredToDate
        {
            get { return requiredtodate; }
            set { requiredtodate = value; }
        }

        /// <summary>
        /// ReportingToEmployee is a reference, whereas FunctionalReportingTo and AdminReportingTo
        /// below are bare ints. Nothing here keeps the three in step or loads what the ints name.
        /// </summary>
        private Employee reportingtoemployee;

        public virtual Employee ReportingToEmployee
        {
            get { return reportingtoemployee; }
            set { reportingtoemployee = value; }
        }

        /// <summary>
        /// Reason is a reference and ReasonForOpening is free text; both can be set, and neither
        /// fills the other.
        /// </summary>
        private Reason reason;

        public virtual Reason Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        private string reasonforopening;

        public virtual string ReasonForOpening
        {
            get { return reasonforopening; }
            set { reasonforopening = value; }
        }

        /// <summary>
        /// SearchType is another raw byte code, accepted as any value from 0 to 255.
        /// </summary>
        private byte searchtype;

        public virtual byte SearchType
        {
            get { return searchtype; }
            set { searchtype = value; }
        }

        private string additionalinformation;

        public virtual string AdditionalInformation
        {
            get { return additionalinformation; }
            set { additionalinformation = value; }
        }

        private string otherattractions;

        public virtual string OtherAttractions
        {
            get { return otherattractions; }
            set { otherattractions = value; }
        }

        /// <summary>
        /// SkillSetId is a bare int; no reference or lookup accompanies it in this class.
        /// </summary>
        private int skillsetid;

        public virtual int SkillSetId
        {
            get { return skillsetid; }
            set { skillsetid = value; }
        }

        /// <summary>
        /// SelectionProcess uses the WorkType type, apart from SelectionCycleType, which uses
        /// SelectionCycle; the two are set independently.
        /// </summary>
        private WorkType selectionprocess;

        public virtual WorkType SelectionProcess
        {
            get { return selectionprocess; }
            set { selectionprocess = value; }
        }

        private int functionalreportingto;

        public virtual int FunctionalReportingTo
        {
            get { return functionalreportingto; }
            set { functionalreportingto = value; }
        }

        private int adminreportingto;

        public virtual int AdminReportingTo
        {
            get { return adminreportingto; }
            set { adminreportingto = value; }
        }

    }
}
