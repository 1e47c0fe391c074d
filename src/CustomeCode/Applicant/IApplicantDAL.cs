/*
 * Declares applicant reads: a pick list, a search-and-add list, and three reports that take
 * FirstNumber, MaxResult and an optional Count flag that defaults to false.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Applicant;
using Evrenia.PayrollDAL.DTO.Selection;

namespace Evrenia.PayrollDAL.CustomeCode.Applicant
{
    public interface IApplicantDAL
    {
        List<ApplicantPicklistDTO> GetSelectListApplicant(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// Returns selection DTOs rather than applicant DTOs, which is why the Selection namespace
        /// is imported.
        /// </summary>
        List<SelectionDTO> GetSearchAndAddApplicant(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<ApplicantReportDTO> GetApplicantReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<JOBVSApplicantReportDTO> GetJOBVsApplicant(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<JobVsApplicantSelectionStatusReportDTO> GetJobVsApplicantSelectionStatusReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
