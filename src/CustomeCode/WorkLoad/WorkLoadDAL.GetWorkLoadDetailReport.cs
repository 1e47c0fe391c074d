/*
 * Produces the work-load detail report, which joins each work-load header with its detail lines,
 * department, shift, work type and unit. The query text passes through ApplyWorkLoadDetailReport
 * twice, first for the caller's criteria and then for the user's stored criteria. It then either
 * returns one page of rows or a single DTO carrying the row count. Failures roll back the data
 * access object and are rethrown.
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
        public List<WorkLoadDetailReportDTO> GetWorkLoadDetailReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            try
            {
                string Hql = "";
                
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // The unit is looked up through the header's unitid, and the work type through
                // each detail line's WORKTYPEID. Because the joins are inner, a detail line
                // missing any of these lookups is left out. The header whose id is -1 is always
                // excluded. No OU condition is built in, so the OUId criteria key is what limits
                // rows to an OU.
                Hql = "select \r\n" +
                        "a.WORKLOADID AS WorkLoadId,\r\n" +
                        "a.FROMDATE as FromDate,\r\n" +
                        "a.TODATE as ToDate,\r\n" +
                        "a.WORKLOADVERSION AS WorkLoadVersion,\r\n" +
                        "f.GCMCODE AS UnitCode,\r\n" +
                        "f.GCMNAME as UnitName,\r\n" +
                        "b.WORKLOADDETAILID AS WorkLoadDetailId,\r\n" +
                        "c.DEPARTMENTCODE as DepartmentCode,c.DEPARTMENTNAME as DepartmentName,\r\n" +
                        "d.SHIFTCODE as ShiftCode,\r\n" +
                        "d.SHIFTDESCRIPTION as ShiftDescription,\r\n" +
                        "e.GCMCODE as WorkTypeCode,\r\n" +
                        "e.GCMNAME as WorkTypeName,\r\n" +
                        "b.HOLIDAY as Holiday,\r\n" +
                        "b.WORKINGDAY as WorkingDay,\r\n" +
                        "b.HALFWORKINGDAY as HalfWorkingDay,\r\n" +
                        "b.WEEKLYOFF as WeeklyOff, \r\n" +
                        "b.STRENGTH as Strength\r\n" +
                     "from \r\n" +
                     "MWORKLOAD a,MWORKLOADDETAIL b,MDEPARTMENT c,MSHIFT d,MGCM e,MGCM f\r\n" +
                     "where 1=1\r\n" +
                        "and a.WORKLOADID =b.WORKLOADID \r\n" +
                        "and c.DEPARTMENTID =b.DEPARTMENTID \r\n" +
                        "and d.SHIFTID =b.SHIFTID  \r\n" +
                        "and e.GCMID =b.WORKTYPEID \r\n" +
                        "and f.GCMID =a.unitid\r\n" +
                        "and a.WORKLOADID <>-1\r\n";

               
                // Either criteria object may be null, and that pass then leaves the text
                // unchanged. The user's criteria are applied after the caller's criteria, on the
                // same alias table.
                Hql = ApplyWorkLoadDetailReport(Hql, CriteriaDTO,LoginDTO);
                Hql = ApplyWorkLoadDetailReport(Hql, LoginDTO.UserCriteriaDTO,LoginDTO);
                if (!Count)
                {
                    // Returns the page chosen by FirstNumber and MaxResult.
                    List<WorkLoadDetailReportDTO> lstResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<WorkLoadDetailReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    GenericLazyLoadingFrameDAL.Commit();
                    return lstResult;
                }
                else
                {
                    // In count mode the result is a list with one DTO whose NumberOfRecords holds
                    // the count. The paging arguments are not used in this branch.
                    List<WorkLoadDetailReportDTO> lstResult = new List<WorkLoadDetailReportDTO>();
                    WorkLoadDetailReportDTO WorkLoadDetailReportDTO = new WorkLoadDetailReportDTO();
                    Int32 intCount = 0;
                    intCount = GenericLazyLoadingFrameDAL.TotalCountSql(Hql,LoginDTO, false);
                    WorkLoadDetailReportDTO.NumberOfRecords = intCount;
                    lstResult.Add(WorkLoadDetailReportDTO);

                    GenericLazyLoadingFrameDAL.Commit();
                    
                    return lstResult;
                }

            }
            catch (Exception ex)
            {
             
                // A rollback happens only if the object was constructed, and the exception is then
                // rethrown.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps criteria names to report columns. Unlike the wage addendum mapping, the period keys
        /// are not crossed: PeriodFromDate goes to the header's fromdate and PeriodToDate to its
        /// todate. OUId filters on the header's OU. A null criteria object returns the text
        /// unchanged.
        /// </summary>
        public string ApplyWorkLoadDetailReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Alias = new string[,] {{"OUId", "a.OUId"},
                                                    {"DepartmentId", "c.DEPARTMENTID" }, 
                                                    {"ShiftId","b.SHIFTID"}, 
                                                    {"WorkTypeId", "B.WORKTYPEID" },
                                                    {"WorkLoadVersion","A.WORKLOADVERSION"},
                                                    {"PeriodFromDate","a.fromdate"},
                                                    {"PeriodToDate","A.todate"}};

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
