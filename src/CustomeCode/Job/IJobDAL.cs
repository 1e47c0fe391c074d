/*
 * Declares a single job picklist query, filtered by a criteria object and run in the context of
 * the caller's login.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.Job;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.Job
{
    public interface IJobDAL
    {  
        IEnumerable<JobPicklistDTO> GetSelectListJob(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO);
    }
}
