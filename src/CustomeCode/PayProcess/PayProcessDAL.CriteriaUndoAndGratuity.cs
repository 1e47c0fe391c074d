/*
 * Builds pay-process report query text and runs the undo and gratuity lookups against the payroll
 * database. The four criteria methods each pair criteria field names with column or property
 * expressions and pass that table to CommonFunctionFrameDAL.ApplyCriteria. They return its
 * rewritten query, or the input unchanged when the criteria object is null. The two undo methods
 * count pay-process rows tied to a period, filling named placeholders through ChangedByNamedParam
 * before splicing in further values. GetGratuityDetails reads a resignation date range from the
 * criteria, looks up formula codes, fills a session temp table from a stored procedure and then
 * returns either a page of gratuity rows or a single row holding their count. Each method that
 * opens a lazy-loading session commits it on success and rolls it back on failure.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        /// <summary>
        /// Wraps a name in square brackets and doubles any closing bracket inside it, following SQL
        /// Server's delimited-identifier rules. For example "dumpempwithparty42" becomes
        /// "[dumpempwithparty42]" and "a]b" becomes "[a]]b]", so the name is read as one
        /// identifier.
        /// </summary>
        private static string QuoteTableName(string TableName)
        {
            return "[" + TableName.Replace("]", "]]") + "]";
        }
        /// <summary>
        /// Maps leave-report criteria onto SQL columns. The query passed in must define the aliases
        /// E and emp, because every mapped expression refers to one of them.
        /// </summary>
        private string ApplyLeaveStatusNewReportCriteria(string Sql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO,
                                   Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name (left) with the column expression it
                    // filters (right). The table is handed to ApplyCriteria as is.
                    string[,] FieldMap = {
                         {"LeaveTypeId","E.LEAVEID" },
                         {"IsApplicableForLeave","E.ISAPPLICABLEFORLEAVEAPPLICATION" },
                        {"LeaveTypeId","E.LEAVEID" },
                        {"DepartmentId","emp.DepartmentId" },
                        {"EmployeeId","emp.EmployeeId" },
                        {"EmployeeTypeId","emp.EMPLOYEETYPEID" },
                        {"StaffTypeId","emp.STAFFTYPEID" },
                        {"PayGroupId","emp.PAYGROUPID" },
                        {"PayConfigurationId","emp.PAYCONFIGURATIONID" },
                        {"LeaveCode","E.LEAVECODE" },
                        {"EmployeeStatus","emp.EmployeeStatus"},
                    };
                    // The string ApplyCriteria returns replaces Sql. When CriteriaDTO is null this
                    // step is skipped and the original text is returned untouched.
                    Sql = CommonDAL.ApplyCriteria(Sql, FieldMap, CriteriaDTO, LoginDTO);
                }

                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonDAL = null;
            }
        }
        /// <summary>
        /// Maps pay-process report criteria onto HQL property paths rather than table columns. The
        /// caller's query must declare the aliases payprocessreport and payperiod.
        /// </summary>
        public string ApplyPayProcessCriteria(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO,
                                    Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Most entries walk from payprocessreport through Employee to an entity Id.
                    // PeriodFrom and PeriodTo instead compare against payperiod.FromDate and
                    // payperiod.ToDate, so date criteria act on the period, not the report row.
                    string[,] FieldMap = {
                      { "PayPeriodId", "payprocessreport.PayPeriod.Id" },
                      { "PayConfigurationId", "payprocessreport.PayConfiguration.Id" },
                      { "EmployeeId","payprocessreport.Employee.Id" },
                      { "DepartmentId","payprocessreport.Employee.Department.Id" },
                      { "PayGroupId", "payprocessreport.Employee.PayGroup.Id" },
                      { "StaffTypeId","payprocessreport.Employee.StaffType.Id" },
                      { "PeriodFrom","payperiod.FromDate"},
                      { "PeriodTo","payperiod.ToDate"},
                      { "EmployeeType","payprocessreport.Employee.EmployeeType.Id"},
                      { "WokingDivision","payprocessreport.Employee.Division.Id"},
                      { "SalaryGrade","payprocessreport.Employee.SalaryGrade.Id"},
                      { "WorkingUnit","payprocessreport.Employee.Unit.Id"},
                      { "WorkType","payprocessreport.Employee.WorkType.Id"},
                      { "Location","payprocessreport.Employee.Location.Id"},
                      { "Segment","payprocessreport.Employee.Segment.Id"},
                      { "WorkingOrganizationUnit","payprocessreport.Employee.WorkOU.Id"},
                      { "Branch","payprocessreport.Employee.Branch.Id"},
                      { "OUId","payprocessreport.OU.Id"},
                      { "PaySlipStatus","payprocessreport.PaySlipStatus"},
                      { "EmployeeStatus","payprocessreport.Employee.EmployeeStatus"},

                    };
                    Hql = CommonDAL.ApplyCriteria(Hql, FieldMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonDAL = null;
            }
        }
        /// <summary>
        /// SQL counterpart of ApplyPayProcessCriteria. The same criteria names map to raw columns
        /// under the aliases payprocess and employee, which the incoming query must define.
        /// </summary>
        public string ApplyPayProcessSqlCriteria(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO,
                                    Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Employee attributes map to foreign-key columns on the employee table, for
                    // example Branch to employee.OURBRANCHID. Only OUId, PayPeriodId,
                    // PayConfigurationId and PaySlipStatus read from payprocess.
                    string[,] FieldMap = {
                      { "OUId", "payprocess.ouid" },
                      { "PayPeriodId", "payprocess.PayPeriodId" },
                      { "PayConfigurationId", "payprocess.PAYCONFIGID" },
                      { "EmployeeId","employee.EmployeeId" },
                      { "DepartmentId","employee.DEPARTMENTID" },
                      { "PayGroupId", "employee.PAYGROUPID" },

                      { "StaffTypeId","employee.STAFFTYPEID" },
                       { "EmployeeType","employee.EMPLOYEETYPEID"},
                      { "WokingDivision","employee.DIVISIONID"},
                      { "SalaryGrade","employee.SALARYGRADEID"},
                      { "WorkingUnit","employee.UNITID"},
                      { "WorkType","employee.WORKTYPEID"},
                      { "Location","employee.LOCATIONID"},
                      { "Segment","employee.SEGMENTID"},
                      { "Branch","employee.OURBRANCHID"},
                      { "PaySlipStatus","payprocess.PaySlipStatus"},

                    };
                    Hql = CommonDAL.ApplyCriteria(Hql, FieldMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonDAL = null;
            }
        }
        /// <summary>
        /// Applies only the PaySlipStatus criterion, against a query that aliases the relevant
        /// table as b. Any other criteria field finds no entry in this map.
        /// </summary>
        public string ApplyPayProcessAddonSqlCriteria(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO,
                                   Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Single-row map, so ApplyCriteria can only resolve PaySlipStatus here.
                    string[,] FieldMap = {
                     { "PaySlipStatus","b.PaySlipStatus"},
                    };
                    Hql = CommonDAL.ApplyCriteria(Hql, FieldMap, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonDAL = null;
            }
        }
        /// <summary>
        /// Returns the count of pay-process rows for one employee in the given period and
        /// configuration, within the login's work OU, whose IsAccountPost is 0. The count arrives
        /// in the PostNumber field of the returned DTO.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.PayProcess.UndoPayPeriodDTO> UndoPayPeriodForBeforePayprocessediting(int PayPeriodId, int PayConfigId, int EmployeeId,
                                                                                                                              Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            Evrenia.FrameworkDAL.GenericClassDAL.IGenericFrameDAL GenericDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateFrameDAL();
            try
            {
                string tSql = "";

                // The filter IsAccountPost = 0 already excludes nulls, so Count(IsAccountPost)
                // equals the number of matching rows.
                tSql = @"Select
Count(IsAccountPost) as PostNumber
from
PayProcess a
where a.PayPeriodId = :payperiodid 
and  a.PayConfigurationId = :payconfigid
and a.OUID = :ouid
and a.IsAccountPost= (0)
";

                // Names and values are matched by position, so payperiodid takes PayPeriodId,
                // payconfigid takes PayConfigId and ouid takes LoginDTO.WorkOUId. Reordering one
                // array without the other binds the wrong value.
                string[] FieldNameList = { "payperiodid", "payconfigid", "ouid" };

                object[] FieldValueList = { PayPeriodId, PayConfigId, LoginDTO.WorkOUId };
                tSql = CommonDAL.ChangedByNamedParam(tSql, FieldNameList, FieldValueList);
                // The employee filter is appended after placeholder substitution and lands after
                // the last WHERE condition, so it is ANDed with the rest. For example, 57 adds "
                // and a.EmployeeId=57".
                tSql = tSql + " and a.EmployeeId=" + EmployeeId.ToString();
                // The two -1 arguments occupy the positions where GetGratuityDetails passes
                // FromNumber and MaxResult.
                List<Evrenia.PayrollDAL.DTO.PayProcess.UndoPayPeriodDTO> PaylistDTO = GenericDAL.GetDistinctFieldsFromEachTableQuery<Evrenia.PayrollDAL.DTO.PayProcess.UndoPayPeriodDTO>
                    (tSql, LoginDTO, -1, -1, null);
                return PaylistDTO;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonDAL = null;
                GenericDAL = null;
            }
        }
        /// <summary>
        /// Counts processed pay periods that start after the period being undone. The count is
        /// limited to employees listed in a per-request work table whose name ends in NewId, within
        /// the login's OU and the given configuration.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.PayProcess.UndoPayPeriodDTO> UndoPayProcessForBeforePayprocessediting(System.DateTime PeriodDate,
                                                                             int PayPeriodId, int PayConfigId, string NewId,
                                                                             Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GenericDAL = null;
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {
                // The session is created inside try, so a constructor failure leaves GenericDAL
                // null, and the catch block then skips Rollback.
                GenericDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string sDate = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/M/d 00:00:00}", PeriodDate);

                string tSql = "";

                // Rows qualify when their period has PERIODTYPE 0 and its FROMDATE is later than
                // the undo period's TODATE. MMDETAILID must also match, with null read as -1 on
                // both sides, so two nulls match and a null also matches a stored -1.
                tSql = @"Select
COUNT(*)  as PostNumber
from
TPAYPROCESS a ,MPAYPERIOD b,dumpempwithparty:newid empwithparty,MPAYPERIOD undopayperiod 
where a.PAYPERIODID=b.PAYPERIODID AND b.PERIODTYPE=0 and a.ouid=:ouid and a.PAYCONFIGID=:payconfigid
   and a.employeeid=empwithparty.employeeid
   and undopayperiod.payperiodid=:payperiodid
and isnull(a.MMDETAILID,-1)=ISNULL(empwithparty.MMDETAILID,-1)
and b.FROMDATE>undopayperiod.todate";
                // The placeholder list does not include newid. The table-name token therefore
                // passes through ChangedByNamedParam unchanged and is replaced separately on the
                // next step.
                string[] FieldNameList = { "date", "ouid", "payconfigid", "payperiodid" };

                object[] FieldValueList = { sDate, LoginDTO.WorkOUId, PayConfigId, PayPeriodId };
                tSql = CommonDAL.ChangedByNamedParam(tSql, FieldNameList, FieldValueList);
                // Replaces the whole token with the bracketed name built from NewId. For example,
                // NewId "42" yields [dumpempwithparty42].
                tSql = tSql.Replace("dumpempwithparty:newid", QuoteTableName("dumpempwithparty" + NewId));

                var UndoPayPeriodDTOs = GenericDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.PayProcess.UndoPayPeriodDTO>(tSql, LoginDTO, -1, -1, null);
                // The select runs in the lazy-loading session, which is committed before the
                // result is returned.
                GenericDAL.Commit();
                return UndoPayPeriodDTOs;
            }
            catch (Exception Ex)
            {
                // Rolls back only a session that was actually created.
                if (GenericDAL != null)
                {
                    GenericDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericDAL = null;
                CommonDAL = null;
            }
        }
        /// <summary>
        /// Returns gratuity rows for employees whose resignation date falls in a processed period.
        /// When IsCount is true it instead returns a one-item list carrying only TotalCount.
        /// FromNumber and MaxResult are passed through as the paging arguments of the list query.
        /// </summary>
        public IList<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO> GetGratuityDetails(int FromNumber, int MaxResult,
          Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO,
          Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO, bool IsCount = false)
        {
            
            IList<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO> PayProcessDTODataList = null;
            Evrenia.FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL LazyGenericDAL = null;
            Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {
                string strPeriodFrom = "";
                string strPeriodTo = "";
                if (CriteriaDTO != null)
                {

                    // A criteria object with no sections is rejected before any database work.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0159);
                    }

                    // Only the first section's attributes are scanned, and field names are
                    // compared in lower case. If a name repeats, the last matching attribute wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfrom")
                        {
                            // FieldValue is read as an Int64 epoch value, turned into a date by
                            // FromEpoch and written as an invariant "dd-MMM-yyyy" string, for
                            // example "05-Jun-2018". That string is later spliced into the
                            // stored-procedure call.
                            strPeriodFrom = CommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodto")
                        {
                            strPeriodTo = CommonDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }


                    }


                }
                // Both dates are required. This check also fires when CriteriaDTO is null, and it
                // throws before the session exists, so no rollback is attempted.
                if (strPeriodFrom == "" || strPeriodTo == "")
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException("Please select date of resignation from and to..");
                }
                // The list path needs this one session for its whole run, because the temp table
                // it creates is visible only on the connection that made it.
                LazyGenericDAL = new Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);


                // Returns a single aggregate row holding the largest formula code linked through
                // any gratuity group detail. Because MAX over no rows yields NULL rather than no
                // row, the FormulaCode null check below catches a missing setup.
                string tSql = @"select 
max(b.FORMULACODE) as FormulaCode
from 
MEMPLOYEE a , MFORMULA b, MGRATUITYGROUPDETAIL c,TPAYPROCESS d
where a.GRATUITYGROUPID=c.GRATUITYGROUPID
 and b.FORMULAID=c.BASEDONID 
 and a.EMPLOYEEID=d.EMPLOYEEID 
-- and d.OuId=:ouid
 and c.GRATUITYGROUPID<>-1
";
                IList<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO> GratuityGroupFormulaDTO = LazyGenericDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO>(tSql, LoginDTO, -1, -1, null);

                // Takes the largest standard gross-salary formula code across pay configurations
                // in use. Its FormulaCode becomes the salary column for every employee row.
                tSql = @"SELECT Max(C.FORMULACODE) as FormulaCode,MAX(d.FORMULACODE) as  OneDayFormulaCode
FROM   MEMPLOYEE a,
       MPAYCONFIGURATION b,
       MFORMULA c,
       MFORMULA d
WHERE  a.PAYCONFIGURATIONID = b.PAYCONFIGURATIONID
       AND b.STDSALARYGROSSFORMULAID = c.FORMULAID
       AND b.STDONEDAYSALARYFORMULAID = d.FORMULAID
       AND A.EMPLOYEEID <> -1 
       and a.PAYCONFIGURATIONID<>-1
";
                var SalaryGrossFormulaDT = LazyGenericDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO>(tSql, LoginDTO, -1, -1, null);



                string Salaryformula = "";



                // Setup checks run before the count/list split, so both modes fail the same way
                // when formulas are missing.
                if (GratuityGroupFormulaDTO.Count == 0)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Gratuity formula not set in Gratuity Group..");
                }
                if (SalaryGrossFormulaDT.Count == 0)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Salary formula not set in pay configuration..");
                }
                if (GratuityGroupFormulaDTO[0].FormulaCode == null)
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.MethodNotAllowedException("Gratuity group formula is set wrongly..");
                }
                // One gratuity code and one salary code are chosen per call and applied to all
                // employees in the result.
                Salaryformula = SalaryGrossFormulaDT[0].FormulaCode;


                if (IsCount != true)
                {
                    // SELECT INTO with 1<>1 creates an empty #EmpGratuityYears table whose two
                    // columns take the types of MEMPLOYEE's EmployeeId and STATUTORYPFPERCENTAGE.
                    tSql = "select EmployeeId,STATUTORYPFPERCENTAGE as FinalGratuityYears into #EmpGratuityYears from MEMPLOYEE where 1<>1";
                    LazyGenericDAL.ExceuteQuery(tSql, LoginDTO, null);

                    // The formatted dates replace the placeholders inside the quotes, giving for
                    // example '01-Jun-2018'. The procedure's result rows are inserted into the
                    // temp table and later read as each employee's final gratuity years.
                    tSql = "INSERT INTO #EmpGratuityYears(EmployeeId,FinalGratuityYears) exec [dbo].PROCELIGIBLEGRATUITY ':fromdate',':todate'";
                    tSql = tSql.Replace(":fromdate", strPeriodFrom);
                    tSql = tSql.Replace(":todate", strPeriodTo);
                    LazyGenericDAL.ExceuteQuery(tSql, LoginDTO, null);


                    // The formula codes form column names on tpayprocessaddon e: code GR1 makes
                    // e.F_GR1. Rounded years add one when months exceed 6, or when months equal 6
                    // and days exceed 0, so 4y7m gives 5, 4y6m0d gives 4 and 4y6m3d gives 5. The
                    // vvv apply picks the group band containing those years. Rows with no band
                    // fail vvv.Formulaid = formula.FORMULAid and drop out. FinalGratuityAmount is
                    // the rounded product of final years, formula value and NOOFDAYS: 5 × 1000 ×
                    // 15 = 75000.
                    tSql = @"SELECT 
a.EmployeeId as EmployeeId,
a.employeecode as EmployeeCode,
a.employeename as EmployeeName,
a.dateofjoining as DateOfJoining,
a.dateofresignation as DateofResignation,  
a.dateofjoining as DateofConfirmation,  
 e.F_:gratuityformula  as GratuityAmount,-- actual basic,da , basic  +da
b.years as Years,
b.months as Months,
b.Days,
f.DepartmentId,
f.DepartmentCode,
f.DepartmentName,
g.GcmId as DesignationId,
g.GcmCode as DesignationCode,
g.GcmName as DesignationName,
h.GCMID             AS UnitId,
h.GCMCODE           AS UnitCode,
h.GCMNAME           AS UnitName,
e.f_:salarygrossformulacode as Salary,
CASE
  WHEN ( b.years + CASE
                     WHEN b.months > 6 THEN 1
                     WHEN b.months = 6
                          AND b.days > 0 THEN 1
                     ELSE 0
                   END ) >= vvv.ELIGIBILITYYEARS THEN ( b.years + CASE
                                                 WHEN b.months > 6 THEN 1
                                                 WHEN b.months = 6
                                                      AND b.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END*vvv.NOOFDAYS as                            GratuityDays,
CASE
  WHEN ( b.years + CASE
                     WHEN b.months > 6 THEN 1
                     WHEN b.months = 6
                          AND b.days > 0 THEN 1
                     ELSE 0
                   END ) >= vvv.ELIGIBILITYYEARS THEN ( b.years + CASE
                                                 WHEN b.months > 6 THEN 1
                                                 WHEN b.months = 6
                                                      AND b.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END                                                  GratuityYears,
-- gratuityyears * sumofbasicda / 2
Round(isnull(finalgratuityyears.FINALGRATUITYYEARS,0)  * (e.F_:gratuityformula ) * vvv.NOOFDAYS , 0) FinalGratuityAmount,
isnull(finalgratuityyears.FINALGRATUITYYEARS,0) as FinalGratuityYears,
isnull(finalgratuityyears.FINALGRATUITYYEARS,0) * vvv.NOOFDAYS as   FinalGratuityDays
--a.actualdateofretirement,    --Last working date
:tablename
FROM   memployee a
       CROSS apply dbo.Getagesplit(a.employeeid, a.dateofjoining, a.dateofresignation) b
       OUTER apply (Select * from #EmpGratuityYears where employeeid=a.EMPLOYEEID) finalgratuityyears
       outer apply (select isnull(dtl.BASEDONID,-1) as Formulaid, isnull(NOOFDAYS,0) as NOOFDAYS,isnull(ELIGIBILITYDAYS,0) as ELIGIBILITYDAYS,isnull(head.ELIGIBILITYYEARS,0) as ELIGIBILITYYEARS  from MGratuityGroupDetail dtl, MGratuityGroup head  where dtl.GRATUITYGROUPID=head.GRATUITYGROUPID and dtl.GRATUITYGROUPID=a.GRATUITYGROUPID and
CASE
  WHEN ( b.years + CASE
                     WHEN b.months > 6 THEN 1
                     WHEN b.months = 6
                          AND b.days > 0 THEN 1
                     ELSE 0
                   END ) >= ELIGIBILITYYEARS THEN ( b.years + CASE
                                                 WHEN b.months > 6 THEN 1
                                                 WHEN b.months = 6
                                                      AND b.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END between   dtl.YEARSFROM and dtl.YEARSTO)vvv,
       mformULA formula,
       Mpayperiod c,
       tpayprocess d,
       tpayprocessaddon e,
       MDEPARTMENT f,
       MGCM g,
       MGCM h,TRELIEVING rel
       ,MORGANIZATIONUNIT ou
WHERE  1=1
       AND a.dateofresignation BETWEEN c.fromdate AND c.todate
       AND c.periodtype = 0
      -- AND d.ouid = :ouid
       AND c.payperiodid = d.payperiodid
       AND a.employeeid = d.employeeid
       AND d.payprocessid = e.payprocessid
       and vvv.Formulaid=formula.FORMULAid
       and (b.years + CASE WHEN b.months > 6 THEN 1 WHEN b.months = 6 AND b.days > 0 THEN 1 ELSE 0 END) >=vvv.ELIGIBILITYYEARS
       --AND a.dateofresignation BETWEEN '01-jun-2018' AND '30-jun-2018' --- from and to date
       AND a.Departmentid = f.Departmentid
       AND a.DESIGNATIONID = g.gcmid
       AND a.UNITID = h.GCMID 
       and a.WORKOUID=ou.OUID 
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
";
                    // tablename is bound to an empty string, so the :tablename token vanishes and
                    // FinalGratuityDays stays the last selected column.
                    string[] FieldNameList = { "ouid", "gratuityformula", "salarygrossformulacode", "tablename" };

                    object[] FieldValueList = { LoginDTO.WorkOUId, GratuityGroupFormulaDTO[0].FormulaCode, Salaryformula, "" };
                    tSql = CommonDAL.ChangedByNamedParam(tSql, FieldNameList, FieldValueList);
                    // The request criteria are applied first and the user's own criteria from
                    // LoginDTO.UserCriteriaDTO second. Both pass over the text before ORDER BY is
                    // appended, so their output still ends with the WHERE conditions.
                    tSql = ApplyEmployeeGratuitySqlCriteria(tSql, CriteriaDTO, LoginDTO);
                    tSql = ApplyEmployeeGratuitySqlCriteria(tSql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    tSql = tSql + @"
order by a.EmployeeiD
";

                    // The same-session call reads #EmpGratuityYears, which exists only in this
                    // session. FromNumber and MaxResult set the page.
                    PayProcessDTODataList = LazyGenericDAL.ExceuteSelectQuerySameSession<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO>(tSql, LoginDTO, FromNumber, MaxResult, null);
                }
                else
                {
                    // The count repeats the eligibility test from the list query. Here too it is
                    // applied to the rounded years.
                    string SqlPN = @"SELECT 
count(a.EmployeeId)
FROM   memployee a
       CROSS apply dbo.Getagesplit(a.employeeid, a.dateofjoining, a.dateofresignation) b
       outer apply (select isnull(dtl.BASEDONID,-1) as Formulaid, isnull(NOOFDAYS,0) as NOOFDAYS,isnull(ELIGIBILITYDAYS,0) as ELIGIBILITYDAYS,isnull(head.ELIGIBILITYYEARS,0) as ELIGIBILITYYEARS  from MGratuityGroupDetail dtl, MGratuityGroup head  where dtl.GRATUITYGROUPID=head.GRATUITYGROUPID and dtl.GRATUITYGROUPID=a.GRATUITYGROUPID and
CASE
  WHEN ( b.years + CASE
                     WHEN b.months > 6 THEN 1
                     WHEN b.months = 6
                          AND b.days > 0 THEN 1
                     ELSE 0
                   END ) >= ELIGIBILITYYEARS THEN ( b.years + CASE
                                                 WHEN b.months > 6 THEN 1
                                                 WHEN b.months = 6
                                                      AND b.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END between   dtl.YEARSFROM and dtl.YEARSTO)vvv,
       mformULA formula,
       Mpayperiod c,
       tpayprocess d,
       tpayprocessaddon e,TRELIEVING rel
WHERE  1 = 1
       AND a.dateofresignation BETWEEN c.fromdate AND c.todate
       AND c.periodtype = 0
     --  AND d.ouid = :ouid
       AND c.payperiodid = d.payperiodid
       AND a.employeeid = d.employeeid
       AND d.payprocessid = e.payprocessid
       and vvv.Formulaid=formula.FORMULAid
       and CASE
  WHEN ( b.years + CASE
                     WHEN b.months > 6 THEN 1
                     WHEN b.months = 6
                          AND b.days > 0 THEN 1
                     ELSE 0
                   END ) >= vvv.ELIGIBILITYYEARS THEN ( b.years + CASE
                                                 WHEN b.months > 6 THEN 1
                                                 WHEN b.months = 6
                                                      AND b.days > 0 THEN 1
                                                 ELSE 0
                                               END )
  ELSE 0
END>=vvv.ELIGIBILITYYEARS
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
       --AND a.dateofresignation BETWEEN '01-jun-2018' AND '30-jun-2018' --- from and to date
";

                    // The count query binds only ouid and never fills the temp table or uses the
                    // period dates.
                    string[] FieldNameList = { "ouid" };

                    object[] FieldValueList = { LoginDTO.WorkOUId };
                    SqlPN = CommonDAL.ChangedByNamedParam(SqlPN, FieldNameList, FieldValueList);

                    SqlPN = ApplyEmployeeGratuitySqlCriteria(SqlPN, CriteriaDTO, LoginDTO);
                    SqlPN = ApplyEmployeeGratuitySqlCriteria(SqlPN, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // The count is returned as an int and wrapped in a single DTO, whose
                    // TotalCount field is the only one set.
                    int TotalCount = LazyGenericDAL.TotalCountSql(SqlPN, LoginDTO,true);

                    PayProcessDTODataList = new List<Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO>();
                    Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO EmployeeGratuityDTO = new Evrenia.PayrollDAL.DTO.PayProcess.EmployeeGratuityDTO();
                    EmployeeGratuityDTO.TotalCount = TotalCount;
                    PayProcessDTODataList.Add(EmployeeGratuityDTO);
                }
                // Commits the session on both paths, after the temp table and the query results
                // have been read.
                LazyGenericDAL.Commit();



                return PayProcessDTODataList;
            }
            catch (Exception Ex)
            {
                if (LazyGenericDAL != null)
                {
                    LazyGenericDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                // The return value is already evaluated when finally runs, so nulling
                // PayProcessDTODataList here does not affect what the caller receives.
                LazyGenericDAL = null;
                PayProcessDTODataList = null;
                CommonDAL = null;
            }

        }
    }
}
