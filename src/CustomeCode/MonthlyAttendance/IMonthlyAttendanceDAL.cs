/*
 * Declares monthly-attendance data calls in two groups: attendance detail load, delete, formula
 * lookup and bulk delete, then crew timesheet calls covering status paging, single timesheet
 * fetch, status updates, comment history and client-scoped picklists. The picklists return DTO
 * types from the employee, allocation and framework namespaces, so this interface ties those
 * modules' shapes to attendance. Every call but the bulk delete takes the caller's login.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.MonthlyAttendance;
using System.Collections;

using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.MonthlyAttendance
{
    public interface IMonthlyAttendanceDAL
    {
        /// <summary>
        /// Takes the code bounds as strings and the pay period as an id, and returns detail DTOs
        /// rather than the parent attendance DTO.
        /// </summary>
        List<MonthlyAttendanceDetailDTO> GetMonthlyAttendanceDetail(string FromCode, string ToCode, int PayPeriodId, LoginDTO LoginDTO);

        string DeleteMonthlyAttendnaceDetails(int MonthlyAttendanceId, LoginDTO LoginDTO);

        List<MonthlyAttendanceFormulaDTO> GetMonthlyAttendanceDetailFormula(LoginDTO LoginDTO);

        /// <summary>
        /// Takes no login, unlike every other call here; the outcome of deleting the whole list
        /// comes back as a single string.
        /// </summary>
        string BulkDeleteTMonthlyAttendance(List<MonthlyAttendanceDTO> MonthlyAttendanceDTOs);

        // -------------------------------------------Crew Menu -> Crew pay Process --------------------------------------
        CrewTimeSheetFullDTO CrewTimeSheetStatus(int ClientId, int ClientLocationId, int ClientContactId, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Returns a CrewTimesheetStatusDTO, a different type from the CrewTimeSheetFullDTO that
        /// the paged status call returns.
        /// </summary>
        CrewTimesheetStatusDTO GetCrewTimeSheet(int TimeSheetId, LoginDTO LoginDTO);
        /// <summary>
        /// Takes a batch of request DTOs and reports the outcome for the whole batch as one string.
        /// </summary>
        string UpdateTimeSheetStatusInActiviti(List<CrewTimesheetActivitiRequestDTO> CrewTimesheetActivitiDTOs, LoginDTO LoginDTO);
        /// <summary>
        /// Uses the same TimeSheetId key as GetCrewTimeSheet and returns history as output DTOs.
        /// </summary>
        List<CrewTimesheetHistoryOutPutDTO> CrewCommentHistory(int TimeSheetId, LoginDTO LoginDTO);
        /// <summary>
        /// These three picklists share one paging, criteria and login signature but return types
        /// from three different DTO namespaces.
        /// </summary>
        IList<Evrenia.PayrollDAL.DTO.Employee.EmployeePicklistDTO> CrewSelectListBasedOnClient(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        IList<Evrenia.AdminDAL.DTO.MAllocation.MAllocationPicklistDTO> ProjectSelectListBasedOnClient(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        IList<Evrenia.FrameworkDAL.DTO.Gcm.GcmPicklistDTO> WorkTypeSelectListBasedOnClient(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);


        /// <summary>
        /// Both attendance loads return MonthlyAttendanceDTO through the same paged signature as
        /// the picklists above.
        /// </summary>
        IList<MonthlyAttendanceDTO> GetPostingPositionBasedMonthlyAttendaceWithWageRule(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        IList<MonthlyAttendanceDTO> GetMonthlyAttendaceStandardDataLoad(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);

        /// <summary>
        /// Unlike the other crew calls, the account id and both dates arrive as strings, so any
        /// format rule lies outside this signature.
        /// </summary>
        IList<CrewTimeSheetBasedonDateDTO> TimeSheetStatusBasedOnDeployerInput(string CrewAccountId, string FromDate, string ToDate, LoginDTO LoginDTO);
    }

}
