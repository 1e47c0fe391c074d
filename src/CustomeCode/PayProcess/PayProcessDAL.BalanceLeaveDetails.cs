/*
 * Builds and runs T-SQL that reports employees' leave balances and their money value, or only a
 * row count for the same report when IsCount is set. Values read from the criteria (number of
 * days, an encashment flag and period dates) are spliced into the query text by named-parameter
 * substitution, together with the user's work OU id. In the non-count path, two session temp
 * tables are built first: #TEMPLEAVESALARY, filled by a cursor that reads each leave's
 * salary-formula column, and #temp, which holds basic pay. The report query chosen by Type 0, 1 or
 * 2 then reads those tables through ExceuteSelectQuerySameSession, so the steps must run in this
 * order on one session. The DAL commits after either path and rolls back before rethrowing any
 * exception raised once it exists.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;

#endregion Using Directives
namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    #region public class PayProcessDAL

    public partial class PayProcessDAL : IPayProcessDAL
    {

        /// <summary>
        /// Type selects the report: 0 gives one row per employee and paid leave type, with bank and
        /// prorata figures; 1 gives per-employee totals; 2 gives leave movement within the criteria
        /// period, with encashed days valued at the one-day leave salary. FromNumber and MaxResult
        /// page only the non-count query. With IsCount the method returns a one-element list whose
        /// TotalCount holds the count.
        /// </summary>
        public IList<EmployeeLeaveBasedSalaryDTO> GetBalanceLeaveDetails(int Type, int FromNumber, int MaxResult, CriteriaDTO CriteriaDTO,
           LoginDTO LoginDTO, bool IsCount = false)
        {
            // Assigned in both branches and returned from the try block. Setting it to null in
            // finally does not change the value already returned.
            IList<EmployeeLeaveBasedSalaryDTO> EmployeeLeaveBasedSalaryDTO = null;

            IGenericLazyLoadingFrameDAL igenericDAL = null;
            // Used for epoch-to-date conversion and for every named-parameter substitution below.
            ICommonFunctionFrameDAL comFun = new CommonFunctionFrameDAL();
            try
            {
                // Defaults used when the criteria lack a field: NoOfDays 0 makes the Type 0
                // NoOfLevae equal the full balance. Empty dates are substituted as '' into the
                // Type 2 date comparisons.
                int NoOfDays = 0;
                string From_date = "";
                string To_date = "";
                // Defaults to "1", so the Type 2 HAVING filter on encashment rows is added only
                // when the criteria explicitly carry "0".
                string EncashmentLeave = "1";
                // Stays empty. It is still paired with the replace1 key in the #temp substitution.
                string replace1 = "";
                // A null CriteriaDTO skips parsing and keeps every default above. It is still
                // passed to the criteria helpers later.
                if (CriteriaDTO != null)
                {
                    // Walks every attribute of every section. If a field name occurs more than
                    // once, the last value read wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Field names are lowercased before comparison, so "NoOfDays" and
                            // "NOOFDAYS" both match.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "noofdays".ToLower())
                            {
                                // Convert.ToInt32 throws on non-numeric text. igenericDAL is still
                                // null at this point, so the catch block only rethrows and does no
                                // rollback.
                                NoOfDays = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "encashmentleave".ToLower())
                            {
                                EncashmentLeave = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                // FieldValue is an epoch number. It is turned into text as day,
                                // three-letter month and four-digit year separated by slashes,
                                // using the invariant culture so month names do not follow the
                                // server locale. The text is later placed inside quotes in the
                                // Type 2 SQL.
                                From_date = comFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                To_date = comFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                // The DAL is created only after criteria parsing succeeds. Every query below,
                // including the temp-table batches, runs through this one instance so the session
                // temp tables stay visible.
                igenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);                
                // Joins employees to their pay configuration and to its gross and one-day salary
                // formulas. It takes the maximum formula codes over all matching employees, so the
                // result is a single aggregate row rather than one row per employee.
                string sql = "SELECT Max(C.FORMULACODE) as FormulaCode,MAX(d.FORMULACODE) as  OneDayFormulaCode\r\nFROM   MEMPLOYEE a,\r\n       MPAYCONFIGURATION b,\r\n       MFORMULA c,\r\n       MFORMULA d\r\nWHERE  a.PAYCONFIGURATIONID = b.PAYCONFIGURATIONID\r\n       AND b.STDSALARYGROSSFORMULAID = c.FORMULAID\r\n       AND b.STDONEDAYSALARYFORMULAID = d.FORMULAID\r\n       AND A.EMPLOYEEID <> -1 \r\n       and a.PAYCONFIGURATIONID<>-1\r\n";
                IList<EmployeeGratuityDTO> SalaryFormulaList = igenericDAL.ExceuteSelectQuery<EmployeeGratuityDTO>(sql, LoginDTO, -1, -1, null);
                if (SalaryFormulaList.Count == 0)
                {
                    throw new MethodNotAllowedException("Salary formula not set in pay configuration..");
                }
                // The one-day formula code is passed in the substitution for #temp under the
                // onedaysalaryformula key.
                string Formula = SalaryFormulaList[0].OneDayFormulaCode;
                // The detail path builds temp tables and runs the paged report. The else branch
                // builds lighter count queries that never touch the temp tables.
                if (!IsCount)
                {
                    string QueryText = "";
                    // Reads the ACTUALFIELDNAME configured for one specific pay element. This name
                    // becomes the suffix of the addon column read as basic pay in #temp.
                    QueryText = "select  top(1)ACTUALFIELDNAME  as BasicPay  from MPAYCONFIGURATIONDETAIL where PAYELEMENTID =-1499999992\r\n";
                    IList<EmployeeGratuityDTO> BasicPayList = igenericDAL.ExceuteSelectQuery<EmployeeGratuityDTO>(QueryText, LoginDTO, -1, -1, null);
                    if (BasicPayList.Count == 0)
                    {
                        throw new MethodNotAllowedException("Salary formula not set in pay configuration..");

                    }
                    if (BasicPayList.Count > 1)
                    {
                        throw new MethodNotAllowedException("More than one Payelemnt in  the pay configuration..");

                    }

                    // Drops any existing #TEMPLEAVESALARY so the batch can run again in the same
                    // session. It then inserts one row for every employee paired with every leave
                    // that has a salary formula, with LEAVESALARY set to 0. A cursor over those
                    // leaves builds a dynamic UPDATE per leave that copies column 'F_' plus the
                    // formula code from the addon row of the employee's latest PERIODTYPE 0 pay
                    // run in each OU, matched on employee, work OU and leave. For example, a leave
                    // whose formula code is X reads addon column F_X. Rows with no matching pay
                    // run keep 0.
                    QueryText = "IF Object_id('TEMPDB.DBO.#TEMPLEAVESALARY', 'U') IS NOT NULL\r\n DROP TABLE #TEMPLEAVESALARY;\r\nSELECT B.EMPLOYEEID,\r\n       B.EMPLOYEECODE,\r\n       B.EMPLOYEENAME,\r\n       B.WORKOUID,\r\n       A.LEAVEID,\r\n       A.LEAVECODE,\r\n       A.LEAVENAME,\r\n      cast(0  as Numeric(18,4) ) AS LEAVESALARY\r\nINTO   #TEMPLEAVESALARY\r\nFROM   MLEAVE A,\r\n       MEMPLOYEE B\r\nWHERE  A.LEAVESALARYFORMULAID <> -1\r\n       AND B.EMPLOYEEID <> -1\r\nORDER  BY B.EMPLOYEEID,\r\n          A.LEAVEID\r\nDECLARE @SQL NVARCHAR(2000)\r\nDECLARE @LEAVEID INT\r\nDECLARE @LEAVESALARYFORMULANAME VARCHAR(200)\r\nDECLARE CUR CURSOR FOR\r\n  SELECT LEAVEID,\r\n         'F_' + B.FORMULACODE AS LEAVESALARYFORMULANAME\r\n  FROM   MLEAVE A,\r\n         MFORMULA B\r\n  WHERE  A.LEAVESALARYFORMULAID <> -1\r\n         AND A.LEAVESALARYFORMULAID = B.FORMULAID\r\nOPEN CUR\r\nFETCH NEXT FROM CUR INTO @LEAVEID, @LEAVESALARYFORMULANAME\r\nWHILE @@FETCH_STATUS = 0\r\n  BEGIN\r\n      SET @SQL= 'UPDATE #TEMPLEAVESALARY \r\n      SET \r\n       LEAVESALARY=SUB.' + @LEAVESALARYFORMULANAME + '\r\n       FROM \r\n       (  SELECT  A.EMPLOYEEID,A.OUID, ADDON.* FROM  TPAYPROCESS A,\r\n                   TPAYPROCESSADDON ADDON,\r\n                   MPAYPERIOD B,\r\n                   (SELECT A.OUID,\r\n                           A.EMPLOYEEID,\r\n                           MAX(C.TODATE)TODATE\r\n                    FROM   TPAYPROCESS A,\r\n                           MPAYPERIOD C\r\n                    WHERE  1 = 1\r\n                           AND A.PAYPERIODID = C.PAYPERIODID\r\n                           AND C.PERIODTYPE = 0\r\n                         --  AND A.EMPLOYEEID = 15005576\r\n                    GROUP  BY A.OUID,\r\n                              A.EMPLOYEEID) SUB\r\n            WHERE  A.PAYPERIODID = B.PAYPERIODID\r\n                   AND A.EMPLOYEEID = SUB.EMPLOYEEID\r\n                   AND A.OUID = SUB.OUID\r\n                   AND B.TODATE = SUB.TODATE\r\n                   --AND A.EMPLOYEEID = 15005576\r\n                   AND B.PERIODTYPE = 0\r\n                   AND A.PAYPROCESSID = ADDON.PAYPROCESSID  ) SUB\r\n                   WHERE 1=1\r\n                   AND SUB.EMPLOYEEID=#TEMPLEAVESALARY.EMPLOYEEID\r\n                   AND SUB.OUID=#TEMPLEAVESALARY.WORKOUID\r\n                   AND #TEMPLEAVESALARY .LEAVEID=' + Cast(@LEAVEID AS VARCHAR(200))\r\n      --PRINT @SQL\r\n      EXEC Sp_executesql @SQL;\r\n      FETCH NEXT FROM CUR INTO @LEAVEID, @LEAVESALARYFORMULANAME\r\n  END\r\nCLOSE CUR\r\nDEALLOCATE CUR\r\n--SELECT * FROM   #TEMPLEAVESALARY \r\n";
                    // Runs without returning rows. The temp table stays in the session for the
                    // report query that follows.
                    igenericDAL.ExceuteQuery(QueryText, LoginDTO,null);


                    // #temp holds each employee's working days and basic pay from the latest
                    // regular pay run per OU. ':basicpay' becomes the addon column name, read from
                    // the pay configuration. When that name is 'NONE', the column reference
                    // addon.F_NONE is replaced with 0 before the query runs.
                    QueryText = "SELECT a.EMPLOYEEID,\r\na.OUID,\r\nb.WORKINGDAYS,\r\ncase when ':basicpay'='NONE' then 0 else  addon.F_:basicpay end as BasicPay\r\ninto #temp\r\nFROM   Tpayprocess a,\r\n       TPAYPROCESSADDON addon,\r\n       Mpayperiod b,\r\n       (SELECT a.ouid,\r\n               a.Employeeid,\r\n               Max(C.Todate)Todate\r\n        FROM   Tpayprocess a,\r\n               Mpayperiod c\r\n        WHERE  1 = 1\r\n               AND a.PAYPERIODID = c.PAYPERIODID\r\n               AND c.PERIODTYPE = 0\r\n             --  AND a.employeeid = 15005576\r\n        GROUP  BY a.ouid,\r\n                  a.Employeeid) sub\r\nWHERE  A.payperiodid = b.payperiodid\r\n       AND A.Employeeid = sub.Employeeid\r\n       AND A.ouid = sub.ouid\r\n       AND b.Todate = sub.todate\r\n       --AND a.Employeeid = 15005576\r\n       AND b.periodtype = 0\r\n       AND a.PAYPROCESSID = addon.PAYPROCESSID \r\n";
                    // Keys and values pair by position. For example, if BasicPay is BASIC, the
                    // text becomes addon.F_BASIC and the test 'BASIC'='NONE', which is false, so
                    // that column is read.
                    string[] keys = { "onedaysalaryformula", "replace1", "basicpay" };
                    object[] newvalues = { Formula, replace1, BasicPayList[0].BasicPay };
                    QueryText = comFun.ChangedByNamedParam(QueryText, keys, newvalues);
                    // The test is an exact, case-sensitive match on the string NONE.
                    if (BasicPayList[0].BasicPay == "NONE")
                        QueryText = QueryText.Replace("addon.F_NONE", "0");
                    // Creates #temp, which only the Type 2 query reads, through an outer apply on
                    // employee and work OU.
                    igenericDAL.ExceuteQuery(QueryText, LoginDTO, null);

                    // The report joins VLEAVEBALANCE twice: once through a cross apply and once in
                    // the FROM list, tied together on leave type. It keeps only employees with a
                    // TRELIEVING row of settlement type 1 or 2 and a bank branch. Example: balance
                    // 12, :noofdays 5, leave salary 1000, LEAVESALARYPERCENT 50 gives
                    // BalanceAmount 12*1000*0.5=6000, NoOfLevae 7 and BalanceLeaveAmount
                    // 7*1000*0.5=3500. Prorata nets TYPEOFLEAVE 1 days in :ouid, adding one
                    // transaction class and subtracting the others. TotalAmount is balance minus
                    // prorata times day salary, without the percent.
                    if (Type == 0)
                    {
                        QueryText = " select \r\n a.EMPLOYEEID as EmployeeId, \r\n a.EMPLOYEECODE as EmployeeCode, \r\n a.EMPLOYEENAME as EmployeeName, \r\ne.GCMID            AS DesignationId,\r\ne.GCMCODE           AS DesignationCode,\r\ne.GCMNAME           AS DesignationName,\r\nf.DEPARTMENTID      AS DepartmentId,\r\nf.DEPARTMENTCODE    AS DepartmentCode,\r\nf.DEPARTMENTNAME    AS DepartmentName,\r\ng.GCMID             AS UnitId,\r\nou.ORGANIZATIONUNITCODE AS UnitCode,\r\ng.GCMNAME           AS UnitName,\r\na.dateofjoining     AS DateOfJoining,\r\na.dateofresignation AS DateofResignation,\r\na.dateofjoining     AS DateofConfirmation,\r\n c.LEAVECODE as LeaveCode, \r\n c.LEAVENAME as LeaveName, \r\n c.LEAVETYPE as LeaveType,\r\n  isnull(vvv.LeaveSalary,0) as DaySalary,\r\n b.Alloted as LeaveAlloted,\r\n b.Taken as LeaveTaken,\r\n b.LeaveBalance as LeaveBalance,\r\n (b.LeaveBalance*isnull(vvv.LeaveSalary,0))*(C.LEAVESALARYPERCENT/100)  as BalanceAmount\r\n,bankbranch.BANKID as BankId \r\n,a.employeeBANKBRANCHID as BankBranchId \r\n,a.ACCOUNTNUMBER as AccountNumber \r\n,bank.GCMCODE as BankCode \r\n,bank.GCMNAME as BankName \r\n,bankbranch.bankbranchname as BankBranchCode \r\n,bankbranch.bankbranchname as BankBranchName \r\n,bankbranch.ifsc as IFSCCode \r\n,case when b.LeaveBalance - :noofdays  <= 0 then 0 else b.LeaveBalance - :noofdays end NoOfLevae \r\n,((case when b.LeaveBalance - :noofdays  <= 0 then 0 else b.LeaveBalance - :noofdays end) * isnull(vvv.LeaveSalary,0)) * (C.LEAVESALARYPERCENT/100)  as BalanceLeaveAmount \r\n,:noofdays as NoOfDays\r\n,pr.Prorata  as Prorata \r\n, b.LeaveBalance-isnull(pr.Prorata,0) as Total\r\n, ((b.LeaveBalance-isnull(pr.Prorata,0))*isnull(vvv.LeaveSalary,0)) as TotalAmount\r\nfrom\r\n MEMPLOYEE a\r\ncross apply (select * from VLEAVEBALANCE b where a.EMPLOYEEID=b.employeeid)dd\r\nouter apply (Select * from #TEMPLEAVESALARY vvv where LeaveId=dd.LeaveTypeId and employeeid=a.employeeid)vvv\r\n,VLEAVEBALANCE b\r\nLEFT OUTER JOIN (\r\n       select\r\n      tv.employeeid as EmployeeId,tv.LEAVETYPEID as LeaveTypeId,\r\n      SUM(case when biz.BIZTRANSACTIONCLASSID=-1399999898 then tv.NUMBEROFDAYS else -1*tv.NUMBEROFDAYS END) as Prorata \r\n      from\r\n      TLEAVEDETAIL tv,TLEAVE  tl,mbiztransactiontype biz\r\n      where\r\n      tv.leaveid=tl.leaveid\r\n      and tl.biztransactiontypeid=biz.biztransactiontypeid\r\n      and tl.TYPEOFLEAVE =1\r\n      and tl.ouid in(:ouid)\r\n      group by tv.employeeid,tv.LEAVETYPEID\r\n       ) pr\r\n    ON ( pr.EmployeeId =b.EMPLOYEEID and  pr.LeaveTypeId =b.LEAVETYPEID  )\r\n,\r\n MLEAVE c, \r\n       MGCM e,\r\n       MDEPARTMENT f,\r\n       MGCM g \r\n       ,MGCM bank \r\n       ,mbankbranch bankbranch \r\n       ,MORGANIZATIONUNIT ou,TRELIEVING rel\r\n where a.EMPLOYEEID=b.employeeid\r\n and b.leavetypeid=c.LEAVEID\r\n and dd.LEAVETYPEID=c.leaveid\r\n --and c.ISENCASHABLE=0\r\n  and c.LEAVETYPE=1--Paid Leave\r\n --AND a.WORKOUID=:ouid\r\n  --and a.EMPLOYEEID=14999995\r\n  AND a.DESIGNATIONID = e.GCMID\r\n  AND a.DEPARTMENTID = f.DEPARTMENTID\r\n  and bankbranch.BANKID = bank.GCMID\r\n  and a.employeeBANKBRANCHID = bankbranch.bankbranchid\r\n  And a.UNITID = g.GCMID \r\n       AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)\r\n  And a.WORKOUID = ou.OUID \r\n";

                    }
                    // Sums balances over each employee's paid leave types. BalanceAmount is
                    // rounded to whole units. :tablename is substituted with an empty string, so
                    // no extra column follows BalanceAmount. The GROUP BY is appended only after
                    // the criteria, because criteria text must land in the WHERE clause.
                    if (Type == 1)
                    {
                        QueryText = " select \r\n a.EMPLOYEEID as EmployeeId, \r\n a.EMPLOYEECODE as  EmployeeCode, \r\n a.EMPLOYEENAME as EmployeeName, \r\ne.GCMID            AS DesignationId,\r\ne.GCMCODE           AS DesignationCode,\r\ne.GCMNAME           AS DesignationName,\r\nf.DEPARTMENTID      AS DepartmentId,\r\nf.DEPARTMENTCODE    AS DepartmentCode,\r\nf.DEPARTMENTNAME    AS DepartmentName,\r\ng.GCMID             AS UnitId,\r\ng.GCMCODE           AS UnitCode,\r\ng.GCMNAME           AS UnitName,\r\na.dateofjoining     AS DateOfJoining,\r\na.dateofresignation AS DateofResignation,\r\na.dateofjoining     AS DateofConfirmation,\r\n  SUM(b.Alloted) as LeaveAlloted,\r\n  SUM(b.Taken) as LeaveTaken,\r\n sum(b.LeaveBalance) as LeaveBalance,\r\n ROUND(sum(b.LeaveBalance*isnull(vvv.LeaveSalary,0)*(C.LEAVESALARYPERCENT/100)),0) as BalanceAmount\r\n:tablename\r\nfrom\r\n MEMPLOYEE a\r\ncross apply (select * from VLEAVEBALANCE b where a.EMPLOYEEID=b.employeeid)b\r\nouter apply (Select * from #TEMPLEAVESALARY vvv where LeaveId=b.LeaveTypeId and employeeid=a.employeeid)vvv\r\n,MLEAVE c,\r\n  MGCM e,\r\n   MDEPARTMENT f,\r\n   MGCM g,TRELIEVING rel\r\n,MORGANIZATIONUNIT ou\r\n where a.EMPLOYEEID=b.employeeid\r\n and b.leavetypeid=c.LEAVEID\r\n-- AND a.WORKOUID=:ouid\r\n  and c.LEAVETYPE=1--Paid Leave\r\n  --and a.EMPLOYEEID=14999995\r\n       AND a.DESIGNATIONID = e.GCMID\r\n       AND a.DEPARTMENTID = f.DEPARTMENTID\r\n       AND a.UNITID = g.GCMID \r\n  AND a.DESIGNATIONID = e.GCMID\r\n  AND a.DEPARTMENTID = f.DEPARTMENTID\r\n  AND a.UNITID = g.GCMID \r\n  and a.WORKOUID=ou.OUID \r\n AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)\r\n";
                    }
                    

                    // MLEAVE joins on 1=1, so every active employee (employeestatus 0) is paired
                    // with every leave whose ISENCASHABLE is 0, and leave details are limited to
                    // the quoted period. Opening nets all days before the period start.
                    // LeaveBalance = opening + alloted - taken + the period's TYPEOFLEAVE 2 days.
                    // Example: opening 10, alloted 2, taken 3 and 4 encashed days give 13; with a
                    // one-day salary of 1000 at 50 percent, PercentageSalary is 500 and
                    // BalanceLeaveAmount is 4*500=2000.
                    if (Type == 2)
                    {
                        QueryText = "select \r\n         emp.EMPLOYEEID                                          AS EmployeeId,\r\n         emp.EMPLOYEECODE                                        AS EmployeeCode,\r\n         emp.EMPLOYEENAME                                        AS EmployeeName,\r\n         dep.DEPARTMENTCODE as DepartmentCode,\r\n         dep.DEPARTMENTNAME  as DepartmentName,\r\n         desg.GCMCODE  as DesignationCode,\r\n         desg.GCMNAME   as DesignationName,\r\nemp.dateofjoining     AS DateOfJoining,\r\n         Isnull(Max(opening.opening), 0)                       AS Opening,\r\n         Sum(CASE\r\n               WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n               ELSE 0\r\n             END)                                              LeaveAlloted,\r\n         Sum(CASE\r\n               WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n               ELSE 0\r\n             END)                                              LeaveTaken,\r\n cast(0.0000  as Numeric(18,4))                as  OriginalBalance,\r\n         (Isnull(Max(opening.opening), 0) + Sum(CASE\r\n                                                 WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n                                                 ELSE 0\r\n                                               END) - Sum(CASE\r\n                                                            WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n                                                            ELSE 0\r\n                                                          END))+ (sum (case when a.TYPEOFLEAVE =2 and b.LEAVEDATE between ':periodfromdate' and  ':periodtodate' then B.NUMBEROFDAYS else 0 end )) LeaveBalance,\r\n        max(isnull(basicpay.BasicPay,0)) as BasicPay,\r\n        max(isnull(vvv.OneDaySalary,0)) as DaySalary,\r\n  max(isnull(vvv.OneDaySalary,0))*max(e.LEAVESALARYPERCENT/100) as PercentageSalary,\r\n  sum (case when a.TYPEOFLEAVE =2 and b.LEAVEDATE between ':periodfromdate' and  ':periodtodate' then B.NUMBEROFDAYS else 0 end ) as Encashmentleave,\r\n  sum (case when a.TYPEOFLEAVE =2 and b.LEAVEDATE between ':periodfromdate' and  ':periodtodate' then B.NUMBEROFDAYS else 0 end )*(max(isnull(vvv.OneDaySalary,0))*max(e.LEAVESALARYPERCENT/100)) as BalanceLeaveAmount,\r\n  e.leavecode as LeaveCode,e.LEAVENAME as LeaveName\r\nfrom   MEMPLOYEE emp\r\n        Left outer join  MLEAVE E on (  1=1)\r\n       LEFT OUTER JOIN TLEAVEDETAIL B\r\n         ON (E.LEAVEID=B.LEAVETYPEID AND emp.employeeid = b.employeeid  AND B.LEAVEDATE >= ':periodfromdate' AND B.LEAVEDATE <= ':periodtodate' and e.LEAVEID=B.LEAVETYPEID )\r\n       LEFT OUTER JOIN TLEAVE A\r\n         ON ( A.LEAVEID = B.LEAVEID  AND a.STATUS IN ( 0, 1 ) AND A.OUId IN( :ouid ))\r\n       OUTER apply (SELECT Sum(CASE\r\n                                 WHEN MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID = -1399999898 THEN TLEAVEDETAIL.NUMBEROFDAYS\r\n                                 ELSE -1 * TLEAVEDETAIL.NUMBEROFDAYS\r\n                               END) opening\r\n                    FROM   TLEAVEDETAIL,\r\n                           TLEAVE,\r\n                           MBIZTRANSACTIONTYPE\r\n                    WHERE  EMPLOYEEID = emp.EMPLOYEEID\r\n                           AND LEAVETYPEID = e.LEAVEID\r\n                           AND TLEAVEDETAIL.LEAVEDATE < ':periodfromdate'\r\n                           AND TLEAVEDETAIL.LEAVEID = TLEAVE.LEAVEID\r\n                           AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID\r\n                           AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 )) opening\r\n       Left outer join  MBIZTRANSACTIONTYPE C on (  A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID   AND C.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 ))\r\n      outer apply (Select * from #temp where ouid=emp.workouid and employeeid=emp.employeeid)basicpay \r\nouter apply (SELECT  vvv.EMPLOYEEID,  vvv.EMPLOYEECODE,  vvv.EMPLOYEENAME,  vvv.WORKOUID, vvv.LEAVEID, vvv.LEAVECODE, vvv.LEAVENAME , vvv.LEAVESALARY as OneDaySalary        FROM   #TEMPLEAVESALARY vvv where  vvv.LeaveId=b.LeaveTypeId and  vvv.employeeid=emp.employeeid)vvv,\r\n       MDEPARTMENT dep,MGCM desg\r\n      ,MORGANIZATIONUNIT ou \r\nwhere  1 = 1\r\nand emp.employeestatus in(0)\r\nand emp.DEPARTMENTID =dep.DEPARTMENTID \r\nand emp.DESIGNATIONID =desg.GCMID  \r\n and emp.WORKOUID=ou.OUID \r\nand e.ISENCASHABLE =0  \r\n";
                    }

                    // Criteria are applied twice, first from the request and then from the user's
                    // own criteria in LoginDTO. Both are applied before any GROUP BY, HAVING or
                    // ORDER BY text is appended.
                    if (Type != 2)
                    {
                        QueryText = this.ApplyEmployeeLeaveBalanceSqlCriteria(QueryText, CriteriaDTO, LoginDTO);

                        QueryText = this.ApplyEmployeeLeaveBalanceSqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);

                    }

                    // Type 2 uses the leave-salary criteria helper instead of the balance helper,
                    // again with the request criteria first and the user criteria second.
                    if (Type == 2)
                    {
                        QueryText = this.ApplyEmployeeLeaveSalarySqlCriteria(QueryText, CriteriaDTO, LoginDTO);

                        QueryText = this.ApplyEmployeeLeaveSalarySqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }

                    if (Type == 1)
                    {
                        // Ordering by employee id gives the paged query a fixed row order, so
                        // pages do not overlap between calls.
                        QueryText = QueryText + "\r\n GROUP BY a.EMPLOYEEID,a.EMPLOYEECODE,a.EMPLOYEENAME,e.GCMID,e.GCMCODE,e.GCMNAME,f.DepartmentId,f.departmentCode,f.departmentname,g.GCMID,g.GCMCODE,g.GCMNAME ,a.dateofjoining,a.dateofresignation,a.dateofjoining";
                        QueryText = QueryText + "\r\n order by A.EmployeeId";
  
                    }
                    if (Type == 2)
                    {
                        QueryText = QueryText + "\r\ngroup by emp.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,e.leavecode,e.LEAVENAME, emp.dateofjoining,dep.DEPARTMENTCODE ,dep.DEPARTMENTNAME,desg.GCMCODE,desg.GCMNAME ";
                        // When the encashment criterion is "0", only employee and leave groups
                        // with at least one TYPEOFLEAVE 2 detail in the period are kept. The
                        // HAVING clause has to sit between the GROUP BY and the ORDER BY appended
                        // next.
                        if (EncashmentLeave == "0")
                        {
                            QueryText = QueryText + "having  sum (case when a.TYPEOFLEAVE =2 and b.LEAVEDATE between ':periodfromdate' and  ':periodtodate' then 1 else 0 end )>0 \r\n";
                        }
                        QueryText = QueryText + "\r\norder by dep.DEPARTMENTCODE,emp.EMPLOYEECODE\r\n";
                    }
                    // ouid becomes the user's work OU, used in the Type 0 prorata filter and the
                    // Type 2 leave joins. tablename becomes empty, and noofdays and the period
                    // dates fill their placeholders wherever they occur.
                    string[] key = { "ouid", "tablename", "noofdays", "periodfromdate", "periodtodate" };
                    object[] newvalue = { LoginDTO.WorkOUId,"",  NoOfDays, From_date, To_date };
                    QueryText = comFun.ChangedByNamedParam(QueryText, key, newvalue);
                    QueryText = comFun.ChangedByNamedParam(QueryText, key, newvalue);

                    // The query runs on the same session so #TEMPLEAVESALARY and #temp are
                    // visible. FromNumber and MaxResult select the page.
                    EmployeeLeaveBasedSalaryDTO = igenericDAL.ExceuteSelectQuerySameSession<EmployeeLeaveBasedSalaryDTO>(QueryText, LoginDTO, FromNumber, MaxResult, null);

                }
                else
                {
                    // If Type is not 0, 1 or 2, no count query is chosen here and count below
                    // stays 0.
                    string QueryText = "";
                    if (Type == 0)
                    {
                        // Counts joined employee and leave-balance rows rather than distinct
                        // employees, using the same join and filters as the Type 0 report, without
                        // the temp tables.
                        QueryText = " select \r\n count(a.EMPLOYEEID)\r\nfrom\r\n MEMPLOYEE a ,VLEAVEBALANCE b,MLEAVE c, \r\n  MGCM e,\r\n   MDEPARTMENT f,\r\n   MGCM g\r\n   ,MGCM bank \r\n   ,mbankbranch bankbranch,TRELIEVING rel \r\n  ,MORGANIZATIONUNIT ou \r\n where a.EMPLOYEEID=b.employeeid\r\n and b.leavetypeid=c.LEAVEID\r\n --and c.ISENCASHABLE=0\r\n --AND a.WORKOUID=:ouid\r\n  --and a.EMPLOYEEID=14999995\r\n  and c.LEAVETYPE=1--Paid Leave\r\n  AND a.DESIGNATIONID = e.GCMID\r\n  AND a.DEPARTMENTID = f.DEPARTMENTID\r\n  and bankbranch.BANKID = bank.GCMID\r\n  and a.employeeBANKBRANCHID = bankbranch.bankbranchid\r\n  AND a.UNITID = g.GCMID \r\n  and a.WORKOUID=ou.OUID\r\n AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)\r\n";
                    }

                    if (Type == 2)
                    {
                        // Wraps the Type 2 aggregate as derived table a, so the count is the
                        // number of employee and leave groups. The GROUP BY, optional HAVING and
                        // the closing ")a" are appended after the criteria below.
                        QueryText = "select \r\n count(a.EmployeeId) as EmployeeId\r\nfrom  \r\n(select \r\n         emp.EMPLOYEEID                                          AS EmployeeId,\r\n         emp.EMPLOYEECODE                                        AS EmployeeCode,\r\n         emp.EMPLOYEENAME                                        AS EmployeeName,\r\n         dep.DEPARTMENTCODE as DepartmentCode,\r\n         dep.DEPARTMENTNAME  as DepartmentName,\r\n         desg.GCMCODE  as DesignationCode,\r\n         desg.GCMNAME   as DesignationName,\r\n         Isnull(Max(opening.opening), 0)                       AS Opening,\r\n         Sum(CASE\r\n               WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n               ELSE 0\r\n             END)                                              AllotedLeave,\r\n         Sum(CASE\r\n               WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n               ELSE 0\r\n             END)                                              TakenLeave,\r\n         Isnull(Max(opening.opening), 0) + Sum(CASE\r\n                                                 WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n                                                 ELSE 0\r\n                                               END) - Sum(CASE\r\n                                                            WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n                                                            ELSE 0\r\n                                                          END) LeaveBalance,\r\n  e.leavecode as LeaveCode,e.LEAVENAME as LeaveName\r\nfrom   MEMPLOYEE emp\r\n        Left outer join  MLEAVE E on (  1=1)\r\n       LEFT OUTER JOIN TLEAVEDETAIL B\r\n         ON (E.LEAVEID=B.LEAVETYPEID AND emp.employeeid = b.employeeid  AND B.LEAVEDATE >= ':periodfromdate' AND B.LEAVEDATE <= ':periodtodate' )\r\n       LEFT OUTER JOIN TLEAVE A\r\n         ON ( A.LEAVEID = B.LEAVEID  AND a.STATUS IN ( 0, 1 ) AND A.OUId IN( :ouid ))\r\n       OUTER apply (SELECT Sum(CASE\r\n                                 WHEN MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID = -1399999898 THEN TLEAVEDETAIL.NUMBEROFDAYS\r\n                                 ELSE -1 * TLEAVEDETAIL.NUMBEROFDAYS\r\n                               END) opening\r\n                    FROM   TLEAVEDETAIL,\r\n                           TLEAVE,\r\n                           MBIZTRANSACTIONTYPE\r\n                    WHERE  EMPLOYEEID = emp.EMPLOYEEID\r\n                           AND LEAVETYPEID = e.LEAVEID\r\n                           AND TLEAVEDETAIL.LEAVEDATE < ':periodfromdate'\r\n                           AND TLEAVEDETAIL.LEAVEID = TLEAVE.LEAVEID\r\n                           AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID\r\n                           AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 )) opening\r\n       Left outer join  MBIZTRANSACTIONTYPE C on (  A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID   AND C.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 ))\r\n      , MDEPARTMENT dep,MGCM desg\r\n    ,MORGANIZATIONUNIT ou\r\nwhere  1 = 1\r\nand emp.employeestatus in(0)\r\nand emp.DEPARTMENTID =dep.DEPARTMENTID \r\nand emp.DESIGNATIONID =desg.GCMID  \r\nand emp.WORKOUID=ou.OUID  \r\nand e.ISENCASHABLE =0  \r\n";
                    }

                    if (Type == 1)
                    {
                        // Selects only employee ids. A GROUP BY matching the Type 1 report is
                        // appended later, so the number of returned rows equals the number of
                        // report rows.
                        QueryText = " select \r\n  a.EMPLOYEEID\r\nfrom\r\n MEMPLOYEE a ,VLEAVEBALANCE b,MLEAVE c, \r\n  MGCM e,\r\n   MDEPARTMENT f,\r\n   MGCM g,TRELIEVING rel \r\n ,MORGANIZATIONUNIT ou   \r\n where a.EMPLOYEEID=b.employeeid\r\n and b.leavetypeid=c.LEAVEID\r\n-- and c.ISENCASHABLE=0\r\n --AND a.WORKOUID=:ouid\r\n  and c.LEAVETYPE=1--Paid Leave\r\n  --and a.EMPLOYEEID=14999995\r\n  AND a.DESIGNATIONID = e.GCMID\r\n  AND a.DEPARTMENTID = f.DEPARTMENTID\r\n  AND a.UNITID = g.GCMID \r\n  and a.WORKOUID=ou.OUID  \r\n AND rel.EMPLOYEEID=a.employeeId and rel.SETTLEMENTTYPE in (1,2)\r\n";
                    }

                    if (Type != 2)
                    {
                        QueryText = this.ApplyEmployeeLeaveBalanceSqlCriteria(QueryText, CriteriaDTO, LoginDTO);

                        QueryText = this.ApplyEmployeeLeaveBalanceSqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);

                    }
                    if (Type == 2)
                    {
                        QueryText = this.ApplyEmployeeLeaveSalarySqlCriteria(QueryText, CriteriaDTO, LoginDTO);

                        QueryText = this.ApplyEmployeeLeaveSalarySqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }
                    if (Type == 2)
                    {
                        QueryText = QueryText + "\r\ngroup by emp.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,e.leavecode,e.LEAVENAME, emp.dateofjoining,dep.DEPARTMENTCODE ,dep.DEPARTMENTNAME,desg.GCMCODE,desg.GCMNAME ";
                        if (EncashmentLeave == "0")
                        {
                            QueryText = QueryText + "having  sum (case when a.TYPEOFLEAVE =2 and b.LEAVEDATE between ':periodfromdate' and  ':periodtodate' then 1 else 0 end )>0 \r\n";
                        }
                        QueryText = QueryText + ")a\r\n";
                    }
                    // Only the placeholders used by the count queries are substituted. noofdays
                    // and tablename do not occur in them.
                    string[] key = { "ouid", "periodfromdate", "periodtodate" };
                    object[] newvalue = { LoginDTO.WorkOUId, From_date, To_date };
                    QueryText = comFun.ChangedByNamedParam(QueryText, key, newvalue);
                    QueryText = comFun.ChangedByNamedParam(QueryText, key, newvalue);

                    int count = 0;
                    // Types 0 and 2 get their count from a single count query.
                    if (Type == 0)
                    {
                        count = igenericDAL.TotalCountSql(QueryText, LoginDTO, true);
                    }

                    if (Type == 2)
                    {
                        count = igenericDAL.TotalCountSql(QueryText, LoginDTO, true);
                    }
                    // Type 1 counts by running the grouped query unpaged (-1, -1) and taking the
                    // number of rows returned, so every group is loaded into memory.
                    if (Type == 1)
                    {
                        QueryText = QueryText + "\r\n GROUP BY a.EMPLOYEEID,a.EMPLOYEECODE,a.EMPLOYEENAME,e.GCMID,e.GCMCODE,e.GCMNAME,f.DepartmentId,f.departmentCode,f.departmentname,g.GCMID,g.GCMCODE,g.GCMNAME ,a.dateofjoining,a.dateofresignation,a.dateofjoining";
                        IList ilist = igenericDAL.ExceuteSelectQuery(QueryText, LoginDTO, -1, -1, null);
                        count = ilist.Count;
                    }
                    // The count result is a list with a single DTO whose only value set here is
                    // TotalCount.
                    EmployeeLeaveBasedSalaryDTO = new List<EmployeeLeaveBasedSalaryDTO>();
                    EmployeeLeaveBasedSalaryDTO CountDTO = new EmployeeLeaveBasedSalaryDTO();
                    CountDTO.TotalCount = count;
                    EmployeeLeaveBasedSalaryDTO.Add(CountDTO);
                }
                // Commits after either branch, once the temp-table batches and the report or count
                // query have all succeeded.
                igenericDAL.Commit();

                return EmployeeLeaveBasedSalaryDTO;
            }
            catch (Exception exp)
            {
                // igenericDAL is null when the failure happened during criteria parsing, before
                // the DAL was created, so the rollback is skipped.
                if (igenericDAL != null)
                    igenericDAL.Rollback();
                throw exp;
            }
            finally
            {
                // Only clears local references. The list already returned to the caller is
                // unaffected.
                igenericDAL = null;
                EmployeeLeaveBasedSalaryDTO = null;

                comFun = null;
            }
        }


    }

    #endregion public class PayProcessDAL
}
