/*
 * Declares service-rule data access, including picklists, an invoice annexure list, wage and rate
 * reports and a timesheet comparison. Every member takes criteria and login context together with
 * FirstNumber and MaxResult. Several members also accept an optional Count flag that defaults to
 * false.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.ServiceRule;

namespace Evrenia.PayrollDAL.CustomeCode.ServiceRule
{
    public interface IServiceRuleDAL
    {
        /// <summary>
        /// Returns IEnumerable rather than List, so callers cannot rely on indexing or Count on the
        /// result without materialising it.
        /// </summary>
        IEnumerable<ServiceRulePicklistDTO> GetServiceRulePicklistSQL(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
                List<InvoiceAnnexureWithServiceRuleDTO> GetInvoiceAnnexureWithServiceRule(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Returns the report as one string rather than a list of DTOs.
        /// </summary>
        string GetServiceWageRuleRegisterReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<ServiceRulePicklistDTO> GetSelectListServiceBasedOnEmployee(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Like GetServiceWageRuleRegisterReport, hands back a single string instead of typed rows.
        /// </summary>
        string GetMINMAXRateReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Adds a leading Type argument ahead of the usual paging, criteria and login parameters.
        /// </summary>
        List<TimeSheetVsPayBillReportDTO> GetTimeSheetVsPayBillReport(int Type,int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
