/*
 * Builds a paged pick list of work loads for the login's work OU and tenant, where each label is
 * the unit name plus the from-date. The caller can narrow the list with text passed as the
 * criteria field "workloadingversion". The method first scans the criteria for that text and
 * escapes it. It then builds the query and adds a LIKE condition only when the text is non-empty,
 * and reads one page through the enumerable executor.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.PayrollDAL.DTO.WorkLoad;


namespace Evrenia.PayrollDAL.CustomeCode.WorkLoad
{
    public partial class WorkLoadDAL : IWorkLoadDAL
    {
        public IEnumerable<WorkLoadPicklistDTO> GetSelectListWorkLoad(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();



            try
            {
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                string strWORKLOADVERSION = "";
                //For Retrieving load Parameters
                if (CriteriaDTO != null)
                {
                    // Every attribute of every section is checked, and the name is compared
                    // case-insensitively through ToLower, so each FieldName must be set. If
                    // several attributes match, the last one wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "workloadingversion")
                            {
                                strWORKLOADVERSION = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                // Single quotes are doubled and line breaks become spaces before the text is
                // placed inside a quoted literal; for example, ab'c becomes ab''c.
                string strSafeWORKLOADVERSION = (strWORKLOADVERSION ?? "").Replace("'", "''").Replace("\r", " ").Replace("\n", " ");

                string Hql = "";

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                // The Name expression gives the unit name, " - ", and the from-date in style 106
                // (day, abbreviated month, year). It yields NULL when unitid is -1.
                Hql = "select \r\n" +
                            "a.WORKLOADID as Id,\r\n" +
                            "case when a.unitid <> -1 then b.GCMNAME+' - ' +Convert(varchar,a.fromdate,106) end as Name\r\n" +
                        "from\r\n" +
                            "MWORKLOAD a,\r\n" +
                            "MGCM    b\r\n" +
                        "where\r\n" +
                            "a.UNITID=b.GCMID\r\n";

                // The OU and tenant both come from the login, so the list covers only the current
                // work OU and client.
                Hql = Hql + " and a.OUID = " + LoginDTO.WorkOUId.ToString() + " and a.TENANTID = " + LoginDTO.ClientId.ToString() + " --and wl.WORKLOADVERSION like '%" + strSafeWORKLOADVERSION + "%'";

                if (strWORKLOADVERSION != "")
                {

                    // The whole Name expression is repeated because a select alias cannot be used
                    // in WHERE. Wrapping the text in % signs matches it anywhere in the label.
                    Hql = Hql + "\r\n" + " and   case when a.unitid <> -1 then b.GCMNAME+' - ' +Convert(varchar,a.fromdate,106) end like '%" + strSafeWORKLOADVERSION + "%'";
                }

                // FirstNumber and MaxResult choose the page of rows.
                IEnumerable<WorkLoadPicklistDTO> result = GenericLazyLoadingFrameDAL.ExceuteSelectQueryEnum<WorkLoadPicklistDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                GenericLazyLoadingFrameDAL.Commit();

                return result;

            }
            catch (Exception ex)
            {
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
    }
}
