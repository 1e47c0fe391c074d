/*
 * Declares objective data access: a picklist returned as IEnumerable and four report queries
 * returned as lists. The reports share FirstNumber, MaxResult, criteria and login, with an
 * optional Count flag that defaults to false, so callers wanting the default simply omit it.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.Objective;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Objective
{
    public interface IObjectiveDAL
    {
        IEnumerable<ObjectivePicklistDTO> GetSelectListObjective(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<ObjectiveListReportDTO> GetObjectiveListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<OKRDetailReportDTO> GetOKRDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<TargetVsActualReportDTO> GetTargetVsActualReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false); 
        List<ObjectiveandGoalListDTO> GetObjectiveGoalListReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
