/*
 * Declares the selection data-access contract: one query returns SelectionProcessDTO rows from
 * paging values and criteria, the other returns applicant picklist entries from criteria alone.
 */
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Selection;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Selection
{
    public interface ISelectionDAL
    {
        /// <summary>
        /// Count is optional and defaults to false.
        /// </summary>
        List<SelectionProcessDTO> GetSelectionProcess(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<SelectionApplicantPicklistDTO> GetSelectlistSelectionApplicant(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
