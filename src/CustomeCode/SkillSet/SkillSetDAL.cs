/*
 * Reads skill sets from MSKILLSET for pick lists, either as a filtered, paged list, as its row
 * count, or as a single skill set by id. The list query takes filters from both the caller's
 * criteria and the logged-in user's criteria, and ApplyGetSelectListFromSkillSet maps each to
 * columns. Each reading method opens its own lazy-loading DAL and commits after the read. If
 * anything fails, it rolls back and rethrows.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.DTO.Skill;
namespace Evrenia.PayrollDAL.CustomeCode.SkillSet
{
    public class SkillSetDAL : ISkillSetDAL
    {
        /// <summary>
        /// With Count false, FirstNumber and MaxResult are passed on as the page window. With Count
        /// true they are not used, and the result is a one-item list whose only set value is
        /// NumberOfRecords.
        /// </summary>
        public List<SkillSetPicklistDTO> GetSelectListSkillSet(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            string sSql;
            IGenericLazyLoadingFrameDAL oLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL oICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                sSql = "";

                oLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The constant 1=1 condition gives the query a WHERE clause whatever the criteria
                // add to it, including nothing.
                sSql = "Select " +
                       "           a.SKILLSETID as Id," +
                       "           a.SKILLSETCODE as Code," +
                       "           a.SKILLSETNAME as Name" +
                       "           from MSKILLSET a" +
                       "           where" +
                       "           1=1 " + "";
                // Caller criteria are applied first and the user's own criteria second, both with
                // the same field mapping. A null criteria object leaves the text unchanged.
                sSql = ApplyGetSelectListFromSkillSet(sSql, CriteriaDTO, LoginDTO);
                sSql = ApplyGetSelectListFromSkillSet(sSql, LoginDTO.UserCriteriaDTO, LoginDTO);
                if (!Count)
                {
                    List<SkillSetPicklistDTO> oSkillSetDTOList = oLazyLoadingFrameDAL.ExceuteSelectQuery<SkillSetPicklistDTO>(sSql, LoginDTO, FirstNumber, MaxResult, null);
                    oLazyLoadingFrameDAL.Commit();
                    return oSkillSetDTOList;
                }
                else
                {
                    List<SkillSetPicklistDTO> oSkillSetPicklistList = new List<SkillSetPicklistDTO>();
                    SkillSetPicklistDTO oSkillSetPicklistDTO = new SkillSetPicklistDTO();
                    // The count is taken over the same filtered query text that the paged branch
                    // uses.
                    var Number = oLazyLoadingFrameDAL.TotalCountSql(sSql, LoginDTO, true);
                    oSkillSetPicklistDTO.NumberOfRecords = Number;
                    oSkillSetPicklistList.Add(oSkillSetPicklistDTO);
                    oLazyLoadingFrameDAL.Commit();
                    return oSkillSetPicklistList;
                }
            }
            catch (Exception e)
            {
                // The DAL is null only if its constructor threw, and in that case there is nothing
                // to roll back.
                if (oLazyLoadingFrameDAL != null)
                {
                    oLazyLoadingFrameDAL.Rollback();
                }
                throw e;
            }
            finally
            {
                oLazyLoadingFrameDAL = null;
                oICommonFunctionFrameDAL = null;
            }
        }
        public string ApplyGetSelectListFromSkillSet(string sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL oICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Maps the criteria names Code and Name to columns under alias a, so this
                    // alias must match the one in the calling query.
                    string[,] criteriafields = new string[,]
                     {
                       { "Code","a.SKILLSETCODE" },
                       { "Name","a.SKILLSETNAME" }
                     };

                    sql = oICommonFunctionFrameDAL.ApplyCriteria(sql, criteriafields, CriteriaDTO, LoginDTO);
                }
                return sql;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                oICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns the skill set whose SKILLSETID equals SkillSetId, as a list. No criteria are
        /// applied, and the id is bound as the named parameter :skillsetid.
        /// </summary>
        public List<SkillSetPicklistDTO> GetSelectListSkillSetDetail(int SkillSetId, LoginDTO LoginDTO)
        {
            string sSql;
            IGenericLazyLoadingFrameDAL oLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL oICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                sSql = "";
                oLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                sSql = "Select  " +
                       "               a.SKILLSETID as Id," +
                       "               a.SKILLSETCODE as Code," +
                       "               a.SKILLSETNAME as Name" +
                       "               from MSKILLSET a" +
                       "               where" +
                       "               a.SKILLSETID =:skillsetid " + "";
                string[] fieldName = new string[] { "skillsetid" };

                object[] objValues = new object[] { SkillSetId };
                sSql = oICommonFunctionFrameDAL.ChangedByNamedParam(sSql, fieldName, objValues);
                List<SkillSetPicklistDTO> oSkillSetDTOList = oLazyLoadingFrameDAL.ExceuteSelectQuery<SkillSetPicklistDTO>(sSql, LoginDTO, -1, -1, null);

                // The commit here and the rollback below follow the same pattern as
                // GetSelectListSkillSet.
                oLazyLoadingFrameDAL.Commit();

                return oSkillSetDTOList;
            }
            catch (Exception e)
            {
                if (oLazyLoadingFrameDAL != null)
                {
                    oLazyLoadingFrameDAL.Rollback();
                }
                throw e;
            }
            finally
            {
                oLazyLoadingFrameDAL = null;
                oICommonFunctionFrameDAL = null;
            }
        }
     
    }
}
