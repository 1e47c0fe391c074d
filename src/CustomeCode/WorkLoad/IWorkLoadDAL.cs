/*
 * Declares work load data access: a shift picklist, deletion by id, a work load picklist, two load
 * queries and a paged detail report. The shift picklist uses ShiftPicklistDTO from the MMDAL
 * namespace.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.MMDAL.DTO.Shift;
using Evrenia.PayrollDAL.DTO.WorkLoad;

namespace Evrenia.PayrollDAL.CustomeCode.WorkLoad
{
    public interface IWorkLoadDAL
    {
        /// <summary>
        /// Needs only LoginDTO, with no criteria or paging.
        /// </summary>
        List<ShiftPicklistDTO> ShiftPicklist(LoginDTO LoginDTO);
        /// <summary>
        /// Takes only the id, with no LoginDTO, and returns a string result.
        /// </summary>
        string DeleteWorkLoadDetails(int WorkLoadId);
        IEnumerable<WorkLoadPicklistDTO> GetSelectListWorkLoad(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        /// <summary>
        /// The partially qualified DTO.WorkLoad name is looked up through the enclosing namespaces.
        /// </summary>
        List<DTO.WorkLoad.WorkLoadLoadDTO> GetLoadWorkLoad(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<WorkLoadLoadDTO> GetWorkLoadFilterWise(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<WorkLoadDetailReportDTO> GetWorkLoadDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
