/*
 * Declares the employee contract. It has three groups of members. Update members take a specific
 * DTO, often a separate EmployeeId, and a LoginDTO, and return a string. Report and picklist
 * queries mostly use the FirstNumber/MaxResult/CriteriaDTO/LoginDTO shape with an optional Count.
 * Break-up and dashboard queries take only a CriteriaDTO and a LoginDTO, with no paging. Every
 * member except DeleteEmployeeDetail takes a LoginDTO. Some reports return a string instead of
 * typed rows.
 */
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Employee;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IEmployeeDAL
    {
        /// <summary>
        /// The update members take the DTO first and the EmployeeId as a separate argument, so the
        /// id applied comes from the caller, not from the DTO. Each returns a string.
        /// </summary>
        string SaveorUpdateEmployee(EmployeeESIDTO EmployeeESIDTO, int EmployeeId, LoginDTO LoginDTO);
        string UpdateEmployeeESILeaving(EmployeeESILeavingDTO EmployeeESILeavingDTO, int EmployeeId, LoginDTO LoginDTO);
        string UpdateEmployeePFLeaving(EmployeePFLeavingDTO EmployeePFLeavingDTO, int EmployeeId, LoginDTO LoginDTO);
        string UpdateEmployeePFJoining(EmployeePFJoiningDTO EmployeePFJoiningDTO, int EmployeeId, LoginDTO LoginDTO);
        /// <summary>
        /// Unlike the four updates above, this one has no separate EmployeeId; only the DTO and
        /// login are passed.
        /// </summary>
        string UpdateEmployeeShiftPattern(EmployeeShiftPatternDTO EmployeeShiftPatternDTO, LoginDTO LoginDTO);

        /// <summary>
        /// This report and the profile report below take a paging window but no Count flag.
        /// </summary>
        List<HeadCountReportDTO> GetHeadCountReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeeProfileReportDTO> GetEmployeeProfileReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        List<EmployeePicklistDTO> GetEmployeePicklistList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// The only member without a LoginDTO; just the employee id is passed and a string comes
        /// back.
        /// </summary>
        string DeleteEmployeeDetail(int EmployeeId);
        List<EmployeeTDSCalculationReportDTO> GetEmployeeTDSCalculationReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// A leading int Type selects the variant, and the result is a string rather than a DTO
        /// list.
        /// </summary>
        string GetEmployeesDetailFormReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<EmployeePicklistDTO> GetNewEmployeeMultiPicklists(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeePostingSelectListDTO> EmployeePostingSelectionList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeeDailyAttendanceLoadDTO> EmployeeDailyAttendanceLoad(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Another member with a leading Type; the implementation defines what each value means.
        /// </summary>
        List<RandomAlertReportDTO> GetRandomAlertReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// The return type is written with its full namespace because this file imports only the
        /// Employee DTO namespace, not the DailyAttendance one.
        /// </summary>
        List<Evrenia.PayrollDAL.DTO.DailyAttendance.DailyAttendanceSynchReturnSimpleDTO> GetDailyAttendanceAfterSaveForSync(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<JOBDetailReportDTO> GetJOBDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<CanteenReportDTO> GETCanteenDetailReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<EmployeeTransferReportDTO> GetEmployeeTransferReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<IncrementListDTO> GetEmployeeIncrementListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<EmployeeVsShiftPatternDTO> GetEmployeeVsShiftPattern(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// The break-up members from here through GetEmployeesYearlySalaryCost take no paging pair,
        /// so the implementation alone decides how many rows come back.
        /// </summary>
        List<BreakUpEmployeesDTO> GetBreakUpEmployees(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<DepartmentWiseBreakUpDTO> GetDepartmentWiseBreakUpEmployees(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<DesignationWiseBreakUpDTO> GetDesignationWiseBreakUpEmployees(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<BreakUpEmployeesYearDTO> GetBreakUpEmployeesByYear(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<BreakUpEmployeesHeadCountDTO> GetBreakUpEmployeesHeadCount(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<BreakUpEmployeesAttendanceSummaryDTO> GetBreakUpEmployeesAttendanceSummary(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<BreakUpEmployeesAbsentismDTO> GetBreakUpEmployeesAbsentism(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeePayCostDTO> GetEmployeesPayCost(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeeYearlySalaryCostDTO> GetEmployeesYearlySalaryCost(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Returns one dashboard DTO rather than a list.
        /// </summary>
        EmployeesDashboardDTO GetEmployeeDashboard(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeeHierarchyDTO> GetEmployeeHierarchyDashboard(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// The return type is fully qualified from the Statutory DTO namespace, which this file
        /// does not import.
        /// </summary>
        List<Evrenia.PayrollDAL.DTO.Statutory.Employee12BBReportDTO> GETForm12BBReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<WorkflowPendingAndEntityDetailDTO> GetWorkflowPendingAndEntityDetails(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Filters arrive as separate string arguments instead of a CriteriaDTO. The paging
        /// parameter is spelled MaxReult, so callers using named arguments must use that exact
        /// spelling.
        /// </summary>
        List<EmployeePicklistDTO> GetEmployeeForMailList(int FirstNumber, int MaxReult, string EmployeeTypeId, string PayConfigurationId, string StaffTypeId, string PayGroupId, string UnitId, string LocationId, string WorkTypeId, LoginDTO LoginDTO);
        string GetEmployeeAllInOneReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Two leading ints, ReportType and GroupType, come before the usual report parameters. The
        /// result is a string.
        /// </summary>
        string GetEmployeeStrengthReport(int ReportType, int GroupType, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        string GetEmployeeMISCReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        string GetCurrentandPreviousPayProcessReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// A leading Type again precedes the paging pair, and the result is a typed list.
        /// </summary>
        List<EmployeeVsCostCenterReportDTO> GetEmployeeVsCostCenterReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        /// <summary>
        /// The detail and summary crew-cost members share one signature, with no Count, and both
        /// return strings.
        /// </summary>
        string GetCrewCostReportDetail(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        string GetCrewCostReportSummary(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        List<LocationWiseEmployeeListReportDTO> GETLocationWiseEmployeeListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<PTaxSlabReportDTO> GetPTaxSlabReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// This member and GetBreakTimeDetailReport have the same parameters and return type, so
        /// only the implementation tells their results apart.
        /// </summary>
        List<BreakTimeReportDTO> GetBreakTimeReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// No paging or Count; the full result comes back at once.
        /// </summary>
        List<DuplicateEmployeeDTO> GetDuplicateEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<BreakTimeReportDTO> GetBreakTimeDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<EmployeeVersionPickListDTO> GetEmployeeVersionPicklistList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Like the break-up queries, this takes only a CriteriaDTO and a LoginDTO, with no paging.
        /// </summary>
        List<EmployeeVersionInPayProcessDTO> GetEmployeeVersionInPayProcess(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// A leading Type precedes the paging pair, and Count is optional.
        /// </summary>
        List<EmployeeCTCRegisterReportDTO> GetEmployeeCTCRegisterReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<UserVsAllowedLocationListDTO> GetUserVsAllowedLocationListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// The last member follows the standard report shape, with Count defaulting to false.
        /// </summary>
        List<LTAReportDTO> GetLTAReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
