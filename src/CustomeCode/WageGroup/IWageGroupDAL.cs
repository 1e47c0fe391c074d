/*
 * Declares wage group data access: deleting a group by id, a paged CREW addendum report, and the
 * wage rule history for an employee.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.WageRule;

namespace Evrenia.PayrollDAL.CustomeCode.WageGroup
{
    public interface IWageGroupDAL
    {
        /// <summary>
        /// Takes only the id, with no LoginDTO.
        /// </summary>
        string DeleteWageGroup(int WageGroupId);
        List<CREWAddendumReportDTO> GetCREWAddendumReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Keyed by EmployeeId rather than criteria.
        /// </summary>
        List<WageRuleHistoryDTO> GetWageRuleHistory(int EmployeeId, LoginDTO LoginDTO);
    }
}
