/*
 * Builds the query for the daily attendance register report by passing the given query text, with
 * the report criteria and login details, to a shared criteria helper that rewrites it. A fixed
 * table tells the helper which qualified column each criteria property filters on. Both period
 * bounds map to the same attendance date column. When no criteria object is given, the query comes
 * back unchanged.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL:IDailyAttendanceDAL 
    {
       
        
        /// <summary>
        /// This function is used to generate Query for report data.
        /// </summary>
        /// <param name="Hql">Reported query string</param>
        /// <param name="CriteriaDTO">Criteria object for the current report.</param>
        /// <param name="LoginDTO">Object containing Login detail of current user.</param>
        /// <returns>Query to retrive report data.</returns>
        public string GetDailyAttendanceRegisterReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // The helper is created fresh on each call and its reference is cleared in the finally
            // block.
            ICommonFunctionFrameDAL RCommonFunctionDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null criteria object skips filtering, so the caller gets the original Hql
                // string.
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria property name with its column expression. The
                    // expressions use the aliases employee, da and ou.
                    string[,] ExceptionalProperty = new string[,] 
                        {  
                            {"EmployeeId","employee.EMPLOYEEID"},
                            {"DepartmentId","employee.DEPARTMENTID"},
                            {"WorkTypeId","employee.WORKTYPEID"},
                            {"StaffTypeId","employee.STAFFTYPEID"},
                            {"EmployeeTypeId","employee.EMPLOYEETYPEID"},
                            {"PeriodFromDate","da.ATTENDANCEDATE"},
                            {"PeriodToDate","da.ATTENDANCEDATE"},
                            {"UnitId","employee.UNITID"}, 
                            {"PayConfigurationId","employee.PAYCONFIGURATIONID"},
                             {"LOCATIONID","employee.LOCATIONID"},
                             {"DevisionId","ou.DIVISIONID"},
                             {"CurrentOUId","employee.CurrentOUId"},
                            {"ESIApplicable","employee.ISESIAPPLICABLE"},
                            {"ESIStatus","employee.ESIStatus"},
                             {"PFStatus","employee.PFStatus"},    
                             {"PFApplicable","employee.PFApplicable"},  
                        };
                    // The rewritten text replaces Hql, so it becomes the query that is returned.
                    Hql = RCommonFunctionDAL.ApplyCriteria(Hql, ExceptionalProperty, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                RCommonFunctionDAL = null;
            }
        }
    }
}
