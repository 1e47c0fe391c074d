/*
 * Declares advance repayment reads: a report list with an optional Count flag, and a pick list.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.AdvanceRepayment;

namespace Evrenia.PayrollDAL.CustomeCode.AdvanceRepayment
{
    public interface IAdvanceRepaymentDAL
    {
        List<AdvanceRepaymentReportDTO> GetAdvanceRepaymentReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Returns IEnumerable rather than List, so the contract promises callers only enumeration.
        /// </summary>
        IEnumerable<AdvanceRepaymentPicklistDTO> GetSelectListAdvanceRepayment(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
