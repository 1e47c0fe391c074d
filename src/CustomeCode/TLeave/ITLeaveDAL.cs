/*
 * Declares leave data access: deleting by id, a details query returned as a string, a picklist,
 * and an entry check list.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.TLeave;

namespace Evrenia.PayrollDAL.CustomeCode.TLeave
{
    public interface ITLeaveDAL
    {
        /// <summary>
        /// Takes only the id, with no LoginDTO.
        /// </summary>
        string DeleteTLeaveDetails(int LeaveId);
        /// <summary>
        /// Returns the detail result as one string; Count defaults to false.
        /// </summary>
        string GetTLeaveDetails(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        IEnumerable<TLeavePicklistDTO> GetLeaveSelectList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<TLeavePicklistDTO> CheckLeaveDetailforEntries(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
