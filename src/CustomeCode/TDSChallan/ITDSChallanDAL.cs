/*
 * Declares TDS challan data access: two load queries, a posting step to ETDS, and two reports.
 * Every member takes just criteria and login, with no paging values.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.TDSChallan;

namespace Evrenia.PayrollDAL.CustomeCode.TDSChallan
{
    public interface ITDSChallanDAL
    {
        List<TDSChallanLoadDTO> LoadTDSChallanDetails(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<TDSLoadChallanDTO> TDSChallanLoad(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Returns a string result rather than rows, unlike the list-returning members.
        /// </summary>
        string PostingFromTDSToETDS(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<TDSChallanReportDTO> TDSChallanReport(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<TDSPostedDTO> TDSPostedVerificationReport(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
