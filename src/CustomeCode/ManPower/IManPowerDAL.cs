/*
 * Declares man-power data access: one delete by man-power id that reports success as a bool, and
 * three report queries that share the FirstNumber, MaxResult, criteria and login parameters plus
 * an optional Count flag defaulting to false.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.ManPower;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.ManPower
{
    public interface IManPowerDAL
    {  
        bool DeleteManPowerDetail(int ManPowerId , LoginDTO LoginDTO);

        List<ContractvsPostingReportDTO> GetContractvsPostingReport(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<ContractDetailRegisterDTO> GetContractDetailRegister(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
        List<PostingSummaryStatusReportDTO> GetPostingDetailSummaryStatusReport(int Type, int SubType, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false);
    }
}
