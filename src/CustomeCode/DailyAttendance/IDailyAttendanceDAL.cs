/*
 * Declares the daily-attendance contract that an implementation must supply: lookups, report
 * queries, loads from punch data, updates and error-log handling. Every member takes a LoginDTO.
 * Most report members share one parameter shape: a FirstNumber/MaxResult window, then a
 * CriteriaDTO and the LoginDTO, then a Count flag that defaults to false. A few members take a
 * DailyAttendanceFilterDTO instead of a CriteriaDTO. Several members return a plain string rather
 * than typed rows, so callers get back whatever text the implementation builds.
 */
using System;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.PayrollDAL.DTO.Punch;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    /// <summary>
    /// Interface layer - declares methods for custom code
    /// </summary>
    public interface IDailyAttendanceDAL
    {
        /// <summary>
        /// Both detail lookups return the same DTO list. This one is keyed by a shift id and the
        /// next by an employee id, so passing the wrong kind of id still compiles.
        /// </summary>
        List<DailyAttendanceDTO> GetDailyAttendanceDetail(int ShiftId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<DailyAttendanceDTO> GetDailyAttendanceEmployeeDetail(int EmployeeId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Count has no default here and comes last, after the paging pair, so every caller must
        /// pass it. The result is an IList, not a List.
        /// </summary>
        IList<DailyAttendanceLoadFromPunchDTO> LoadDailyAttendanceFromPunch(DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO,int FirstNumber, int MaxResult, bool Count);

        /// <summary>
        /// This member starts the repeated report shape: FirstNumber, MaxResult, CriteriaDTO,
        /// LoginDTO and an optional Count.
        /// </summary>
        List<DailyAttendanceReportDTO> GetDailyAttendanceReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<AttendanceRegisterDTO> GetAttendanceRegisterReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Takes the same filter DTO as LoadDailyAttendanceFromPunch but has no paging or Count,
        /// and it returns a string instead of rows.
        /// </summary>
        string LoadandUpdateDailyAttendanceFromPunch(DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO);
        List<DailyVSMonthlyComparisonDTO> GetDailyVsMonthlyComparisonReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// The name suggests a report, but it returns a string, not a DTO list, unlike its
        /// neighbours.
        /// </summary>
        string GetDailyAttendanceWorkHoursReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<AttendanceVsPunchDTO> GetAttendanceVsPunchReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        void UpdateDailyattendanceforSameAndAcrossDate(DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO);
        /// <summary>
        /// This variant adds explicit DateTime bounds alongside the filter DTO. Like the member
        /// above it returns void, so callers get no status value back.
        /// </summary>
        void UpdateDailyattendanceforSameAndAcrossDateFineTuned(DateTime FromDate,DateTime ToDate,DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO);
        List<LateComingSummaryReportDTO> GetEmployeeWiseLateComingSummaryReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<DailyAttendanceDetailHoursReportDTO> GetDailyAttendanceDetailHoursReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// A leading int Type comes before the paging pair. Its allowed values are fixed by the
        /// implementation, not by this contract.
        /// </summary>
        List<DailyAttendanceSummaryDTO> GetDailyAttendanceSummary(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        List<ODDPunchReportDTO> GetODDPunchReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        /// <summary>
        /// Takes a paging window but has no Count parameter.
        /// </summary>
        List<DailyAttendanceDTO> AdjustmentNumberSelectlist(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<AttendanceRegisterReportNewDTO> GetAttendanceRegisterReportNew(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        /// <summary>
        /// The paging pair and Count come after CriteriaDTO and LoginDTO, the reverse of the report
        /// members. Positional callers must keep this order.
        /// </summary>
        IList<DailyAttendanceLoadFromPunchDTO> GetDailyAttendanceMultiEmployeeDetail(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, int FirstNumber, int MaxResult, bool Count=false);

        /// <summary>
        /// The date range is passed as strings, not DateTime, and the caller supplies the generic
        /// lazy-loading DAL. EmployeeId defaults to -1 when omitted.
        /// </summary>
        void RunErrorLog(string FromDate, string ToDate, LoginDTO LoginDTO, FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GenericLazy,int EmployeeId=-1);
        /// <summary>
        /// Error-log ids arrive as one string rather than a collection, together with the same kind
        /// of generic lazy-loading handle that RunErrorLog takes.
        /// </summary>
        IList<DailyAttendanceErrorLogDTO> GetErorLogFromTemp(IGenericLazyLoadingFrameDAL GenericLazy, string ErrorLogIds, LoginDTO LoginDTO);
        List<DailyAttendanceWithLeaveSummaryDTO> GetDailyAttendanceWithLeaveSummaryReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<FORMVADTO> GetFORMVAReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        List<EmployeePendingTimeSheetDTO> GETEmployeePendingTimeSheet(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);

        /// <summary>
        /// Neither this member nor the ones that follow up to the monthwise report has a Count
        /// parameter. Of these, all but DetailsOfEmployee return a string.
        /// </summary>
        string GETEmployeeTimeSheetPrintingReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Returns a single DTO rather than a list.
        /// </summary>
        EmployeeAllDetailDTO DetailsOfEmployee(int EmployeeId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        string GetSingleAttendancePunchDashboard(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        string GetEmployeeTDSDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        string GetEmployeeTDSDetailService2Report(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<EmployeeAttendanceMonthwiseReportDTO> GetEmployeeAttendanceReportMonthwise(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
    /// <summary>
    /// Interface layer ends - declares methods for custom code
    /// </summary>
}
