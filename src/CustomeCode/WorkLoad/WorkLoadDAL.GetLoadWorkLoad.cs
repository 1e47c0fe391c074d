/*
 * Loads work-load headers together with their detail lines, with department, work type and shift
 * names resolved. GetLoadWorkLoad builds an inner-join query and lets ApplyLoadWorkLoad add
 * conditions from the caller's criteria through an alias table. It then runs the query without
 * paging, commits, and on failure rolls back and rethrows. Only the caller's criteria narrow the
 * result; no OU or tenant condition is added here.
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
        public List<WorkLoadLoadDTO> GetLoadWorkLoad(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            List<WorkLoadLoadDTO> lstResult = null;


            try
            {
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                string Hql = "";

                // This instance replaces the one created just above, and it is the one that runs
                // the query, commits or rolls back.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);


                // All joins are inner, so a work load without detail lines returns nothing. A
                // detail line whose work type, shift or department row is missing is also dropped.
                // The trailing "where 1=1" lets appended conditions start with "and".
                Hql = "SELECT\r\n" +
                        "A.WORKLOADID as WorkLoadId, \r\n" +
                        "A.OUID as OUId, \r\n" +
                        "A.FROMDATE as WorkLoadFromDate, \r\n" +
                        "A.TODATE as WorkLoadToDate, \r\n" +
                        "A.WORKLOADVERSION as WorkLoadWorkLoadingVersion, \r\n" +
                        "A.STATUS as WorkLoadStatus, \r\n" +
                        "A.VERSION as WorkLoadVersion, \r\n" +
                        "b.WORKLOADDETAILID as WorkLoadDetailId, \r\n" +
                        "B.SLNO as WorkLoadDetailSlNo, \r\n" +
                        "B.DEPARTMENTID as DepartmentId, \r\n" +
                        "E.DEPARTMENTNAME as DepartmentName, \r\n" +
                        "B.WORKTYPEID as WorkTypeId, \r\n" +
                        "C.GCMNAME as WorkTypeName, \r\n" +
                        "B.SHIFTID as ShiftId, \r\n" +
                        "D.SHIFTDESCRIPTION as ShiftDescription, \r\n" +
                        "B.STRENGTH as WorkLoadDetailStrength \r\n" +
                    "FROM MWORKLOAD A \r\n" +
                    "INNER JOIN MWORKLOADDETAIL B ON A.WORKLOADID = B.WORKLOADID \r\n" +
                    "INNER JOIN MGCM C ON B.WORKTYPEID = C.GCMID \r\n" +
                    "INNER JOIN MSHIFT D ON B.SHIFTID = D.SHIFTID \r\n" +
                    "INNER JOIN MDEPARTMENT E ON E.DEPARTMENTID = B.DEPARTMENTID \r\n" +
                    "where 1=1 \r\n";

                // With null criteria the text is left as is, and every work load with its details
                // is returned.
                Hql = ApplyLoadWorkLoad(Hql, CriteriaDTO, LoginDTO);

                // No paging is applied; all matching detail lines come back in one list.
                lstResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<WorkLoadLoadDTO>(Hql, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                return lstResult;

            }
            catch (Exception ex)
            {
                // A rollback happens only if the data access object was constructed, and the
                // exception is then rethrown.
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
        /// <summary>
        /// Maps criteria field names to query columns. B refers to the detail table and A to the
        /// header, matching the aliases in GetLoadWorkLoad. A null criteria object returns the text
        /// unchanged.
        /// </summary>
        public string ApplyLoadWorkLoad(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Alias = new string[,] { { "DepartmentId", "B.DEPARTMENTID" }, { "ShiftId", "B.SHIFTID" },{ "WorkTypeId", "B.WORKTYPEID" },{"WorkLoadVersion","A.WORKLOADVERSION"}};
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Alias, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
    }
}
