/*
 * Builds a full-and-final settlement register for employees whose relieving record has settlement
 * type 1 or 2, with gratuity, leave encashment and bonus figures on one row per employee. It reads
 * a resignation date range from the first criteria section and looks up formula codes in the
 * configuration tables. It then runs a chain of SQL statements on a single lazy-loading NHibernate
 * session, filling temp tables that the final query left-joins to the employee master. Tables
 * prefixed with # exist only on the connection that created them, so every step must run on that
 * one GenericDAO, in the order shown. With IsCount set, the method returns one DTO that carries
 * only TotalCount. Any failure rolls the session back and the exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {

        /// <summary>
        /// FromNumber and MaxResult are only used to page the final select. CriteriaDTO must hold
        /// at least one section whose attributes include both periodfrom and periodto. The same
        /// criteria also filter each intermediate query.
        /// </summary>
        public IList<FullAndFinalRegisterDTO> GetFullAndFinalRegister(int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool IsCount = false)
        {
            IList<FullAndFinalRegisterDTO> FullAndFinalRegisterDTOList = null;
            IGenericLazyLoadingFrameDAL GenericDAO = null;
            // ComFun converts the epoch values from the criteria and substitutes the named
            // placeholders in each SQL template.
            ICommonFunctionFrameDAL ComFun = new CommonFunctionFrameDAL();
            try
            {
                #region Period

                // An empty string means "not supplied". The check after the loop relies on that to
                // reject a missing bound.
                string PeriodFromDate = "";
                string PeriodToDate = "";
                if (CriteriaDTO != null)
                {
                    // A null CriteriaDTO skips this block, leaves both dates empty and fails at
                    // the check below. A non-null criteria with no sections fails here.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0159);
                    }
                    // Only the first section is scanned. Field names are compared in lower case,
                    // and if a name appears twice the later attribute wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfrom")
                        {
                            // FieldValue must parse as a whole number for FromEpoch. The result is
                            // formatted as day, English month abbreviation and four-digit year
                            // under the invariant culture, so the text does not depend on the
                            // server's locale.
                            PeriodFromDate = ComFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodto")
                        {
                            PeriodToDate = ComFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }

                }
                // Both bounds are required; one without the other is rejected.
                if (PeriodFromDate == "" || PeriodToDate == "")
                {
                    throw new NotFoundException("Please select date of resignation from and to..");
                }

                #endregion

                // The DAO is assigned only after validation, so earlier failures leave it null and
                // the catch has nothing to roll back.
                GenericDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                #region  Gratuity Group
                // Takes the highest gratuity formula code over all employees that have a pay
                // process row and a real gratuity group (not -1). That single code is used for
                // every employee in the gratuity query.
                string SQL1 = @"select 
max(b.FORMULACODE) as FormulaCode
from 
MEMPLOYEE a , MFORMULA b, MGRATUITYGROUPDETAIL c,TPAYPROCESS d
where a.GRATUITYGROUPID=c.GRATUITYGROUPID
 and b.FORMULAID=c.BASEDONID 
 and a.EMPLOYEEID=d.EMPLOYEEID 
-- and d.OuId=:ouid
 and c.GRATUITYGROUPID<>-1
";
                IList<EmployeeGratuityDTO> GratuityGroupdtlList = GenericDAO.ExceuteSelectQuery<EmployeeGratuityDTO>(SQL1, LoginDTO, -1, -1);

                // Takes the highest standard gross formula code and the highest one-day formula
                // code over all pay configurations linked to employees.
                SQL1 = @"SELECT Max(C.FORMULACODE) as FormulaCode,MAX(d.FORMULACODE) as  OneDayFormulaCode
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
                IList<EmployeeGratuityDTO> SalaryGrossdtlList = GenericDAO.ExceuteSelectQuery<EmployeeGratuityDTO>(SQL1, LoginDTO, -1, -1);
                string SalaryGrossFormula = "";
                string OneDayFormula = "";
                if (GratuityGroupdtlList.Count == 0)
                {
                    throw new MethodNotAllowedException("Gratuity formula not set in Gratuity Group..");
                }
                if (SalaryGrossdtlList.Count == 0)
                {
                    throw new MethodNotAllowedException("Salary formula not set in pay configuration..");
                }
                // A null code would leave the gratuity column reference as a bare "F_" prefix, so
                // it is rejected before any SQL is built from it.
                if (GratuityGroupdtlList[0].FormulaCode == null)
                {
                    throw new MethodNotAllowedException("Gratuity group formula is set wrongly..");
                }
                SalaryGrossFormula = SalaryGrossdtlList[0].FormulaCode;
                OneDayFormula = SalaryGrossdtlList[0].OneDayFormulaCode;
                if (GratuityGroupdtlList.Count == 0)
                {
                    throw new MethodNotAllowedException("Gratuity formula not set in Gratuity Group..");
                }
                #endregion Gratuity Group

                #region Eligibile Days

                // The always-false predicate creates an empty #EmpGratuityYears with the column
                // types of EmployeeId and STATUTORYPFPERCENTAGE, ready to receive the procedure's
                // output.
                SQL1 = @"select EmployeeId,STATUTORYPFPERCENTAGE as FinalGratuityYears into #EmpGratuityYears from MEMPLOYEE where 1<>1";
                GenericDAO.ExceuteQuery(SQL1, LoginDTO);
                // INSERT ... EXEC stores the procedure's result set, so the procedure must return
                // exactly two columns in the order EmployeeId, FinalGratuityYears.
                SQL1 = @"INSERT INTO #EmpGratuityYears(EmployeeId,FinalGratuityYears) exec [dbo].PROCELIGIBLEGRATUITY ':fromdate',':todate'";
                // The date strings go between the quotes already in the template, so each reaches
                // the procedure as a string literal.
                SQL1 = SQL1.Replace(":fromdate", PeriodFromDate);
                SQL1 = SQL1.Replace(":todate", PeriodToDate);
                GenericDAO.ExceuteQuery(SQL1, LoginDTO);
                #endregion
                #region Gratuity
                // Service years from Getagesplit are rounded up when months exceed 6, or when
                // months equal 6 and days are above 0. For example, 4y 6m 0d gives 4, 4y 6m 1d
                // gives 5 and 4y 7m gives 5. vvv picks the gratuity group detail whose
                // YEARSFROM..YEARSTO range holds the rounded years. GratuityYears is zero below
                // ELIGIBILITYYEARS, and GratuityDays is that figure times NOOFDAYS.
                // FinalGratuityAmount is FINALGRATUITYYEARS × formula column × NOOFDAYS, rounded:
                // 5 × 1000 × 15 gives 75000. The :tablename placeholder turns the statement into a
                // SELECT INTO #Gratuity.
                SQL1 = @"SELECT 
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
                // Names and values pair by position. The gratuity formula code becomes part of a
                // column name (e.F_ plus code), so it must match a column on tpayprocessaddon.
                string[] gSQLFieldList = { "ouid", "gratuityformula", "salarygrossformulacode", "tablename" };
                object[] gSQLValueList = { LoginDTO.WorkOUId, GratuityGroupdtlList[0].FormulaCode, SalaryGrossFormula, " into #Gratuity" };

                SQL1 = ComFun.ChangedByNamedParam(SQL1, gSQLFieldList, gSQLValueList);
                // The request filter is applied first and the login's own user filter second, both
                // to the same SQL text.
                SQL1 = ApplyEmployeeGratuitySqlCriteria(SQL1, CriteriaDTO, LoginDTO);
                SQL1 = ApplyEmployeeGratuitySqlCriteria(SQL1, LoginDTO.UserCriteriaDTO, LoginDTO);

                // A SELECT INTO returns no rows; its result is read later from #Gratuity on this
                // same session.
                GenericDAO.ExceuteQuery(SQL1, LoginDTO);

                // Looks up the pay configuration column name for one fixed pay element. top(1) has
                // no ORDER BY, so if several rows match, any one of them may be returned.
                SQL1 = @"select  top(1)ACTUALFIELDNAME  as BasicPay  from MPAYCONFIGURATIONDETAIL where PAYELEMENTID =-1499999992
";
                IList<EmployeeGratuityDTO> BasicPaydtlList = GenericDAO.ExceuteSelectQuery<EmployeeGratuityDTO>(SQL1, LoginDTO, -1, -1);
                string BasicPay = "";
                // "NONE" marks a missing or null column name, and the basic pay SQL below tests
                // for that marker.
                if (BasicPaydtlList.Count == 0)
                {
                    BasicPay = "NONE";
                }
                else
                {
                    BasicPay = BasicPaydtlList[0].BasicPay;
                    if (BasicPay == null)
                        BasicPay = "NONE";
                }
                // For each employee and OU, keeps the pay process row from the latest pay period
                // of type 0, together with that period's WORKINGDAYS and the basic pay column. The
                // quoted ':basicpay' turns into a string that the CASE compares to 'NONE'.
                SQL1 = @"SELECT a.EMPLOYEEID,
a.OUID,
b.WORKINGDAYS,
case when ':basicpay'='NONE' then 0 else  addon.F_:basicpay end as BasicPay
into #temp
FROM   Tpayprocess a,
       TPAYPROCESSADDON addon,
       Mpayperiod b,
       (SELECT a.ouid,
               a.Employeeid,
               Max(C.Todate)Todate
        FROM   Tpayprocess a,
               Mpayperiod c
        WHERE  1 = 1
               AND a.PAYPERIODID = c.PAYPERIODID
               AND c.PERIODTYPE = 0
             --  AND a.employeeid = 15005576
        GROUP  BY a.ouid,
                  a.Employeeid) sub
WHERE  A.payperiodid = b.payperiodid
       AND A.Employeeid = sub.Employeeid
       AND A.ouid = sub.ouid
       AND b.Todate = sub.todate
       --AND a.Employeeid = 15005576
       AND b.periodtype = 0
       AND a.PAYPROCESSID = addon.PAYPROCESSID 
";
                string[] oSQLFieldList = { "onedaysalaryformula", "basicpay" };
                object[] oSQLValueList = { OneDayFormula, BasicPay };

                SQL1 = ComFun.ChangedByNamedParam(SQL1, oSQLFieldList, oSQLValueList);
                // The CASE alone does not help here: SQL Server resolves every column reference
                // even in a branch that never runs, so a nonexistent column F_NONE would fail. It
                // is therefore replaced with the literal 0.
                if (BasicPay == "NONE")
                    SQL1 = SQL1.Replace("addon.F_NONE", "0");

                GenericDAO.ExceuteQuery(SQL1, LoginDTO);
                #endregion
                #region Leave
                // Drops any leftover #TEMPLEAVESALARY, then seeds one row per employee and leave
                // that has a salary formula, with LEAVESALARY set to 0. The cursor builds one
                // UPDATE per leave, naming that leave's F_ formula column, and fills it from the
                // employee's latest type-0 pay process addon row matched on employee and work OU.
                // Dynamic SQL run by sp_executesql can see the caller's # table, so the update
                // reaches it. Rows with no matching pay process stay at 0.
                SQL1 = @"IF Object_id('TEMPDB.DBO.#TEMPLEAVESALARY', 'U') IS NOT NULL
 DROP TABLE #TEMPLEAVESALARY;
SELECT B.EMPLOYEEID,
       B.EMPLOYEECODE,
       B.EMPLOYEENAME,
       B.WORKOUID,
       A.LEAVEID,
       A.LEAVECODE,
       A.LEAVENAME,
      cast(0  as Numeric(18,4) ) AS LEAVESALARY
INTO   #TEMPLEAVESALARY
FROM   MLEAVE A,
       MEMPLOYEE B
WHERE  A.LEAVESALARYFORMULAID <> -1
       AND B.EMPLOYEEID <> -1
ORDER  BY B.EMPLOYEEID,
          A.LEAVEID
DECLARE @SQL NVARCHAR(2000)
DECLARE @LEAVEID INT
DECLARE @LEAVESALARYFORMULANAME VARCHAR(200)
DECLARE CUR CURSOR FOR
  SELECT LEAVEID,
         'F_' + B.FORMULACODE AS LEAVESALARYFORMULANAME
  FROM   MLEAVE A,
         MFORMULA B
  WHERE  A.LEAVESALARYFORMULAID <> -1
         AND A.LEAVESALARYFORMULAID = B.FORMULAID
OPEN CUR
FETCH NEXT FROM CUR INTO @LEAVEID, @LEAVESALARYFORMULANAME
WHILE @@FETCH_STATUS = 0
  BEGIN
      SET @SQL= 'UPDATE #TEMPLEAVESALARY 
      SET 
       LEAVESALARY=SUB.' + @LEAVESALARYFORMULANAME + '
       FROM 
       (  SELECT  A.EMPLOYEEID,A.OUID, ADDON.* FROM  TPAYPROCESS A,
                   TPAYPROCESSADDON ADDON,
                   MPAYPERIOD B,
                   (SELECT A.OUID,
                           A.EMPLOYEEID,
                           MAX(C.TODATE)TODATE
                    FROM   TPAYPROCESS A,
                           MPAYPERIOD C
                    WHERE  1 = 1
                           AND A.PAYPERIODID = C.PAYPERIODID
                           AND C.PERIODTYPE = 0
                         --  AND A.EMPLOYEEID = 15005576
                    GROUP  BY A.OUID,
                              A.EMPLOYEEID) SUB
            WHERE  A.PAYPERIODID = B.PAYPERIODID
                   AND A.EMPLOYEEID = SUB.EMPLOYEEID
                   AND A.OUID = SUB.OUID
                   AND B.TODATE = SUB.TODATE
                   --AND A.EMPLOYEEID = 15005576
                   AND B.PERIODTYPE = 0
                   AND A.PAYPROCESSID = ADDON.PAYPROCESSID  ) SUB
                   WHERE 1=1
                   AND SUB.EMPLOYEEID=#TEMPLEAVESALARY.EMPLOYEEID
                   AND SUB.OUID=#TEMPLEAVESALARY.WORKOUID
                   AND #TEMPLEAVESALARY .LEAVEID=' + Cast(@LEAVEID AS VARCHAR(200))
      --PRINT @SQL
      EXEC Sp_executesql @SQL;
      FETCH NEXT FROM CUR INTO @LEAVEID, @LEAVESALARYFORMULANAME
  END
CLOSE CUR
DEALLOCATE CUR
--SELECT * FROM   #TEMPLEAVESALARY 
";
                GenericDAO.ExceuteQuery(SQL1, LoginDTO);
                // Sums allotment, taken and balance over each employee's paid leaves.
                // BalanceAmount is the rounded sum of balance × leave salary × LEAVESALARYPERCENT
                // / 100; for example, 10 days × 500 at 50 percent gives 2500. A leave with no
                // #TEMPLEAVESALARY row counts as 0 through isnull.
                SQL1 = @" select 
 a.EMPLOYEEID as EmployeeId, 
 a.EMPLOYEECODE as  EmployeeCode, 
 a.EMPLOYEENAME as EmployeeName, 
e.GCMID            AS DesignationId,
e.GCMCODE           AS DesignationCode,
e.GCMNAME           AS DesignationName,
f.DEPARTMENTID      AS DepartmentId,
f.DEPARTMENTCODE    AS DepartmentCode,
f.DEPARTMENTNAME    AS DepartmentName,
g.GCMID             AS UnitId,
g.GCMCODE           AS UnitCode,
g.GCMNAME           AS UnitName,
a.dateofjoining     AS DateOfJoining,
a.dateofresignation AS DateofResignation,
a.dateofjoining     AS DateofConfirmation,
  SUM(b.Alloted) as LeaveAlloted,
  SUM(b.Taken) as LeaveTaken,
 sum(b.LeaveBalance) as LeaveBalance,
 ROUND(sum(b.LeaveBalance*isnull(vvv.LeaveSalary,0)*(C.LEAVESALARYPERCENT/100)),0) as BalanceAmount
:tablename
from
 MEMPLOYEE a
cross apply (select * from VLEAVEBALANCE b where a.EMPLOYEEID=b.employeeid)b
outer apply (Select * from #TEMPLEAVESALARY vvv where LeaveId=b.LeaveTypeId and employeeid=a.employeeid)vvv
,MLEAVE c,
  MGCM e,
   MDEPARTMENT f,
   MGCM g,TRELIEVING rel
,MORGANIZATIONUNIT ou
 where a.EMPLOYEEID=b.employeeid
 and b.leavetypeid=c.LEAVEID
-- AND a.WORKOUID=:ouid
  and c.LEAVETYPE=1--Paid Leave
  --and a.EMPLOYEEID=14999995
       AND a.DESIGNATIONID = e.GCMID
       AND a.DEPARTMENTID = f.DEPARTMENTID
       AND a.UNITID = g.GCMID 
  AND a.DESIGNATIONID = e.GCMID
  AND a.DEPARTMENTID = f.DEPARTMENTID
  AND a.UNITID = g.GCMID 
  and a.WORKOUID=ou.OUID 
 AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
";
                // The INTO clause lands between the select list and FROM, creating #LeaveDetails.
                string[] lSQLFieldList = { "ouid", "tablename" };
                object[] lSQLValueList = { LoginDTO.WorkOUId, "into #LeaveDetails" };

                SQL1 = ComFun.ChangedByNamedParam(SQL1, lSQLFieldList, lSQLValueList);
                // The filters are added while the text still ends in the WHERE clause; the GROUP
                // BY is appended only afterwards, so the conditions stay in WHERE.
                SQL1 = ApplyEmployeeLeaveBalanceSqlCriteria(SQL1, CriteriaDTO, LoginDTO);
                SQL1 = ApplyEmployeeLeaveBalanceSqlCriteria(SQL1, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Every non-aggregated column in the select list has to appear here, or the
                // aggregate query will not compile.
                SQL1 = SQL1 + @"
 GROUP BY a.EMPLOYEEID,a.EMPLOYEECODE,a.EMPLOYEENAME,e.GCMID,e.GCMCODE,e.GCMNAME,f.DepartmentId,f.departmentCode,f.departmentname,g.GCMID,g.GCMCODE,g.GCMNAME ,a.dateofjoining,a.dateofresignation,a.dateofjoining";
                GenericDAO.ExceuteQuery(SQL1, LoginDTO);
                #endregion
                #region Bonus
                // Sums salary rows of TYPE 0 whose FROMDATE is on or after the end of the
                // employee's latest pay period of type 2. When there is no such period, a fixed
                // early date lets every salary row count. BonusAmount is the rounded sum ×
                // BONUSPER / 100; for example, 120000 at 8.33 gives 9996. Casting BONUSPER to
                // Numeric(5,2) limits it to two decimals and values below 1000.
                SQL1 = @"  SELECT 
A.EMPLOYEEID as EmployeeId, 
A.EMPLOYEECODE as EmployeeCode, 
A.EMPLOYEENAME as EmployeeName, 
e.GCMID            AS DesignationId, 
e.GCMCODE           AS DesignationCode, 
e.GCMNAME           AS DesignationName, 
f.DEPARTMENTID      AS DepartmentId, 
f.DEPARTMENTCODE    AS DepartmentCode, 
f.DEPARTMENTNAME    AS DepartmentName, 
g.GCMID             AS UnitId, 
g.GCMCODE           AS UnitCode, 
g.GCMNAME           AS UnitName, 
a.dateofjoining     AS DateOfJoining, 
a.dateofresignation AS DateofResignation, 
a.dateofjoining     AS DateofConfirmation, 
cast(h.BONUSPER as Numeric(5,2))     as  BonusonPercentage, 
Isnull(vvv.ToDate,'01-Jan-1899') as BonusPaidTill, 
SUM(c.BONUSONAMOUNT) as BonusonAmount, 
ROUND(SUM(c.BONUSONAMOUNT)*cast(h.BONUSPER as Numeric(5,2))/100,0)  as  BonusAmount 
:tablename
FROM   MEMPLOYEE A,     
       MEMPLOYEESALARY C 
       outer apply (SELECt EMPLOYEEID,MAX(ToDate) as ToDate from TPAYPROCESS a, MPAYPERIOD b  where EMPLOYEEID=c.EMPLOYEEID and  a.PAYPERIODID=b.PAYPERIODID and b.periodType=2 GROUP by EMPLOYEEID )vvv,      
       MGCM e, 
       MDEPARTMENT f, 
       MGCM g,  
       MORGANIZATIONUNITADDON h,TRELIEVING rel 
      , MORGANIZATIONUNIT ou 
WHERE  A.EMPLOYEEID = C.EMPLOYEEID   
       AND C.TYPE = 0     
       AND a.DESIGNATIONID = e.GCMID 
       AND a.DEPARTMENTID = f.DEPARTMENTID 
       AND a.UNITID = g.GCMID       
      and a.WORKOUID=h.ORGANIZATIONUNITID 
      and c.FROMDATE>= Isnull(vvv.ToDate,'01-Jan-1899')
  -- and a.WORKOUID IN(:ouid)  
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
     and a.WORKOUID=ou.OUID
  -- and a.EmployeeId IN(15002352)  
";
                string[] bSQLFieldList = { "ouid", "tablename" };
                object[] bSQLValueList = { LoginDTO.WorkOUId, " into #Bonus" };

                SQL1 = ComFun.ChangedByNamedParam(SQL1, bSQLFieldList, bSQLValueList);
                SQL1 = ApplyEmployeeBonusSqlCriteria(SQL1, CriteriaDTO, LoginDTO);
                SQL1 = ApplyEmployeeBonusSqlCriteria(SQL1, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The isnull expression is grouped exactly as written in the select list, which
                // lets the select refer to it as a grouped column.
                SQL1 = SQL1 + @"
 group by 
 A.EMPLOYEEID ,
 A.EMPLOYEECODE ,
 A.EMPLOYEENAME ,
 e.GCMID,
 e.GCMCODE  ,   
 e.GCMNAME  ,       
 f.DEPARTMENTID,    
 f.DEPARTMENTCODE ,
 f.DEPARTMENTNAME,   
 g.GCMID ,           
 g.GCMCODE ,      
 g.GCMNAME  ,      
 a.dateofjoining  , 
 a.dateofresignation,
 a.dateofjoining    ,
 Isnull(vvv.ToDate,'01-Jan-1899'),
 h.BONUSPER 
";
                GenericDAO.ExceuteQuery(SQL1, LoginDTO);
                #endregion

                // Both branches read the same temp tables; they differ only in returning a page of
                // rows or a single count.
                if (!IsCount)
                {
                    #region Display Result


                    // Starts from every relieved employee with settlement type 1 or 2. The left
                    // joins keep employees missing any of the three components, and isnull shows
                    // those amounts as 0.
                    SQL1 = @" SELECT a.EmployeeId                     AS EmployeeId,
a.employeecode                   AS EmployeeCode,
a.employeename                   AS EmployeeName,
a.dateofjoining                  AS DateOfJoining,
a.dateofresignation              AS DateofResignation,
a.dateofjoining                  AS DateofConfirmation,
f.DepartmentId                   as DepartmentId,
f.DepartmentCode                 as DepartmentCode ,
f.DepartmentName                 as DepartmentName, 
g.GcmId                          AS DesignationId,
g.GcmCode                        AS DesignationCode,
g.GcmName                        AS DesignationName,
h.GCMID                          AS UnitId,
h.GCMCODE                        AS UnitCode,
h.GCMNAME                        AS UnitName,
Isnull(b.GratuityYears, 0)       AS GratuityYears,
Isnull(b.FinalGratuityAmount, 0) AS FinalGratuityAmount,
Isnull(c.LeaveBalance, 0)        AS LeaveBalance,
Isnull(c.BalanceAmount, 0)       AS BalanceAmount,
Isnull(d.BonusonPercentage, 0)   AS BonusonPercentage,
Isnull(d.BonusPaidTill, 0)       AS BonusPaidTill,
Isnull(d.BonusonAmount, 0)       AS BonusonAmount,
Isnull(d.BonusAmount, 0)         AS BonusAmount
FROM   MEMPLOYEE a
       LEFT OUTER JOIN #Gratuity b
         ON ( a.EMPLOYEEID = b.EMPLOYEEID )
       LEFT OUTER JOIN #LeaveDetails c
         ON ( a.EMPLOYEEID = c.EMPLOYEEID )
       LEFT OUTER JOIN #Bonus d
         ON ( a.EMPLOYEEID = d.EMPLOYEEID ),
       MDEPARTMENT f,
       MGCM g,
       MGCM h,TRELIEVING rel
        ,MORGANIZATIONUNIT ou
WHERE  1 = 1
       AND a.Departmentid = f.Departmentid
       AND a.DESIGNATIONID = g.gcmid
       AND a.UNITID = h.GCMID
       AND a.workouid = ou.ouid
      -- AND a.workouid = :ouid
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
";
                    string[] OSQLFieldList = { "ouid" };
                    object[] OSQLValueList = { LoginDTO.WorkOUId };

                    SQL1 = ComFun.ChangedByNamedParam(SQL1, OSQLFieldList, OSQLValueList);
                    SQL1 = ApplyFullAndFinalRegisterSqlCriteria(SQL1, CriteriaDTO, LoginDTO);
                    SQL1 = ApplyFullAndFinalRegisterSqlCriteria(SQL1, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // The same-session select runs on the connection that owns #Gratuity,
                    // #LeaveDetails and #Bonus, and FromNumber and MaxResult page the result.
                    FullAndFinalRegisterDTOList = GenericDAO.ExceuteSelectQuerySameSession<FullAndFinalRegisterDTO>(SQL1, LoginDTO, FromNumber, MaxResult);
                    GenericDAO.Commit();
                    #endregion
                }
                else
                {
                    // Uses the same FROM, joins and conditions as the display query, and receives
                    // the same criteria below, so the count matches the rows that query returns.
                    string CountSql = @" SELECT COUNT(a.EmployeeId)
FROM   MEMPLOYEE a
       LEFT OUTER JOIN #Gratuity b
         ON ( a.EMPLOYEEID = b.EMPLOYEEID )
       LEFT OUTER JOIN #LeaveDetails c
         ON ( a.EMPLOYEEID = c.EMPLOYEEID )
       LEFT OUTER JOIN #Bonus d
         ON ( a.EMPLOYEEID = d.EMPLOYEEID ),
       MDEPARTMENT f,
       MGCM g,
       MGCM h,TRELIEVING rel
        ,MORGANIZATIONUNIT ou
WHERE  1 = 1
       AND a.Departmentid = f.Departmentid
       AND a.DESIGNATIONID = g.gcmid
       AND a.UNITID = h.GCMID
      -- AND a.workouid = :ouid
       AND a.workouid = ou.ouid
       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)
";
                    string[] GSQLFieldList = { "ouid" };
                    object[] GSQLValueList = { LoginDTO.WorkOUId };

                    CountSql = ComFun.ChangedByNamedParam(CountSql, GSQLFieldList, GSQLValueList);
                    #region FILTER Criteria

                    CountSql = ApplyFullAndFinalRegisterSqlCriteria(CountSql, CriteriaDTO, LoginDTO);
                    CountSql = ApplyFullAndFinalRegisterSqlCriteria(CountSql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    #endregion
                    int TotalCount = GenericDAO.TotalCountSqlSameSession(CountSql, LoginDTO, true);
                    // A count request gets back a one-element list whose only populated value is
                    // TotalCount.
                    FullAndFinalRegisterDTOList = new List<FullAndFinalRegisterDTO>();
                    FullAndFinalRegisterDTO CountDTO = new FullAndFinalRegisterDTO();
                    CountDTO.TotalCount = TotalCount;
                    FullAndFinalRegisterDTOList.Add(CountDTO);
                }
                GenericDAO.Commit();

                return FullAndFinalRegisterDTOList;
            }

            catch (System.Exception Ex)
            {

                // GenericDAO is still null when validation fails before the session is created.
                if (GenericDAO != null)
                {
                    GenericDAO.Rollback();
                }
                throw Ex;
            }
            finally
            {
                // The return value was already evaluated before this block runs, so clearing the
                // local list does not affect what the caller receives.
                GenericDAO = null;
                FullAndFinalRegisterDTOList = null;
                ComFun = null;

            }

        }
    }
}
