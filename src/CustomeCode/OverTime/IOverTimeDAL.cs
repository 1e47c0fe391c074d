/*
 * Declares overtime operations: two deletes by id, daily and summary reports, record loading, a
 * pick list, and loading from daily attendance. The interface sits under the Jallario root
 * namespace while its DTOs come from Evrenia namespaces, so users need both imports.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.OverTime;

namespace Jallario.PayrollDAL.CustomeCode.OverTime
{
    public interface IOverTimeDAL
    {
        /// <summary>
        /// DeleteOverTimeDetails and DeleteOverTimeDetail differ only by the final s and have the
        /// same signature, so callers must choose by exact name.
        /// </summary>
        string DeleteOverTimeDetails(int OverTimeId);
        string DeleteOverTimeDetail(int OverTimeId);
        List<OverTimeReportDTO> GetOverTimeReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO,
            bool Count = false);
        List<OverTimeDailyDTO> GetOverTimeDailyReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO,
            bool Count = false);
        List<OverTimeDTO> LoadOvertimeRecords(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        IEnumerable<OverTimePicklistDTO> GetSelectListOverTime(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO);

        List<OverTimeDailyDTO> GetOverTimeDetailDailyReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO,
            bool Count = false);

        /// <summary>
        /// Returns IList and, unlike the reports, takes no Count parameter.
        /// </summary>
        IList<LoadOverTimeFromDailyAttendanceDTO> LoadDailyAttendanceDataToOverTime(int FirstNumber, int MaxResult,
            CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
