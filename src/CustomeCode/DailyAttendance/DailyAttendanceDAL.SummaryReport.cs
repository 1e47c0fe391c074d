/*
 * Builds a SQL Server attendance summary query as text and runs it through the NHibernate
 * lazy-loading data layer, returning DailyAttendanceSummaryDTO rows. Attributes from the first
 * criteria section supply the period, the absence threshold, the OU list and the mode flags. Type
 * then picks the query shape (0 per employee, 1 per department, 2 absence streaks or counts, 3
 * shift strength), and ReportType picks a variant within it. The text is assembled in a fixed
 * order: base SELECT, OU filter, absent-only filter, the two criteria-appending helpers, GROUP BY,
 * ORDER BY, and a final named-placeholder substitution before execution. When Type is neither 0
 * nor 1 and ReportType is 0, statements run first on the same session to fill temp tables #temp
 * and #temp2, which the final select reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.PayrollDAL.DTO.DailyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL 
    {



        /// <summary>
        /// Type selects the query shape, and Count selects the count path. FirstNumber and
        /// MaxResult reach only the final paged select. LoginDTO supplies the data-layer session
        /// and also UserCriteriaDTO, which each criteria helper applies after CriteriaDTO.
        /// </summary>
        public List<DailyAttendanceSummaryDTO> GetDailyAttendanceSummary(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Supplies the epoch conversion and the named-placeholder substitution used throughout
            // the method.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();
                     // Stays null until the criteria have been validated, so the catch block rolls
                     // back only when a session was actually created.
                     IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;

            try
            {
                string SQLQuery;
                string Fields = "";
                string ToDate = "";
                string FromDate = "";

                // These defaults apply when the criteria omit a value: an absence threshold of 5
                // days, AbsentOnly "1" (only "0" adds the absent filter) and ReportType 1.
                int AbsentDays = 5;
                string AbsentOnly = "1";
                int ReportType = 1;
                DateTime Today = DateTime.Now;
                string PartyId = "";
                string PartyBranchId = "";



                // Only SectionCriteriaList[0] is read below, so attributes in any other section
                // have no effect here.
                if (CriteriaDTO == null) throw new NotFoundException("Criteria Must be supplied");

                string OUIdList = "";

                // Field names match case-insensitively through ToLower. When a name occurs more
                // than once, the last occurrence wins, because each match overwrites the variable.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        // Period dates arrive as epoch numbers. FromEpoch turns them into a
                        // DateTime, and the invariant yyyy/MM/dd text is what gets spliced into
                        // SQL literals such as ':periodtodate'. A non-numeric value throws from
                        // Convert.ToInt64 and is rethrown by the catch block.
                        DateTime dt = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        Today = dt;
                        ToDate = dt.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        FromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "absentdays".ToLower())
                    {
                        // Convert.ToInt16 limits the threshold to the short range, so a larger
                        // value throws OverflowException.
                        AbsentDays = Convert.ToInt16(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "fields".ToLower())
                    {
                        Fields = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        // Kept as raw comma-separated text. It is reduced to numeric IDs only when
                        // the OU filter is appended further down, while the raw text is still
                        // passed as the ouid placeholder value.
                        OUIdList = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "absentonly".ToLower())
                    {
                        AbsentOnly = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "reporttype".ToLower())
                    {
                        ReportType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "partyid".ToLower())
                    {
                        PartyId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "partybranchid".ToLower())
                    {
                        PartyBranchId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }

                }
                // Only the to-date is required here. The from-date is not checked for presence, so
                // FromDate can remain empty.
                if (ToDate == "") throw new NotFoundException(ExceptionMessages.UNID0154);
                // These checks compare formatted text, so they depend on the yyyy/MM/dd format
                // produced above. The fixed start and end boundary values both raise UNID0198.
                if (FromDate == "1899/01/01") throw new NotFoundException(ExceptionMessages.UNID0198);
                if (ToDate == "9999/12/31") throw new NotFoundException(ExceptionMessages.UNID0198);

                // For Type 0, the caller's Fields text is replaced by a fixed employee column list
                // that fills the :fields slot ahead of the department columns. With ReportType 0
                // the work-type columns are left out, which matches the GROUP BY chosen later for
                // that case.
                if (Type == 0)
                {
                    if(ReportType==0)
                    {
                        Fields = "datt.EMPLOYEEID AS EmployeeId,emp.EMPLOYEECODE as EmployeeCode,emp.EMPLOYEENAME  AS EmployeeName,CASE WHEN emp.SEX IN ( 0 ) THEN 'M' ELSE 'F' END AS SexName,emp.SORTORDER  AS SortOrder,emp.designationid as DesignationId,desg.gcmcode as DesignationCode,desg.gcmname as DesignationName,\r\n";
                    }
                    else
                    {
                        Fields = "datt.EMPLOYEEID AS EmployeeId,emp.EMPLOYEECODE as EmployeeCode,emp.EMPLOYEENAME  AS EmployeeName,CASE WHEN emp.SEX IN ( 0 ) THEN 'M' ELSE 'F' END AS SexName,emp.SORTORDER  AS SortOrder,datt.WORKTYPEID AS WorkTypeId,wktype.GCMCODE  AS WorkTypeCode,wktype.GCMNAME AS WorkTypeName,emp.designationid as DesignationId,desg.gcmcode as DesignationCode,desg.gcmname as DesignationName,\r\n";
                    }
                    
                }
                else if (Type == 1)
                {
                    // Type 1 aggregates per department only, so no employee columns are prefixed.
                    // For any other Type, Fields keeps whatever the criteria supplied.
                    Fields = "";
                }
                // Logging and archival are switched off. This single instance carries the session
                // for every statement executed below and for the final Commit or Rollback.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, IsSaveLog: false, IsArchivalRequired: false);



                // Each branch below only assigns base text. Placeholders such as :periodtodate,
                // :absentdays and :replacefields stay unresolved until the substitution near the
                // end, except in branches that resolve their own text early.
                if (!Count)
                {
                    if (Type == 0)
                    {
                        if(ReportType==0)
                        {
                        
                        // Per-employee rows for ReportType 0. The absent subquery counts type 2, 8
                        // or 9 days up to the to-date whose LEAVEID equals the OU's ABSENTLEAVEID,
                        // and keeps employees reaching :absentdays. Its lower date bound comes
                        // from :replacefields. Last is the latest day with a non-zero INTIME.
                        // DaysSinceLastPresent is the gap in days from the latest type-0 row to
                        // the to-date.
                        SQLQuery = "select\r\n:fields\r\ndatt.DEPARTMENTID      AS DepartmentId,\r\ndept.DEPARTMENTCODE    AS DepartmentCode,\r\ndept.DEPARTMENTNAME    AS DepartmentName,\r\n:reporttype as ReportType,\r\n:absentdays as FilterAbsentDays,\r\nsum(1 )  as NoofDays,\r\nsum(case when datt.DayType in(0) then 1 else 0 end ) as PresentDays,\r\nsum(case when datt.DayType in(4,8) then 1 else 0 end ) as AbsentDays,\r\nmax(isnull(absent.cc,0)) as LongAbsent,\r\ncase when :type=0 then Last.LastDate else '01/01/1990' end as LastDate,\r\ncount(emp.employeeid) as TotalEmployee,\r\nDATEDIFF(day,max(case when datt.DAYTYPE=0 then datt.ATTENDANCEDATE end),CAST(':periodtodate' as date)) as DaysSinceLastPresent\r\nfrom   TDAILYATTENDANCE datt,\r\nMEMPLOYEE emp\r\nleft outer join (select EMPLOYEEID,COUNT(*) cc from TDAILYATTENDANCE,MOULEVELSETTING ouset where 1=1 \r\nand ATTENDANCEDATE<=':periodtodate'  and DAYTYPE in (2,8,9) and TDAILYATTENDANCE.LEAVEID=ouset.ABSENTLEAVEID :replacefields  and ouset.OUID=TDAILYATTENDANCE.OUID group by employeeid having COUNT(*)>=:absentdays)absent on (emp.EMPLOYEEID =absent.EMPLOYEEID )\r\nleft outer join (select EMPLOYEEID,MAX(ATTENDANCEDATE) as LastDate  from TDAILYATTENDANCE  where  ATTENDANCEDATE<=':periodtodate' and INTIME <>0 group by employeeid )Last on (emp.EMPLOYEEID =Last.EMPLOYEEID ),\r\nMGCM wktype,\r\nMDEPARTMENT dept,mgcm desg,MORGANIZATIONUNIT ou\r\nwhere  1 = 1\r\n  AND 1 = 1\r\n  AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n  AND datt.WORKTYPEID = wktype.GCMID\r\n  and emp.designationid=desg.gcmid\r\n and emp.WORKOUID=ou.OUID\r\n  and emp.status=1\r\n  AND datt.DEPARTMENTID = dept.DEPARTMENTID\r\n";
                        }
                        else
                        {
                            // For any other ReportType, the absent subquery counts type 2, 8 or 9
                            // days between the from-date and the to-date, and Last is the latest
                            // type-8 day. Employees with isdailyreport set are excluded. The text
                            // equals the Type 1 base; the two paths differ only in the :fields
                            // prefix and the later GROUP BY.
                            SQLQuery = "select\r\n:fields\r\ndatt.DEPARTMENTID      AS DepartmentId,\r\ndept.DEPARTMENTCODE    AS DepartmentCode,\r\ndept.DEPARTMENTNAME    AS DepartmentName,\r\n:reporttype as ReportType,\r\n:absentdays as FilterAbsentDays,\r\nsum(1 )  as NoofDays,\r\nsum(case when datt.DayType in(0) then 1 else 0 end ) as PresentDays,\r\nsum(case when datt.DayType in(4,8) then 1 else 0 end ) as AbsentDays,\r\nmax(isnull(absent.cc,0)) as LongAbsent,\r\ncase when :type=0 then Last.LastDate else '01/01/1990' end as LastDate,\r\ncount(emp.employeeid) as TotalEmployee,\r\nDATEDIFF(day,max(case when datt.DAYTYPE=0 then datt.ATTENDANCEDATE end),CAST(':periodtodate' as date)) as DaysSinceLastPresent\r\nfrom   TDAILYATTENDANCE datt,\r\nMEMPLOYEE emp\r\nleft outer join (select EMPLOYEEID,COUNT(*) cc from TDAILYATTENDANCE  where ATTENDANCEDATE>=':periodfromdate' \r\nand ATTENDANCEDATE<=':periodtodate'  and DAYTYPE in (2,8,9) :replacefields  group by employeeid having COUNT(*)>=:absentdays)absent on (emp.EMPLOYEEID =absent.EMPLOYEEID )\r\nleft outer join (select EMPLOYEEID,MAX(ATTENDANCEDATE) as LastDate  from TDAILYATTENDANCE  where  ATTENDANCEDATE<=':periodtodate' and  daytype=8 group by employeeid )Last on (emp.EMPLOYEEID =Last.EMPLOYEEID ),\r\nMGCM wktype,\r\nMDEPARTMENT dept,mgcm desg,MORGANIZATIONUNIT ou\r\nwhere  1 = 1\r\n  AND 1 = 1\r\n  AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n  AND datt.WORKTYPEID = wktype.GCMID\r\n  and emp.designationid=desg.gcmid\r\n  and emp.WORKOUID=ou.OUID\r\n  and emp.status=1\r\n  and emp.isdailyreport=0  \r\n  AND datt.DEPARTMENTID = dept.DEPARTMENTID\r\n";
                        }
                        
                    }
                    else if (Type == 1)
                    {
                        // Same base text as Type 0 with a non-zero ReportType. With Fields empty,
                        // the select starts at the department columns, and the department-only
                        // GROUP BY added later gives one row per department.
                        SQLQuery = "select\r\n:fields\r\ndatt.DEPARTMENTID      AS DepartmentId,\r\ndept.DEPARTMENTCODE    AS DepartmentCode,\r\ndept.DEPARTMENTNAME    AS DepartmentName,\r\n:reporttype as ReportType,\r\n:absentdays as FilterAbsentDays,\r\nsum(1 )  as NoofDays,\r\nsum(case when datt.DayType in(0) then 1 else 0 end ) as PresentDays,\r\nsum(case when datt.DayType in(4,8) then 1 else 0 end ) as AbsentDays,\r\nmax(isnull(absent.cc,0)) as LongAbsent,\r\ncase when :type=0 then Last.LastDate else '01/01/1990' end as LastDate,\r\ncount(emp.employeeid) as TotalEmployee,\r\nDATEDIFF(day,max(case when datt.DAYTYPE=0 then datt.ATTENDANCEDATE end),CAST(':periodtodate' as date)) as DaysSinceLastPresent\r\nfrom   TDAILYATTENDANCE datt,\r\nMEMPLOYEE emp\r\nleft outer join (select EMPLOYEEID,COUNT(*) cc from TDAILYATTENDANCE  where ATTENDANCEDATE>=':periodfromdate' \r\nand ATTENDANCEDATE<=':periodtodate'  and DAYTYPE in (2,8,9) :replacefields  group by employeeid having COUNT(*)>=:absentdays)absent on (emp.EMPLOYEEID =absent.EMPLOYEEID )\r\nleft outer join (select EMPLOYEEID,MAX(ATTENDANCEDATE) as LastDate  from TDAILYATTENDANCE  where  ATTENDANCEDATE<=':periodtodate' and  daytype=8 group by employeeid )Last on (emp.EMPLOYEEID =Last.EMPLOYEEID ),\r\nMGCM wktype,\r\nMDEPARTMENT dept,mgcm desg,MORGANIZATIONUNIT ou\r\nwhere  1 = 1\r\n  AND 1 = 1\r\n  AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n  AND datt.WORKTYPEID = wktype.GCMID\r\n  and emp.designationid=desg.gcmid\r\n  and emp.WORKOUID=ou.OUID\r\n  and emp.status=1\r\n  and emp.isdailyreport=0  \r\n  AND datt.DEPARTMENTID = dept.DEPARTMENTID\r\n";

                    }
                    else
                    {
                        // Every Type other than 0 and 1 lands here, including 3, whose text is
                        // replaced later. ReportType 0 measures the unbroken absence streak ending
                        // on the to-date; any other ReportType counts absence-type days inside the
                        // period.
                        if (ReportType == 0)
                        {
                            // The recursive CTE starts from each employee whose to-date row has
                            // day type 8 (Id 1, AbsentDays 1). It then steps back one calendar day
                            // at a time while the previous day is type 2, 9 or 8. Only type-8 days
                            // raise AbsentDays. Types 2 and 9 are left out of
                            // DateWithoutWeekOffAndHoliday but still appear in AllDates, with
                            // dates written as dd-Mon-yyyy via style 106. Example: going back
                            // through days typed 8, 9, 8 gives Ids 1 to 3 and AbsentDays 1, 1, 2.
                            // MAXRECURSION 0 removes the recursion cap.
                            SQLQuery = @"  WITH cte
    AS (SELECT 1 as Id, att.employeeid     AS EmployeeId,
                att.ouid,
                att.attendancedate AS AttendanceDate,
                att.daytype AS daytype,
                1                  AS AbsentDays,
                Cast(Replace(CONVERT(VARCHAR(20), attendancedate, 106), ' ', '-'
                        ) AS
                        VARCHAR(
                        2000))        AS DateWithoutWeekOffAndHoliday,
                Cast(Replace(CONVERT(VARCHAR(20), attendancedate, 106), ' ', '-'
                        ) AS
                        VARCHAR(
                        2000))        AS AllDates
   ,att.MMDETAILID 
            FROM   tdailyattendance att,
                memployee emp
                LEFT OUTER JOIN (SELECT employeeid,
                                        Max(attendancedate) AS LastDate
                                    FROM   tdailyattendance
                                    WHERE  attendancedate <=':periodtodate'  
                                        AND daytype = 0
                                    GROUP  BY employeeid) Last
                                ON ( emp.employeeid = Last.employeeid ),
                mgcm wktype,
                mdepartment dept,
                mgcm desg
            WHERE  1 = 1
                AND att.employeeid = emp.employeeid
                AND att.worktypeid = wktype.gcmid 
                AND att.departmentid = dept.departmentid 
                AND emp.designationid = desg.gcmid
                AND attendancedate = ':periodtodate'   
                AND daytype = 8  
            UNION ALL 
            SELECT a.Id+1 as Id, b.employeeid,
                a.ouid,
                b.attendancedate, 
                b.daytype,
                a.absentdays + CASE WHEN b.daytype = 8 THEN 1 ELSE 0 END AS
                AbsentDays,
                Cast(a.datewithoutweekoffandholiday + CASE WHEN b.daytype IN ( 2
                        , 9 )
                        THEN ''
                        ELSE
                        ',' + Replace(CONVERT(VARCHAR(20), b.attendancedate, 106),
                        ' ',
                        '-'
                        ) END
                        AS VARCHAR(2000))                                   AS
                DateWithoutWeekOffAndHoliday,
                Cast(a.alldates + ','
                        + Replace(CONVERT(VARCHAR(20), b.attendancedate, 106), ' ',
                        '-')
                        AS
                        VARCHAR
                       (2000))                                             AS
                AllDates
      ,b.MMDETAILID  
            FROM   cte a,
                tdailyattendance b
            WHERE  a.employeeid = b.employeeid
                AND b.attendancedate = Dateadd(day, -1, a.attendancedate)
                AND 1 = CASE
                            WHEN b.daytype IN ( 2, 9, 8 ) THEN 1
                            ELSE 0
                        END
                       ) select * into #temp from cte  OPTION(MAXRECURSION 0)
";
                            // This batch is resolved and executed on its own because the
                            // statements that follow read #temp, which it creates.
                            string[] replacefields2 = new string[] {  "periodtodate", "periodfromdate", "absentdays", "fields", "ouid", "type","reporttype" };
                            SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields2, new object[] { ToDate, FromDate, AbsentDays, Fields, OUIdList, Type,ReportType });
                            SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields2, new object[] { ToDate, FromDate, AbsentDays, Fields, OUIdList, Type, ReportType });
                            // ExceuteQuery runs the statement without returning rows. SQL Server
                            // temp tables belong to the session, so everything after this relies
                            // on the same data-layer instance.
                            GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(SQLQuery, LoginDTO);

                            // For each employee and OU, keeps only the CTE row with the highest
                            // Id, which is the furthest day back reached. AbsentDays on that row
                            // is therefore the count for the whole streak.
                            SQLQuery = @"select a.*
into #temp2 from #temp a ,(
 SELECT    Employeeid,OUID,MAX(Id) Id from #temp
group by  Employeeid,OUID) b
where a.Id=b.Id
and a.employeeid=b.employeeid
 and a.Ouid=b.Ouid
";
                            GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(SQLQuery, LoginDTO);

                            // Streak report select. It joins #temp2 back to employee, work type,
                            // department, designation, tmmdetail and TMMHEAD through MMDETAILID,
                            // and keeps streaks whose AbsentDays reach :absentdays. It shows the
                            // latest type-0 date as LastDate when :type is 2. Work type and
                            // department come from the employee record, not the attendance row.
                            SQLQuery = @"  SELECT datt.employeeid        AS EmployeeId,    
        emp.employeecode    AS EmployeeCode, 
        emp.employeename    AS EmployeeName,
        :absentdays                  AS FilterAbsentDays,
        :reporttype                   AS ReportType,
        datt.absentdays        AS AbsentDays,
        CASE
            WHEN  :type = 2 THEN Last.lastdate
            ELSE '01/01/1990'
        END                 AS LastDate,
        CASE
            WHEN emp.sex IN ( 0 ) THEN 'M'
            ELSE 'F'
        END                 AS SexName,
        emp.sortorder       AS SortOrder,
        wktype.gcmcode      AS WorkTypeCode,
        wktype.gcmname      AS WorkTypeName,
        emp.designationid   AS DesignationId,
        desg.gcmcode        AS DesignationCode,
        desg.gcmname        AS DesignationName,
        dept.departmentcode AS DepartmentCode,
        dept.departmentname AS DepartmentName
  FROM   #temp2 datt,
        memployee emp
        LEFT OUTER JOIN (SELECT employeeid,
                                Max(attendancedate) AS LastDate
                        FROM   tdailyattendance
                        WHERE  attendancedate <= ':periodtodate' 
                                AND daytype = 0
                        GROUP  BY employeeid) Last
                    ON ( emp.employeeid = Last.employeeid ),
        mgcm wktype,
        mdepartment dept,
        mgcm desg
        ,tmmdetail detail,TMMHEAD head,MORGANIZATIONUNIT ou
  WHERE  1 = 1
        AND datt.employeeid = emp.employeeid
        AND emp.worktypeid = wktype.gcmid
        AND emp.departmentid = dept.departmentid
        AND emp.designationid = desg.gcmid
        and datt.MMDETAILID=detail.DOCUMENTDETAILID
        and head.DOCUMENTID=detail.DOCUMENTID
        and emp.WORKOUID=ou.OUID
        AND emp.status = 1
        AND datt.absentdays >= :absentdays  
        AND datt.daytype in (2, 8,9) 
";



                            string[] replacefields1 = new string[] {  "periodtodate", "periodfromdate", "absentdays", "fields", "ouid", "type" ,"reporttype", "partyid", "partybranchid" };
                            SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields1, new object[] { ToDate, FromDate, AbsentDays, Fields, OUIdList, Type, ReportType, PartyId, PartyBranchId });
                            SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields1, new object[] { ToDate, FromDate, AbsentDays, Fields, OUIdList, Type,ReportType, PartyId, PartyBranchId });
                            // Executes this select once as a statement. SQLQuery still holds the
                            // text afterwards, so the OU filter, helper criteria and closing
                            // substitution below extend it, and it runs again as the paged select.
                            GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(SQLQuery, LoginDTO);

                        }
                        else
                        {
                            // Absence-count variant. OUTER APPLY counts each employee's type 8, 4
                            // or 10 days between the from-date and the to-date, and only rows
                            // whose count is positive and at least :absentdays remain. Every
                            // qualifying attendance row repeats the employee, so the GROUP BY
                            // added when Type is 2 and ReportType is 1 collapses them, and
                            // Max(vv.daytypecount) yields the single count. Last is the latest
                            // type-0 day inside the period.
                            SQLQuery = @" select 
   datt.employeeid      AS EmployeeId, 
    emp.employeecode     AS EmployeeCode,
    emp.employeename     AS EmployeeName,
    :absentdays                    AS FilterAbsentDays,
    :reporttype                         AS ReportType,
    Max(vv.daytypecount) AS AbsentDays,
    CASE   WHEN  :type = 2 THEN Last.lastdate    ELSE '01/01/1990'  END         AS LastDate,
    CASE WHEN emp.sex IN ( 0 ) THEN 'M' ELSE 'F'  END        AS SexName,
    emp.sortorder        AS SortOrder,
    wktype.gcmcode       AS WorkTypeCode,
    wktype.gcmname       AS WorkTypeName,
    dept.departmentcode  AS DepartmentCode,
    dept.departmentname  AS DepartmentName
  FROM   tdailyattendance datt
    OUTER apply (SELECT Count(daytype) DAYTYPECOUNT
                 FROM   tdailyattendance aa
                 WHERE  datt.employeeid = aa.employeeid
                        AND daytype IN ( 8, 4, 10 )
                        AND aa.attendancedate >= ':periodfromdate'  AND aa.attendancedate <= ':periodtodate' )vv,
    memployee emp
    LEFT OUTER JOIN (SELECT employeeid,  Max(attendancedate) AS LastDate
                     FROM   tdailyattendance
                     WHERE  attendancedate >= ':periodfromdate' and attendancedate <= ':periodtodate'     AND daytype IN ( 0 )
                     GROUP  BY employeeid) Last ON ( emp.employeeid = Last.employeeid ),
    mgcm wktype,
    mdepartment dept
    ,tmmdetail detail,TMMHEAD head,MORGANIZATIONUNIT ou
  WHERE  1 = 1
    AND datt.employeeid = emp.employeeid
    AND emp.worktypeid = wktype.gcmid
    AND emp.departmentid = dept.departmentid
    and datt.MMDETAILID=detail.DOCUMENTDETAILID
    and head.DOCUMENTID=detail.DOCUMENTID
    and emp.WORKOUID=ou.OUID
    AND emp.status = 1  
    AND datt.DAYTYPE IN ( 8, 4, 10 ) 
    AND vv.daytypecount > 0 
    AND vv.daytypecount >= :absentdays      
";

                            // Only resolves placeholders; unlike the streak branch, nothing runs
                            // until the final paged select.
                            string[] replacefields1 = new string[] { "periodtodate", "periodfromdate", "absentdays", "fields", "ouid", "type","reporttype", "partyid", "partybranchid" };
                            SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields1, new object[] { ToDate, FromDate, AbsentDays, Fields, OUIdList, Type,ReportType, PartyId, PartyBranchId });
                            SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields1, new object[] { ToDate, FromDate, AbsentDays, Fields, OUIdList, Type,ReportType, PartyId, PartyBranchId });
                        }


                    
                    }
                    
                }
                else
                {
                    // Count-mode base is an inner per-department select left open. The GROUP BY
                    // appended later and the closing ")a" complete it as a subquery, and the outer
                    // count(a.DepartmentId) counts its groups.
                    SQLQuery = "select\r\ncount(a.DepartmentId) as DepartmentId \r\nfrom\r\n(select\r\n:fields\r\ndatt.DEPARTMENTID      AS DepartmentId,\r\ndept.DEPARTMENTCODE    AS DepartmentCode,\r\ndept.DEPARTMENTNAME    AS DepartmentName\r\nfrom   TDAILYATTENDANCE datt,\r\nMEMPLOYEE emp,\r\nMGCM wktype,\r\nMDEPARTMENT dept\r\nwhere  1 = 1\r\n  AND 1 = 1\r\n  AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n  AND datt.WORKTYPEID = wktype.GCMID\r\n  and emp.status=1\r\n  and emp.isdailyreport=0  \r\n  AND datt.DEPARTMENTID = dept.DEPARTMENTID\r\n";
                }
                // An empty OU list leaves the query without an OU condition.
                if (OUIdList == "") { }
                else
                {
                    long OuIdValue;
                    // Entries are trimmed, and only those that parse as long are kept; for example
                    // "12, x ,7" becomes IN(12,7). The condition starts with "and" because every
                    // base text ends inside its WHERE clause.
                    SQLQuery = SQLQuery + "and datt.OUId IN(" + string.Join(",", OUIdList.Split(',').Select(s => s.Trim()).Where(s => long.TryParse(s, out OuIdValue))) + ")";
                }
                if (!Count)
                {
                    if (Type != 2)
                    {
                        // Only the exact text "0" restricts rows to employees found by the absent
                        // subquery, that is, those who reached the :absentdays threshold. Type 2
                        // texts are skipped because they have no absent alias.
                        if (AbsentOnly == "0")
                        {
                            SQLQuery += "and  absent.EMPLOYEEID is not null\r\n";
                        }
                    }
                }
                    // Each helper takes the current text and returns it extended, first with the
                    // request criteria and then with LoginDTO.UserCriteriaDTO. This also runs in
                    // count mode, and it runs before GROUP BY is appended, so whatever the helpers
                    // add falls within the WHERE section.
                    if (Type == 2)
                    {
                        SQLQuery = GetDailyAttendanceSummaryLongReport( SQLQuery,  CriteriaDTO,  LoginDTO);
                        SQLQuery = GetDailyAttendanceSummaryLongReport(SQLQuery, LoginDTO.UserCriteriaDTO, LoginDTO);

                    }
                    else
                    {
                        SQLQuery = GetDailyAttendanceSummaryReport(SQLQuery, CriteriaDTO, LoginDTO);
                        SQLQuery = GetDailyAttendanceSummaryReport(SQLQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }


                // wherevalue fills :replacefields. It stays empty except for ReportType 0 outside
                // Type 2, where it limits the absent subquery to the last AbsentDays days ending
                // on the to-date.
                string wherevalue = "";
                if (Type != 2)
                {
                    if (ReportType == 0)
                    {
                        int TempAbsentDays = AbsentDays - 1;
                        // With AbsentDays 5, TempAbsentDays is 4 and the text becomes
                        // DATEADD(DAY,-4, ...): a five-day window that includes the to-date
                        // itself.
                        wherevalue = wherevalue + " and   AttendanceDate >=DATEADD(DAY," + (TempAbsentDays * -1) + " , cast ('" + ToDate + " ' as date))";
                    }
                }
                    
                // Each GROUP BY list must match the non-aggregated columns of the chosen base
                // text. The ReportType 0 employee list omits work type because the fixed Fields
                // for that case omits it.
                if (!Count)
                {
                    if (Type == 0)
                    {
                        if (ReportType == 0)
                        {
                            SQLQuery += "group by datt.EMPLOYEEID ,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER ,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,Last.LastDate,absent.cc,emp.designationid ,desg.gcmcode  ,desg.gcmname  \r\n";
                        }
                            else
                        {
                            SQLQuery += "group by datt.EMPLOYEEID ,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER ,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.WORKTYPEID,wktype.GCMCODE,wktype.GCMNAME,Last.LastDate,absent.cc,emp.designationid ,desg.gcmcode  ,desg.gcmname  \r\n";
                        }

                    }
                    else if (Type == 2)
                    {
                        // Only the absence-count variant aggregates. The streak select from #temp2
                        // has no aggregates, so nothing is appended for it.
                        if (ReportType == 1)
                        {
                            SQLQuery += "GROUP  BY datt.employeeid,emp.employeecode,  emp.employeename, emp.sex,  emp.sortorder, datt.departmentid, dept.departmentcode, dept.departmentname, datt.worktypeid,wktype.gcmcode, wktype.gcmname, Last.lastdate \r\n";
                        }
                        else
                        {

                        }
                    }
                    else
                    {
                        // Type 1 and any other Type reach this branch and group per department.
                        // Type 3 text gets this as well, but it is replaced wholesale just below.
                        SQLQuery += "group by datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME \r\n";
                    }
                }
                else
                {
                    // In count mode the inner select is grouped per employee for Type 0 and per
                    // department otherwise, so the outer count returns the number of those groups.
                    if (Type == 0)
                    {
                        
                        SQLQuery += "group by datt.EMPLOYEEID ,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER ,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.WORKTYPEID,wktype.GCMCODE,wktype.GCMNAME  \r\n";
                    }
                    else
                    {
                        SQLQuery += "group by datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME \r\n";
                    }
                }

                // Type 3 discards everything built so far, including the OU and absent-only
                // filters, and builds a shift-strength query instead.
                if (Type == 3)
                {
                    // For each employee type, department, segment and shift, counts the employees
                    // (Strength), the attendance rows with a shift id (AttendanceStrength) and the
                    // employees with a shift id (ShiftStrength). COUNT of a column skips nulls.
                    SQLQuery = @" select
                b.EmployeeTypeId as EmployeeTypeId,
                EmpType.GCMCODE as EmployeeTypeCode,
                EmpType.GCMNAME as EmployeeTypeName,
                a.DEPARTMENTID as DepartmentId ,
                dept.DEPARTMENTCODE as DepartmentCode,
                dept.DEPARTMENTNAME as DepartmentName,
                seg.GCMCODE as SegmentCode,
                seg.GCMNAME as SegmentName,
                shift.SHIFTid as ShiftId,
                shift.SHIFTCODE as ShiftCode,
                shift.SHIFTDESCRIPTION as ShiftName,
                count(a.employeeid) as Strength,
                COUNT(a.shiftid) as AttendanceStrength,
                count(b.shiftid) as ShiftStrength
                from TDAILYATTENDANCE a, MEMPLOYEE b,MDEPARTMENT dept, MGCM seg,MSHIFT shift,MGCM EmpType
                where 1=1
                and a.EMPLOYEEID =b.EMPLOYEEID
                and a.DEPARTMENTID= dept.DEPARTMENTID
                and b.SEGMENTID= seg.gcmid
                and b.EMPLOYEETYPEID=EmpType.GCMID
                and a.SHIFTID= shift.SHIFTID
";
                    
                    // Its own helper pair appends criteria, the request's first and then the
                    // user's, before GROUP BY and ORDER BY are added.
                    SQLQuery = GetDailyAttendanceStrengthSummarReport(SQLQuery, CriteriaDTO, LoginDTO);
                    SQLQuery = GetDailyAttendanceStrengthSummarReport(SQLQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                    SQLQuery = SQLQuery + "group by b.EmployeeTypeId,EmpType.GCMCode,EmpType.GCMName,a.DEPARTMENTID,b.SEGMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,seg.GCMCODE,seg.GCMNAME,shift.SHIFTid,shift.SHIFTCODE,shift.SHIFTDESCRIPTION \r\n";
                    SQLQuery = SQLQuery + "order by b.EmployeeTypeId,a.DEPARTMENTID,b.SEGMENTID,shift.SHIFTid";

                }

                // Closes the subquery opened by the count base text.
                if (Count)
                {
                    SQLQuery += ")a";
                }
                // Ordering is added here only for Types 0 and 1. Type 3 already carries its own
                // ORDER BY, and Type 2 gets none.
                if (!Count)
                {
                    if (Type == 0)
                    {
                        SQLQuery += "order by dept.DEPARTMENTCODE,emp.SORTORDEr\r\n";
                    }
                    if (Type == 1)
                    {
                        SQLQuery += "order by dept.DEPARTMENTCODE\r\n";
                    }
                }
                // Names and values pair by position. The name replacefields maps to wherevalue, so
                // the :replacefields slot in the absent subquery receives the date window, or
                // nothing when wherevalue is empty.
                string[] replacefields = new string[] {  "periodtodate", "periodfromdate", "absentdays", "fields", "ouid", "type", "replacefields","reporttype" };
                object[] obj1s = {  ToDate, FromDate, AbsentDays, Fields, OUIdList, Type, wherevalue,ReportType };
                SQLQuery = CommonFunctionFrameDAL.ChangedByNamedParam(SQLQuery, replacefields, obj1s);
                


                    if (!Count)
                    {
                      // Runs on the session that created any temp tables, with FirstNumber and
                      // MaxResult passed as the paging bounds.
                      var result = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<DailyAttendanceSummaryDTO>(SQLQuery, LoginDTO, FirstNumber, MaxResult);
                    int u = 0;
                    for (u=0;u < result.Count;u++)
                    {
                        // For ReportType 1, the DATEDIFF-based DaysSinceLastPresent on each row is
                        // replaced by AbsentDays. ReportType 0 rows keep the value computed in
                        // SQL.
                        if(ReportType==1)
                        {
                            result[u].DaysSinceLastPresent = result[u].AbsentDays;
                        }
                    }
                    // Commits only after the rows have been read and adjusted, and then returns
                    // them.
                    GenericNhibernateLazyLoadingFrameDAL.Commit();
                        return result;
                    }
                    else
                    {
                        // Count mode runs no query here; it returns a single DTO whose
                        // NumberOfRecords is 0.
                        List<DailyAttendanceSummaryDTO> result = new List<DailyAttendanceSummaryDTO>();
                        DailyAttendanceSummaryDTO Dtos = new DailyAttendanceSummaryDTO();
                        int est = 0;
                        Dtos.NumberOfRecords = est;
                        result.Add(Dtos);
                        return result;
                    }
                

            }
            catch (Exception Ex)
            {
                // Rolls back only if the session was created, which happens after criteria
                // validation, and then passes the exception on to the caller.
                if (GenericNhibernateLazyLoadingFrameDAL != null) GenericNhibernateLazyLoadingFrameDAL.Rollback();
                throw Ex;
            }
            finally
            {
                // Clears the local references on every exit path, success or failure.
                GenericNhibernateLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericNhibernateFrameDAL = null;

            }

        }
    }
}
