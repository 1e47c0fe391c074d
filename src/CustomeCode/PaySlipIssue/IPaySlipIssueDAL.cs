/*
 * Declares pay slip issue queries: a paged load, a payment number picklist returned as
 * IEnumerable, and a detail list. LoadPaySlipIssue puts the criteria before its paging pair,
 * unlike the other paged calls in these interfaces.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.PaySlipIssue;

using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PaySlipIssue
{
    public interface IPaySlipIssueDAL
    {  
        List<PaySlipIssueDTO> LoadPaySlipIssue(
           CriteriaDTO CriteriaDTO,
           int FromNumber,
           int MaxResult,
           LoginDTO LoginDTO, bool Count = false);

        IEnumerable<PaySlipIssueDTO> GetSelectListPaySlipIssuePaymentNumber(
            CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO);

        List<PaySlipIssueDTO> GetPaySlipIssueDetails(
        CriteriaDTO CriteriaDTO,
        LoginDTO LoginDTO);

    }
}
