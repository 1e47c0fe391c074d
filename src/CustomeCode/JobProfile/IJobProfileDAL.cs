/*
 * Declares picklist queries for job profiles and for their details; both take the same criteria
 * and login pair and return concrete lists.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.JobProfile;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.JobProfile
{
    public interface IJobProfileDAL
    { 
        List<JobProfilePicklistDTO> GetSelectListJobProfile(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
        List<JobProfileDetailPicklistDTO> GetSelectListJobProfileDetail(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);        
    }
}
