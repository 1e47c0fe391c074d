/*
 * Declares appraisal reads: measure and KRA data plus four reports, each taking FirstNumber,
 * MaxResult, criteria, login and an optional Count flag.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.AppraisalType;
using Evrenia.PayrollDAL.DTO.Measure;

namespace Evrenia.PayrollDAL.CustomeCode.AppraisalType
{
    public interface IAppraisalTypeDAL
    {
        /// <summary>
        /// Returns MeasureDTO from the Measure namespace, not an appraisal type DTO.
        /// </summary>
        List<MeasureDTO> GetMeasureKRA(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<AppraisalReportDTO> GetAppraisalReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<AppraisalStatusReportDTO> GetAppraisalStatusReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Only the summary report takes an extra leading Type argument.
        /// </summary>
        List<AppraisalSummaryReportDTO> GetAppraisalSummaryReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Returns IEnumerable, where the other reports return List.
        /// </summary>
        IEnumerable<AppraisalConsolidatedReportDTO> GetAppraisalConsolidatedReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
