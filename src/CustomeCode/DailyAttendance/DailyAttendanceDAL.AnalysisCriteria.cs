/*
 * Adds filters from a criteria object to daily attendance analysis query text. Each method maps
 * criteria field names to the query columns they filter, hands the query, that mapping and the
 * login to the shared ApplyCriteria helper, and returns the query text it gives back. Both methods
 * make their own helper, keep no shared state, and pass any exception on to the caller.
 */
using System;
using System.Data.SqlClient;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;

using System.Runtime.Serialization.Json;

using System.Xml.Serialization;





using System.Transactions;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Only the PayPeriodId criterion is mapped here, and its column is written as
        /// p.PayPeriodId, so the query passed in must define the alias p.
        /// </summary>
        public String GetDailyAttendanceAnalysisPayPeriod(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ObjICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // With null criteria, no helper call is made and the query comes back as it was
                // passed in.
                if (CriteriaDTO != null)
                {
                    // In each row, the first entry is the criteria field name and the second is
                    // the query column that the field filters.
                    String[,] HqlCriteria =
                    {
                        {"PayPeriodId","p.PayPeriodId"}
                    };
                    Hql = ObjICommonFunctionFrameDAL.ApplyCriteria(Hql, HqlCriteria, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ObjICommonFunctionFrameDAL = null;
            }
        }
        
        
        
        /// <summary>
        /// Getting records for reports
        /// </summary>
        public String GetDailyAttendanceAnalysisReport(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ObjICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Columns are drawn from the aliases datt, emp, head and ouunit, so the report
                    // query is expected to define each alias that a supplied criterion uses.
                    String[,] HqlCriteria =
                    {
                        {"EmployeeId","datt.EMPLOYEEID"},
                        {"ShiftId","datt.SHIFTID"},
                        {"DepartmentId","datt.DEPARTMENTID"},
                        {"WorkTypeId","datt.WORKTYPEID"},
                        {"PeriodFrom","datt.AttendanceDate"},
                        {"PeriodTo","datt.AttendanceDate"},
                        {"DayType","datt.DayType"},
                        {"OUId","datt.ouid"},
                        {"EmployeeTypeId","emp.EMPLOYEETYPEID"},
                        {"StaffTypeId","emp.STAFFTYPEID"},
                        {"LEAVEID","datt.LEAVEID"},
                        {"PayGroupId","emp.PAYGROUPID"},
                        {"CodeDefineId","emp.CODEDEFINEID"},
                        {"UnitId","emp.UNITID"},
                        {"LocationId","emp.LOCATIONID"},
                        {"ReportingtoEmployeeId","emp.REPORTINGTOEMPLOYEEID"},
                        {"AdminReportingTo","emp.ADMINREPORTINGTOID"},
                        {"TextDayType","datt.TEXTDAYTYPE"},
                        {"PayConfigurationId","emp.PAYCONFIGURATIONID"},
                        {"PartyId","head.PartyId"},
                        {"PartyBranchId","head.PartyBranchId"},
                        {"DivisionId","ouunit.DIVISIONID"},
                        {"BranchId","ouunit.BRANCHID"},
                        {"EmployeeStatus","emp.EmployeeStatus"},
                        {"CurrentOUId","emp.CURRENTOUID"}
                    };
                    Hql = ObjICommonFunctionFrameDAL.ApplyCriteria(Hql, HqlCriteria, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ObjICommonFunctionFrameDAL = null;
            }
        }
    }
}
