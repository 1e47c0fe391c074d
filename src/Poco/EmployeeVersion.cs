/*
 * Holds one set of employee attributes as a flat data object: identity and family names,
 * organisational placement, statutory PF and ESI settings, pay and bank details, attendance setup,
 * contacts and addresses. Linked records are held as object references, many lookups share the Gcm
 * type, and coded choices are stored as bytes. No property reads or writes another. Any agreement
 * between fields, such as an id and its reference or a set of dates, depends on the code that
 * fills the object.
 */
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.AccountsDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Location;
using Evrenia.MMDAL.Poco;
using Evrenia.CostingDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Address;
using Evrenia.FrameworkDAL.Poco.User;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Derives from GB4Master. Every member declared here is virtual, so a subclass can override
    /// any of them. Only EmployeeBankBranchId and IBANNumber get initial values other than the type
    /// defaults.
    /// </summary>
    public class EmployeeVersion : GB4Master
    {
        #region Getters/Setters

        //Id:Id
        public virtual int Id { get; set; }

        /// <summary>
        /// EmployeeId and EmployeeCommon are separate auto-properties. Assigning the Employee
        /// reference leaves this int unchanged, and the reverse is also true, so the two can
        /// disagree unless the caller sets both.
        /// </summary>
        public virtual int EmployeeId { get; set; }
        public virtual Employee EmployeeCommon { get; set; }
        /// <summary>
        /// CodeDefineId and Code are also independent. Nothing here derives Code from the id or
        /// checks its content.
        /// </summary>
        public virtual int CodeDefineId { get; set; }
        public virtual string Code { get; set; }
        //Name:Name
        public virtual string Name { get; set; }


        //FatherName:FatherName
        public virtual string FatherName { get; set; }


        //MotherName:MotherName
        public virtual string MotherName { get; set; }


        //SpouseName:SpouseName
        public virtual string SpouseName { get; set; }

        //Department:Department
        public virtual Department Department { get; set; }


        //CostCenterType:CostCenterType|Department*Location
        public virtual byte CostCenterType { get; set; }


        //CostCenter:CostCenter
        public virtual CostCenter CostCenter { get; set; }


        //CostCenterAllocation:CostCenterAllocation
        public virtual CostCenterPattern CostCenterAllocation { get; set; }


        //WorkOU:WorkOU
        public virtual OrganizationUnit WorkOU { get; set; }


        //IsCrossOU:IsCrossOU
        public virtual byte IsCrossOU { get; set; }


        //OUGroup:OUGroup
        public virtual OrganizationGroup OUGroup { get; set; }


        //PayGroup:PayGroup
        public virtual PayGroup PayGroup { get; set; }


        //WorkType:WorkType
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkType { get; set; }


        //EmployeeType:EmployeeType
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm EmployeeType { get; set; }


        //StaffType:StaffType
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm StaffType { get; set; }


        //Designation:Designation
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Designation { get; set; }


        //Nationality:Nationality
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Nationality { get; set; }


        //Religion:Religion
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Religion { get; set; }


        //Location:Location
        public virtual Evrenia.FrameworkDAL.Poco.Location.Location Location { get; set; }


        //Caste:Caste
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Caste { get; set; }


        //OurBranch:OurBranch
        public virtual Branch OurBranch { get; set; }


        //HeightInCMS:HeightInCMS
        public virtual double HeightInCMS { get; set; }


        //WeightInKGS:WeightInKGS
        public virtual double WeightInKGS { get; set; }


        //ChestSize:ChestSize
        public virtual double ChestSize { get; set; }


        //IsHandiCapped:IsHandiCapped
        public virtual byte IsHandiCapped { get; set; }


        //IdentificationMark:IdentificationMark
        public virtual string IdentificationMark { get; set; }


        //PhysicalCondition:PhysicalCondition
        public virtual string PhysicalCondition { get; set; }


        //EmployerStatus:EmployerStatus|Left*Terminated*Retaired*Resigned*Death*Absconding*CompanyClosed*Rejoin
        public virtual byte EmployerStatus { get; set; }


        //DateOfBirth:DateOfBirth
        public virtual System.DateTime DateOfBirth { get; set; }


        //ActualDateOfBirth:ActualDateOfBirth
        public virtual System.DateTime ActualDateOfBirth { get; set; }


        //DateOfJoining:DateOfJoining
        public virtual System.DateTime DateOfJoining { get; set; }


        //DateOfIntimation:DateOfIntimation
        public virtual System.DateTime DateOfIntimation { get; set; }


        //IsConfirmed:IsConfirmed
        public virtual byte IsConfirmed { get; set; }


        //DateOfConfirmation:DateOfConfirmation
        public virtual System.DateTime DateOfConfirmation { get; set; }


        //DateOfResignation:DateOfResignation
        public virtual System.DateTime DateOfResignation { get; set; }


        //CalculatedDateOfRetirment:CalculatedDateOfRetirment
        public virtual System.DateTime CalculatedDateOfRetirment { get; set; }


        //ActualDateOfRetirment:ActualDateOfRetirment
        public virtual System.DateTime ActualDateOfRetirment { get; set; }


        //MaritalStatus:MaritalStatus|Single*Married*Divorced*Separated*Widowed
        public virtual byte MaritalStatus { get; set; }


        //Sex:Sex|Male*Female
        public virtual byte Sex { get; set; }


        //BloodGroup:BloodGroup
        public virtual string BloodGroup { get; set; }


        //IsPFApplicable:IsPFApplicable
        public virtual byte IsPFApplicable { get; set; }


        //PFStatus:PFStatus
        public virtual byte PFStatus { get; set; }


        //PFNumber:PFNumber
        public virtual string PFNumber { get; set; }


        //StatutorypfPercentage:StatutorypfPercentage
        public virtual double StatutorypfPercentage { get; set; }


        //EmployeePFPercentage:EmployeePFPercentage
        public virtual double EmployeePFPercentage { get; set; }


        //IsFamilyPension:IsFamilyPension
        public virtual byte IsFamilyPension { get; set; }


        //FamilyPensionNumber:FamilyPensionNumber
        public virtual string FamilyPensionNumber { get; set; }


        //FamilyPensionPercentage:FamilyPensionPercentage
        public virtual double FamilyPensionPercentage { get; set; }


        //PFJoinDate:PFJoinDate
        public virtual System.DateTime PFJoinDate { get; set; }


        //PFEndDate:PFEndDate
        public virtual System.DateTime PFEndDate { get; set; }


        //IsESIApplicable:IsESIApplicable
        public virtual byte IsESIApplicable { get; set; }


        //ESIStatus:ESIStatus|Left*Living
        public virtual byte ESIStatus { get; set; }


        //ESINumber:ESINumber
        public virtual string ESINumber { get; set; }


        //ESIJoinDate:ESIJoinDate
        public virtual System.DateTime ESIJoinDate { get; set; }


        //ESIEndDate:ESIEndDate
        public virtual System.DateTime ESIEndDate { get; set; }


        //ESIDispensary:ESIDispensary
        public virtual string ESIDispensary { get; set; }


        //EmployeeESIPercentage:EmployeeESIPercentage
        public virtual double EmployeeESIPercentage { get; set; }


        //IsESIHourlyContribution:IsESIHourlyContribution
        public virtual byte IsESIHourlyContribution { get; set; }


        //BasicOn:BasicOn|PayRules*BasicScale*Monthly
        public virtual byte BasicOn { get; set; }


        //PayMode:PayMode|BankPay*Cash*Cheque
        public virtual byte PayMode { get; set; }


        //OTPayMode:OTPayMode|BankPay*Cash*Cheque
        public virtual byte OTPayMode { get; set; }


        //IsTDSApplicable:IsTDSApplicable
        public virtual byte IsTDSApplicable { get; set; }


        //SalaryGrade:SalaryGrade
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm SalaryGrade { get; set; }


        //DAPointGroup:DAPointGroup
        public virtual DAPointGroup DAPointGroup { get; set; }


        //PANNumber:PANNumber
        public virtual string PANNumber { get; set; }


        //Bank:Bank
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Bank { get; set; }


        //BankBranch:BankBranch
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm BankBranch { get; set; }


        //AccountNumber:AccountNumber
        public virtual string AccountNumber { get; set; }

        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a new instance reads -1 until it is
        /// assigned. It is kept apart from the BankBranch reference, and setting one does not
        /// update the other.
        /// </summary>
        public virtual int EmployeeBankBranchId { get; set; } = -1;

        /// <summary>
        /// Initialised to an empty string, so a new instance returns a non-null value here. The
        /// other string properties have no initializer and stay null until set.
        /// </summary>
        public virtual string IBANNumber { get; set; } = "";

        /// <summary>
        /// Null until assigned. Like every reference property here, this class neither loads nor
        /// validates it.
        /// </summary>
        public virtual Shift Shift { get; set; }


        //WeekOfDay:WeekOfDay
        public virtual byte WeekOfDay { get; set; }


        //Account:Account
        public virtual Account Account { get; set; }


        //Nominee:Nominee
        public virtual string Nominee { get; set; }


        //NomineeRelation:NomineeRelation
        public virtual string NomineeRelation { get; set; }


        //AttendanceType:AttendanceType|AttendanceBook*RemoteRegister*MachineReading
        public virtual byte AttendanceType { get; set; }


        //OnSitePlace:OnSitePlace
        public virtual string OnSitePlace { get; set; }


        //IsDailyReport:IsDailyReport
        public virtual byte IsDailyReport { get; set; }


        //PunchType:PunchType|Daily*Periodic
        public virtual byte PunchType { get; set; }


        //PrimaryEMailId:PrimaryEMailId
        public virtual string PrimaryEMailId { get; set; }


        //PrimaryMobile:PrimaryMobile
        public virtual string PrimaryMobile { get; set; }


        //ReportInttoEmployee:ReportInttoEmployee
        public virtual Employee ReportInttoEmployee { get; set; }


        //Experience:Experience
        public virtual string Experience { get; set; }


        //IsTemporaryCard:IsTemporaryCard
        public virtual byte IsTemporaryCard { get; set; }


        //TemporaryCardNumber:TemporaryCardNumber
        public virtual string TemporaryCardNumber { get; set; }


        //CardValidTill:CardValidTill
        public virtual System.DateTime CardValidTill { get; set; }


        //IsNumberRequired:IsNumberRequired
        public virtual byte IsNumberRequired { get; set; }


        //BioMatchNumber:BioMatchNumber
        public virtual byte BioMatchNumber { get; set; }


        //AdvanceAccount:AdvanceAccount
        public virtual Account AdvanceAccount { get; set; }


        //SalaryAccount:SalaryAccount
        public virtual Account SalaryAccount { get; set; }


        //DefaultImage:DefaultImage
        public virtual string DefaultImage { get; set; }


        //IsContract:IsContract
        public virtual byte IsContract { get; set; }


        //IsNumber:IsNumber
        public virtual byte IsNumber { get; set; }


        //IsPurchase:IsPurchase
        public virtual byte IsPurchase { get; set; }


        //IsMarketing:IsMarketing
        public virtual byte IsMarketing { get; set; }


        //IsSales:IsSales
        public virtual byte IsSales { get; set; }


        //IsPlanning:IsPlanning
        public virtual byte IsPlanning { get; set; }


        //IsService:IsService
        public virtual byte IsService { get; set; }


        //IsUser:IsUser
        public virtual byte IsUser { get; set; }


        //EmployerPFPercentage:EmployerPFPercentage
        public virtual double EmployerPFPercentage { get; set; }


        //Segment:Segment
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Segment { get; set; }


        /// <summary>
        /// Unit and Segment, like Designation and Bank, use the shared Gcm type. The compiler
        /// therefore accepts any Gcm record in any of these slots, and only the caller's choice
        /// keeps them apart.
        /// </summary>
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Unit { get; set; }


        /// <summary>
        /// Division sits beside Department, WorkOU and Unit, and this class enforces no link
        /// between them.
        /// </summary>
        public virtual Division Division { get; set; }


        /// <summary>
        /// Each of the three exit reasons is free text. No status field requires, sets or clears
        /// it, so a reason stays after EmployerStatus, ESIStatus or PFStatus changes.
        /// </summary>
        public virtual string ReasonForESILeaving { get; set; }


        /// <summary>
        /// Plain string with no initializer, so it is null rather than empty until set.
        /// </summary>
        public virtual string ReasonForLeaving { get; set; }


        /// <summary>
        /// Independent of PFEndDate and PFStatus. Setting this does not end PF in this object.
        /// </summary>
        public virtual string ReasonForPFLeaving { get; set; }


        /// <summary>
        /// Nothing here checks that this pattern detail belongs to Shift or that PatternDate fits
        /// it.
        /// </summary>
        public virtual ShiftPatternDetail ShiftPatternDetail { get; set; }


        /// <summary>
        /// Every DateTime here is non-nullable. A date that was never set holds DateTime.MinValue,
        /// so a test for "no date" must compare against that value, not null.
        /// </summary>
        public virtual System.DateTime PatternDate { get; set; }


        /// <summary>
        /// Village is another Location-namespace reference kept separate from Location, with no
        /// check that the two agree.
        /// </summary>
        public virtual Village Village { get; set; }


        //EmployerESIPercentage:EmployerESIPercentage
        public virtual double EmployerESIPercentage { get; set; }


        //OtType:OtType|HourlyOt*Week-offOt*PermissionOt*HalfdayOt*FulldayOt*MorningOt*AfternoonOt*EveningOt*NightOt*HolidayOt*ShiftOT
        public virtual byte OtType { get; set; }


        /// <summary>
        /// Calendar reference, null until assigned. It is not tied to Shift or WeekOfDay here.
        /// </summary>
        public virtual Calendar Calendar { get; set; }


        /// <summary>
        /// Not linked to DateOfJoining or DateOfConfirmation. Any order among these dates is left
        /// to callers.
        /// </summary>
        public virtual System.DateTime ProbationStartDate { get; set; }


        /// <summary>
        /// Has no initializer, so it is null on a new instance. A caller must assign a list before
        /// adding items.
        /// </summary>
        public virtual IList<EmployeeAddonVersion> EmployeeAddonVersion { get; set; }


        //ResourceType:ResourceType
        public virtual ResourceType ResourceType { get; set; }

        /// <summary>
        /// A byte like the other Is-flags, so it accepts any value from 0 to 255. Nothing here
        /// limits it to two states.
        /// </summary>
        public virtual byte IsProduction { get; set; }

        /// <summary>
        /// AdharNumber and PFUANNumber are plain strings with no format or length check in this
        /// class.
        /// </summary>
        public virtual string AdharNumber { get; set; }

        public virtual string PFUANNumber { get; set; }

        /// <summary>
        /// PayConfiguration is held alongside BasicOn, PayMode and SalaryGrade. This class does not
        /// reconcile them.
        /// </summary>
        public virtual PayConfiguration PayConfiguration { get; set; }

        /// <summary>
        /// Held as one string, not a collection of references, so any splitting or lookup happens
        /// outside this class.
        /// </summary>
        public virtual string ProductCategoryIds { get; set; }

        /// <summary>
        /// Same single-string form as ProductCategoryIds and independent of it.
        /// </summary>
        public virtual string ProductPriceCategoryIds { get; set; }

        /// <summary>
        /// Byte flag with no range check.
        /// </summary>
        public virtual byte IsPiRequired { get; set; }

        /// <summary>
        /// An int that defaults to 0 when unset, so unset instances all share that value.
        /// </summary>
        public virtual int SortingEmployee { get; set; }

        /// <summary>
        /// GratuityGroup reference, null until assigned.
        /// </summary>
        public virtual GratuityGroup GratuityGroup { get; set; }

        /// <summary>
        /// Currency reference, null until assigned. Nothing here ties it to the percentage or
        /// account fields.
        /// </summary>
        public virtual Currency Currency { get; set; }

        /// <summary>
        /// A User reference, distinct from ReportInttoEmployee, which points to an Employee. The
        /// two are set separately and can name different records.
        /// </summary>
        public virtual User AdminReportingTo { get; set; }


        /// <summary>
        /// FirstName, MiddleName and LastName exist alongside Name. Nothing here builds Name from
        /// the parts or keeps them in step.
        /// </summary>
        public virtual string FirstName { get; set; }


        /// <summary>
        /// Null until set, like LastName.
        /// </summary>
        public virtual string MiddleName { get; set; }

        public virtual string LastName { get; set; }

        /// <summary>
        /// A byte, so the count can only hold 0 to 255, and C# wraps past 255 in unchecked
        /// arithmetic.
        /// </summary>
        public virtual byte NoOfVerfication { get; set; }

        /// <summary>
        /// A single string, separate from the Location reference, and not parsed here.
        /// </summary>
        public virtual string LocationIds { get; set; }

        /// <summary>
        /// The secondary mail and mobile values are independent of the primary ones and are not
        /// validated.
        /// </summary>
        public virtual string SecondaryMailId { get; set; }

        public virtual string SecondaryMobile { get; set; }

        /// <summary>
        /// The present and permanent addresses are two separate references. They may point to the
        /// same Address object or to different ones.
        /// </summary>
        public virtual Address EmployeePresentAddress { get; set; }

        public virtual Address EmployeePermenantAddress { get; set; }

        /// <summary>
        /// Contact reference, independent of the mail, mobile and address fields above.
        /// </summary>
        public virtual Contact Contact { get; set; }

        /// <summary>
        /// TrainingendingDate is not derived from this value. Changing one leaves the other as it
        /// was.
        /// </summary>
        public virtual double TrainingPeriod { get; set; }

        public virtual System.DateTime TrainingendingDate { get; set; }

        /// <summary>
        /// Byte flag with no range check.
        /// </summary>
        public virtual byte IsTimeSheetRequired { get; set; }

        /// <summary>
        /// Byte flag with no range check.
        /// </summary>
        public virtual byte IsPostingRequired { get; set; }

        /// <summary>
        /// The place strings have no initializer and stay null until set.
        /// </summary>
        public virtual string PlaceOfBirth { get; set; }

        public virtual string NativePlace { get; set; }

        public virtual string NativeDistrict { get; set; }

        /// <summary>
        /// A short, so it accepts negative values and tops out at 32767. This class does no range
        /// check.
        /// </summary>
        public virtual short NoticePeriodInDays { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue unless set. Nothing links it to EmployerStatus.
        /// </summary>
        public virtual System.DateTime DateOfReJoin { get; set; }

        /// <summary>
        /// Separate from Code. Neither value is derived from the other.
        /// </summary>
        public virtual string LegacyEmployeeCode { get; set; }

        /// <summary>
        /// Byte code with no range check here.
        /// </summary>
        public virtual byte Nature { get; set; }
        /// <summary>
        /// Set independently of the other dates in this class.
        /// </summary>
        public virtual System.DateTime VersionFrom { get; set; }
        /// <summary>
        /// A second OrganizationUnit reference beside WorkOU. The two can differ because nothing
        /// here syncs them.
        /// </summary>
        public virtual OrganizationUnit CurrentOU { get; set; }
        /// <summary>
        /// A short, so negative values are accepted here.
        /// </summary>
        public virtual short GraceMinutes { get; set; }
        #endregion
    }
}
