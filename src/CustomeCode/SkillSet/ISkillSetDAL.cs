/*
 * Declares skill set picklist queries: a criteria-filtered list with FirstNumber, MaxResult and an
 * optional Count, plus a per-set detail list.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Skill;

namespace Evrenia.PayrollDAL.CustomeCode.SkillSet
{
    public interface ISkillSetDAL
    {
        List<SkillSetPicklistDTO> GetSelectListSkillSet(int FirstNumber,int MaxResult,CriteriaDTO CriteriaDTO,LoginDTO LoginDTO,bool Count=false);
        /// <summary>
        /// Takes a SkillSetId instead of criteria but returns the same picklist DTO type.
        /// </summary>
        List<SkillSetPicklistDTO> GetSelectListSkillSetDetail(int SkillSetId, LoginDTO LoginDTO);
    }
}
