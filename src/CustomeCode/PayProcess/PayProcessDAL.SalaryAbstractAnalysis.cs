/*
 * Prepares the query for the salary abstract employee analysis report by filtering it with the
 * caller's criteria. The single method pairs criteria names with query column expressions. It
 * passes that table, the query, the criteria and the login to the framework's ApplyCriteria, then
 * returns whatever query text comes back.
 */
using System;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        public string SalaryAbstractEmployeeeAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL commFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // With null criteria no helper call is made, and the query comes back exactly as
                // passed in, null included.
                if (CriteriaDTO != null)
                {
                    // The left column is a criteria name and the right column is the expression it
                    // maps to. UnitId and WorkingUnitId both map to employee.UNITID, and IsActive
                    // maps to employee.employeestatus.
                    string[,] structFieldMap = new string[,]{
                    {"PayPeriodId","payperiod.PayPeriodId"},
                    {"EmployeeId","employee.EmployeeId"},
                    {"PeriodFromDate","payperiod.FromDate"},
                    {"PeriodToDate","payperiod.ToDate"},
                    {"DepartmentId","employee.DepartmentId"},
                    {"CostCenterId","employee.costcenterid"},
                    {"PayConfigurationId","payprocess.PAYCONFIGID"},
                    {"PayGroupId","employee.PAYGROUPID"},
                    {"UnitId","employee.UNITID"},
                    {"StaffTypeId","employee.STAFFTYPEID"},
                    {"EmployeeTypeId","employee.EMPLOYEETYPEID"},
                    {"SalaryGrade","employee.SALARYGRADEID"},
                    {"WorkingUnitId","employee.UNITID"},
                    {"WorkTypeId","employee.WORKTYPEID"},
                    {"LocationId","employee.LOCATIONID"},
                    {"SegmentId","employee.SEGMENTID"},
                    {"WorkingOrganizationUnitId","employee.WORKOUID"},
                    {"IsActive","employee.employeestatus"},
                    {"WokingDivisionId","orgunit.DIVISIONID"},
                    {"BranchId","orgunit.BRANCHID"},
                    };
                    // The helper's result replaces Hql and is what the method returns.
                    Hql = commFrameDAL.ApplyCriteria(Hql, structFieldMap, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                commFrameDAL = null;
            }
        }
    }
}
