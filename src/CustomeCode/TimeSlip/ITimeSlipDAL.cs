/*
 * Declares time slip data access: deleting by id, a paged report, a picklist and a summary, each
 * taking LoginDTO.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.TimeSlip;

namespace Evrenia.PayrollDAL.CustomeCode.TimeSlip
{
    public interface ITimeSlipDAL
    {
        bool DeleteTimeSlips(int TimeSlipId, LoginDTO LoginDTO);
        List<TimeSlipReportDTO> GetTimeSlipReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        IEnumerable<TimeSlipPicklistDTO> GetTimeSlipSelectList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// The global:: prefix resolves PayrollDAL.DTO.TimeSlip from the root namespace, not from
        /// Evrenia.PayrollDAL.
        /// </summary>
        List<global::PayrollDAL.DTO.TimeSlip.TimeSlipSummaryDTO> GetTimeSlipSummary(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
