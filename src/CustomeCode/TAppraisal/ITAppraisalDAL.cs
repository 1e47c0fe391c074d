/*
 * Declares appraisal data access: loading employees for an appraisal plan, evaluator loading, KRA
 * detail and summed KRA detail, two paged reports, and one update. Most members take CriteriaDTO
 * with LoginDTO; the reports add FirstNumber, MaxResult and an optional Count.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.TAppraisal;

namespace Evrenia.PayrollDAL.CustomeCode.TAppraisal
{
    public interface ITAppraisalDAL
    {
        /// <summary>
        /// Keyed by AppraisalPlanId, with criteria for any further filtering.
        /// </summary>
        List<TAppraisalDTO> LoadAppraisalEmployee(int AppraisalPlanId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<AppraisalLoadDTO> GetAppraisalReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<TAppraisalDTO> AppraisalEvaluatorLoading(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<AppraisalEvaluatorDTO> LoadAppraisalEvalKRADetail(int AppraisalEvalKRAId, LoginDTO LoginDTO);
        /// <summary>
        /// Returns the same AppraisalEvaluatorDTO type as LoadAppraisalEvalKRADetail but is driven
        /// by criteria rather than an id.
        /// </summary>
        List<AppraisalEvaluatorDTO> SumofAppraisalEvalKRADetail(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<OverAllScorePerformanceAppraisalReportDTO> GetOverAllScorePerformanceAppraisalReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// The only write member here; it reports its outcome as a bool.
        /// </summary>
        bool UpdateAppraislEval(CriteriaDTO CriteriaDTO, LoginDTO loginDTO);
    }
}
