/*
 * Declares visitor pass data access: deletion, single-pass lookup, employee punch detail, and five
 * report queries. The report queries share FirstNumber, MaxResult, criteria, login and an optional
 * Count defaulting to false. Each of them returns its own DTO list.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Punch;
using Evrenia.PayrollDAL.DTO.VisitorPass;

namespace Evrenia.PayrollDAL.CustomeCode.VisitorPass
{
    public interface IVisitorPassDAL
    {
        /// <summary>
        /// Takes only the id, with no LoginDTO, and returns a string result.
        /// </summary>
        string DeleteVisitorPass(int VisitorPassId);
        /// <summary>
        /// Returns a single VisitorPassDTO rather than a list.
        /// </summary>
        VisitorPassDTO GetVisitorPassDetail(int VisitorPassId, LoginDTO LoginDTO);
        /// <summary>
        /// Keyed by EmployeeId, it returns PunchDTO rows from the Punch DTO namespace.
        /// </summary>
        List<PunchDTO> GetPunchDetail(int EmployeeId, LoginDTO LoginDTO);
        List<VisitorPassReportDTO> GetVisitorPassReportDetails(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<VisitorPassSummaryDashboardDTO> GetVisitorPassSummaryDashboardReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<VisitorPassDetailDashboardDTO> GetVisitorPassDetailDashboardReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<VisitorRefreshmentDetailReportDTO> GetVisitorRefreshmentDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<VisitorPassChecklistReportDTO> GetVisitorPassChecklistReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
