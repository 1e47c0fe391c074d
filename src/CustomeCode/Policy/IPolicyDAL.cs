/*
 * Declares policy reads: a master report, grade-based amounts, a mode and vehicle pick list, and a
 * version pick list report; the reports take an optional Count flag. Like the overtime contract,
 * it sits under the Jallario root while its DTOs come from Evrenia.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Gcm;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Policy;

namespace Jallario.PayrollDAL.CustomeCode.Policy
{
    public interface IPolicyDAL
    {
        List<PolicyMasterReportDTO> GetPolicyMasterReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<PolicyAmountBasedGradeDTO> GetGradeBasedPolicyAmount(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        /// <summary>
        /// Takes a leading Type argument and returns the framework's GcmPicklistDTO rather than a
        /// policy DTO.
        /// </summary>
        List<GcmPicklistDTO> ModeAndVehiclePicklistBasedonPolicyVersion(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<PolicyVersionReportPicklistDTO> GetPolicyVersionPicklistReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
