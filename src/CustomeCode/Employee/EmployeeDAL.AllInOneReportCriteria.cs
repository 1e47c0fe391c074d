/*
 * Adds filter conditions to SQL text for three parts of the employee all-in-one report: time
 * slips, leave and adjustments. Each method builds a table that pairs criteria field names with
 * column expressions, then hands the SQL, that table, the criteria and the login to the shared
 * ApplyCriteria routine. The string that routine returns becomes the result. The three tables list
 * the same field names and differ only in which columns the period dates and the transaction type
 * point to. No state is shared between calls, since each call creates its own
 * CommonFunctionFrameDAL.
 */
using System;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
//Custom Code
namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Time slip variant, where the period range filters on b.AttendanceDate. When CriteriaDTO
        /// is null the SQL comes back exactly as given.
        /// </summary>
        public string ApplyEmployeeAllinOneReportTimeSlip(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    // Each row is a criteria field name followed by the column expression it
                    // filters, and the expressions are written against the aliases A, D, b and
                    // biztype. PeriodFromDate and PeriodToDate both map to b.AttendanceDate, so a
                    // from/to pair bounds a single column.
                    string[,] Reference = {{"EmployeeId", "A.EMPLOYEEID"}, {"DepartmentId", "A.DEPARTMENTID"}, {"PayConfigurationId", "A.PAYCONFIGURATIONID"}, 
                {"EmployeeTypeId", "A.EMPLOYEETYPEID"}, {"UnitId", "A.UNITID"}, {"WorkTypeId", "A.WorkTypeId"}, 
                {"StaffTypeId", "A.STAFFTYPEID"}, {"ShiftPatternId", "D.SHIFTPATTERNID"}, {"EmployeeStatus", "A.EMPLOYEESTATUS"}, {"WorkOOUId", "A.WORKOUID"},
                {"OUId", "b.ouid"}, {"PeriodFromDate", "b.AttendanceDate"}, {"PeriodToDate", "b.AttendanceDate"}, 
                {"Status", "b.Status"}, {"BIZTransactionTypeId", "b.BIZTRANSACTIONTYPEID"},//for bizid and status in transaction table
                {"BIZTransactionClassId", "biztype.BIZTransactionClassId"}, { "BIZTransactionSubClassId", "biztype.BIZTransactionSubClassId"},  {"BIZTransactionId", "biztype.BIZTransactionId"}};
                    // The string ApplyCriteria returns replaces the caller's SQL in this local and
                    // is what the method hands back.
                    Sql = _ICommonFunctionFrameDAL.ApplyCriteria(Sql, Reference, CriteriaDTO, LoginDTO);
                }

                return Sql;
            }
            catch (Exception ex)
            {
                // Any failure from ApplyCriteria is passed on to the caller rather than handled
                // here.
                throw ex;
            }

            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Leave variant, with the same fields as the time slip table, except that the period range
        /// filters on b.LeaveDate instead of an attendance date.
        /// </summary>
        public string ApplyEmployeeAllinOneReportLeave(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    string[,] Reference = { { "EmployeeId", "A.EMPLOYEEID" }, {"DepartmentId", "A.DEPARTMENTID"}, {"PayConfigurationId", "A.PAYCONFIGURATIONID"}, 
                {"EmployeeTypeId", "A.EMPLOYEETYPEID"}, { "UnitId", "A.UNITID"}, { "StaffTypeId", "A.STAFFTYPEID"},{ "WorkTypeId", "A.WorkTypeId"}, 
                {"ShiftPatternId", "D.SHIFTPATTERNID"}, {"EmployeeStatus", "A.EMPLOYEESTATUS"}, {"WorkOOUId", "A.WORKOUID"},
                {"OUId", "b.ouid"}, {"PeriodFromDate", "b.LeaveDate"}, {"PeriodToDate", "b.LeaveDate"}, 
                {"Status", "b.Status"}, {"BIZTransactionTypeId", "b.BIZTRANSACTIONTYPEID"},//for bizid and status in transaction table
                {"BIZTransactionClassId", "biztype.BIZTransactionClassId"}, { "BIZTransactionSubClassId", "biztype.BIZTransactionSubClassId"},  {"BIZTransactionId", "biztype.BIZTransactionId"}};
                    Sql = _ICommonFunctionFrameDAL.ApplyCriteria(Sql, Reference, CriteriaDTO, LoginDTO);
                }

                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Adjustment variant, where the period dates come from alias c rather than b and the
        /// transaction type filter uses b.ADJUSTMENTBIZTRANSACTIONTYPEID.
        /// </summary>
        public string ApplyEmployeeAllinOneReportAdjustment(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL _ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Status and OUId still map to alias b while both period dates map to
                    // c.AttendanceDate, so this table refers to both b and c.
                    string[,] Reference = { { "EmployeeId", "A.EMPLOYEEID" }, {"DepartmentId", "A.DEPARTMENTID"}, {"PayConfigurationId", "A.PAYCONFIGURATIONID"}, 
                {"EmployeeTypeId", "A.EMPLOYEETYPEID"}, {"UnitId", "A.UNITID"}, {"StaffTypeId", "A.STAFFTYPEID"},{ "WorkTypeId", "A.WorkTypeId"}, 
                {"ShiftPatternId", "D.SHIFTPATTERNID"}, {"EmployeeStatus", "A.EMPLOYEESTATUS"}, {"WorkOOUId", "A.WORKOUID"},
                {"OUId", "b.ouid"}, {"PeriodFromDate", "c.AttendanceDate"}, {"PeriodToDate", "c.AttendanceDate"}, 
                {"Status", "b.Status"}, {"BIZTransactionTypeId", "b.ADJUSTMENTBIZTRANSACTIONTYPEID"},//for bizid and status in transaction table
                {"BIZTransactionClassId", "biztype.BIZTransactionClassId"}, { "BIZTransactionSubClassId", "biztype.BIZTransactionSubClassId"},  {"BIZTransactionId", "biztype.BIZTransactionId"}};

                    Sql = _ICommonFunctionFrameDAL.ApplyCriteria(Sql, Reference, CriteriaDTO, LoginDTO);
                }

                // With null criteria this returns the input SQL unchanged.
                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {
                _ICommonFunctionFrameDAL = null;
            }
        }
    }
}
