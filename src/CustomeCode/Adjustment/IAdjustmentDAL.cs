/*
 * Declares adjustment reads: a number pick list and a report, each taking FirstNumber, MaxResult,
 * criteria and login.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Adjustment;

namespace Evrenia.PayrollDAL.CustomeCode.Adjustment
{
    public interface IAdjustmentDAL
    {
        List<AdjustmentPicklistDTO> AdjustmentNumberSelectlist(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// IsCount is optional and defaults to false.
        /// </summary>
        IList<AdjustmentReportDTO> GetAdjustmentReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false);
    }
}
