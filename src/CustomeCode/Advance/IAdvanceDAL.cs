/*
 * Declares advance operations: a read returning a string, two pick lists, a report, and two
 * string-returning updates keyed by advance id.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Advance;

namespace Evrenia.PayrollDAL.CustomeCode.Advance
{
    public interface IAdvanceDAL
    {
        string GetAdvance(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        string UpdateAdvance(int AdvanceId, double Amount, LoginDTO LoginDTO);
        List<TempAdvanceDTO> GetSelectListAdvanceEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Unlike UpdateAdvance, this update passes InstallmetRemaining along with the amount.
        /// </summary>
        string UpdateAdvanceAmount(int AdvanceId, double Amount, double InstallmetRemaining, LoginDTO LoginDTO);
        List<AdvanceDTO> GetSelectListAdvanceNew(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<LoanandAdvanceReportDTO> GetLoanandAdvanceReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
