// Stand-in for the maker's Jallario.DevadminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Jallario.DevadminDAL.DTO.Enum, written from their callers.
// The callers cast a stored byte to one of these enums and take ToString() as its display name; the
// members (display names) are not known here, so a value shows as its number.
namespace Jallario.DevadminDAL.DTO.Enum
{
    public class Gb4EnumDTO
    {
        public enum AdditionDeductionApplicableType { }
        public enum AdditionDeductionFieldDataType { }
        public enum AdditionDeductionNature { }
        public enum AttendanceTypeName { }
        public enum CostCenterTypeName { }
        public enum DetailTypeNameStatus { }
        public enum ESIStatusName { }
        public enum EmployeeStatusName { }
        public enum GoalForPeriodTypeName { }
        public enum GoalLevelName { }
        public enum GoalPriorityName { }
        public enum GoalStatusName { }
        public enum GoalValueTypeName { }
        public enum IsConfirmedName { }
        public enum IsContractName { }
        public enum IsCrossOUName { }
        public enum IsDailyReportName { }
        public enum IsESIApplicableName { }
        public enum IsESIHourlyContributionName { }
        public enum IsFamilyPensionName { }
        public enum IsMarketingName { }
        public enum IsNumberName { }
        public enum IsNumberRequiredName { }
        public enum IsPFApplicableName { }
        public enum IsPiRequiredName { }
        public enum IsPlanningName { }
        public enum IsPurchaseName { }
        public enum IsSalesName { }
        public enum IsServiceName { }
        public enum IsTDSApplicableName { }
        public enum IsTemporaryCardName { }
        public enum IsUserName { }
        public enum KRANature { }
        public enum LeaveCreditMethodNameStatus { }
        public enum LeaveIncludeHolidayNameStatus { }
        public enum LeaveIsBalanceMaintainedNameStatus { }
        public enum LeaveIsCarriedOverStatus { }
        public enum LeaveLeaveTypeNameStatus { }
        public enum LeaveSurroundingDayStatus { }
        public enum MaritalStatusName { }
        public enum MeasureIsText { }
        public enum OTPayModeName { }
        public enum PFStatusName { }
        public enum PayMode { }
        public enum PayPeriodAddendanceType { }
        public enum PayPeriodOvertimeType { }
        public enum PayPeriodPeriodType { }
        public enum PayPeriodTypeName { }
        public enum PayRevisionApplicable { }
        public enum PayRevisionNature { }
        public enum PaySlipStatusValue { }
        public enum PayelementCostTypeStatus { }
        public enum PayelementPeriodTypeStatus { }
        public enum PayelementSalaryTypeStatus { }
        public enum PunchTypeName { }
        public enum SexName { }
        public enum TLeaveStatusName { }
        public enum TimeSlipTypeName { }
    }
}
