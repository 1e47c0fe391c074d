/*
 * Builds and runs the SQL for an employee strength report and returns the rows as JSON, or a row
 * count as text when Count is true. GetEmployeeStrengthReport first reads the filter values from
 * the first criteria section. It then picks a SQL text by ReportType and, for ReportType 0, by
 * GroupType, and appends the access-rights filter and the clauses produced by the
 * ApplyEmployeeStrength* helpers. Placeholders such as :payperiodid and :userid are filled either
 * by string Replace just before an intermediate statement runs, or by the two final
 * ChangedByNamedParam passes. Some groupings run several statements through one LazyDAO to fill
 * temp tables that a later select reads, so their order matters. KeepIdListCharacters trims every
 * id filter before it is spliced into the SQL.
 */
using System;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using System.Collections.Generic;
using System.Data;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Event;
using System.Linq;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {

        /// <summary>
        /// ReportType 0 returns grouped summaries, with GroupType choosing the grouping. ReportType
        /// 1, 2 and 3 list employees whose joining, resignation or confirmation date falls inside a
        /// pay period. ReportType 4 lists process records with no date test. With Count true, the
        /// matching count query runs through TotalCountSql instead, and the result is returned as a
        /// string.
        /// </summary>
        public string GetEmployeeStrengthReport(int ReportType, int GroupType, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // CommonFunction supplies the epoch-to-date conversion, the named-placeholder
            // substitution and the JSON serialization used further down.
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            // LazyDAO stays null until the criteria have been parsed. The catch block tests it, so
            // an exception raised while reading criteria is rethrown without a rollback.
            IGenericLazyLoadingFrameDAL LazyDAO = null;
            IGenericFrameDAL DAO = new GenericNhibernateFrameDAL();


            try
            {
                // Every placeholder value starts as an empty string, and bank charges start at 0.
                // A criterion that is not supplied therefore substitutes nothing into its
                // placeholder, and the PayPeriodId == "" checks below can detect a missing pay
                // period.
                string query = string.Empty; string query1 = string.Empty; string fromdate = string.Empty; string todate = string.Empty;
                string OUId = string.Empty; string fields = string.Empty;
                // payconfigreplace, unitreplace and oureplace do not hold raw values. They hold
                // ready-made " and ..." SQL fragments that are substituted whole for their
                // placeholders, so an empty fragment simply drops that condition.
                string PayPeriodId = string.Empty; string PayConfigId = string.Empty; string WorkOUId = string.Empty;string payconfigreplace= string.Empty; string unitreplace = string.Empty; string oureplace = string.Empty; string employeebankbranchid= string.Empty;decimal bankscharges = 0;
                // A null criteria object is rejected before any database object is created. Later
                // code indexes into CriteriaDTO without further null checks.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }

                // Only SectionCriteriaList[0] is read. An empty section list throws from the
                // indexer and reaches the catch while LazyDAO is still null. Field names are
                // lower-cased before comparison, so matching ignores case. A repeated field
                // overwrites plain values, but it appends a second clause to the accumulated
                // fragments.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    // Dates arrive in FieldValue as epoch numbers and are converted with
                    // FromEpoch. They are formatted as yyyy/MM/dd with the invariant culture so
                    // the text does not depend on the server locale. Non-numeric input makes
                    // Convert.ToInt64 throw FormatException.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        todate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        fromdate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // A "fields" value from the criteria is overwritten by each ReportType 0
                    // grouping that defines its own select list. It reaches the substitution
                    // arrays only when the chosen branch does not assign fields.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "fields")
                    {
                        fields = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    // Id lists go through KeepIdListCharacters because they are concatenated into
                    // SQL "in (...)" lists. For example, "12, -3;x" becomes "12, -3".
                    // Convert.ToString turns a null FieldValue into an empty string, so a missing
                    // value reads as "not supplied".
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid")
                    {
                        OUId = KeepIdListCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid")
                    {
                        PayPeriodId = KeepIdListCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigid")
                    {
                        // Along with the bare list, a " and  p.payconfigid in(...)" fragment is
                        // built for :payconfigreplace, which the GroupType 5 summaries use.
                        // PayConfigId itself feeds the :payconfigid placeholders.
                        PayConfigId = KeepIdListCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        payconfigreplace = payconfigreplace + " and  p.payconfigid in(" + PayConfigId + ")"; 
                    }

                    // "ouid" is tested a second time here, so the same value is stored again and
                    // two fragments are built from it. For OUId "5", unitreplace becomes " and
                    // gcmid = cast( 5 as Varchar(200)) " and oureplace gains " and  p.ouid in(5)".
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        OUId = KeepIdListCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        unitreplace = unitreplace + " and gcmid = cast( " + OUId + " as Varchar(200)) ";
                        oureplace = oureplace + " and  p.ouid in(" + OUId + ")";
                    }
                    // WorkOUId also appends to oureplace. When both ouid and WorkOUId are
                    // supplied, the fragment holds two p.ouid conditions and a row must meet both.
                    // GroupType 7 to 11 use WorkOUId, not OUId, for their own :ouid placeholder.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "WorkOUId".ToLower())
                    {
                        WorkOUId = KeepIdListCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        oureplace = oureplace + " and  p.ouid in(" + WorkOUId + ")";
                    }
                    // Several GroupType 5 client branches and GroupType 9 to 11 overwrite
                    // employeebankbranchid with a fixed id. The value read here survives only on
                    // the other paths.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeebankbranchid")
                    {
                        employeebankbranchid = KeepIdListCharacters(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                    }
                    // Parsed with Convert.ToDecimal, so non-numeric text throws FormatException.
                    // The value is later substituted for :bankcharges, which appears only inside
                    // the GroupType 9 to 11 select lists.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "bankcharges")
                    {
                        bankscharges = Convert.ToDecimal(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                }

                // The DAO is created only after parsing succeeds. Every statement below runs
                // through this one object, including the ones that create temp tables for
                // GroupType 4 and 8.
                LazyDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // This check sits before the Count split, so a ReportType 0 request without a pay
                // period fails on the count path as well. The per-group checks inside the data
                // path repeat the same test.
                if (ReportType == 0)
                {
                    if (PayPeriodId == "")
                    {
                        throw new NotFoundException("Please Select PayPeriod from filter");
                    }
                }

                // On the data path each branch builds a full select with detail columns. The else
                // branch further down builds "count (a.employeeid)" queries for TotalCountSql.
                if (!Count)
                {
                    if (ReportType == 0)
                    {
                        // GroupType 0 yields one row per organization unit (p.ouid) and pay
                        // period.
                        if (GroupType == 0)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            // fields replaces :fields ahead of the fixed columns, so it must end
                            // with a comma for the select to parse.
                            fields = @"p.ouid as Id,ou.ORGANIZATIONUNITCODE as Code,ou.ORGANIZATIONUNITNAME as Name,
";
                            // In the prev apply, DATEADD(MONTH, DATEDIFF(MONTH, 0, x)-1, 0) gives
                            // day 1 of the month before x's month. DATEADD(MONTH, DATEDIFF(MONTH,
                            // -1, y)-1, -1) gives the last day of the month before y's month. If
                            // the selected period covers month M, prev therefore counts process
                            // records of the same OU and pay configuration in periods lying inside
                            // month M-1. The apply value repeats on every row of a group, so the
                            // select takes its MAX rather than its SUM.
                            query = @"select
     :fields
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
     COUNT (a.EMPLOYEEID ) as Total,
     sum(isnull(att.num,0)) as AttendanceCount,
     max(ISNULL(prev.num,0)) Prev,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur     
From
    tpayprocess p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND WORKOUID = p.OUID) curdel
						   OUTER apply (SELECT Count(*) num
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr
                    WHERE  1 = 1
                            and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att,
        MEMPLOYEE  a,
    MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
    and a.UNITID =g.GCMID 
and p.payperiodid in (:payperiodid)
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            // The helper runs first with the request criteria and then with the
                            // user's stored criteria, while the text still ends inside the where
                            // clause. The access-rights, group by and order by pieces are appended
                            // only afterwards, so any added condition must go before the group by.
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                            // Keeps only organization units listed for the user in
                            // MUSERACCESSRIGHTS. :userid is filled with LoginDTO.UserId by the
                            // final named-placeholder pass.
                            query = query + @"and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            query = query + @"   and ou.OUID <>-1
";
                            // The pay period columns are part of the grouping, so selecting
                            // several periods gives one row per unit per period, ordered by unit
                            // code.
                            query = query + @"group by p.ouid,ou.ORGANIZATIONUNITCODE,ou.ORGANIZATIONUNITNAME,pay.payperiodid,pay.payperiodcode,pay.payperiodname
";
                            query = query + @"order by ou.ORGANIZATIONUNITCODE
";

                        }

                        // GroupType 1 groups by the employee's unit (a.unitid) and takes its code
                        // and name from MGCM.
                        if (GroupType == 1)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            // As in every grouping, the Id, Code and Name aliases are taken from
                            // the grouped entity, here the unit.
                            fields = @"a.unitid as Id,g.gcmcode as Code,g.gcmname as Name,
";
                            // Columns repeat GroupType 0. Total counts process rows,
                            // AttendanceCount sums each row's attendance records, ESI and PF count
                            // rows whose flag is 0, Confirmed counts ISCONFIRMED 0 and Trainee
                            // counts 1, Cash counts PAYMODE 0 and Bank counts 2, and Cur counts
                            // joinings inside the period. The tables are combined by cross apply
                            // over whole tables and joined through the where conditions. The
                            // curdel and prev applies are tied to the unit through g.GCMID rather
                            // than to p.OUID.
                            query = @"select
     :fields
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
     COUNT (a.EMPLOYEEID ) as Total,
     sum(isnull(att.num,0)) as AttendanceCount,
     max(ISNULL(prev.num,0)) Prev,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur     
From
  MEMPLOYEE  a
cross apply(select * from MORGANIZATIONUNIT ) ou
cross apply(select * from MPAYPERIOD) pay
cross apply(select * from MGCM where 1=1  ) g
cross apply( select *from tpayprocess) p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
and a.UNITID=g.GCMID
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND unitid = a.unitid) curdel
						   OUTER apply (SELECT Count(*) num
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr,
MEMPLOYEE ee
                    WHERE  1 = 1
                           -- and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
and ee.UNITID=g.GCMID
and prev.EMPLOYEEID=ee.EMPLOYEEID
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
    and a.UNITID =g.GCMID 
and p.payperiodid in (:payperiodid)
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                            query = query + @"and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            query = query + @"   and a.unitid <>-1
";
                            // The grouping carries the pay period, so there is one row per unit
                            // and period, ordered by unit code.
                            query = query + @"group by a.unitid,g.gcmcode,g.gcmname,pay.payperiodid,pay.payperiodcode,pay.payperiodname
";
                            query = query + @"order by g.gcmcode
";

                        }
                        // GroupType 2 groups by department within pay configuration. It is the
                        // only grouping whose rows are adjusted in C# afterwards, using totals
                        // from query1.
                        if (GroupType == 2)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            fields = @"dt.departmentid as Id,dt.departmentcode as Code,dt.departmentname as Name,
";
                            // SlNo numbers the grouped rows in pay configuration code and
                            // department name order. Prev and PrevSalary come only from periods
                            // with periodtype 0 and internal records, and they are 0 otherwise.
                            // TotalCount adds them to the current figures: 40 current rows plus 38
                            // previous gives 78 for a type 0 period, but 40 for any other type.
                            // CurrentSalary sums totalearnings.
                            query = @"select
     :fields
ROW_NUMBER() Over (Order by mp.PAYCONFIGURATIONCODE,dt.departmentname) as SlNo,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
p.payconfigid as PayConfigId,
mp.PAYCONFIGURATIONCODE as PayConfigCode,
mp.PAYCONFIGURATIONname  as PayConfigName,
     COUNT (a.EMPLOYEEID ) as Total,
     sum(isnull(att.num,0)) as AttendanceCount,
     case when pay.periodtype=0 then max(ISNULL(prev.num,0)) else 0 end Prev,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur,     
sum(p.totalearnings) as CurrentSalary,     
case when pay.periodtype=0 then max(prev.PrevSalary) else 0 end as PrevSalary  ,   
sum(p.totalearnings) + case when pay.periodtype=0 then max(prev.PrevSalary) else 0 end as TotalSalary,
COUNT (a.EMPLOYEEID ) +case when pay.periodtype=0 then max(ISNULL(prev.num,0)) else 0 end as TotalCount
From
MEMPLOYEE  a
cross apply(select * from MORGANIZATIONUNIT )ou
cross apply(select * from MPAYCONFIGURATION )mp
cross apply(select * from MPAYPERIOD) pay
cross apply(select * from MGCM where 1=1  )g
cross apply(select * from MDEPARTMENT  where 1=1  )dt
 cross apply( select *from tpayprocess) p
OUTER apply (SELECT Count(*) num,SUM(prev.TOTALEARNINGS) as PrevSalary
                   FROM   TPAYPROCESS prev,
                          MPAYPERIOD pay,
						   MPAYPERIOD curr,
MEMPLOYEE ee
                   WHERE  1 = 1
                           and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
and a.DEPARTMENTID =ee.DEPARTMENTID 
and prev.EMPLOYEEID=ee.EMPLOYEEID
 and curr.PAYPERIODID in (:payperiodid)
 AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
 AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
and pay.PERIODTYPE=0
and  prev.isinternal=1
 ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
    and a.UNITID =g.GCMID 
and a.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
and p.payperiodid in (:payperiodid)
and p.isinternal=1
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                            query = query + @"   and ou.OUID <>-1
";
                            query = query + @"and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            // pay.periodtype is grouped because the select uses it outside an
                            // aggregate in its case expressions, and the group by must list it for
                            // the statement to be valid.
                            query = query + @"group by dt.departmentid,dt.departmentcode,dt.departmentname,pay.periodtype,pay.payperiodid,pay.payperiodcode,pay.payperiodname,mp.PAYCONFIGURATIONCODE,mp.PAYCONFIGURATIONNAME,p.payconfigid
";
                            query = query + @"order by mp.PAYCONFIGURATIONCODE,dt.departmentname
";

                            // query1 produces one row per pay period and pay configuration with
                            // TotalEmployee, TotalPrevEmployee, TotalCurrentSalary and
                            // TotalPrevSalary. The C# code after execution matches these rows to
                            // the main rows by PayConfigId to fill in totals and percentage
                            // denominators.
                            query1 = @"select
p.payconfigid as PayConfigId,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
     COUNT (a.EMPLOYEEID ) as TotalEmployee,
     sum(isnull(att.num,0)) as AttendanceCount,
     max(ISNULL(prev.num,0)) TotalPrevEmployee,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur,     
sum(p.totalearnings) as TotalCurrentSalary,     
max(prev.PrevSalary) as TotalPrevSalary     
From
    tpayprocess p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND WORKOUID = p.OUID) curdel
						   OUTER apply (SELECT Count(*) num,sum(prev.TOTALEARNINGS) as PrevSalary
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr
                    WHERE  1 = 1
                            and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att,
        MEMPLOYEE  a,
    MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
    and a.UNITID =g.GCMID 
and p.payperiodid in (:payperiodid)
 and p.isinternal=1  
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
    and p.PAYPERIODID =pay.PAYPERIODID 
";


                            query1 = ApplyEmployeeStrengthSummary(query1, CriteriaDTO, LoginDTO);
                            query1 = ApplyEmployeeStrengthSummary(query1, LoginDTO.UserCriteriaDTO, LoginDTO);
                            query1 = query1 + @"and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            // Grouping on p.payconfigid gives the C# lookup one row per
                            // configuration and period. If several periods are selected, the
                            // lookup takes the first row with a matching PayConfigId.
                            query1 = query1 + @"group by pay.payperiodid,pay.payperiodcode,pay.payperiodname,p.payconfigid
";
                        }

                        // GroupType 3 groups by the employee's pay mode within each pay period.
                        if (GroupType == 3)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            // PAYMODE 0, 1 and 2 map to the labels Cash, Cheque and Bank. Any
                            // other value yields NULL Code and Name, while Id keeps the raw
                            // number.
                            fields = @"a.PAYMODE as Id,case when a.PAYMODE=0 then 'Cash' when a.PAYMODE=1 then 'Cheque' when a.PAYMODE=2 then 'Bank' end as Code,case when a.PAYMODE=0 then 'Cash' when a.PAYMODE=1 then 'Cheque' when a.PAYMODE=2 then 'Bank' end as Name,
";
                            // The prev apply here matches the previous record's paymode to the
                            // current process row's paymode (p.paymode), not to a.PAYMODE, which
                            // drives the grouping. Like GroupType 2, it counts only type 0,
                            // internal previous periods. Unlike GroupType 2, it does not match on
                            // pay configuration.
                            query = @"select
     :fields
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
     COUNT (a.EMPLOYEEID ) as Total,
     sum(isnull(att.num,0)) as AttendanceCount,
     case when pay.periodtype=0 then max(ISNULL(prev.num,0)) else 0 end Prev,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur,     
sum(p.totalearnings) as CurrentSalary,     
case when pay.periodtype=0 then max(prev.PrevSalary) else 0 end as PrevSalary ,    
sum(p.totalearnings) + case when pay.periodtype=0 then max(prev.PrevSalary) else 0 end as TotalSalary,
COUNT (a.EMPLOYEEID ) +case when pay.periodtype=0 then max(ISNULL(prev.num,0)) else 0 end as TotalCount
From
    tpayprocess p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND WORKOUID = p.OUID) curdel
						   OUTER apply (SELECT Count(*) num,sum(prev.totalearnings) as PrevSalary
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr
                    WHERE  1 = 1
                            and prev.OUID=p.ouid
                           AND prev.PAYPERIODID = pay.PAYPERIODID
and p.paymode=prev.paymode
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
and pay.PERIODTYPE=0
and  prev.isinternal=1
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att,
        MEMPLOYEE  a,
    MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
    and a.UNITID =g.GCMID 
and p.payperiodid in (:payperiodid)
and p.isinternal=1
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                            query = query + @"   and ou.OUID <>-1
";
                            query = query + @"and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            // pay.periodtype is grouped for the same reason as in GroupType 2: the
                            // case expressions in the select read it outside an aggregate.
                            query = query + @"group by pay.payperiodid,pay.payperiodcode,pay.payperiodname,a.PAYMODE,pay.periodtype
";
                            query = query + @"order by pay.payperiodname,a.PAYMODE
";
                        }
                        // GroupType 4 returns particulars rows that compare previous-month and
                        // selected-period salary per pay configuration, each followed by a total
                        // row. The previous-month total is staged in the #temp table.
                        if (GroupType == 4)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            // The first statement stores the previous-month count, salary and
                            // period identity into #temp, keeping only rows where a previous
                            // period was found. The MAX calls inside the prev apply name that
                            // period. The grouping added below folds the repeated
                            // per-process-record values into distinct rows.
                            query = @" select
'' as Code,
''  as Name,
'Total' as Particulars,
prev.PrevPAYPERIODID as PayPeriodId,
prev.PrevPayPeriodCode as PayPeriodCode,
prev.PrevPayPeriodName  as PayPeriodName,
(ISNULL(prev.num,0)) TotalCount,
(prev.PrevSalary) as TotalSalary 
into #temp 
From
    tpayprocess p
		   OUTER apply (SELECT Count (*) num
    FROM   MEMPLOYEE a,MPAYPERIOD b
    WHERE  1 = 1
		--and p.EMPLOYEEID =a.EMPLOYEEID 
		       and b.PAYPERIODID in (:payperiodid)
               AND DATEOFRESIGNATION >= b.FROMDATE 
               AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
            AND WORKOUID = p.OUID) curdel
		   OUTER apply (SELECT Count(*) num,sum(prev.TOTALEARNINGS) as PrevSalary,max(prev.PAYPERIODID) as PrevPAYPERIODID,MAX(pay.PAYPERIODCODE ) as PrevPayPeriodCode,MAX(pay.Payperiodname) as PrevPayPeriodName
     FROM   TPAYPROCESS prev,
           MPAYPERIOD pay,
		   MPAYPERIOD curr,
		   MPAYCONFIGURATION pmp
    WHERE  1 = 1
            and prev.OUID=p.ouid
			 and prev.PAYCONFIGID=p.PAYCONFIGID
			 and pmp.PAYCONFIGURATIONID =prev.PAYCONFIGID
           AND prev.PAYPERIODID = pay.PAYPERIODID
		   and curr.PAYPERIODID in (:payperiodid)
          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
and pay.PERIODTYPE=0
and  prev.isinternal=1
          --group b
		   ) prev
OUTER apply (SELECT Count(*) num
             FROM   TMONTHLYATTENDANCE prev,
                   MPAYPERIOD pay
             WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                   AND prev.PAYPERIODID = pay.PAYPERIODID
                AND pay.PAYPERIODID in (:payperiodid)
       ) att,
 MEMPLOYEE  a,
 MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt,MPAYCONFIGURATION mp
where 1=1
and ou.OUID =p.ouid
and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
and p.PAYCONFIGID =mp.PAYCONFIGURATIONID 
   and a.UNITID =g.GCMID 
 and prev.PrevPAYPERIODID is not null
and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query = query + @"and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            // These placeholders are replaced by hand because ExceuteQuery runs
                            // this statement right away. The named-placeholder pass at the end
                            // only rewrites the final query text.
                            query = query.Replace(":payperiodid", PayPeriodId);
                            query = query.Replace(":userid", LoginDTO.UserId.ToString());
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);

                            query = query + @"   and ou.OUID <>-1
";
                            // The grouping lists the apply's count and salary expressions too, so
                            // each distinct combination of period, count and salary becomes one
                            // #temp row.
                            query = query + @"group by prev.PrevPAYPERIODID,prev.PrevPayPeriodCode  ,prev.PrevPayPeriodName,(ISNULL(prev.num,0)),(prev.PrevSalary)
";

                            // Creates #temp. The union built next reads #temp in its total branch,
                            // so this call must run before the final select on the same LazyDAO.
                            LazyDAO.ExceuteQuery(query, LoginDTO, null);
                            // The first union branch gives one row per pay configuration and
                            // previous period. Its label is "Salary for the month of " plus the
                            // previous period name. MAX collapses the apply values that repeat on
                            // every process row.
                            query = @" select
MP.PAYCONFIGURATIONCODE as Code,
MP.PAYCONFIGURATIONNAME  as Name,
case when prev.PrevPayPeriodName is null then 'NONE' else 
'Salary for the month of ' + prev.PrevPayPeriodName end as Particulars,
prev.PrevPAYPERIODID as PayPeriodId,
prev.PrevPayPeriodCode as PayPeriodCode,
prev.PrevPayPeriodName  as PayPeriodName,
max(ISNULL(prev.num,0)) TotalCount,
max(prev.PrevSalary) as TotalSalary 
From
    tpayprocess p
		   OUTER apply (SELECT Count (*) num
    FROM   MEMPLOYEE a,MPAYPERIOD b
    WHERE  1 = 1
		--and p.EMPLOYEEID =a.EMPLOYEEID 
		       and b.PAYPERIODID in (:payperiodid)
               AND DATEOFRESIGNATION >= b.FROMDATE 
               AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
            AND WORKOUID = p.OUID) curdel
		   OUTER apply (SELECT Count(*) num,sum(prev.TOTALEARNINGS) as PrevSalary,max(prev.PAYPERIODID) as PrevPAYPERIODID,MAX(pay.PAYPERIODCODE ) as PrevPayPeriodCode,MAX(pay.Payperiodname) as PrevPayPeriodName
     FROM   TPAYPROCESS prev,
           MPAYPERIOD pay,
		   MPAYPERIOD curr,
		   MPAYCONFIGURATION pmp
    WHERE  1 = 1
            and prev.OUID=p.ouid
			 and prev.PAYCONFIGID=p.PAYCONFIGID
			 and pmp.PAYCONFIGURATIONID =prev.PAYCONFIGID
           AND prev.PAYPERIODID = pay.PAYPERIODID
		   and curr.PAYPERIODID in (:payperiodid)
          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
and pay.PERIODTYPE=0
and  prev.isinternal=1
          --group b
		   ) prev
OUTER apply (SELECT Count(*) num
             FROM   TMONTHLYATTENDANCE prev,
                   MPAYPERIOD pay
             WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                   AND prev.PAYPERIODID = pay.PAYPERIODID
                AND pay.PAYPERIODID in (:payperiodid)
       ) att,
 MEMPLOYEE  a,
 MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt,MPAYCONFIGURATION mp
where 1=1
and ou.OUID =p.ouid
and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
and p.PAYCONFIGID =mp.PAYCONFIGURATIONID 
   and a.UNITID =g.GCMID 
 and prev.PrevPAYPERIODID is not null
and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);

                            query = query + @"   and ou.OUID <>-1
";
                            query = query + @"and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";

                            query = query + @"group by MP.PAYCONFIGURATIONCODE,MP.PAYCONFIGURATIONNAME ,prev.PrevPAYPERIODID,prev.PrevPayPeriodCode  ,prev.PrevPayPeriodName
";
                            // The union order is previous month per configuration, previous-month
                            // total from #temp, selected period per configuration, then
                            // selected-period total. Each branch must keep the same eight columns
                            // in the same order (Code, Name, Particulars, PayPeriodId,
                            // PayPeriodCode, PayPeriodName, TotalCount, TotalSalary), because
                            // union all pairs columns by position.
                            query = query + @"union all
";

                            // Sums #temp per previous period. For example, #temp rows with counts
                            // 30 and 12 give a Total row with TotalCount 42.
                            query = query + @"select
'' as Code,
''  as Name,
'Total' as Particulars,
#temp.PayPeriodId as PayPeriodId,
#temp.PayPeriodCode as PayPeriodCode,
#temp.PayPeriodName  as PayPeriodName,
sum (#temp.TotalCount) as TotalCount  ,
sum(#temp.TotalSalary)
from
#temp 
where 1=1
	 group by #temp.PayPeriodId ,#temp.PayPeriodCode,#temp.PayPeriodName
";
                            query = query + @"union all
";
                            // Selected-period rows count process records and sum TOTALEARNINGS per
                            // pay configuration and period. The label uses the period code rather
                            // than its name.
                            query = query + @"select
 MP.PAYCONFIGURATIONCODE as Code,
MP.PAYCONFIGURATIONNAME  as Name,
'Salary for the month of ' + pay.payperiodcode as Particulars,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
COUNT (a.EMPLOYEEID ) as TotalCount,
sum(p.TOTALEARNINGS) as TotalSalary
from
   tpayprocess p,
   MEMPLOYEE  a,
   MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt,MPAYCONFIGURATION mp
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
and p.PAYCONFIGID =mp.PAYCONFIGURATIONID 
  and a.UNITID =g.GCMID 
  and p.PAYPERIODID =pay.PAYPERIODID 
 and ou.OUID <>-1
";
                            // Each union branch has its own where clause, so the helper pair is
                            // applied again here. It must sit right after this branch's text and
                            // before its group by.
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);

                            query = query + @"   and ou.OUID <>-1
";
                            query = query + @"and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            query = query + @"group by  MP.PAYCONFIGURATIONCODE ,MP.PAYCONFIGURATIONNAME ,pay.payperiodid,pay.payperiodcode ,pay.payperiodname
";
                            query = query + @"union all
";
                            query = query + @"select
 ''as Code,
''  as Name,
'Total' as Particulars,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
COUNT (a.EMPLOYEEID ) as TotalCount,
sum(p.TOTALEARNINGS) as TotalSalary
from
   tpayprocess p,
   MEMPLOYEE  a,
   MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt,MPAYCONFIGURATION mp
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
and p.PAYCONFIGID =mp.PAYCONFIGURATIONID 
  and a.UNITID =g.GCMID 
  and p.PAYPERIODID =pay.PAYPERIODID 
 and ou.OUID <>-1
";
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);

                            query = query + @"   and ou.OUID <>-1
";
                            query = query + @"and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            query = query + @"group by  pay.payperiodid,pay.payperiodcode ,pay.payperiodname
";


                        }
                        // GroupType 5 returns fixed, numbered summary rows (SlNo, Particulars,
                        // count, TotalSalary). LoginDTO.ClientId chooses which set of rows and
                        // which rules apply. Each branch filters with :oureplace and
                        // :payconfigreplace, which the final pass fills with the fragments built
                        // during parsing, or with nothing.
                        if (GroupType == 5)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            fields = @" '' as  Code,bank.bankname  as Name,
";

                            if (LoginDTO.ClientId == -1399999794)
                            {
                                // Rows: employees whose summed net salary exceeds 100000
                                // (segmentid not -1), employees of the hard-coded bank id
                                // (segmentid -1), a cheque row fixed at zero, held payslips
                                // (status 2), all employees, car allowance from TPAYPROCESSADDON,
                                // and overall pay. Counts are cast to varchar so the HeadCount
                                // column stays text beside the '0' and '' constants of other rows.
                                // The bank id is written inline, so :employeebankbranchid is not
                                // used here.
                                query = @"select
1 as SlNo,
'WD Salary' as Particulars,
cast(count(lk.employeeid)  as varchar(20)) HeadCount,
sum(lk.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb 
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and mb.bankbranchid=e.employeebankbranchid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and e.segmentid<>-1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)>100000
)lk
union all
select
2 as SlNo,
'Salary Payable for Indian Bank' as Particulars,
cast(count(indianbank.employeeid)  as varchar(20)) HeadCount,
sum(indianbank.EmployeeSalary) as TotalSalary
from 
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and mb.bankbranchid=e.employeebankbranchid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and e.segmentid=-1
and mb.bankid in (-1799999895)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
--having sum(p.netsalary)<100000
)indianbank
union all
select
3 as SlNo,
'Salary Payable through Cheque' as Particulars,
'0' as HeadCount,
sum(0 ) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS<>2
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
union all
select
4 as SlNo,
'Hold Salary' as Particulars,
cast(count(hold.employeeid)  as varchar(20)) HeadCount,
sum(hold.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS =2
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)hold
union all
select
5 as SlNo,
'Total' as Particulars,
cast(count( total.employeeid)  as varchar(20)) HeadCount,
sum(total.EmployeeSalary) as TotalSalary
from(
select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.isinternal=1
--and p.PAYSLIPSTATUS =2
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)total
union all
select
6 as SlNo,
'Car Allowance' as Particulars,
cast(count(car.employeeid)  as varchar(20)) HeadCount,
sum(car.EmployeeSalary) as TotalSalary
from(
select
p.employeeid,
sum(pa.F_EARCARALL) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,TPAYPROCESSADDON pa
where 1=1
and p.employeeid=e.employeeid
and p.isinternal=1
and p.PAYSLIPSTATUS <>2
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
and p.PAYPROCESSID =pa.payprocessid
group by p.employeeid
having sum(pa.F_EARCARALL)<>0
)car
union all
select
7 as SlNo,
'Overall Pay' as Particulars,
'' as HeadCount,
sum(pa.F_EARCARALL)+sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e,TPAYPROCESSADDON pa
where 1=1
and p.employeeid=e.employeeid
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
and p.PAYPROCESSID =pa.payprocessid
";
                            }
                            else if (LoginDTO.ClientId == -1399999799)
                            {
                                // This value is left in place for the final named-placeholder
                                // pass, which receives employeebankbranchid under that name and
                                // fills both "in" and "not in" conditions with it.
                                employeebankbranchid = "-1799999895";
                                // Sums are per employee. Rows cover the fixed bank below 100000,
                                // any bank above 100000, other banks below 100000, held, zero and
                                // total. An employee whose sum is exactly 100000 falls in none of
                                // the first three rows. In the zero row, netsalary = 0 together
                                // with the period-type test leaves only PERIODTYPE 0 records,
                                // because type 1 records also need NETSALARY > 0.
                                query = @"select
1 as SlNo,
'Salary Payable for Indian Bank' as Particulars,
cast(count(indianbank.employeeid)  as varchar(20)) HeadCount,
sum(indianbank.EmployeeSalary) as TotalSalary
from 
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and (p.netsalary)<>0
and e.employeebankbranchid=mb.bankbranchid
and mb.bankid in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<100000
)indianbank
union all
select
2 as SlNo,
'Above 1 Lakh' as Particulars,
cast(count(lk.employeeid)  as varchar(20)) HeadCount,
sum(lk.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)>100000
)lk
union all
select
3 as SlNo,
' Other Bank' as Particulars,
cast(count(ob.employeeid)  as varchar(20)) HeadCount,
sum(ob.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS <>2
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.isinternal=1
and (p.netsalary)<>0
and e.employeebankbranchid=mb.bankbranchid
and mb.bankid not in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<100000
)ob
union all
select
4 as SlNo,
'Hold Salary' as Particulars,
cast(count(hold.employeeid)  as varchar(20)) HeadCount,
sum(hold.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS =2
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)hold
union all
select
5 as SlNo,
'Zero Salary' as Particulars,
cast(count(zero.employeeid)  as varchar(20)) HeadCount,
sum(zero.EmployeeSalary) as TotalSalary
from
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.PAYPERIODID =mp.PAYPERIODID 
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and (p.netsalary)=0
--and e.employeebankbranchid in (-1499999997,-1499999977)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)=0
)zero
union all
select
6 as SlNo,
'Total' as Particulars,
cast(count(distinct e.employeeid)  as varchar(20)) HeadCount,
sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID =mp.PAYPERIODID 
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
";
                            }
                            else if (LoginDTO.ClientId == -1399999800)
                            {
                                employeebankbranchid = "-1799999895";
                                // This client's rows do not split at 100000. The fixed bank and
                                // the other banks each take every employee whose per-employee sum
                                // is not zero, the hold row skips zero net records, and the total
                                // keeps type 0 records plus type 1 records with positive net
                                // salary.
                                query = @"select
1 as SlNo,
'Salary Payable for Indian Bank' as Particulars,
cast(count(indianbank.employeeid)  as varchar(20)) HeadCount,
sum(indianbank.EmployeeSalary) as TotalSalary
from 
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
 and e.employeebankbranchid=mb.bankbranchid
and mb.bankid in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<>0
)indianbank
union all
select
2 as SlNo,
' Other Bank' as Particulars,
cast(count(ob.employeeid)  as varchar(20)) HeadCount,
sum(ob.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
 and e.employeebankbranchid=mb.bankbranchid
and mb.bankid not in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<>0
)ob
union all
select
3 as SlNo,
'Hold Salary' as Particulars,
cast(count(hold.employeeid)  as varchar(20)) HeadCount,
sum(hold.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS =2
and p.isinternal=1
and (p.netsalary)<>0
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)hold
union all
select
4 as SlNo,
'Zero Salary' as Particulars,
cast(count(zero.employeeid)  as varchar(20)) HeadCount,
sum(zero.EmployeeSalary) as TotalSalary
from
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and mp.payperiodid=p.payperiodid
and p.PAYSLIPSTATUS <>2
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)=0
)zero
union all
select
5 as SlNo,
'Total' as Particulars,
cast(count( total.employeeid)  as varchar(20)) HeadCount,
sum(total.EmployeeSalary) as TotalSalary
from(
select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and mp.payperiodid=p.payperiodid
and p.isinternal=1
--and p.PAYSLIPSTATUS =2
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)total
";
                                // Fills both "mb.bankid in (...)" and "not in (...)" with the same
                                // id, so the two bank rows split employees by their branch's bank
                                // with no overlap.
                                query = query.Replace(":employeebankbranchid", employeebankbranchid);
                            }
                            else if (LoginDTO.ClientId == -1399999801)
                            {
                                employeebankbranchid = "-1799999895";
                                // Uses the same SQL text as the -1399999799 branch. The only
                                // difference is that the bank id placeholder is replaced here
                                // instead of in the final pass.
                                query = @"select
1 as SlNo,
'Salary Payable for Indian Bank' as Particulars,
cast(count(indianbank.employeeid)  as varchar(20)) HeadCount,
sum(indianbank.EmployeeSalary) as TotalSalary
from 
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and (p.netsalary)<>0
and e.employeebankbranchid=mb.bankbranchid
and mb.bankid in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<100000
)indianbank
union all
select
2 as SlNo,
'Above 1 Lakh' as Particulars,
cast(count(lk.employeeid)  as varchar(20)) HeadCount,
sum(lk.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)>100000
)lk
union all
select
3 as SlNo,
' Other Bank' as Particulars,
cast(count(ob.employeeid)  as varchar(20)) HeadCount,
sum(ob.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS <>2
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.isinternal=1
and (p.netsalary)<>0
and e.employeebankbranchid=mb.bankbranchid
and mb.bankid not in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<100000
)ob
union all
select
4 as SlNo,
'Hold Salary' as Particulars,
cast(count(hold.employeeid)  as varchar(20)) HeadCount,
sum(hold.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS =2
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)hold
union all
select
5 as SlNo,
'Zero Salary' as Particulars,
cast(count(zero.employeeid)  as varchar(20)) HeadCount,
sum(zero.EmployeeSalary) as TotalSalary
from
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.PAYPERIODID =mp.PAYPERIODID 
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and (p.netsalary)=0
--and e.employeebankbranchid in (-1499999997,-1499999977)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)=0
)zero
union all
select
6 as SlNo,
'Total' as Particulars,
cast(count(distinct e.employeeid)  as varchar(20)) HeadCount,
sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID =mp.PAYPERIODID 
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
";
                                query = query.Replace(":employeebankbranchid", employeebankbranchid);
                            }
                            else if (LoginDTO.ClientId == -1399999763)
                            {
                                employeebankbranchid = "-1799999895";
                                query = @"select
1 as SlNo,
'Salary Payable for Indian Bank' as Particulars,
cast(count(indianbank.employeeid)  as varchar(20)) HeadCount,
sum(indianbank.EmployeeSalary) as TotalSalary
from 
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and (p.netsalary)<>0
and e.employeebankbranchid=mb.bankbranchid
and mb.bankid in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<100000
)indianbank
union all
select
2 as SlNo,
'Above 1 Lakh' as Particulars,
cast(count(lk.employeeid)  as varchar(20)) HeadCount,
sum(lk.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)>100000
)lk
union all
select
3 as SlNo,
' Other Bank' as Particulars,
cast(count(ob.employeeid)  as varchar(20)) HeadCount,
sum(ob.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mbankbranch mb
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS <>2
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.isinternal=1
and (p.netsalary)<>0
and e.employeebankbranchid=mb.bankbranchid
and mb.bankid not in (:employeebankbranchid)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)<100000
)ob
union all
select
4 as SlNo,
'Hold Salary' as Particulars,
cast(count(hold.employeeid)  as varchar(20)) HeadCount,
sum(hold.EmployeeSalary) as TotalSalary
from
(select
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS =2
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
)hold
union all
select
5 as SlNo,
'Zero Salary' as Particulars,
cast(count(zero.employeeid)  as varchar(20)) HeadCount,
sum(zero.EmployeeSalary) as TotalSalary
from
(select 
p.employeeid,
sum(p.netsalary) as EmployeeSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.PAYPERIODID =mp.PAYPERIODID 
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and (p.netsalary)=0
--and e.employeebankbranchid in (-1499999997,-1499999977)
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
group by p.employeeid
having sum(p.netsalary)=0
)zero
union all
select
6 as SlNo,
'Total' as Particulars,
cast(count(distinct e.employeeid)  as varchar(20)) HeadCount,
sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e,mpayperiod mp
where 1=1
and p.employeeid=e.employeeid
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID =mp.PAYPERIODID 
and ( (mp.PERIODTYPE =0)  or (mp.periodtype=1 and  p.NETSALARY >0))
and p.isinternal=1
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
";
                                query = query.Replace(":employeebankbranchid", employeebankbranchid);
                            }
                            else
                            {
                                // The default rows do not group per employee, so counts are
                                // process records rather than people: an employee with two records
                                // in the selected periods counts 2. This branch's column is
                                // TotalCount and numeric, not the HeadCount text of the client
                                // branches.
                                query = @"select
1 as SlNo,
'Salary Payable for Indian Bank' as Particulars,
count(e.employeeid) as TotalCount,
sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS <>2
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
union all
select
2 as SlNo,
'Salary Payable through Cheque' as Particulars,
sum(0 )as TotalCount,
sum(0 ) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS<>2
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
union all
select
3 as SlNo,
'Hold Salary' as Particulars,
count(e.employeeid) as TotalCount,
sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.PAYSLIPSTATUS =2
and p.isinternal=1
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
union all
select
4 as SlNo,
'Total' as Particulars,
count(e.employeeid) as TotalCount,
sum(p.netsalary) as TotalSalary
from TPAYPROCESS p,MEMPLOYEE e
where 1=1
and p.employeeid=e.employeeid
and p.isinternal=1
--and p.PAYSLIPSTATUS =2
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and p.PAYPERIODID in (:payperiodid)
:oureplace
:payconfigreplace
";
                            }
                        }
                        // GroupType 6 groups by payslip status within each pay period.
                        if (GroupType == 6)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            // Status 0, 1, 2 and 3 map to Prepared, Paid, Blocked and Unpaid, and
                            // any other value maps to Confirmed. The label is emitted twice, as
                            // Name and as Particulars.
                            fields = @"p.PAYSLIPSTATUS as Id,case when p.PAYSLIPSTATUS =0 then 'Prepared'  
                            when p.PAYSLIPSTATUS =1 then 'Paid' 
                            when p.PAYSLIPSTATUS =2 then 'Blocked'
                            when p.PAYSLIPSTATUS =3 then 'Unpaid' else 'Confirmed' end as Name,
case when p.PAYSLIPSTATUS =0 then 'Prepared'  
                            when p.PAYSLIPSTATUS =1 then 'Paid' 
                            when p.PAYSLIPSTATUS =2 then 'Blocked'
                            when p.PAYSLIPSTATUS =3 then 'Unpaid' else 'Confirmed' end as Particulars,
";
                            // Salary here is netsalary, not totalearnings. TotalSalary wraps
                            // PrevSalary in isnull, so a missing previous value adds 0 instead of
                            // making the total NULL. The join to mbankbranch drops employees whose
                            // branch id has no row there.
                            query = @"select
     :fields
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
cast(count(a.employeeid)  as varchar(20)) HeadCount,
     COUNT (a.EMPLOYEEID ) as Total,
     sum(isnull(att.num,0)) as AttendanceCount,
     max(ISNULL(prev.num,0)) Prev,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur,     
sum(p.netsalary) as CurrentSalary,     
max(prev.PrevSalary) as PrevSalary ,    
sum(p.netsalary) + max(isnull(prev.PrevSalary,0)) as TotalSalary,
COUNT (a.EMPLOYEEID ) + max(ISNULL(prev.num,0)) as TotalCount
From
    tpayprocess p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND WORKOUID = p.OUID) curdel
						   OUTER apply (SELECT Count(*) num,sum(prev.netsalary) as PrevSalary
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr
                    WHERE  1 = 1
                            and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att,
        MEMPLOYEE  a,
    MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt,mbankbranch bank
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
    and a.UNITID =g.GCMID 
   and a.employeebankbranchid=bank.BANKBRANCHID
and p.payperiodid in (:payperiodid)
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                            query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                            query = query + @"   and ou.OUID <>-1
";
                            query = query + @"and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
";
                            query = query + @"group by pay.payperiodid,pay.payperiodcode,pay.payperiodname,p.PAYSLIPSTATUS
";
                            query = query + @"order by pay.payperiodname,p.PAYSLIPSTATUS
";
                        }

                        // GroupType 7 groups by employee type name, reporting the two listed GCMID
                        // values together as one 'Staff' row. The left join attaches
                        // previous-month figures matched on that same label.
                        if (GroupType == 7)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            fields = @"case when et.GCMID in (1100000024,1100000025) then 'Staff' else et.gcmname end as Name,
";
                            // The previous periods are those whose paydate equals EOMONTH of one
                            // month before the latest paydate among the selected periods, so a
                            // period whose paydate is not that exact month end is not picked up.
                            // TotalCount and TotalSalary are current minus previous: 50 employees
                            // now and 45 before gives 5. With no previous row, isnull makes the
                            // subtraction use 0, while Prev and PrevSalary stay NULL.
                            query = @"select
:fields
 ROW_NUMBER() Over (Order by case when et.GCMID in (1100000024,
1100000025) then 'Staff' else et.gcmname end) as SlNo,
       COUNT (distinct (e.EMPLOYEEID) ) as Total,
       sum (p.netsalary ) as CurrentSalary,
       max(prev.Prev) as Prev,
       max(prev.PrevNetSalary) as PrevSalary,
       COUNT (distinct (e.EMPLOYEEID) )-max(isnull(prev.Prev,0)) as TotalCount,
       sum (p.netsalary ) - max(isnull(prev.PrevNetSalary,0)) as TotalSalary
       from mpayconfiguration c,mpayperiod pa,tpayprocess p,memployee e,mgcm et
       left outer join (select 
       COUNT (distinct (e.EMPLOYEEID) ) as Prev,
       sum (p.netsalary ) as PrevNetSalary,
       case when e.employeetypeid in (1100000024,1100000025) then 'Staff' else et.gcmname end PrevName
       from tpayprocess p,mpayconfiguration c,mpayperiod pa,memployee e,mgcm et
       where 1=1
       and p.employeeid=e.employeeid
       and p.payconfigid=c.payconfigurationid
       and e.employeetypeid=et.gcmid
       and p.isinternal=1
       and p.payperiodid=pa.payperiodid
:ouid
       and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
       and p.payperiodid in 
(select b.payperiodid from mpayperiod b,
(
select   
max(a.paydate) currentpaydate ,
eomonth(dateadd(month,-1,max(a.paydate))) prevpaydate
 from mpayperiod   a
where a.payperiodid 
in(:payperiodid) 
) a
where 
b.paydate  = a.prevpaydate)
       group by case when e.employeetypeid in (1100000024,1100000025) then 'Staff' else et.gcmname end
 )prev on ( case when et.GCMID in (1100000024,1100000025) then 'Staff' else et.gcmname end=prev.PrevName)
       where 1=1
       and p.employeeid=e.employeeid
       and p.payconfigid=c.payconfigurationid
       and pa.payperiodid=p.payperiodid
       and e.employeetypeid=et.gcmid
       and p.isinternal=1
:ouid
       and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
       and p.payperiodid in(:payperiodid)
:payconfigid
         group by case when et.GCMID in (1100000024,1100000025) then 'Staff' else et.gcmname end
       order by case when et.GCMID in (1100000024,
1100000025) then 'Staff' else et.gcmname end 
";
                            // :ouid appears in both the outer query and the prev subquery, and
                            // Replace rewrites every occurrence. Both sides therefore get the same
                            // WorkOUId filter, or none.
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and p.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            query = query.Replace(":payperiodid", PayPeriodId);
                            // :payconfigid appears only in the outer query, so a pay configuration
                            // filter narrows current figures but not the previous-month ones.
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and p.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            query1 = @"select
p.payconfigid as PayConfigId,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
     COUNT (a.EMPLOYEEID ) as TotalEmployee,
     sum(isnull(att.num,0)) as AttendanceCount,
     max(ISNULL(prev.num,0)) TotalPrevEmployee,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur,     
sum(p.totalearnings) as TotalCurrentSalary,     
max(prev.PrevSalary) as TotalPrevSalary     
From
    tpayprocess p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND WORKOUID = p.OUID) curdel
						   OUTER apply (SELECT Count(*) num,sum(prev.TOTALEARNINGS) as PrevSalary
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr
                    WHERE  1 = 1
                            and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att,
        MEMPLOYEE  a,
    MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
    and a.UNITID =g.GCMID 
and p.payperiodid in (:payperiodid)
 and p.isinternal=1  
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query1 = ApplyEmployeeStrengthSummary(query1, CriteriaDTO, LoginDTO);
                            query1 = ApplyEmployeeStrengthSummary(query1, LoginDTO.UserCriteriaDTO, LoginDTO);
                            query1 = query1 + @"group by pay.payperiodid,pay.payperiodcode,pay.payperiodname
";
                        }

                        // GroupType 8 runs six statements in a fixed order, each creating a temp
                        // table that later ones read: #temp, #current, #prevtemp, #previous,
                        // #totaltemp and #totaltempprev. The final select reads the last four.
                        if (GroupType == 8)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            // Counts distinct employees per employee type and unit, for the four
                            // listed unit ids only. The period test keeps type 0 records and type
                            // 1 records with positive net salary.
                            query = @" select b.EMPLOYEETYPEID,b.UNITID,count(distinct a.employeeid)EmpCount
 into #temp
from TPAYPROCESS a,MEMPLOYEE b,MPAYPERIOD c
where a.EMPLOYEEID=b.EMPLOYEEID
and b.UNITID in(1100000117,1100000118,1100000119,1100000156)
and  a.PAYPERIODID=c.PAYPERIODID
and  ( (c.PERIODTYPE =0)  or (c.periodtype=1 and  a.NETSALARY >0)) 
and a.payperiodid in (:payperiodid)
:ouid
:payconfigid
and a.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and a.ISINTERNAL =1
group by b.EMPLOYEETYPEID,b.UNITID
order by b.EMPLOYEETYPEID,b.UNITID
";
                            // Placeholders are filled by hand before each ExceuteQuery call
                            // because the statement runs immediately, ahead of the final
                            // named-placeholder pass.
                            query = query.Replace(":userid", LoginDTO.UserId.ToString());
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and a.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            query = query.Replace(":payperiodid", PayPeriodId);
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and a.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }
                            LazyDAO.ExceuteQuery(query, LoginDTO, null);

                            // The per-unit columns pivot the four listed unit ids. Counts come
                            // from the staged table through the outer apply on employee type and
                            // unit, and MAX is used because that count repeats on every process
                            // row. Gross and net are summed from the process rows. PayPeriodName
                            // joins period names with commas via FOR XML PATH, and STUFF drops the
                            // leading comma (",A,B" becomes "A,B"). :tablereplace and :replacetemp
                            // let the same text serve the current and previous passes.
                            query = @"select  
et.gcmname as Category
--,curr.payperiodname PayPeriodName
,max(pay.PayperiodName)PayPeriodName
, MAX( case when e.unitid=1100000118  and t.unitid=1100000118 then t.EmpCount else 0 end) as EngNoofEmp
, sum(case when e.unitid=1100000118 then a.totalearnings else 0 end) as EngGross
, sum(case when e.UNITID=1100000118 then a.netsalary else 0 end) as EngNetSalary
, Max(case when e.unitid=1100000119 and t.unitid=1100000119  then  t.EmpCount else 0 end) as MedicalCount
, sum(case when e.unitid=1100000119 then a.totalearnings else 0 end) as MedicalGross
, sum(case when e.unitid=1100000119 then a.netsalary else 0 end) as MedicalSalary
, Max( Case when e.unitid=1100000117 and t.unitid=1100000117  then t.EmpCount else 0 end) as CommonCount
, sum(case when e.unitid=1100000117 then a.totalearnings else 0 end) as CommonGross
, sum(case when e.unitid=1100000117 then a.netsalary else 0 end) as CommonSalary
, MAX( case when e.unitid=1100000156  and t.unitid=1100000156 then t.EmpCount else 0 end) as DevCount
, sum(case when e.unitid=1100000156 then a.totalearnings else 0 end) as DevGross
, sum(case when e.UNITID=1100000156 then a.netsalary else 0 end) as DevSalary
,MAX ( case when e.unitid=1100000118  and t.unitid=1100000118  then  t.EmpCount else 0 end)  +
Max ( case when e.unitid=1100000119  and t.unitid=1100000119  then  t.EmpCount else 0 end)  +
Max ( case when e.unitid=1100000156  and t.unitid=1100000156  then  t.EmpCount else 0 end)  +
 Max ( Case when e.unitid=1100000117  and t.unitid=1100000117  then  t.EmpCount else 0 end)  As TotalEmpCount
, sum(case when e.unitid in (1100000117,1100000118,1100000119,1100000156) then a.totalearnings else 0 end) as TotalGrossEarnings
, sum(case when e.unitid in (1100000117,1100000118,1100000119,1100000156) then a.netsalary else 0 end) as TotalNetSalary
:replacetemp
from  
TPAYPROCESS a ,MEMPLOYEE e
 cross apply (select *from mgcm et where 1=1 and e.employeetypeid=et.gcmid)et
outer apply (select * from :tablereplace where Employeetypeid=et.GCMID and UNITID=e.unitid) t,
mpayperiod curr
outer apply (
select stuff((select ',' + PAYPERIODNAME 
     from MPAYPERIOD
     where 1=1
    and  PAYPERIODID in(:payperiodid)
     for xml path('')
  ),1,1,'') as PayperiodName)pay
where  1 = 1 
and  a.EMPLOYEEID=e.EMPLOYEEID
and curr.payperiodid=a.payperiodid
and a.ISINTERNAL =1
and a.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and ( (curr.PERIODTYPE =0)  or (curr.periodtype=1 and  a.NETSALARY >0)) 
:ouid
:payconfigid
and a.payperiodid in (:payperiodid)
group by et.gcmname
";
                            query = query.Replace(":userid", LoginDTO.UserId.ToString());
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and a.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            // Current pass: reads counts from #temp and writes the pivot into
                            // #current.
                            query = query.Replace(":tablereplace", "#temp");
                            query = query.Replace(":replacetemp", "into #current");
                            query = query.Replace(":payperiodid", PayPeriodId);
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and a.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }
                            LazyDAO.ExceuteQuery(query, LoginDTO, null);


                            // Same count as #temp, but for the previous periods, which are
                            // supplied by the subquery that replaces :payperiodid below.
                            query = @" select b.EMPLOYEETYPEID,b.UNITID,count(distinct a.employeeid)EmpCount
into #prevtemp
from TPAYPROCESS a,MEMPLOYEE b,MPAYPERIOD c
where a.EMPLOYEEID=b.EMPLOYEEID
and b.UNITID in(1100000117,1100000118,1100000119,1100000156)
and  a.PAYPERIODID=c.PAYPERIODID
and  ( (c.PERIODTYPE =0)  or (c.periodtype=1 and  a.NETSALARY >0)) 
and a.payperiodid in (:payperiodid)
:ouid
:payconfigid
and a.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and a.ISINTERNAL =1
group by b.EMPLOYEETYPEID,b.UNITID
order by b.EMPLOYEETYPEID,b.UNITID
";
                            query = query.Replace(":userid", LoginDTO.UserId.ToString());
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and a.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }

                            // The placeholder sits inside "in (...)", so it becomes "in (select
                            // ...)" returning periods whose paydate equals the month end before
                            // the latest selected paydate, limited to period types 0 and 1.
                            query = query.Replace(":payperiodid", "select b.payperiodid from mpayperiod b,\r\n(\r\nselect  \r\nmax(a.paydate) currentpaydate ,\r\neomonth(dateadd(month,-1,max(a.paydate))) prevpaydate\r\n from mpayperiod   a\r\nwhere a.payperiodid\r\nin(" + PayPeriodId + ")\r\n) a\r\nwhere\r\nb.paydate  = a.prevpaydate AND B.PERIODTYPE IN (0,1)");
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and a.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            LazyDAO.ExceuteQuery(query, LoginDTO, null);



                            query = @"select  
et.gcmname as Category
--,curr.payperiodname PayPeriodName
,max(pay.PayperiodName)PayPeriodName
, MAX( case when e.unitid=1100000118  and t.unitid=1100000118 then t.EmpCount else 0 end) as EngNoofEmp
, sum(case when e.unitid=1100000118 then a.totalearnings else 0 end) as EngGross
, sum(case when e.UNITID=1100000118 then a.netsalary else 0 end) as EngNetSalary
, Max(case when e.unitid=1100000119 and t.unitid=1100000119  then  t.EmpCount else 0 end) as MedicalCount
, sum(case when e.unitid=1100000119 then a.totalearnings else 0 end) as MedicalGross
, sum(case when e.unitid=1100000119 then a.netsalary else 0 end) as MedicalSalary
, Max( Case when e.unitid=1100000117 and t.unitid=1100000117  then t.EmpCount else 0 end) as CommonCount
, sum(case when e.unitid=1100000117 then a.totalearnings else 0 end) as CommonGross
, sum(case when e.unitid=1100000117 then a.netsalary else 0 end) as CommonSalary
, MAX( case when e.unitid=1100000156  and t.unitid=1100000156 then t.EmpCount else 0 end) as DevCount
, sum(case when e.unitid=1100000156 then a.totalearnings else 0 end) as DevGross
, sum(case when e.UNITID=1100000156 then a.netsalary else 0 end) as DevSalary
,MAX ( case when e.unitid=1100000118  and t.unitid=1100000118  then  t.EmpCount else 0 end)  +
Max ( case when e.unitid=1100000119  and t.unitid=1100000119  then  t.EmpCount else 0 end)  +
Max ( case when e.unitid=1100000156  and t.unitid=1100000156  then  t.EmpCount else 0 end)  +
 Max ( Case when e.unitid=1100000117  and t.unitid=1100000117  then  t.EmpCount else 0 end)  As TotalEmpCount
, sum(case when e.unitid in (1100000117,1100000118,1100000119,1100000156) then a.totalearnings else 0 end) as TotalGrossEarnings
, sum(case when e.unitid in (1100000117,1100000118,1100000119,1100000156) then a.netsalary else 0 end) as TotalNetSalary
:replacetemp
from  
TPAYPROCESS a ,MEMPLOYEE e
 cross apply (select *from mgcm et where 1=1 and e.employeetypeid=et.gcmid)et
outer apply (select * from :tablereplace where Employeetypeid=et.GCMID and UNITID=e.unitid) t,
mpayperiod curr
outer apply (
select stuff((select ',' + PAYPERIODNAME 
     from MPAYPERIOD
     where 1=1
    and  PAYPERIODID in(:payperiodid)
     for xml path('')
  ),1,1,'') as PayperiodName)pay
where  1 = 1 
and  a.EMPLOYEEID=e.EMPLOYEEID
and curr.payperiodid=a.payperiodid
and a.ISINTERNAL =1
and a.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
and ( (curr.PERIODTYPE =0)  or (curr.periodtype=1 and  a.NETSALARY >0)) 
:ouid
:payconfigid
and a.payperiodid in (:payperiodid)
group by et.gcmname
";
                            query = query.Replace(":userid", LoginDTO.UserId.ToString());
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and a.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            // Previous pass: reads #prevtemp and writes #previous. Its period
                            // subquery has no PERIODTYPE limit, and the STUFF list also shows the
                            // previous periods' names, because :payperiodid is replaced there too.
                            query = query.Replace(":tablereplace", "#prevtemp ");
                            query = query.Replace(":replacetemp", "into #previous");
                            query = query.Replace(":payperiodid", "select b.payperiodid from mpayperiod b,\r\n(\r\nselect  \r\nmax(a.paydate) currentpaydate ,\r\neomonth(dateadd(month,-1,max(a.paydate))) prevpaydate\r\n from mpayperiod   a\r\nwhere a.payperiodid\r\nin(" + PayPeriodId + ")\r\n) a\r\nwhere\r\nb.paydate  = a.prevpaydate");
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and a.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            LazyDAO.ExceuteQuery(query, LoginDTO, null);

                            // With no group by, this aggregate always yields exactly one 'Over
                            // all' row: #totaltemp from #current here, and #totaltempprev from
                            // #previous next.
                            query = @"select 'Over all'  as Category,
max(a.payperiodname) as payperiodname,
SUM(EngNoofEmp) as EngNoofEmp,
SUM (EngGross) as EngGross,
SUM(EngNetSalary) as EngNetSalary,
SUM(MedicalCount) as MedicalCount,
SUM(MedicalGross) as MedicalGross,
SUM(MedicalSalary) as MedicalSalary,
SUM(CommonCount) as CommonCount,
SUM(CommonGross) as CommonGross,
SUM(CommonSalary) as CommonSalary,
SUM(DevCount) as DevCount,
SUM(DevGross) as DevGross,
SUM(DevSalary) as DevSalary,
SUM(TotalEmpCount) as TotalEmpCount,
SUM(TotalGrossEarnings) as TotalGrossEarnings,
SUM(TotalNetSalary)  as TotalNetSalary
into #totaltemp
from #current a
where 1=1
 
";
                            LazyDAO.ExceuteQuery(query, LoginDTO, null);

                            query = @"select 'Over all'  as Category,
max(a.payperiodname) as payperiodname,
SUM(EngNoofEmp) as EngNoofEmp,
SUM (EngGross) as EngGross,
SUM(EngNetSalary) as EngNetSalary,
SUM(MedicalCount) as MedicalCount,
SUM(MedicalGross) as MedicalGross,
SUM(MedicalSalary) as MedicalSalary,
SUM(CommonCount) as CommonCount,
SUM(CommonGross) as CommonGross,
SUM(CommonSalary) as CommonSalary,
SUM(DevCount) as DevCount,
SUM(DevGross) as DevGross,
SUM(DevSalary) as DevSalary,
SUM(TotalEmpCount) as TotalEmpCount,
SUM(TotalGrossEarnings) as TotalGrossEarnings,
SUM(TotalNetSalary)  as TotalNetSalary
into #totaltempprev
from #previous a
where 1=1
 
";
                            LazyDAO.ExceuteQuery(query, LoginDTO, null);

                            // Row order is SlNo 1 previous categories, 2 previous total, 3 current
                            // categories, 4 current total, two SlNo 5 overall rows (previous, then
                            // current), and 6 Difference. "select *" relies on the temp tables
                            // having Category, PayPeriodName and then the 15 sums in that order. A
                            // column added to the pivot must be added to every branch and to the
                            // Difference row.
                            query = @"select 1 as SlNo, *  from #previous
";
                            query += @"union all 
";
                            query += @"select 2 as SlNo ,'Total'  as Category,
max(a.payperiodname) as PayPeriodName,
SUM(EngNoofEmp),
SUM (EngGross),
SUM(EngNetSalary),
SUM(MedicalCount),
SUM(MedicalGross),
SUM(MedicalSalary),
SUM(CommonCount),
SUM(CommonGross),
SUM(CommonSalary),
SUM(DevCount),
SUM(DevGross),
SUM(DevSalary),
SUM(TotalEmpCount),
SUM(TotalGrossEarnings),
SUM(TotalNetSalary) 
from #previous a
where 1=1
 
";
                            query += @"union all 
";
                            query += @"select 3 as SlNo,*from #current
";
                            query += @"union all 
";
                            query += @"select 4 as SlNo,'Total'  as Category,
max(a.payperiodname) as PayPeriodName,
SUM(EngNoofEmp),
SUM (EngGross),
SUM(EngNetSalary),
SUM(MedicalCount),
SUM(MedicalGross),
SUM(MedicalSalary),
SUM(CommonCount),
SUM(CommonGross),
SUM(CommonSalary),
SUM(DevCount),
SUM(DevGross),
SUM(DevSalary),
SUM(TotalEmpCount),
SUM(TotalGrossEarnings),
SUM(TotalNetSalary) 
from #current a
where 1=1
 
";
                            query += @"union all 
";
                            query += @"select 5 as SlNo,'Over all'  as Category,
max(a.payperiodname) as payperiodname,
SUM(EngNoofEmp),
SUM (EngGross),
SUM(EngNetSalary),
SUM(MedicalCount),
SUM(MedicalGross),
SUM(MedicalSalary),
SUM(CommonCount),
SUM(CommonGross),
SUM(CommonSalary),
SUM(DevCount),
SUM(DevGross),
SUM(DevSalary),
SUM(TotalEmpCount),
SUM(TotalGrossEarnings),
SUM(TotalNetSalary) 
from #previous a
where 1=1
 
";
                            query += @"union all 
";
                            query += @"select 5 as SlNo ,'Over all'  as Category,
max(a.payperiodname) as payperiodname,
SUM(EngNoofEmp),
SUM (EngGross),
SUM(EngNetSalary),
SUM(MedicalCount),
SUM(MedicalGross),
SUM(MedicalSalary),
SUM(CommonCount),
SUM(CommonGross),
SUM(CommonSalary),
SUM(DevCount),
SUM(DevGross),
SUM(DevSalary),
SUM(TotalEmpCount),
SUM(TotalGrossEarnings),
SUM(TotalNetSalary) 
from #current a
where 1=1

";
                            query += @"union all 
";
                            // Each figure is current minus previous (#totaltemp b minus
                            // #totaltempprev a). For example, TotalEmpCount 120 now and 110 before
                            // gives 10. Both tables hold one row, so the comma join produces
                            // exactly one row.
                            query += @"select
6 as SlNo,
'Difference'  as Category,
'' as payperiodname,
(b.EngNoofEmp) - (a.EngNoofEmp),
 (b.EngGross) -  (a.EngGross),
(b.EngNetSalary) - (a.EngNetSalary),
(b.MedicalCount) - (a.MedicalCount),
(b.MedicalGross) - (a.MedicalGross),
(b.MedicalSalary) - (a.MedicalSalary),
(b.CommonCount)   - (a.CommonCount),
(b.CommonGross)  - (a.CommonGross),
(b.CommonSalary)  -  (a.CommonSalary),
(b.DevCount)   - (a.DevCount),
(b.DevGross)  - (a.DevGross),
(b.DevSalary)  -  (a.DevSalary),
(b.TotalEmpCount) - (a.TotalEmpCount),
(b.TotalGrossEarnings) - (a.TotalGrossEarnings),
(b.TotalNetSalary)  - (a.TotalNetSalary)
from  
#totaltempprev a,
#totaltemp b
where 1=1
";
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and p.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            query = query.Replace(":payperiodid", PayPeriodId);
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and p.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            query1 = @"select
p.payconfigid as PayConfigId,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
     COUNT (a.EMPLOYEEID ) as TotalEmployee,
     sum(isnull(att.num,0)) as AttendanceCount,
     max(ISNULL(prev.num,0)) TotalPrevEmployee,
     sum(isnull(case when a.ISESIAPPLICABLE =0 then 1 else 0 end ,0)) as ESI,
     sum(isnull(case when a.ISPFAPPLICABLE  =0 then 1 else 0 end ,0)) as PF,
     sum(isnull(case when a.ISCONFIRMED   =0 then 1 else 0 end ,0)) as Confirmed,
     sum(isnull(case when a.ISCONFIRMED   =1 then 1 else 0 end ,0)) as Trainee,
     sum(isnull(case when a.PAYMODE   =0 then 1 else 0 end ,0)) as Cash,
     sum(isnull(case when a.PAYMODE   =2 then 1 else 0 end ,0)) as Bank,
Max(curdel.num)             AS Deletion,
     SUM(case when a.DATEOFJOINING  >=pay.fromdate
                             and  a.DATEOFJOINING <=pay.todate then 1 else 0 end ) as Cur,     
sum(p.totalearnings) as TotalCurrentSalary,     
max(prev.PrevSalary) as TotalPrevSalary     
From
    tpayprocess p
						   OUTER apply (SELECT Count (*) num
                    FROM   MEMPLOYEE a,MPAYPERIOD b
                    WHERE  1 = 1
					--and p.EMPLOYEEID =a.EMPLOYEEID 
					       and b.PAYPERIODID in (:payperiodid)
                           AND DATEOFRESIGNATION >= b.FROMDATE 
                           AND DATEOFRESIGNATION <= b.TODATE
and p.payconfigid=a.payconfigurationid
                           AND WORKOUID = p.OUID) curdel
						   OUTER apply (SELECT Count(*) num,sum(prev.TOTALEARNINGS) as PrevSalary
                    FROM   TPAYPROCESS prev,
                           MPAYPERIOD pay,
						   MPAYPERIOD curr
                    WHERE  1 = 1
                            and prev.OUID=p.ouid
							 and prev.PAYCONFIGID=p.PAYCONFIGID
                           AND prev.PAYPERIODID = pay.PAYPERIODID
						   and curr.PAYPERIODID in (:payperiodid)
                          AND pay.FROMDATE >=DATEADD(MONTH, DATEDIFF(MONTH, 0, curr.FROMDATE)-1, 0)
                          AND pay.TODATE <=  DATEADD(MONTH, DATEDIFF(MONTH, -1,curr.TODATE )-1, -1)
						   ) prev
       OUTER apply (SELECT Count(*) num
                    FROM   TMONTHLYATTENDANCE prev,
                          MPAYPERIOD pay
                    WHERE  prev.EMPLOYEEID = p.EMPLOYEEID
                          AND prev.PAYPERIODID = pay.PAYPERIODID
                       AND pay.PAYPERIODID in (:payperiodid)
               ) att,
        MEMPLOYEE  a,
    MORGANIZATIONUNIT ou,MPAYPERIOD pay,MGCM g,mdepartment dt
where 1=1
    and ou.OUID =p.ouid
    and p.EMPLOYEEID =a.EMPLOYEEID
and a.departmentid=dt.departmentid
    and a.UNITID =g.GCMID 
and p.payperiodid in (:payperiodid)
 and p.isinternal=1  
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
    and p.PAYPERIODID =pay.PAYPERIODID 
";
                            query1 = ApplyEmployeeStrengthSummary(query1, CriteriaDTO, LoginDTO);
                            query1 = ApplyEmployeeStrengthSummary(query1, LoginDTO.UserCriteriaDTO, LoginDTO);

                            query1 = query1 + @"group by pay.payperiodid,pay.payperiodcode,pay.payperiodname,p.payconfigid
";
                        }

                        // GroupType 9 lists, per employee, the net salary summed over the selected
                        // periods, with bank and department details. Held payslips (status 2) and
                        // zero-net records are excluded before summing.
                        if (GroupType == 9)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            employeebankbranchid = "-1799999895";
                            // The charge is 0 for the hard-coded bank id and :bankcharges
                            // otherwise. It is added inside SUM per process record, so an employee
                            // with two records at another bank is charged twice: 30000 + 30000
                            // with a charge of 15 gives 60030.
                            fields = @"max(case when mb.bankid in (-1799999895) then 0 else :bankcharges end)  as BankCharges,
sum (case when mb.bankid in (-1799999895) then p.netsalary else p.netsalary+ :bankcharges end) as TotalNetSalary
";
                            // ROW_NUMBER is evaluated after grouping, so SlNo numbers employees in
                            // code order.
                            query = @"select
e.employeeid as Id,
e.EMPLOYEECODE as Code,
e.EMPLOYEENAME as Name,
ROW_NUMBER() Over (Order by  e.EMPLOYEECODE ) as SlNo,
SUM (p.netsalary) as CurrentSalary,
mbbank.gcmname as BankName,
mb.bankbranchname as BranchName,
e.ACCOUNTNUMBER as AccountNumber,
mb.IFSC as IFSCCode,
'Cash/Cheque Payment' as CashRollRemarks,
e.DATEOFJOINING as DOJ,
d.departmentcode as DepartmentCode,
d.departmentname as DepartmentName,
:fields
from tpayprocess p,memployee e,mgcm g,mbankbranch mb,mgcm mbbank,
MDEPARTMENT d
where 1=1
and p.EMPLOYEEID =e.EMPLOYEEID 
and e.EMPLOYEEBANKBRANCHID =mb.BANKBRANCHID 
and MB.BANKID =mbbank.GCMID 
and g.GCMID =mb.BANKID 
and e.DEPARTMENTID=d.DEPARTMENTID
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
:ouid 
:payconfigid 
and p.payperiodid in (:payperiodid)
and p.payslipstatus<>2
and p.netsalary<>0
and p.ISINTERNAL =1
";
                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and p.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            query = query.Replace(":payperiodid", PayPeriodId);
                            query = query.Replace(":employeebankbranchid", employeebankbranchid);
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and p.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            query = query + @"group by e.EMPLOYEECODE,e.EMPLOYEENAME,mbbank.gcmname,mb.bankbranchname,e.ACCOUNTNUMBER,mb.IFSC,e.EMPLOYEEID,e.DATEOFJOINING,d.departmentcode,d.departmentname 
";

                            // HAVING tests the per-employee sum, so 60000 + 50000 across two
                            // periods qualifies at 110000 even though neither record exceeds
                            // 100000.
                            query = query + @"having SUM (p.netsalary)>100000
";

                            query = query + @" Order by  e.EMPLOYEECODE 
";
                        }

                        // GroupType 10 uses the same per-employee listing, limited to employees
                        // whose branch belongs to the hard-coded bank id.
                        if (GroupType == 10)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            employeebankbranchid = "-1799999895";
                            fields = @"max(case when mb.bankid in (-1799999895) then 0 else :bankcharges end ) as BankCharges,
sum (case when mb.bankid in (-1799999895) then p.netsalary else p.netsalary+ :bankcharges end) as TotalNetSalary
";
                            query = @"select
e.employeeid as Id,
e.EMPLOYEECODE as Code,
e.EMPLOYEENAME as Name,
ROW_NUMBER() Over (Order by  e.EMPLOYEECODE ) as SlNo,
SUM (p.netsalary) as CurrentSalary,
mbbank.gcmname as BankName,
mb.bankbranchname as BranchName,
e.ACCOUNTNUMBER as AccountNumber,
mb.IFSC as IFSCCode,
'Cash/Cheque Payment' as CashRollRemarks,
e.DATEOFJOINING as DOJ,
d.departmentcode as DepartmentCode,
d.departmentname as DepartmentName,
:fields
from tpayprocess p,memployee e,mgcm g,mbankbranch mb,mgcm mbbank,
MDEPARTMENT d
where 1=1
and p.EMPLOYEEID =e.EMPLOYEEID 
and e.EMPLOYEEBANKBRANCHID =mb.BANKBRANCHID 
and MB.BANKID =mbbank.GCMID 
and g.GCMID =mb.BANKID 
and e.DEPARTMENTID=d.DEPARTMENTID
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
:ouid 
:payconfigid 
and p.payperiodid in (:payperiodid)
and p.payslipstatus<>2
and p.netsalary<>0
and p.ISINTERNAL =1
";

                            // Appended while the text still ends in the where clause. It must stay
                            // ahead of the group by added below.
                            query = query + @"and mb.bankid  in( -1799999895) 
";

                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and p.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            query = query.Replace(":payperiodid", PayPeriodId);
                            query = query.Replace(":employeebankbranchid", employeebankbranchid);
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and p.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            query = query + @"group by e.EMPLOYEECODE,e.EMPLOYEENAME,mb.bankbranchname,e.ACCOUNTNUMBER,mb.IFSC,e.EMPLOYEEID,e.DATEOFJOINING,d.departmentcode,d.departmentname,mbbank.gcmname 
";
                            // For these two clients no HAVING is added, so every employee at that
                            // bank is listed whatever the amount. For all others, only sums below
                            // 100000 are kept.
                            if (LoginDTO.ClientId != -1399999800 && LoginDTO.ClientId != -1399999794)
                            {
                                query = query + @"having SUM (p.netsalary)<100000
";
                            }

                            query = query + @" Order by  e.EMPLOYEECODE 
";
                        }

                        // GroupType 11 lists employees whose bank is not the hard-coded id.
                        if (GroupType == 11)
                        {
                            if (PayPeriodId == "")
                            {
                                throw new NotFoundException("Please Select PayPeriod from filter");
                            }
                            employeebankbranchid = "-1799999895";
                            // The charge sits outside SUM, and mb.bankid is in the group by, so it
                            // is added once per employee: 30000 + 30000 with a charge of 15 gives
                            // 60015.
                            fields = @"(case when mb.bankid in (-1799999895) then 0 else :bankcharges end)  as BankCharges,
sum ( p.netsalary)+(case when mb.bankid in (-1799999895) then 0 else :bankcharges end)  as  TotalNetSalary
";
                            query = @"select
e.employeeid as Id,
e.EMPLOYEECODE as Code,
e.EMPLOYEENAME as Name,
ROW_NUMBER() Over (Order by  e.EMPLOYEECODE ) as SlNo,
SUM (p.netsalary) as CurrentSalary,
mbbank.gcmname as BankName,
mb.bankbranchname as BranchName,
e.ACCOUNTNUMBER as AccountNumber,
mb.IFSC as IFSCCode,
'Cash/Cheque Payment' as CashRollRemarks,
e.DATEOFJOINING as DOJ,
d.departmentcode as DepartmentCode,
d.departmentname as DepartmentName,
:fields
from tpayprocess p,memployee e,mgcm g,mbankbranch mb,mgcm mbbank,
MDEPARTMENT d
where 1=1
and p.EMPLOYEEID =e.EMPLOYEEID 
and e.EMPLOYEEBANKBRANCHID =mb.BANKBRANCHID 
and MB.BANKID =mbbank.GCMID 
and g.GCMID =mb.BANKID 
and e.DEPARTMENTID=d.DEPARTMENTID
and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )
:ouid 
:payconfigid 
and p.payperiodid in (:payperiodid)
and p.payslipstatus<>2
and p.netsalary<>0
and p.ISINTERNAL =1
";
                            query = query + @"and mb.bankid <> -1799999895
";

                            if (WorkOUId != "")
                            {
                                query = query.Replace(":ouid", " and p.ouid in (" + WorkOUId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":ouid", "");
                            }
                            query = query.Replace(":payperiodid", PayPeriodId);
                            query = query.Replace(":employeebankbranchid", employeebankbranchid);
                            if (PayConfigId != "")
                            {
                                query = query.Replace(":payconfigid", " and p.payconfigid in (" + PayConfigId + ") ");
                            }
                            else
                            {
                                query = query.Replace(":payconfigid", "");
                            }

                            query = query + @"group by e.EMPLOYEECODE,e.EMPLOYEENAME,mb.bankbranchname,e.ACCOUNTNUMBER,mb.IFSC,e.EMPLOYEEID,mbbank.gcmname, 
e.DATEOFJOINING,d.departmentcode,d.departmentname, mb.bankid  
";
                            // Only client -1399999800 skips the below-100000 HAVING here. In
                            // GroupType 10, client -1399999794 skips it as well.
                            if (LoginDTO.ClientId != -1399999800)
                            {
                                query = query + @"having SUM (p.netsalary)<100000
";
                            }

                            query = query + @" Order by  e.EMPLOYEECODE 
";
                        }
                    }

                    // One row per process record of an active employee (STATUS 1). DUE adds
                    // TRAININGPERIOD months to the joining date, so 6 gives six months after
                    // joining. Sex 0 maps to 'M' and any other value to 'F'. Remarks maps status 2
                    // to 'Hold', where GroupType 6 says 'Blocked'.
                    if (ReportType == 1)
                    {
                        query = @"select 
     a.workouid as Id, 
ROW_NUMBER() Over (Order by ou.ORGANIZATIONUNITCODE,a.employeecode) as SlNo, 
     ou.ORGANIZATIONUNITCODE as Code,
     ou.ORGANIZATIONUNITNAME as Name,
     a.unitid as UnitId, 
     g.GCMCODE as UnitCode,
     g.GCMNAME as UnitName,
     a.EMPLOYEEID as EmployeeId,
     a.employeecode as EmployeeCode,
     a.EMPLOYEENAME as EmployeeName,
     desg.GCMNAME as Designation,
     grade.GCMNAME as Grade,
     a.DATEOFJOINING as DOJ,
     a.DATEOFCONFIRMATION as DOC,
     a.DATEOFRESIGNATION as DOR,
     a.REASONFORESILEAVING as Reason,
DATEADD(month, a.TRAININGPERIOD, a.DATEOFJOINING) DUE,
     a.TRAININGPERIOD as DUECONF,
     1 as DOCFLAG,
     pg.paygroupcode as Category,
     pg.paygroupname as CategoryName,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
location.locationname as LocationName,
division.divisionname as DivisionName,
mp.PAYCONFIGURATIONCODE as PayConfigCode,
mp.PAYCONFIGURATIONname  as PayConfigName,
p.netsalary as CurrentSalary,
case when a.sex=0 then 'M' else 'F' end as Sex,
dept.departmentcode as DepartmentCode,
dept.departmentname  as DepartmentName,
case when p.PAYSLIPSTATUS =0 then 'Prepared'  
when p.PAYSLIPSTATUS =1 then 'Paid' 
when p.PAYSLIPSTATUS =2 then 'Hold'
when p.PAYSLIPSTATUS =3 then 'Unpaid' else 'Confirmed' end as Remarks
     From
     MEMPLOYEE  a,tpayprocess p,mpayperiod pay,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,mpaygroup pg,mlocation location,mdivision division,MPAYCONFIGURATION mp,mdepartment dept
     where 1=1
     and ou.OUID =a.WORKOUID
 and p.employeeid=a.employeeid
and p.payperiodid=pay.payperiodid
and pg.paygroupid=a.paygroupid
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
     and ou.OUID <>-1
and a.EMPLOYEEID<>-1
and ou.divisionid=division.divisionid
and a.locationid=location.locationid
and a.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
and a.departmentid=dept.departmentid
     and a.STATUS =1
";
                        // The joining date must lie inside the pay period of the same process
                        // record. These lines are appended before the helpers so their output
                        // follows the date test.
                        query = query + "and a.DATEOFJOINING >=pay.FROMDATE\r\n";
                        query = query + "and a.DATEOFJOINING <=pay.toDATE\r\n";
                        query = query + " and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummaryAddition(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummaryAddition(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        query = query + "order by ou.ORGANIZATIONUNITCODE, a.employeecode" + "\r\n";
                    }

                    // No tpayprocess join and no STATUS test here. An employee matches every pay
                    // period whose dates contain the resignation date, unless the criteria helper
                    // narrows pay.
                    if (ReportType == 2)
                    {
                        query = @"select 
     a.workouid as Id, 
     ou.ORGANIZATIONUNITCODE as Code,
     ou.ORGANIZATIONUNITNAME as Name,
     a.unitid as UnitId, 
     g.GCMCODE as UnitCode,
     g.GCMNAME as UnitName,
     a.EMPLOYEEID as EmployeeId,
     a.employeecode as EmployeeCode,
     a.EMPLOYEENAME as EmployeeName,
     desg.GCMNAME as Designation,
     grade.GCMNAME as Grade,
     a.DATEOFJOINING as DOJ,
     a.DATEOFCONFIRMATION as DOC,
     a.DATEOFRESIGNATION as DOR,
     a.REASONFORESILEAVING as Reason,
DATEADD(month, a.TRAININGPERIOD, a.DATEOFJOINING) DUE,
     a.TRAININGPERIOD as DUECONF,
     1 as DOCFLAG,
     pg.paygroupcode as Category,
     pg.paygroupname as CategoryName
,pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName
     From
     MEMPLOYEE  a,
mpayperiod pay,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,mpaygroup pg
     where 1=1
     and ou.OUID =a.WORKOUID
and pg.paygroupid=a.paygroupid
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
     and ou.OUID <>-1
and a.EMPLOYEEID<>-1
";
                        query = query + "and a.DATEOFRESIGNATION >=pay.FROMDATE\r\n";
                        query = query + "and a.DATEOFRESIGNATION <=pay.todate" + "\r\n";
                        query = query + " and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeDeletionStrengthSummary(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeDeletionStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        query = query + "order by ou.ORGANIZATIONUNITCODE, a.employeecode" + "\r\n";

                    }

                    // Same rows as ReportType 1, but the test is on DATEOFCONFIRMATION, and the
                    // ApplyEmployeeStrengthSummaryConfirmation helper adds the criteria.
                    if (ReportType == 3)
                    {
                        query = @"select 
     a.workouid as Id, 
ROW_NUMBER() Over (Order by ou.ORGANIZATIONUNITCODE,a.employeecode) as SlNo, 
     ou.ORGANIZATIONUNITCODE as Code,
     ou.ORGANIZATIONUNITNAME as Name,
     a.unitid as UnitId, 
     g.GCMCODE as UnitCode,
     g.GCMNAME as UnitName,
     a.EMPLOYEEID as EmployeeId,
     a.employeecode as EmployeeCode,
     a.EMPLOYEENAME as EmployeeName,
     desg.GCMNAME as Designation,
     grade.GCMNAME as Grade,
     a.DATEOFJOINING as DOJ,
     a.DATEOFCONFIRMATION as DOC,
     a.DATEOFRESIGNATION as DOR,
     a.REASONFORESILEAVING as Reason,
DATEADD(month, a.TRAININGPERIOD, a.DATEOFJOINING) DUE,
     a.TRAININGPERIOD as DUECONF,
     1 as DOCFLAG,
     pg.paygroupcode as Category,
     pg.paygroupname as CategoryName,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
location.locationname as LocationName,
division.divisionname as DivisionName,
mp.PAYCONFIGURATIONCODE as PayConfigCode,
mp.PAYCONFIGURATIONname  as PayConfigName,
p.netsalary as CurrentSalary,
case when a.sex=0 then 'M' else 'F' end as Sex,
dept.departmentcode as DepartmentCode,
dept.departmentname  as DepartmentName,
case when p.PAYSLIPSTATUS =0 then 'Prepared'  
when p.PAYSLIPSTATUS =1 then 'Paid' 
when p.PAYSLIPSTATUS =2 then 'Hold'
when p.PAYSLIPSTATUS =3 then 'Unpaid' else 'Confirmed' end as Remarks
     From
     MEMPLOYEE  a,tpayprocess p,mpayperiod pay,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,mpaygroup pg,mlocation location,mdivision division,MPAYCONFIGURATION mp,mdepartment dept
     where 1=1
     and ou.OUID =a.WORKOUID
 and p.employeeid=a.employeeid
and p.payperiodid=pay.payperiodid
and pg.paygroupid=a.paygroupid
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
     and ou.OUID <>-1
and a.EMPLOYEEID<>-1
and ou.divisionid=division.divisionid
and a.locationid=location.locationid
and a.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
and a.departmentid=dept.departmentid
     and a.STATUS =1
";
                        query = query + "and a.DATEOFCONFIRMATION >=pay.FROMDATE\r\n";
                        query = query + "and a.DATEOFCONFIRMATION <=pay.todate" + "\r\n";
                        query = query + " and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummaryConfirmation(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummaryConfirmation(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        query = query + "order by ou.ORGANIZATIONUNITCODE, a.employeecode" + "\r\n";
                    }
                    // No date test, so every process record of an active employee that passes the
                    // criteria and access filters is listed.
                    if (ReportType == 4)
                    {
                        query = @"select 
     a.workouid as Id, 
ROW_NUMBER() Over (Order by ou.ORGANIZATIONUNITCODE,a.employeecode) as SlNo, 
     ou.ORGANIZATIONUNITCODE as Code,
     ou.ORGANIZATIONUNITNAME as Name,
     a.unitid as UnitId, 
     g.GCMCODE as UnitCode,
     g.GCMNAME as UnitName,
     a.EMPLOYEEID as EmployeeId,
     a.employeecode as EmployeeCode,
     a.EMPLOYEENAME as EmployeeName,
     desg.GCMNAME as Designation,
     grade.GCMNAME as Grade,
     a.DATEOFJOINING as DOJ,
     a.DATEOFCONFIRMATION as DOC,
     a.DATEOFRESIGNATION as DOR,
     a.REASONFORESILEAVING as Reason,
DATEADD(month, a.TRAININGPERIOD, a.DATEOFJOINING) DUE,
     a.TRAININGPERIOD as DUECONF,
     1 as DOCFLAG,
     pg.paygroupcode as Category,
     pg.paygroupname as CategoryName,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
location.locationname as LocationName,
division.divisionname as DivisionName,
mp.PAYCONFIGURATIONCODE as PayConfigCode,
mp.PAYCONFIGURATIONname  as PayConfigName,
p.netsalary as CurrentSalary,
case when a.sex=0 then 'M' else 'F' end as Sex,
dept.departmentcode as DepartmentCode,
dept.departmentname  as DepartmentName,
case when p.PAYSLIPSTATUS =0 then 'Prepared'  
when p.PAYSLIPSTATUS =1 then 'Paid' 
when p.PAYSLIPSTATUS =2 then 'Hold'
when p.PAYSLIPSTATUS =3 then 'Unpaid' else 'Confirmed' end as Remarks
     From
     MEMPLOYEE  a,tpayprocess p,mpayperiod pay,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,mpaygroup pg,mlocation location,mdivision division,MPAYCONFIGURATION mp,mdepartment dept
     where 1=1
     and ou.OUID =a.WORKOUID
 and p.employeeid=a.employeeid
and p.payperiodid=pay.payperiodid
and pg.paygroupid=a.paygroupid
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
     and ou.OUID <>-1
and a.EMPLOYEEID<>-1
and ou.divisionid=division.divisionid
and a.locationid=location.locationid
and a.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
and a.departmentid=dept.departmentid
     and a.STATUS =1
";
                        query = query + " and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummaryAddition(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummaryAddition(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                        query = query + "order by ou.ORGANIZATIONUNITCODE, a.employeecode" + "\r\n";
                    }
                }
                else
                {
                    // COUNT(*) with no group by always returns one row, so the three outer applies
                    // add no rows and leave the count unchanged. The quoted ':periodfromdate' and
                    // ':periodtodate' are filled with the yyyy/MM/dd text built during parsing.
                    if (ReportType == 0)
                    {
                        query = @"select
count (a.employeeid) as  EmployeeId
From
MEMPLOYEE  a
outer apply (select COUNT(*) num from MEMPLOYEE prev where prev.CREATEDON	<a.CREATEDON and prev .workouid=a.workouid)prev
outer apply (select COUNT(*) num from MEMPLOYEE curr where curr.DATEOFRESIGNATION	>=':periodfromdate' and  curr.DATEOFRESIGNATION	<=':periodtodate'  and curr .workouid=a.workouid)res
outer apply (select COUNT(*) num from MEMPLOYEE curr where curr.DATEOFJOINING	>=':periodfromdate' and  curr.DATEOFJOINING	<=':periodtodate'  and curr .workouid=a.workouid and curr.ISCONFIRMED=0)conf,
MORGANIZATIONUNIT ou,mgcm g,tpayprocess p
where 1=1
and ou.OUID =a.WORKOUID 
and p.employeeid=a.employeeid
and a.unitid=g.gcmid
and ou.OUID <>-1
";
                        query = query + " and p.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummary(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }

                    // Each count query uses the same criteria helper as its data counterpart, so
                    // counts and lists are filtered by the same criteria.
                    if (ReportType == 1)
                    {
                        query = @"select
count (a.employeeid) as  EmployeeId
     From
     MEMPLOYEE  a,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,tpayprocess p,mpayperiod pay
     where 1=1
     and ou.OUID =a.WORKOUID
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
 and p.employeeid=a.employeeid
and p.payperiodid=pay.payperiodid
     and ou.OUID <>-1
     and a.STATUS =1
";
                        query = query + "and a.DATEOFJOINING >=pay.FROMDATE\r\n";
                        query = query + "and a.DATEOFJOINING <=pay.toDATE" + "\r\n";
                        query = query + " and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummaryAddition(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummaryAddition(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }
                    if (ReportType == 2)
                    {
                        query = @"select
count (a.employeeid) as  EmployeeId
     From
     MEMPLOYEE  a,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,mpayperiod pay
     where 1=1
     and ou.OUID =a.WORKOUID
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
     and ou.OUID <>-1
";
                        query = query + "and a.DATEOFRESIGNATION >=pay.FROMDATE\r\n";
                        query = query + "and a.DATEOFRESIGNATION <=pay.FROMDATE" + "\r\n";
                        query = query + " and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeDeletionStrengthSummary(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeDeletionStrengthSummary(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }

                    if (ReportType == 3)
                    {
                        query = @"select
count (a.employeeid) as  EmployeeId
     From
     MEMPLOYEE  a,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,tpayprocess p,mpayperiod pay
     where 1=1
     and ou.OUID =a.WORKOUID
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
 and p.employeeid=a.employeeid
and p.payperiodid=pay.payperiodid
     and ou.OUID <>-1
     and a.STATUS =1
";
                        query = query + "and a.DATEOFCONFIRMATION >=pay.FROMDATE\r\n";
                        query = query + "and a.DATEOFCONFIRMATION <=pay.todate" + "\r\n";
                        query = query + " and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummaryConfirmation(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummaryConfirmation(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }

                    if (ReportType == 4)
                    {
                        query = @"select
count (a.employeeid) as  EmployeeId
     From
     MEMPLOYEE  a,
     MORGANIZATIONUNIT ou,MGCM desg,MGCM grade,mgcm g,tpayprocess p,mpayperiod pay
     where 1=1
     and ou.OUID =a.WORKOUID
     and a.DESIGNATIONID =desg.GCMID 
     and a.SALARYGRADEID =grade.GCMID 
and g.gcmid=a.unitid
 and p.employeeid=a.employeeid
and p.payperiodid=pay.payperiodid
     and ou.OUID <>-1
     and a.STATUS =1
";
                        query = query + " and ou.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                        query = ApplyEmployeeStrengthSummaryAddition(query, CriteriaDTO, LoginDTO);
                        query = ApplyEmployeeStrengthSummaryAddition(query, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }
                }

                // :payconfigid gets the bare id list before the named pass, which receives the
                // same value. In GroupType 7 and 8 it has already been replaced with a full " and
                // ..." clause or nothing.
                query = query.Replace(":payconfigid", PayConfigId);
                // The two arrays are parallel: the name at each index takes the value at the same
                // index, so "bankcharges" at index 11 pairs with bankscharges. A new placeholder
                // needs an entry at the same position in both arrays.
                string[] strings = { "periodfromdate", "periodtodate", "ouid", "fields", "payperiodid", "payconfigid", "unitreplace", "payconfigreplace", "oureplace", "workouid", "employeebankbranchid", "bankcharges", "userid" };
                object[] obj = { fromdate, todate, OUId, fields, PayPeriodId, PayConfigId, unitreplace, payconfigreplace, oureplace, WorkOUId, employeebankbranchid, bankscharges, LoginDTO.UserId };
                query = CommonFunction.ChangedByNamedParam(query, strings, obj);

                // The same pass runs again over its own output. Values substituted by the first
                // pass can contain placeholders themselves, such as :bankcharges inside the
                // GroupType 9 to 11 fields text.
                query = CommonFunction.ChangedByNamedParam(query, strings, obj);

                // query1 goes through the same two passes. The GroupType 2 path below is where it
                // is executed.
                query1 = CommonFunction.ChangedByNamedParam(query1, strings, obj);
                query1 = CommonFunction.ChangedByNamedParam(query1, strings, obj);
                string output = "";
                if (!Count)
                {
                    // Runs on the same LazyDAO that created the GroupType 4 and 8 temp tables, so
                    // this select can read them.
                    List<EmployeeStrengthReportDTO> EmployeeStrengthReportDTOs = LazyDAO.ExceuteSelectQuerySameSession<EmployeeStrengthReportDTO>(query, LoginDTO, -1, -1, null);

                    // Only GroupType 2 merges a second result set into the main rows before
                    // serialization. Every other grouping serializes the rows as returned.
                    if (GroupType == 2)
                    {
                        List<EmployeeStrengthReportDTO> PrevEmployeeStrengthReportDTO = (List<EmployeeStrengthReportDTO>)LazyDAO.ExceuteSelectQueryNew<EmployeeStrengthReportDTO>(query1, LoginDTO, -1, -1, true);

                        // Copies TotalEmployee, TotalPrevEmployee and TotalCurrentSalary from the
                        // first query1 row with the same PayConfigId. Rows without a match keep
                        // the values the main query returned.
                        for (int i = 0; i < EmployeeStrengthReportDTOs.Count; i++)
                        {
                            var Match = PrevEmployeeStrengthReportDTO.FindAll(ERDTO => ERDTO.PayConfigId == EmployeeStrengthReportDTOs[i].PayConfigId);
                            if (Match.Count > 0)
                            {
                                EmployeeStrengthReportDTOs[i].TotalEmployee = Match[0].TotalEmployee;
                                EmployeeStrengthReportDTOs[i].TotalPrevEmployee = Match[0].TotalPrevEmployee;
                                EmployeeStrengthReportDTOs[i].TotalCurrentSalary = Match[0].TotalCurrentSalary;
                            }
                        }

                        for (int i = 0; i < EmployeeStrengthReportDTOs.Count; i++)
                        {
                            // The zero checks keep the percentage at 0 instead of dividing by
                            // zero, both when the row's own total is 0 and when no query1 row
                            // exists or its total is 0.
                            if (EmployeeStrengthReportDTOs[i].TotalCurrentSalary == 0)
                            {
                                EmployeeStrengthReportDTOs[i].CurrentPercent = 0;
                            }
                            else
                            {
                                var DTO = PrevEmployeeStrengthReportDTO.FindAll(ERDTO => ERDTO.PayConfigId == EmployeeStrengthReportDTOs[i].PayConfigId);
                                if (DTO.Count == 0 || DTO[0].TotalCurrentSalary == 0)
                                {
                                    EmployeeStrengthReportDTOs[i].CurrentPercent = 0;
                                }
                                else
                                {
                                    // CurrentPercent is the row's CurrentSalary as a share of its
                                    // configuration's query1 total, rounded to two decimals. For
                                    // example, 25000 of 200000 gives 12.5.
                                    EmployeeStrengthReportDTOs[i].CurrentPercent = Math.Round((EmployeeStrengthReportDTOs[i].CurrentSalary / DTO[0].TotalCurrentSalary) * 100, 2);
                                }

                            }
                        }



                        // TotalPrevSalary sums PrevSalary over every returned row and is written
                        // to each row. It only decides whether PrevPercent is forced to 0. The
                        // percentage itself divides by the matching query1 row's TotalPrevSalary.
                        decimal TotalPrevSalary = 0;
                        for (int i = 0; i < EmployeeStrengthReportDTOs.Count; i++)
                        {
                            TotalPrevSalary = TotalPrevSalary + EmployeeStrengthReportDTOs[i].PrevSalary;
                        }
                        for (int i = 0; i < EmployeeStrengthReportDTOs.Count; i++)
                        {
                            EmployeeStrengthReportDTOs[i].TotalPrevSalary = TotalPrevSalary;
                            if (EmployeeStrengthReportDTOs[i].TotalPrevSalary == 0)
                            {
                                EmployeeStrengthReportDTOs[i].PrevPercent = 0;
                            }
                            else
                            {
                                var DTO = PrevEmployeeStrengthReportDTO.FindAll(ERDTO => ERDTO.PayConfigId == EmployeeStrengthReportDTOs[i].PayConfigId);
                                if (DTO.Count == 0 || DTO[0].TotalPrevSalary == 0)
                                {
                                    EmployeeStrengthReportDTOs[i].PrevPercent = 0;
                                }
                                else
                                {
                                    // For example, PrevSalary 9000 against a query1
                                    // TotalPrevSalary of 36000 gives 25.
                                    EmployeeStrengthReportDTOs[i].PrevPercent = Math.Round((EmployeeStrengthReportDTOs[i].PrevSalary / DTO[0].TotalPrevSalary) * 100, 2);
                                }

                            }
                        }

                        // Rows are serialized with SerializeJosn, and the DAO transaction is
                        // committed before the JSON is returned.
                        output = CommonFunction.SerializeJosn(EmployeeStrengthReportDTOs);
                        LazyDAO.Commit();
                        return output;
                    }
                    else
                    {
                        output = CommonFunction.SerializeJosn(EmployeeStrengthReportDTOs);
                        LazyDAO.Commit();
                        return output;
                    }
                }
                else
                {

                    // TotalCountSql runs the count query built in the else branch above, and the
                    // number is returned as its string form.
                    Int64 RowCount = LazyDAO.TotalCountSql(query, LoginDTO);
                    output = Convert.ToString(RowCount);
                    return output;
                }
            }
            catch (Exception Ex)
            {
                // Rollback runs only if the DAO was created, so failures while reading criteria
                // skip it. The exception is then passed on to the caller.
                if (LazyDAO != null)
                {
                    LazyDAO.Rollback();
                }
                throw Ex;

            }
            finally
            {
                // Runs on every exit, including the return statements above, and clears the local
                // references.
                LazyDAO = null;
                CommonFunction = null;
                DAO = null;
            }
        }

        /// <summary>
        /// Null or empty input comes back unchanged. Otherwise the value is filtered one character
        /// at a time, so "12, -3;x" becomes "12, -3". A value made only of other characters becomes
        /// "", which the pay period checks then treat as missing.
        /// </summary>
        private static string KeepIdListCharacters(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            return new string(value.Where(c => (c >= '0' && c <= '9') || c == '-' || c == ',' || c == ' ').ToArray());
        }
    }
}
