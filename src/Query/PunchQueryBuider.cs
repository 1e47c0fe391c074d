/*
 * Holds the SQL text used for punch, attendance-adjustment, device-log and site reports, and for
 * writing and correcting punches, as string constants over TPUNCH, MEMPLOYEE and related master
 * tables. The constants hold no values themselves: tokens such as :employeeid or ':attendancedate'
 * mark where values go, and a quoted token ends up inside a string literal. Several constants are
 * steps of one batch that share session temporary tables and must run in order on one connection.
 * One chain is GET_FIRST_LAST_PUNCH_WITH_LEAVE_TEMP1, GET_EMPLOYEE_WITHOUT_PUNCH_TEMP1,
 * GET_FINAL_QUERY_PUNCH_WITH_LEAVE, GET_FINAL_QUERY_PUNCH_WITH_DATE_TALLY,
 * GET_FINAL_QUERY_PUNCH_WITH_LEAVE_DISTINCT and then the final or count query. Many statements end
 * in an open WHERE clause after "where 1=1", so more "and ..." filters can be added after them.
 */
using System; 
using System.Linq; 

namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Has no state and no methods. Every member is a const string, so the text is fixed at compile
    /// time and is the same for every caller. Columns are aliased to PascalCase names such as
    /// EmployeeId and PunchTime, and those aliases are the names the result rows carry.
    /// </summary>
    public class PunchQueryBuider
    {
        /// <summary>
        /// Lists one row per punch for active employees. DateTally is joined on 1=1 and then
        /// matched to the punch whose date lies between the same bounds, which means the tally day
        /// equals that date. When :datetype is 0 the date is ATTENDANCEDATE; for any other value it
        /// is PUNCHDATE. The final "d.PUNCHTIME IS NOT NULL" drops tally rows with no punch, so the
        /// left joins behave like inner joins for TPUNCH. SlNo restarts at 1 for each employee and
        /// date. The outer applies take TOP(1) address and contact rows, which keeps each punch to
        /// one row. Example: PUNCHTYPE 2 with PUNCHSTATUS 1 gives Type 'Site Out'.
        /// </summary>
        public const string GET_PUNCH_REPORT = @"Select 
             d.PUNCHID  as PunchId,
             b.EMPLOYEEID  as EmployeeId,
             b.EMPLOYEECODE as EmployeeCode,         
             (b.EMPLOYEENAME + isnull(' (' + employeetype.GCMNAME + ')', '')) as EmployeeName,
             d.GEOCODE as GeoCode,       
             location.geocode as LocationGeoCode,
		     case when d.SITETYPE=2 and d.SITEID<>-1 then location.geolocation.STDistance(d.geolocation) else 0 end AS Distance,
             case when  b.SEX =0 then 'Male' else 'Female'end as Sex,
             isnull(c.SHIFTID,-1)  as ShiftId,
             isnull(c.SHIFTCODE,'') as ShiftCode,
             isnull(c.SHIFTDESCRIPTION,'') as ShiftDescription,
             isnull(e.DEPARTMENTID,-1)  as DepartmentId,
             isnull(e.DEPARTMENTCODE,'') as DepartmentCode,
             isnull(e.DEPARTMENTNAME,'') as DepartmentName,
             isnull(worktype.GCMID,-1)  as StatusId,
             isnull(worktype.GCMCODE,'') as StatusCode,
             isnull(worktype.GCMName,'') as StatusName,
             row_number() over(partition by d.employeeid,case when :datetype=0 then d.ATTENDANCEDATE else d.PUNCHDATE end order by d.employeeid,case when :datetype=0 then d.ATTENDANCEDATE else d.PUNCHDATE end) SlNo,
             case when d.PUNCHTIME%60=0 then  CAST( d.PUNCHTIME/60 AS varchar)+':00' else CAST( d.PUNCHTIME/60 AS varchar) +':'+  case when(d.PUNCHTIME%60) <10 then '0'+CAST( d.PUNCHTIME%60 AS varchar) else  CAST( d.PUNCHTIME%60 AS varchar) end end as PunchTime, 
             --case when  d.PUNCHSTATUS is null then '-' else case when   d.PUNCHSTATUS =0 then 'In'else'Out' end end as Type,           
 case when  d.PUNCHSTATUS is null then '-' else case when   d.PUNCHSTATUS =0 then 
                          case when d.PUNCHTYPE =0 then 'Punch'
                               when d.PUNCHTYPE =1 then 'Verification'
                               when d.PUNCHTYPE =2 then 'Site'
                               when d.PUNCHTYPE =3 then 'Add Info' else '' end 
                          
                          
            + ' In'
             else  
             case when d.PUNCHTYPE =0 then 'Punch'
                               when d.PUNCHTYPE =1 then 'Verification'
                               when d.PUNCHTYPE =2 then 'Site'
                               when d.PUNCHTYPE =3 then 'Add Info' else '' end 
            + ' Out' end end as Type, 
             datetally.D as Date,
             d.PUNCHDATE as PunchDate         
             ,case when d.SITETYPE=2 then location.LOCATIONCODE when d.SITETYPE=1 then PARTYBRANCH.PARTYBRANCHCODE  when d.SITETYPE=3 then addr.ADDRESSLINE1 else '' end as LocationCode
             ,case when d.SITETYPE=1 then PARTYBRANCH.PARTYBRANCHname when d.SITETYPE=2 then location.LOCATIONCODE when d.SITETYPE=3 then addr.ADDRESSLINE1 else '' end as LocationName,
             device.DEVICECODE as DeviceCode,
             device.DEVICENAME as DeviceName,
             CASE

                 WHEN d.SITETYPE = 1 THEN pbaddr.ADDRESSLINE1

                 WHEN d.SITETYPE = 2 THEN loaddr.ADDRESSLINE1

                 WHEN d.SITETYPE = 3 THEN addr.ADDRESSLINE1

                 ELSE ''

               END   AS Address1,

               CASE

                 WHEN d.SITETYPE = 1 THEN pbaddr.ADDRESSLINE2

                 WHEN d.SITETYPE = 2 THEN loaddr.ADDRESSLINE2

                 WHEN d.SITETYPE = 3 THEN addr.ADDRESSLINE2

                 ELSE ''

               END  AS Address2,

               CASE

                 WHEN d.SITETYPE = 1 THEN pbaddr.ADDRESSLINE3

                 WHEN d.SITETYPE = 2 THEN loaddr.ADDRESSLINE3

                 WHEN d.SITETYPE = 3 THEN addr.ADDRESSLINE3

                 ELSE ''

               END AS Address3,

               CASE

                 WHEN d.SITETYPE = 1 THEN pbaddr.ADDRESSLINE4

                 WHEN d.SITETYPE = 2 THEN loaddr.ADDRESSLINE4

                 WHEN d.SITETYPE = 3 THEN addr.ADDRESSLINE4

                 ELSE ''

               END   AS Address4,

               CASE

                 WHEN d.SITETYPE = 1 THEN pbaddr.ADDRESSLINE5

                 WHEN d.SITETYPE = 2 THEN loaddr.ADDRESSLINE5

                 WHEN d.SITETYPE = 3 THEN addr.ADDRESSLINE5

                 ELSE ''

               END     AS Address5,
             case when d.SITETYPE= 1 then pbcon.NAME when d.SITETYPE= 2 then locon.NAME when d.SITETYPE= 3 then addcon.NAME else '' end as ContactPersonName 
             ,case when d.SITETYPE= 1 then pbcon.SALUTATION when d.SITETYPE= 2 then locon.SALUTATION when d.SITETYPE= 3 then addcon.SALUTATION else '' end as ContactPersonSalutation
             ,case when d.SITETYPE= 1 then pbcon.Designation when d.SITETYPE= 2 then locon.Designation when d.SITETYPE= 3 then addcon.Designation else '' end as ContactPersonDesignation
             ,case when d.SITETYPE= 1 then pbcon.PHONENO when d.SITETYPE= 2 then locon.PHONENO when d.SITETYPE= 3 then addcon.PHONENO else '' end as ContactPersonPhoneNo
             ,case when d.SITETYPE= 1 then pbcon.MOBILENO when d.SITETYPE= 2 then locon.MOBILENO when d.SITETYPE= 3 then addcon.MOBILENO else '' end as ContactPersonMobileNo
             ,d.ADDITIONALINFORMATION as Remarks
             ,d.GEODISTANCE as GeoDistance
            From         
             MEMPLOYEE b
             left outer join DateTally datetally on(1=1) 
             left outer join TPUNCH d on (d.EMPLOYEEID=b.EMPLOYEEID  and datetally.D>=case when :datetype=0 then d.ATTENDANCEDATE else d.PUNCHDATE end and  datetally.D<=case when :datetype=0 then d.ATTENDANCEDATE else d.PUNCHDATE end 
--and d.punchtype=:punchtype 
)
             left outer join  TDAILYATTENDANCE  a on(a.Employeeid=d.Employeeid  and a.ATTENDANCEDATE=d.ATTENDANCEDATE  and d.ATTENDANCEDATE=':attdate')
             left outer join MSHIFT c on( a.SHIFTID=c.SHIFTID) 
             left outer join MDEPARTMENT e on(e.DepartmentId=b.DepartmentId)   
             left outer join (Select * from Mgcm where GcmtypeId=-1399999995 ) worktype on(worktype.GCMID=a.WORKTYPEID)
             left outer join (Select * from Mgcm where GcmtypeId=-1399999994 ) employeetype on(employeetype.GCMID=b.EMPLOYEETYPEID)        
             left outer join MLOCATION location on (d.siteid = location.LOCATIONID and d.SITETYPE =2)
             left outer join mPARTYBRANCH PARTYBRANCH on (d.siteid = PARTYBRANCH.PARTYBRANCHID  and d.SITETYPE =1)
             left outer join MADDRESS  addr on (d.siteid = addr.ADDRESSID  and d.SITETYPE =3)
             left outer join MDEVICE  device on (device.DEVICEID = d.DEVICEID )
             --left outer join MADDRESS pbaddr on(pbaddr.OBJECTTYPEID = -1899999839 and pbaddr.OBJECTID = d.siteid and d.SITETYPE = 1)
            -- left outer join MADDRESS loaddr on(loaddr.OBJECTTYPEID = -2147482766 and loaddr.OBJECTID = d.siteid and d.SITETYPE = 2)
            -- left outer join MADDRESS addaddr on(addaddr.OBJECTTYPEID = -2147481765 and addaddr.OBJECTID = d.siteid and d.SITETYPE = 3)
            -- left outer join MCONTACT pbcon on(pbcon.OBJECTTYPEID = -1899999839 and pbcon.OBJECTID = d.siteid and d.SITETYPE = 1)
           --  left outer join MCONTACT locon on(locon.OBJECTTYPEID = -2147482766 and locon.OBJECTID = d.siteid and d.SITETYPE = 2)
            -- left outer join MCONTACT addcon on(locon.OBJECTTYPEID = -2147481765 and locon.OBJECTID = d.siteid and d.SITETYPE = 3) 

 LEFT OUTER JOIN MADDRESS pbaddr

         ON( PARTYBRANCH.defaultaddressid = pbaddr.addressid
           )

      outer apply(select top(1)* from MADDRESS loaddr where

           loaddr.OBJECTTYPEID = -2147482766

             AND loaddr.OBJECTID = d.siteid

             AND d.SITETYPE = 2 )loaddr
             
  outer apply(select top(1)*  from MCONTACT pbcon

         where pbcon.OBJECTTYPEID = -1899999839

             AND pbcon.OBJECTID = d.siteid

             AND d.SITETYPE = 1  )pbcon
             
             
              outer apply(select top(1)*  from MCONTACT locon

         where locon.OBJECTTYPEID = -2147482766

             AND locon.OBJECTID = d.siteid

             AND d.SITETYPE = 2  )locon
             
                outer apply(select top(1)*  from MCONTACT addcon

         where addcon.OBJECTTYPEID = -2147481765

             AND addcon.OBJECTID = d.siteid

             AND d.SITETYPE = 3  )addcon
             where 1=1
             and b.STATUS =1
             and b.EMPLOYEESTATUS =0 
             and b.EMPLOYEEID <>-1
             and d.PUNCHTIME IS NOT NULL 
";

        /// <summary>
        /// Returns one number, the count of non-null PUNCHIDs, over the same employee, DateTally,
        /// TPUNCH and TDAILYATTENDANCE joins and the same WHERE as GET_PUNCH_REPORT. The location,
        /// device, address and contact lookups are left out. Like the report, it ends in an open
        /// WHERE, so a filter added to one can be added to the other. The :datetype and ':attdate'
        /// tokens have to receive the values given to the report for the two results to describe
        /// the same rows.
        /// </summary>
        public const string GET_PUNCH_REPORT_COUNT = @"Select 
            count( d.PUNCHID ) as PunchId
                From         
             MEMPLOYEE b
             left outer join DateTally datetally on(1=1) 
             left outer join TPUNCH d on (d.EMPLOYEEID=b.EMPLOYEEID  and datetally.D>=case when :datetype=0 then d.ATTENDANCEDATE else d.PUNCHDATE end and  datetally.D<=case when :datetype=0 then d.ATTENDANCEDATE else d.PUNCHDATE end 
--and d.punchtype=:punchtype 
)
             left outer join  TDAILYATTENDANCE  a on(a.Employeeid=d.Employeeid  and a.ATTENDANCEDATE=d.ATTENDANCEDATE  and d.ATTENDANCEDATE=':attdate')
   where 1=1
             and b.STATUS =1
             and b.EMPLOYEESTATUS =0 
             and b.EMPLOYEEID <>-1
             and d.PUNCHTIME IS NOT NULL 
";

        /// <summary>
        /// Finds daily attendance rows whose stored IN or OUT time differs from the raw punches.
        /// The derived table d takes, for each employee and attendance date inside
        /// ':attfromdate'..':atttodate', the earliest PUNCHTIME as INTIME and the latest as
        /// OUTTIME. Those are compared with TDAILYATTENDANCE. A day with no punches has null d
        /// values, and both comparisons with null are unknown, so that day is excluded. MUSER joins
        /// on ModifiedById to report who changed the row. Style 108 returns the time as hh:mi:ss.
        /// Time example: 600 minutes gives '10:00' and 630 gives '10:30'.
        /// </summary>
        public const string GET_ADJUSTMENT_REPORT = @"Select 
              b.EMPLOYEEID  as EmployeeId,
              b.EMPLOYEECODE as EmployeeCode,
              b.EMPLOYEENAME as EmployeeName,
              case when  b.SEX =0 then 'Male' else 'Female'end as Sex,
              c.SHIFTID  as ShiftId,
              c.SHIFTCODE as ShiftCode,
              c.SHIFTDESCRIPTION as ShiftDescription,
              e.DEPARTMENTID  as DepartmentId,
              e.DEPARTMENTCODE as DepartmentCode,
              e.DEPARTMENTNAME as DepartmentName,
              g.userId        as ModifiedUserId,
              g.UserCode      as ModifiedUserCode,
              g.UserName      as ModifiedUserName,
              CAST(a.ModifiedOn as Date) as ModifiedOnDate ,
              CAST( CONVERT(varchar,a.ModifiedOn,108) as Varchar) as ModifiedOnTime ,
              CAST(d.ATTENDANCEDATE as Date) as PunchDate ,
              case when d.INTIME%60=0 then  CAST( d.INTIME/60 AS varchar)+':00' else CAST( d.INTIME/60 AS varchar) +':'+   CAST( d.INTIME%60 AS varchar) end as INPunchTime,
              case when d.OUTTIME%60=0 then  CAST( d.OUTTIME/60 AS varchar)+':00' else CAST( d.OUTTIME/60 AS varchar) +':'+   CAST( d.OUTTIME%60 AS varchar) end as OUTPunchTime,
              case when a.INTIME%60=0 then  CAST( a.INTIME/60 AS varchar)+':00' else CAST( a.INTIME/60 AS varchar) +':'+   CAST( a.INTIME%60 AS varchar) end as DailyINPunchTime,
              case when a.OUTTIME%60=0 then  CAST( a.OUTTIME/60 AS varchar)+':00' else CAST( a.OUTTIME/60 AS varchar) +':'+   CAST( a.OUTTIME%60 AS varchar) end as DailyOUTPunchTime      
             From
              TDAILYATTENDANCE  a
               left outer join(select Min(PUNCHTIME) as INTIME,Max(PUNCHTIME) OUTTIME,ATTENDANCEDATE,EMployeeId
               from TPUNCH 
               where ATTENDANCEDATE>=':attfromdate' and    ATTENDANCEDATE<=':atttodate'
               group by ATTENDANCEDATE,EMployeeId)d
       
               on ( a.Employeeid=d.Employeeid and  a.ATTENDANCEDATE=d.ATTENDANCEDATE),
               MEMPLOYEE b,
               MSHIFT c, 
               MDEPARTMENT e, 
               MUSER g
               where a.EMPLOYEEID=b.EMPLOYEEID
               and a.SHIFTID=c.SHIFTID
               and e.DepartmentId=b.DepartmentId   
               and a.ModifiedById=g.userid
               and (d.INTIME<>a.INTIME
               or  d.OUTTIME<>a.OUTTIME)
";
        /// <summary>
        /// Counts all rows of GET_ADJUSTMENT_REPORT. It uses the same derived min/max table, the
        /// same comma joins and the same differs-from-punches condition. The same ':attfromdate'
        /// and ':atttodate' values have to go in for the count to match the report.
        /// </summary>
        public const string GET_ADJUSTMENT_REPORT_COUNT = @"Select 
                    COUNT(*)    
                     From
                      TDAILYATTENDANCE  a
                       left outer join(select Min(PUNCHTIME) as INTIME,Max(PUNCHTIME) OUTTIME,ATTENDANCEDATE,EMployeeId
                       from TPUNCH 
                       where ATTENDANCEDATE>=':attfromdate' and    ATTENDANCEDATE<=':atttodate'
                       group by ATTENDANCEDATE,EMployeeId)d
                       on ( a.Employeeid=d.Employeeid and  a.ATTENDANCEDATE=d.ATTENDANCEDATE),
                       MEMPLOYEE b,
                       MSHIFT c, 
                       MDEPARTMENT e, 
                       MUSER g
                       where a.EMPLOYEEID=b.EMPLOYEEID
                       and a.SHIFTID=c.SHIFTID
                       and e.DepartmentId=b.DepartmentId
                       and a.ModifiedById=g.userid
                       and (d.INTIME<>a.INTIME
                       or  d.OUTTIME<>a.OUTTIME)
";

        /// <summary>
        /// Lists punches that carry a reason, meaning reasonid is not -1, with the reason name and
        /// remarks. The shift shown comes from the employee's master record (b.SHIFTID), not from
        /// daily attendance, and the status comes from the employee's WORKTYPEID in mgcm. Minutes
        /// are zero-padded when the remainder has one digit: PUNCHTIME 545 gives 545/60 = 9 and
        /// 545%60 = 5, and len('5') = 1 adds a '0', giving '9:05'. OriginalPunchTime is formatted
        /// the same way from ORIGINALPUNCHTIME. RecordType maps 0, 1 and 2 to Auto, Manual and
        /// Ignore; any other value gives null.
        /// </summary>
        public const string GET_ERROR_REPORT = @"Select 
         b.EMPLOYEEID  as EmployeeId,
         a.AttendanceDate as Date ,
         b.EMPLOYEECODE as EmployeeCode,
         b.EMPLOYEENAME as EmployeeName,
         case when  b.SEX =0 then 'Male' else 'Female'end as Sex,
         c.SHIFTID  as ShiftId,
         c.SHIFTCODE as ShiftCode,
         c.SHIFTDESCRIPTION as ShiftDescription,
         e.DEPARTMENTID  as DepartmentId,
         e.DEPARTMENTCODE as DepartmentCode,
         e.DEPARTMENTNAME as DepartmentName,
         worktype.GCMID  as StatusId,
         worktype.GCMCODE as StatusCode,
         worktype.GCMName as StatusName,
 
         case when a.PUNCHTIME%60=0 then  CAST( a.PUNCHTIME/60 AS varchar)+':00' else CAST( a.PUNCHTIME/60 AS varchar) +':'+   Cast(  case when  len (a.PUNCHTIME%60 )=1 then '0'+cast( (a.PUNCHTIME%60 )AS varchar(20)) else +cast( (a.PUNCHTIME%60 )AS varchar(20)) end    AS VARCHAR) end as PunchTime,
         case when a.ORIGINALPUNCHTIME%60=0 then  CAST( a.ORIGINALPUNCHTIME/60 AS varchar)+':00' else CAST( a.ORIGINALPUNCHTIME/60 AS varchar) +':'+   Cast(  case when  len (a.ORIGINALPUNCHTIME%60 )=1 then '0'+cast( (a.ORIGINALPUNCHTIME%60 )AS varchar(20)) else +cast( (a.ORIGINALPUNCHTIME%60 )AS varchar(20)) end    AS VARCHAR) end as OriginalPunchTime,
          a.ATTENDANCEDATE  as AttendanceDate,   
a.punchdate   as Date,
r.reasonname as ReasonName,
a.additionalinformation as Remarks,
case when a.recordtype=0 then 'Auto'
     when a.recordtype=1 then 'Manual'
when a.recordtype=2 then 'Ignore' end as RecordType
         

        From
          tpunch a,
          mgcm worktype,
        MEMPLOYEE b,
          MSHIFT c, 
          MDEPARTMENT e, 
       
mreason r

        where a.EMPLOYEEID=b.EMPLOYEEID
          and b.SHIFTID=c.SHIFTID
          and e.DepartmentId=b.DepartmentId           
        
and b.worktypeid=worktype.gcmid
and a.reasonid=r.reasonid
and a.reasonid<>-1
          
";
        /// <summary>
        /// Counts the rows that GET_ERROR_REPORT selects, using the identical comma-join FROM list
        /// and WHERE conditions. Because it counts b.EMPLOYEEID, the result is the number of punch
        /// rows that have a reason, not the number of distinct employees.
        /// </summary>
        public const string GET_ERROR_REPORT_COUNT = @"Select 
       count(b.EMPLOYEEID) EmployeeId
 from
          tpunch a,
          mgcm worktype,
        MEMPLOYEE b,
          MSHIFT c, 
          MDEPARTMENT e, 
       
mreason r

        where a.EMPLOYEEID=b.EMPLOYEEID
          and b.SHIFTID=c.SHIFTID
          and e.DepartmentId=b.DepartmentId           
        
and b.worktypeid=worktype.gcmid
and a.reasonid=r.reasonid
and a.reasonid<>-1
          
";
        /// <summary>
        /// Returns the ATTENDANCEDATE of the employee's punch with the highest PUNCHID, taken as
        /// the most recent insert. If the employee has no punches, MAX returns null, the join on
        /// PUNCHID matches nothing, and no row comes back.
        /// </summary>
        public const string GET_LAST_PUNCH_DETAIL_FOR_IN = @"select
              ATTENDANCEDATE  as PunchAttendanceDate
              from
              TPUNCH a,
              (
              select MAX(punchId)PUNCHID
              from TPUNCH
              where EMPLOYEEID =:empid) sub
              where a.punchid=sub.PUNCHID 
";

        /// <summary>
        /// Lists each employee and attendance day that has an odd number of punches. The first
        /// cross apply returns a row only when COUNT%2 is not 0; when it returns no row, the outer
        /// punch is dropped. Example: 3 punches gives 3%2 = 1, so the day is kept. c builds the
        /// day's punch times: RIGHT('00'+...,2) pads each part, so 545 becomes '09:05'. FOR XML
        /// PATH('') joins them as ',09:05,13:00,17:30', and STUFF removes the leading comma. The
        /// report returns one row per punch of such a day, not one per day.
        /// </summary>
        public const string GET_ODD_PUNCH_REPORT = @"select
                     a.EMPLOYEEID as EmployeeId, 
                     e.EMPLOYEECODE as EmployeeCode,
                     e.EMPLOYEENAME as EmployeeName,
                     d.DEPARTMENTCODE as DepartmentCode,
                     d.DEPARTMENTNAME  as DepartmentName,
                     desg.GCMCODE as DesignationCode,
                     desg.GCMNAME  as DesignationName,
                     w.GCMCODE as WorkTypeCode,
                     w.GCMNAME as WorkTypeName,
                     batch.GCMCODE as BatchCode,
                     batch.GCMNAME as Batch,
                     etype.GCMCODE as EmployeeTypeCode,
                     etype.GCMNAME as EmployeeTypeName,           
                     grade.GCMCODE as SalaryGradeCode,
                     grade.GCMNAME  as SalaryGradeName,
                     a.ATTENDANCEDATE as Date,
                     c.punches as Remarks
              from
                     TPUNCH a
              cross apply
             (select COUNT(EMPLOYEEID) Totalcount from TPUNCH where EMPLOYEEID = A.EMPLOYEEID and ATTENDANCEDATE = a.ATTENDANCEDATE having (COUNT(EMPLOYEEID)%2) <>0 )b
                cross apply
                     (
                      select
                         distinct   stuff((
                         select ',' +              
                           RIGHT('00'+ cast (u.PUNCHTIME/60 as varchar),2) +':'+ RIGHT('00'+cast((u.PUNCHTIME-(u.PUNCHTIME/60)*60) as varchar),2)
                         from TPUNCH u
                         where  1=1
                         and u.EMPLOYEEID =a.EMPLOYEEID
                         and u.ATTENDANCEDATE= a.ATTENDANCEDATE                                           
                          for xml path('')
                      ),1,1,'') as punches
                           from TPUNCH
                        where 1=1  
                    )c,MEMPLOYEE e, MDEPARTMENT d,MGCM desg, mgcm w,
                     mgcm grade, mgcm batch,mgcm etype
                   , MORGANIZATIONUNIT ou
               where 1=1


                      and a.EMPLOYEEID =e.EMPLOYEEID
                     and e.DEPARTMENTID = d.DEPARTMENTID
                      and e.DESIGNATIONID = desg.GCMID
                      and e.WORKTYPEID = w.GCMID
                      and e.SALARYGRADEID = grade.GCMID
                      and e.EMPLOYEETYPEID= etype.gcmid
                      and e.WORKOUID= ou.OUID
                      and e.STAFFTYPEID= batch.gcmid 
";


        /// <summary>
        /// Counts rows over the same odd-punch cross applies as GET_ODD_PUNCH_REPORT, but it joins
        /// fewer mgcm lookups (no batch and no employee type). So it counts punch rows of odd-count
        /// days whose employee has the department, designation, work type, grade and unit rows that
        /// are joined.
        /// </summary>
        public const string GET_ODD_PUNCH_REPORT_COUNT = @"select
                   count(  a.EMPLOYEEID) as EmployeeId
              from
                     TPUNCH  a
                     cross apply
                     (select COUNT(EMPLOYEEID)Totalcount from TPUNCH where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=a.ATTENDANCEDATE having (COUNT(EMPLOYEEID)%2) <>0 )b
                cross apply
                     ( 
                      select
                         distinct   stuff((
                         select ',' +     
                           RIGHT('00'+ cast (u.PUNCHTIME/60 as varchar),2) +':'+ RIGHT('00'+cast((u.PUNCHTIME-(u.PUNCHTIME/60)*60) as varchar),2)
                         from TPUNCH u
                         where  1=1
                         and u.EMPLOYEEID =a.EMPLOYEEID      
                         and u.ATTENDANCEDATE=a.ATTENDANCEDATE       
                         --and a.EMPLOYEEID=15002355
                          for xml path('')
                      ),1,1,'') as punches
                           from TPUNCH
                        where 1=1  
                     )c,MEMPLOYEE e,MDEPARTMENT d,MGCM desg,mgcm w,
                     mgcm grade ,MORGANIZATIONUNIT ou
               where 1=1                    
                      and a.EMPLOYEEID =e.EMPLOYEEID 
                     and e.DEPARTMENTID =d.DEPARTMENTID 
                      and e.DESIGNATIONID =desg.GCMID 
                      and e.WORKTYPEID =w.GCMID 
                      and e.SALARYGRADEID =grade.GCMID 
                      and e.WORKOUID=ou.OUID
";

        /// <summary>
        /// Counts punches dated yesterday for employees of tenant :clientid. Both bounds are the
        /// server's current date minus one day, cast to date, so only PUNCHDATE values equal to
        /// that day match. Example: run on any day D, it counts PUNCHDATE = D-1.
        /// </summary>
        public const string GET_EMP_PUNCHRECORDS = @"select
    COUNT(a.employeeId)
from
    TPUNCH a ,
    MEMPLOYEE b
where 
    a.EMPLOYEEID=b.EMPLOYEEID
    and b.TENANTID=:clientid
    and PUNCHDATE >=dateadd(day,-1,CAST(GETDATE() as date)) and  PUNCHDATE <=dateadd(day,-1,CAST(GETDATE() as date))
";

        /// <summary>
        /// Returns, for :employeeid, the latest earlier day with an IN punch of type 0, formatted
        /// as dd-Mon-yyyy by replacing the spaces of style 106. DrCount is 1 in any of three cases:
        /// ISDAILYREPORT is not 0; a TACTION row exists for that day; or a full-day leave of the
        /// given transaction class covers it. Otherwise it is 0. If no earlier punch exists, vv has
        /// a null date, neither the action nor the leave matches, and DrCount depends only on
        /// ISDAILYREPORT.
        /// </summary>
        public const string PREVIOUS_DAY_DR_CHECKING = @"SELECT Replace(CONVERT(VARCHAR(11), vv.attendancedate, 106), ' ', '-') AS TempLastAttendanceDate ,
                  CASE
                  WHEN a.ISDAILYREPORT = 0 THEN
                    CASE
                      WHEN b.ACTIONID IS NULL THEN
                        CASE
                          WHEN lev.LEAVEID IS NULL THEN 0
                          ELSE 1
                        END
                      ELSE 1
                    END
                   ELSE 1
               END                                                             AS DrCount
            FROM   MEMPLOYEE a
                   OUTER apply (SELECT Max(ATTENDANCEDate) ATTENDANCEDate
                                FROM   TPUNCH
                                WHERE  EMPLOYEEID = a.EMPLOYEEID
                                       AND PUNCHSTATUS = 0
                                       AND PUNCHTYPE = 0
                                       AND ATTENDANCEDate < ':attendancedate')vv
                               LEFT OUTER JOIN TACTION b
                                 ON( a.EMPLOYEEID = b.PERSONID
                                     AND b.TRANSACTIONDATE = vv.ATTENDANCEDate )
             OUTER apply (SELECT leave.*
                    FROM   TLEAVE leave,
                           TLEAVEDETAIL dtl,
                           MBIZTRANSACTIONTYPE biztype
                    WHERE  leave.LEAVEID = dtl.LEAVEID
                           AND leave.BIZTRANSACTIONTYPEID = biztype.BIZTRANSACTIONTYPEID
                           AND dtl.EMPLOYEEID = a.EMPLOYEEID
                           AND dtl.LEAVEDATE = vv.ATTENDANCEDate
                           AND dtl.DAYTYPE = 0--FULL DAY ONLY 
                           AND biztype.BIZTRANSACTIONCLASSID = -1399999955--LEV REQ CLASS
                           )lev
            WHERE  1 = 1
                   AND a.EMPLOYEEID = :employeeid
";
        /// <summary>
        /// "WHERE 1&lt;&gt;1" never matches, so SELECT INTO creates an empty #temppunch with
        /// TPUNCH's EMPLOYEEID and PUNCHTIME column types. It has to run first, on the same
        /// connection as the next three statements, because a # table exists only in its own
        /// session.
        /// </summary>
        public const string CREATE_TEMP_TABLE_FOR_PUNCH_INSERTION = "Select EMPLOYEEID,PUNCHTIME Into #temppunch FROM TPUNCH WHERE 1<>1";
        /// <summary>
        /// Fills #temppunch from the result set of PROCVERIFICATIONPUNCH, called with the employee,
        /// :mingap, :edge and :percent. INSERT ... EXEC maps columns by position, so the procedure
        /// has to return exactly an employee id and a punch time, in that order.
        /// </summary>
        public const string INSERT_INTO_TEMP_PUNCH_TABLE = @"insert into #temppunch EXEC PROCVERIFICATIONPUNCH :employeeid,:mingap,:edge ,:percent
";

        /// <summary>
        /// Joins the rows placed in #temppunch with MEMPLOYEE to return name, email and mobile.
        /// AttendanceDate is the server's current date, not a stored value, so it shows the day the
        /// query runs.
        /// </summary>
        public const string GET_PUNCH_FROM_TEMP = @"select 
         a.EMPLOYEEID as EmployeeId,
         b.EmployeeName as EmployeeName,
         CAST(getdate() as DATE) as AttendanceDate,
         PUNCHTIME as PunchTime,
         b.PRIMARYEMAILID as EmployeeMail,
         b.PRIMARYMOBILE as EmployeeMobile

         from
         #temppunch a, MEMPLOYEE b 
         where a.EMPLOYEEID=b.EMPLOYEEID
";

        /// <summary>
        /// Copies every #temppunch row into TPUNCH with fixed values. Both dates are today,
        /// PUNCHSTATUS is 0, PUNCHTYPE is 1, GEOCODE is '0,0', SITETYPE is 0, and SITEID and
        /// DEVICEID are -1. Running it twice for the same temp rows inserts duplicate punches,
        /// since nothing checks for existing rows.
        /// </summary>
        public const string INSERT_INTO_TPUNCH = @"INSERT INTO TPUNCH(EMPLOYEEID,ATTENDANCEDATE,PUNCHDATE,PUNCHTIME,PUNCHSTATUS,BIOMETRIC,
                VERIFICATIONSTATUS,GEOCODE,PUNCHTYPE,ADDITIONALINFORMATION,SITETYPE,
                SITEID,DEVICEID)
                SELECT 
                a.EMPLOYEEID,CAST(getdate() as DATE),CAST(getdate() as DATE),a.PUNCHTIME,0,null,
                0,'0,0',1,'',0,
                -1,-1
                from
                #temppunch a 
";

        /// <summary>
        /// Pairs each employee's type-0 punches per attendance day into IN/OUT intervals stored in
        /// #Temp. The CTE numbers punches by date and time, and odd SLno rows are joined to SLno +
        /// 1. Example: 09:00, 13:00, 14:00 and 18:00 give pairs (1,2) and (3,4) of 240 minutes
        /// each. A trailing unpaired punch gets a null OUTTIME and null WorkedHrs. PUNCHTIME is
        /// turned into a datetime with DATEADD(MINUTE, PUNCHTIME, PUNCHDATE), so a pair can cross
        /// midnight. The geocode falls back from the day's first punch of that type to the row's
        /// own.
        /// </summary>
        public const string GET_PUNCH_WITH_LEAVE_TEMP1 = @"WITH cte
             AS (SELECT Row_number() OVER(partition BY attendancedate, employeeid ORDER BY employeeid, attendancedate,a.PUNCHDATE,a.punchtime) SLno,
                        a.EMPLOYEEID,
                        a.ATTENDANCEDATE,
                        DATEADD(MINUTE,PUNCHTIME, PUNCHDATE) as PUNCHTIME,ISNULL( B.GEOCODE, a.geocode) geocode,a.sitetype,a.siteid
                 FROM   TPUNCH a
               Outer apply (Select top(1) b.GEOCODE from TPUNCH b where a.EMPLOYEEID=b.EMPLOYEEID
                 and a.ATTENDANCEDATE=b.ATTENDANCEDATE and a.PUNCHTYPE=b.PUNCHTYPE  order by b.PUNCHTIME)b
                 WHERE  1 = 1
                        AND a.PUNCHTYPE = 0--Punch Based
                 and  a.ATTENDANCEDATE between ':periodfromdate' and ':periodtodate'              
                )
                SELECT a.EMPLOYEEID,
                       a.ATTENDANCEDATE,
                       a.SLno,
                       a.PUNCHTIME                    AS INTIME,
                       Max(b.punchtime)               OUTTIME,
                      DATEDIFF(minute, a.PUNCHTIME, Max(b.punchtime)) WorkedHrs,a.GEOCODE,a.sitetype,a.siteid
                INTO   #Temp
                FROM   Cte a
                       LEFT OUTER JOIN cte b
                         ON( a.employeeid = b.employeeid
                             AND a.ATTENDANCEDATE = b.ATTENDANCEDATE
                             AND a.SLno + 1 = b.SLno )
                WHERE  a.SLno%2 = 1
                GROUP  BY a.EMPLOYEEID,
                          a.ATTENDANCEDATE,
                          a.SLno,
                          a.PUNCHTIME,a.GEOCODE,a.sitetype,a.siteid
";

        /// <summary>
        /// Builds #temp0 with one row per employee and attendance day in the period. INTIME is the
        /// earliest punch and OUTTTIME the latest, both as datetimes, and WorkedHrs is the minutes
        /// between them. Example: 09:00 to 18:30 gives 570. Site and geocode come from any punch of
        /// the day whose SITEID is not -1 (c); otherwise they come from the day's first punch (b).
        /// The #temp0 table has to exist before GET_EMPLOYEE_WITHOUT_PUNCH_TEMP1 runs.
        /// </summary>
        public const string GET_FIRST_LAST_PUNCH_WITH_LEAVE_TEMP1 = @"SELECT
            a.EMPLOYEEID PunchEmployeeId,
            a.ATTENDANCEDATE,
            Min(DATEADD(MINUTE,PUNCHTIME, PUNCHDATE)) as INTIME,MAX(DATEADD(MINUTE,PUNCHTIME, PUNCHDATE)) as OUTTTIME,
            DATEDIFF(minute,Min(DATEADD(MINUTE,PUNCHTIME, PUNCHDATE)) ,MAX(DATEADD(MINUTE,PUNCHTIME, PUNCHDATE))) WorkedHrs,            
            MAX(case when c.SITEID Is null then b.GEOCODE else c.GEOCODE end) GEOCODE,
            MAX(case when c.SITEID Is null then b.SITETYPE else c.SITETYPE end) SITETYPE,
            MAX(case when c.SITEID Is null then b.SITEID else c.SITEID end) SITEID 
            into #temp0
            FROM   TPUNCH a            
            Outer apply(Select top(1) b.GEOCODE,b.SITETYPE,b.SITEID from TPUNCH b where a.EMPLOYEEID=b.EMPLOYEEID
            and a.ATTENDANCEDATE= b.ATTENDANCEDATE and a.PUNCHTYPE= b.PUNCHTYPE  order by b.PUNCHDATE, b.PUNCHTIME asc)b
            Outer apply(Select top(1) c.GEOCODE,c.SITETYPE,c.SITEID from TPUNCH c where a.EMPLOYEEID=c.EMPLOYEEID
            and a.ATTENDANCEDATE= c.ATTENDANCEDATE and a.PUNCHTYPE= c.PUNCHTYPE  and c.SITEID<>-1 ) c
            WHERE  1 = 1
            AND a.PUNCHTYPE = 0--Punch Based
            AND a.ATTENDANCEDATE between ':periodfromdate' and ':periodtodate'
            group by  a.EMPLOYEEID,a.ATTENDANCEDATE
";

        /// <summary>
        /// Left-joins every employee with EMPLOYEESTATUS 0 to #temp0 and writes the result into
        /// #temp. An employee with no punches in the period still gets one row, with null times,
        /// Sitetype 0 and SITEID -1. GET_PUNCH_WITH_LEAVE_TEMP1 also creates #temp with SELECT
        /// INTO, and SELECT INTO fails if the table already exists in the session. So only one of
        /// the two can run per session unless #temp is dropped in between.
        /// </summary>
        public const string GET_EMPLOYEE_WITHOUT_PUNCH_TEMP1 = @"SELECT
                a.EMPLOYEEID, b.Attendancedate,B.INTIME,b.OUTTTIME,B.workedHrs,b.geocode,ISNULL(b.Sitetype,0) Sitetype, ISNULL(b.SITEID,-1)  SITEID
                into #temp
                from
                MEMPLOYEE a
                left outer join #temp0  b on(a.EMPLOYEEID=b.PunchEmployeeId)
                where 1=1
                and  a.EMPLOYEESTATUS=0
";

        /// <summary>
        /// Reads #temp and writes #temp1. vv takes the raw first and last punch of the day from
        /// TPUNCH; an aggregate with no GROUP BY always returns one row, so the cross apply keeps
        /// employees with no punches, with null times. The shift chosen is the one whose STARTTIME
        /// is nearest the IN minute of day. Example: IN 09:10 is 550; starts at 540 and 600 differ
        /// by 10 and 50, so 540 is picked. ManDays is 480 when WorkedHrs totals at least 240 and
        /// 240 otherwise, so exactly 240 gives 480. WeekOffType maps 1 to 7 as Sunday to Saturday.
        /// </summary>
        public const string GET_FINAL_QUERY_PUNCH_WITH_LEAVE = @"SELECT 
        a.employeeid as EmployeeId,
        c.EMPLOYEECODE as EmployeeCode,
        c.EMPLOYEENAME as EmployeeName,
        W.GCMNAME  as Designation,
        a.attendancedate as PunchDate,
        max(vv.INTIME) as INTime,
        max(vv.OUTTIME) as OUTTime,
        convert(char(5), max(vv.INTIME), 108) as INPunchTime,
        convert(char(5), max(vv.OUTTIME), 108) as OUTPunchTime,
        Sum(Isnull(a.WorkedHrs, 0))         WorkedHrs,
        DATENAME(weekday,a.attendancedate) as DayType,
        case when c.WEEKOFFDAY =1 then 'Sunday'
        When c.WEEKOFFDAY =2 then 'Monday'
        When c.WEEKOFFDAY =3 then 'Tuesday'
        When c.WEEKOFFDAY =4 then 'Wednesday'
        When c.WEEKOFFDAY =5 then 'Thursday'
        When c.WEEKOFFDAY =6 then 'Friday'
        When c.WEEKOFFDAY =7 then 'Saturday'
        End as WeekOffType,
        rt.employeecode as ReportingToCode,
        rt.employeename as ReportingToName,
        shift.SHIFTDESCRIPTION,
        Case when Sum(Isnull(a.WorkedHrs, 0))  >=4*60 then 8*60
            when Sum(Isnull(a.WorkedHrs, 0))  <=4*60  then 4*60
            end as ManDays,
		gcm.GCMCODE as UnitCode,
		gcm.GCMNAME as UnitName,
		a.siteid SiteId,
		a.sitetype as SiteType,
		a.GEOCODE as GeoCode,
        cal.CalendarName as CalendarName,
		case
		when a.SITETYPE=1 then PARTYBRANCH.PARTYBRANCHCODE  when a.SITETYPE=3 then addr.ADDRESSLINE1 else '' end as LocationCode,
		 case when a.SITETYPE=1 then PARTYBRANCH.PARTYBRANCHname when a.SITETYPE=2 then location.LOCATIONNAME when a.SITETYPE=3 then addr.ADDRESSLINE1 else '' end as LocationName
             
      into #temp1
       from   #temp a
        OUTER apply (SELECT Sum(DURATION) DURATION
                     FROM   TTIMESLIP
                     WHERE  TIMESLIPDATE = a.ATTENDANCEDATE
                            AND EMPLOYEEID = a.employeeid)permission
        CROSS apply (SELECT MIN(dateadd(minute,punchtime,punchdate)) INTIME,
                             max(dateadd(minute,punchtime,punchdate)) OUTTIME,
                             DATEDIFF(minute,MIN(dateadd(minute,punchtime,punchdate)),max(dateadd(minute,punchtime,punchdate))) as TotalHours   
                     FROM   TPUNCH
                     WHERE  ATTENDANCEDATE = a.Attendancedate
                            AND EMployeeid = a.employeeid)vv        
      OUTER APPLY(SELECT TOP(1) * 
      FROM MSHIFT SHIFT
          WHERE  SHIFT.SHIFTID<> -1
                 AND ABS((Datediff(minute, Cast(vv.INTIME AS DATE), vv.INTIME) - SHIFT.STARTTIME )) >= 0
         ORDER BY  ABS((Datediff(minute, Cast(vv.INTIME AS DATE), vv.INTIME) - SHIFT.STARTTIME ))  asc 
          )shift

		  left outer join MLOCATION location on (a.siteid = location.LOCATIONID and a.SITETYPE =2)
		  left outer join MCALENDAR cal on (location.CALENDARID=cal.CALENDARID)
		  left outer join mPARTYBRANCH PARTYBRANCH on (a.siteid = PARTYBRANCH.PARTYBRANCHID  and a.SITETYPE =1)
		  left outer join MADDRESS  addr on (a.siteid = addr.ADDRESSID  and a.SITETYPE =3),
          MEMPLOYEE c,mgcm w,memployee rt,MGCM gcm
		  where  a.employeeid = c.EMPLOYEEID
		  and c.designationid =w.GCMID 		 
		  and c.UNITID=gcm.gcmid
		  and c.REPORTINGTOEMPLOYEEID=rt.employeeid
";

        /// <summary>
        /// Cross-joins every DateTally day in ':periodfromdate'..':periodtodate' with each distinct
        /// employee in #temp1, producing #datetemp. Example: a 30-day period and 10 employees gives
        /// 300 rows, one per employee per day whether or not they punched. It has to run after
        /// #temp1 exists and before the DISTINCT step reads #datetemp.
        /// </summary>
        public const string GET_FINAL_QUERY_PUNCH_WITH_DATE_TALLY = @"select * 
                 into #datetemp
              from
              DateTally datetally
                 cross apply (select Distinct employeeId from #temp1)  temp
              where 1=1
                   and datetally.D >=':periodfromdate'
                   and datetally.D <=':periodtodate' 
";

        /// <summary>
        /// Turns #datetemp into #temp2, with one row per day and employee carrying code, name,
        /// designation, reporting-to and unit from the master tables. The shift description comes
        /// from #temp1 when the employee has a row for that day; otherwise it is ''. DISTINCT
        /// removes the duplicates that arise when #temp1 holds more than one row for the same day.
        /// DayType comes from DATENAME, whose day names follow the session language; the
        /// WeekOffType strings are English.
        /// </summary>
        public const string GET_FINAL_QUERY_PUNCH_WITH_LEAVE_DISTINCT = @"select distinct  
             datetally.D,
             CC.EmployeeId,
             CC.EmployeeCode,
             CC.EmployeeName,
             w.GCMNAME as Designation, 
             DATENAME(weekday,datetally.D) as DayType,
             case when cc.WEEKOFFDAY =1 then 'Sunday'
                 When cc.WEEKOFFDAY =2 then 'Monday'
                 When cc.WEEKOFFDAY =3 then 'Tuesday'
                 When cc.WEEKOFFDAY =4 then 'Wednesday'
                 When cc.WEEKOFFDAY =5 then 'Thursday'
                 When cc.WEEKOFFDAY =6 then 'Friday'
                 When cc.WEEKOFFDAY =7 then 'Saturday'
                 End as WeekOffType,
             rt.employeecode as ReportingToCode,
             rt.employeeName as ReportingToName,
             isnull(temp.SHIFTDESCRIPTION,'') as ShiftDescription,
             GCM.GCMCode as UnitCode,GCM.GCMName as UnitName
             into #temp2
             from
             #datetemp datetally
             left outer join #temp1 temp on(datetally.EMPLOYEEID=temp.employeeId and datetally.D=temp.PunchDate ),
             MEMPLOYEE cc,mgcm w,memployee rt,MGCM GCM
             where 1=1
                and datetally.D >=':periodfromdate'
                and datetally.D <=':periodtodate'
                and datetally.employeeId=cc.EMPLOYEEID
                and w.GCMID=cc.DESIGNATIONID
                and cc.REPORTINGTOEMPLOYEEID=rt.employeeid        
                and GCM.GCMID=cc.unitid 
";

        /// <summary>
        /// Produces the final day-by-day rows by left-joining #temp2 to #temp1 and looking up leave
        /// for each day. Days without punches show INTime and OUTTime equal to the day itself at
        /// midnight, 0 for the punch times and 0 WorkedHrs. WeeklyOff is 'WeeklyOff' only when
        /// DATENAME's day name equals WeekOffType. LeaveStatus maps 0, 1 and 2 to PENDING, APPROVED
        /// and Rejected. The leave apply is not limited to one row, so a day with two leave details
        /// appears twice.
        /// </summary>
        public const string GET_FINAL_QUERY_PUNCH_WITH_LEAVE_FINAL = @"SELECT   
              datetally.employeeid as EmployeeId, 
              datetally.EMPLOYEECODE as EmployeeCode, 
              datetally.EMPLOYEENAME as EmployeeName, 
              datetally.Designation  as Designation, 
              datetally.D as PunchDate, 
		      Isnull(a.INTIME,datetally.D ) as INTime, 
		      Isnull(a.OUTTIME,datetally.D ) as OUTTime, 
		      Isnull(a.INPunchTime,0) as INPunchTime, 
		      Isnull(a.OUTPunchTime,0) as OUTPunchTime, 
              Isnull(a.WorkedHrs ,0)      WorkedHrs, 
              ISNULL(    (l.LEAVENAME),'') as LeaveName, 
              ISNULL(   (l.LEAVESTATUS),'') as LeaveStatus, 
              datetally.DayType,
		      datetally.WeekOffType ,
		      case when datetally.DayType=datetally.WeekOffType then 'WeeklyOff' else '' end as WeeklyOff,
		      datetally.ReportingToCode,
		      datetally.ReportingToName,
		      a.siteid as SiteId,a.sitetype as SiteType,a.geocode as GeoCode,
		      DateTally.shiftdescription as ShiftDescription,DateTally.UnitCode as UnitCode,DateTally.UnitName as UnitName,a.locationname as  LocationName,a.mandays as ManDays,a.CalendarName as CalendarName
          from    
              #temp2 datetally 
              left outer join #temp1 a on (datetally.D=a.PUNCHdate and  datetally.EmployeeiD=a.EmployeeiD) 
              outer apply(select  levtype.LEAVECODE, levtype.LEAVENAME,dtl.LEAVEDATE, 
              case  lev.STATUS when 0 then 'PENDING' WHEN 1 then 'APPROVED' when 2 then 'Rejected' else '' end as LeaveStatus 
              from TLEAVE lev,TLEAVEDETAIL dtl,MLEAVE levtype,MBIZTRANSACTIONTYPE biztype where lev.LEAVEID= dtl.LEAVEID and 
                                   dtl.LEAVETYPEID=  levtype.LEAVEID 
                                    and dtl.EMPLOYEEID =datetally.EMPLOYEEID 
                                    and dtl.LEAVEDATE =datetally.D 
                                    and lev.BIZTRANSACTIONTYPEID=biztype.BIZTRANSACTIONTYPEID 
                                    and biztype.BIZTRANSACTIONCLASSID=-1399999955 ) l   
          where 1=1  
";

        /// <summary>
        /// Counts the rows over #temp2 joined to #temp1 and the same leave apply as
        /// GET_FINAL_QUERY_PUNCH_WITH_LEAVE_FINAL. It also has the permission and vv applies. vv is
        /// an aggregate without GROUP BY, so it adds exactly one row and leaves the count
        /// unchanged. permission is an OUTER APPLY and cannot remove rows.
        /// </summary>
        public const string GET_FINAL_QUERY_PUNCH_WITH_LEAVE_COUNT = @"SELECT 
               count(datetally.employeeid) as EmployeeId
               from #temp2 datetally
               left outer join #temp1 a on (datetally.D=a.PUNCHdate and  datetally.EmployeeiD=a.EmployeeiD)
               OUTER apply (SELECT Sum(DURATION) DURATION
                            FROM   TTIMESLIP
                            WHERE  TIMESLIPDATE = datetally.D
                                   AND EMPLOYEEID = datetally.employeeid)permission
               CROSS apply (SELECT MIN(dateadd(minute,punchtime,punchdate)) INTIME,
                                    max(dateadd(minute,punchtime,punchdate)) OUTTIME,
                                    DATEDIFF(minute,MIN(dateadd(minute,punchtime,punchdate)),max(dateadd(minute,punchtime,punchdate))) as TotalHours   
                            FROM   TPUNCH
                            WHERE  ATTENDANCEDATE = datetally.D
                                   AND EMployeeid = datetally.employeeid)vv
               outer apply(select  levtype.LEAVECODE, levtype.LEAVENAME,dtl.LEAVEDATE,
               case  lev.STATUS when 0 then 'PENDING' WHEN 1 then 'APPROVED' when 2 then 'Rejected' else '' end as LeaveStatus
               from TLEAVE lev,TLEAVEDETAIL dtl,MLEAVE levtype,MBIZTRANSACTIONTYPE biztype where lev.LEAVEID= dtl.LEAVEID and
                                      dtl.LEAVETYPEID=  levtype.LEAVEID
                                       and dtl.EMPLOYEEID =datetally.EMPLOYEEID
                                       and dtl.LEAVEDATE =datetally.D
                                       and lev.BIZTRANSACTIONTYPEID=biztype.BIZTRANSACTIONTYPEID
                                       and biztype.BIZTRANSACTIONCLASSID=-1399999955 ) l
               where 1=1
";
        /// <summary>
        /// Returns each distinct calendar day in ':fromdate'..':todate' that has at least one
        /// punch. CAST to DATE removes any time part before DISTINCT, so several punches on one day
        /// give one row.
        /// </summary>
        public const string GET_PUNCH_RECORD_BASED_ON_CONDITION = @"SELECT DISTINCT CAST(I.PUNCHDATE AS DATE) as LogDateTime
             FROM   TPUNCH I
             WHERE  1 = 1
             AND PUNCHDATE>=':fromdate' and  PUNCHDATE<=':todate'  
";
        /// <summary>
        /// Runs BATCHPUNCHRECALCULATE for one ':punchdate', given as a quoted literal. The days
        /// returned by GET_PUNCH_RECORD_BASED_ON_CONDITION fit this call one day at a time.
        /// </summary>
        public const string UPDATE_PUNCH_RECORD_BASED_ON_CONDITION = @"   EXEC  BATCHPUNCHRECALCULATE ':punchdate'";
        /// <summary>
        /// Reads raw device log rows from devicelogs whose LogDateTime falls within the quoted
        /// ':fromdate' and ':todate' bounds, inclusive at both ends.
        /// </summary>
        public const string GET_DEVICELOG_FROM_PUNCH_DB = @"SELECT ID as Id,
              Employeecode as EmployeeCode,
              LogDateTime as LogDateTime,
              Direction as Direction,
              serialno as SerialNo,
              MODIFIEDON as ModifiedOn,
              ITEMCODE as ItemCode
              FROM   devicelogs 
             WHERE 1=1       
             AND LogDateTime>=':fromdate' and  LogDateTime<=':todate' 
";
        /// <summary>
        /// Deletes one devicelogs row by its numeric ID; the token is not quoted.
        /// </summary>
        public const string DELETE_DEVICELOG_FROM_PUNCH_DB = @"DELETE FROM devicelogs where ID=:id";
        /// <summary>
        /// Removes one employee's TPUNCH rows dated within ':fromdate'..':todate', inclusive. Going
        /// by its name, it clears that range before punches for it are written again.
        /// </summary>
        public const string DELETE_TPUCH_ALSO_BEFORE_INSERTING = @"DELETE FROM TPUNCH where EMPLOYEEID=:employeeid and PUNCHDATE>=':fromdate' and PUNCHDATE<=':todate'";

        /// <summary>
        /// Inserts one devicelogs row with an explicit ID. Every other value is inserted as a
        /// quoted string literal, so the date values have to be in a form SQL Server can convert
        /// from text.
        /// </summary>
        public const string INSERT_DEVICELOG_FROM_PUNCH_DB = @"INSERT INTO  devicelogs (ID,EmployeeCode,LogDateTime,Direction,serialno,MODIFIEDON,ITEMCODE) values(:id,':employeecode',':logdatetime',':direction',':serialno',':modifiedon',':itemcode')";

        /// <summary>
        /// Reads device logs from the table named by :tablename, a table name and not a value, and
        /// keeps rows whose Employeecode equals an employee's TEMPORARYCARDNUMBER. It writes them
        /// to #temp with PunchDate and PUNCHTIME added. PUNCHTIME is the minutes since midnight of
        /// the log: a log at 09:05:40 gives 545, because DATEDIFF counts minute boundaries. It has
        /// to run before the _NEW_3 step, which reads #temp.
        /// </summary>
        public const string GET_DEVICELOG_FROM_PUNCH_DB_NEW_1 = @"select a.*,b.EMPLOYEEID,b.TEMPORARYCARDNUMBER,b.EMPLOYEENAME,cast(a.Logdatetime as date) as PunchDate,DATEDIFF(MINUTE, CAST(A.LOGDATETIME AS DATE), LOGDATETIME) AS PUNCHTIME
                into #temp
                 from :tablename a, MEMPLOYEE b
                where a.Employeecode=b.TEMPORARYCARDNUMBER
                and cast(a.Logdatetime as date)>=':fromdate'
                and  cast(a.Logdatetime as date)<=':todate' 
";
        /// <summary>
        /// Empties devicelogs2 so that GET_DEVICELOG_FROM_PUNCH_DB_NEW_3 fills it with the current
        /// batch only.
        /// </summary>
        public const string GET_DEVICELOG_FROM_PUNCH_DB_NEW_2 = @"delete from devicelogs2";
        /// <summary>
        /// Copies into devicelogs2 the logs in #temp that have no TPUNCH row for the same employee,
        /// date and minute. The left join plus "PUNCHID is null" keeps only the unmatched rows.
        /// Example: a log at 09:05 with a punch of PUNCHTIME 545 on that date is skipped. ORDER BY
        /// fixes the insert sequence by employee and date.
        /// </summary>
        public const string GET_DEVICELOG_FROM_PUNCH_DB_NEW_3 = @"insert into devicelogs2 (Employeecode,LogDateTime,Direction,serialno,ITEMCODE)
                  select Employeecode,LogDateTime,Direction,serialno,ITEMCODE
                  from
                  #temp a
                  left outer join TPUNCH b On(a.EMPLOYEEID=b.EMPLOYEEID and a.PunchDate=b.PUNCHDATE and a.PUNCHTIME=b.PUNCHTIME)
                  where 1=1
                  and b.PUNCHID is null
                  order by a.EMPLOYEEID,a.PunchDate
";

        /// <summary>
        /// Builds, for each replication entry whose dataset holds one of the listed objects, a name
        /// for the device-log table. When source and destination server are the same, it is the
        /// connection name plus '..' plus :tablename, a database..table name. Otherwise it is a
        /// four-part linked-server name, '[' + SERVERIP + '].PUNCHDB.[DBO].' plus :tablename.
        /// DISTINCT collapses repeated names.
        /// </summary>
        public const string TO_FIND_PUNCH_FROM_SERVER = @"SELECT DISTINCT CASE
                           WHEN A.FROMSERVERID = A.TOSERVERID THEN TODB.CONNECTIONNAME + '..:tablename'
                           ELSE '[' + B.SERVERIP + '].PUNCHDB.[DBO].:tablename'
                         END as DatabaseName
         FROM   TREPLICATE A,
                GB4SYSTEM..MSERVER B,
                GB4SYSTEM..MSERVERCONFIG C,
                GB4SYSTEM..MSERVERCONFIG TODB,
                MDATASET D,
                MDATASETDETAIL E
         WHERE  1 = 1
                AND A.FROMSERVERID = B.SERVERID
                AND A.FROMDATABASEID = C.SERVERCONFIGID
                AND A.TODATABASEID = TODB.SERVERCONFIGID
                AND A.DATASETID = D.DATASETID
                AND D.DATASETID = E.DATASETID
                AND E.DBOBJECTID in( -1099836029,-1099761676)--devicelogs or DEVICELOG
";

        /// <summary>
        /// Copies device logs from the :connectionname source into :tablename, keeping their IDs.
        /// IDENTITY_INSERT has to be ON to write explicit IDs into an identity column, and SQL
        /// Server allows it ON for only one table per session, hence OFF at the end. Rows whose ID
        /// already exists in the target are skipped by the "B.ID IS NULL" anti-join. COLLATE
        /// DATABASE_DEFAULT on both sides lets the card-number comparison run across databases with
        /// different collations. An :employeeid of -1 copies logs for all employees.
        /// </summary>
        public const string MISSING_PUNCH_INSERT_IN_DEVICELOG_ERP = @"SET IDENTITY_INSERT :tablename ON

          INSERT INTO :tablename
                      (ID,
                       EMPLOYEECODE,
                       LOGDATETIME,
                       DIRECTION,
                       SERIALNO,
                       MODIFIEDON,
                       ITEMCODE)
          SELECT A.ID,
                 A.EMPLOYEECODE,
                 A.LOGDATETIME,
                 A.DIRECTION,
                 A.SERIALNO,
                 A.MODIFIEDON,
                 A.ITEMCODE
          FROM   :connectionname A
                 LEFT OUTER JOIN :tablename B
                   ON ( A.ID = B.ID ),
                  MEMPLOYEE c
          WHERE  B.ID IS NULL
                 AND a.EMPLOYEECODE  COLLATE DATABASE_DEFAULT=c.TEMPORARYCARDNUMBER  COLLATE DATABASE_DEFAULT
                 AND A. LOGDATETIME >= ':fromdate'
                 AND A.LOGDATETIME <= ':todate'
                 AND (C.EMPLOYEEID=:employeeid or -1 =:employeeid)
          SET IDENTITY_INSERT :tablename OFF 
";

        /// <summary>
        /// Returns the employee's latest site punch, the PUNCHTYPE 2 row with the highest PUNCHID.
        /// PunchDate uses style 106 with the spaces replaced, giving dd-Mon-yyyy. PunchTime comes
        /// from dbo.Minutestoduration. SiteName depends on SITETYPE: '' for 0, branch name for 1,
        /// location name for 2, three address lines joined by spaces for 3, and '*' for any other
        /// value.
        /// </summary>
        public const string SITE_BASED_PUNCH_INFO = @"SELECT a.PUNCHID as PunchId, CASE
              WHEN a.PUNCHSTATUS = 0 THEN 'IN'
              ELSE 'OUT'
            END                                                       AS PunchStatus,
            Replace(CONVERT(VARCHAR(20), a.PUNCHDATE, 106), ' ', '-') AS PunchDate,
            dbo.Minutestoduration(a.PUNCHTIME)                        AS PunchTime,
            a.GEOCODE                                                 AS GeoCode,
            a.ADDITIONALINFORMATION                                   AS AdditionalInformation,
            a.SITEID                                                  AS SiteId,
            CASE a.SITETYPE
              WHEN 0 THEN ''
              WHEN 1 THEN pb.PARTYBRANCHNAME
              WHEN 2THEN ll.LOCATIONNAME
              WHEN 3 THEN adress.ADDRESSLINE1 + ' ' + adress.ADDRESSLINE2 + ' ' + adress.ADDRESSLINE3
              ELSE '*'
            END                                                       AS SiteName

             FROM   TPUNCH a
                    LEFT OUTER JOIN MpartyBranch pb
                      ON( a.SITEID = pb.partybranchid
                          AND a.SITETYPE = 1 )
                    LEFT OUTER JOIN MLOCATION ll
                      ON( a.SITEID = ll.LOCATIONID
                          AND a.SITETYPE = 2 )
                    LEFT OUTER JOIN MADDRESS adress
                      ON( a.SITEID = adress.ADDRESSID
                          AND a.SITETYPE = 3 ),
                    (SELECT Max(PUNCHID) PUNCHID
                     FROM   TPUNCH
                     WHERE  EMPLOYEEID = :employeeid
                            AND PUNCHTYPE = 2)b
             WHERE  a.PUNCHID = b.PUNCHID
                    AND a.PUNCHTYPE = 2
";

        /// <summary>
        /// Splits ':geocode' at its first comma into latitude and longitude, in that order, as
        /// geography::Point takes them. Example: '12.9,77.6' becomes Point(12.9, 77.6, 4326). It
        /// then measures the distance from that point to each party branch's default address that
        /// has a GEOLOCATION. Under SRID 4326 STDistance returns meters. The result goes into a
        /// table named temp plus the :guid value, an ordinary table rather than a # table, so it
        /// remains after the session. Step _2 reads it.
        /// </summary>
        public const string FIND_ADDRESS_PARTY_BRANCH_BASED_ON_GEO_1 = @"select 
              A.PARTYBRANCHID,A.PARTYBRANCHCODE,A.PARTYBRANCHNAME,B.GEOCODE,
              ABS (b.GEOLOCATION.STDistance(geography::Point(Cast(LEFT(':geocode', Charindex(',', ':geocode') - 1) AS FLOAT), Cast (Substring(':geocode', Charindex(',', ':geocode') + 1, 100) AS FLOAT), 4326))) Distance
              into temp:guid
                from 
                MPARTYBRANCH a, MADDRESS b 
                where a.DEFAULTADDRESSID=b.ADDRESSID
                and b.GEOLOCATION is not null
";
        /// <summary>
        /// Picks the branch nearest to the geocode from the temp:guid table written by step _1,
        /// using the same :guid. Only distances from 0 to 50000 meters, that is 50 km, count. If no
        /// branch lies that close, no row comes back.
        /// </summary>
        public const string FIND_ADDRESS_PARTY_BRANCH_BASED_ON_GEO_2 = @"SELECT TOP(1) PARTYBRANCHID as Id,
                         PARTYBRANCHCODE as Code,
                         PARTYBRANCHNAME Name
            FROM   temp:guid
            WHERE  distance >= 0
                   AND distance <= 50000
            ORDER  BY distance
";

        /// <summary>
        /// Counts site punches (SITEID not -1) of active employees. Each counted punch needs a
        /// department and a device, because of the comma joins. The WHERE tests columns of b, so
        /// punches whose employee row is missing are excluded even though memployee is left-joined.
        /// </summary>
        public const string GET_SITE_PUNCH_REPORT_Count = @"SELECT 
count (a.employeeid ) as EmployeeId
 from   tpunch a
                LEFT OUTER JOIN memployee b
                             ON ( a.employeeid = b.employeeid )
                LEFT OUTER JOIN mlocation location
                             ON ( a.siteid = location.locationid
                                  AND a.sitetype = 2 )
                LEFT OUTER JOIN mpartybranch PARTYBRANCH
                             ON ( a.siteid = PARTYBRANCH.partybranchid
                                  AND a.sitetype = 1 )
                LEFT OUTER JOIN maddress addr
                             ON ( a.siteid = addr.addressid
                                  AND a.sitetype = 3 ),
                mdepartment e,
                mdevice device
            WHERE  ( b.departmentid = e.departmentid )
                AND ( device.deviceid = a.deviceid )
                AND a.siteid <>- 1
                AND b.status = 1
                AND b.employeestatus = 0
";
        /// <summary>
        /// Lists site punches for active employees. IN is the smallest PUNCHTIME, OUT the largest,
        /// and PunchDifference the minutes between them. SlNo uses dense_rank, so rows with the
        /// same date and employee share a number. Example: 545 and 1050 give IN '9:05', OUT '17:30'
        /// and a difference of 505, shown as '8:25'. OUT shows '-' when Max(punchstatus) is 0,
        /// meaning only IN punches. That test comes after the whole-hour test, so an OUT on a whole
        /// hour still shows its time.
        /// </summary>
        public const string GET_SITE_PUNCH_REPORT = @"SELECT 
            dense_Rank() over(order by a.punchdate,a.employeeid) as SlNo,
            a.employeeid                    AS EmployeeId,
            a.siteid							as SiteId,
            a.attendancedate					as AttendanceDate,
            a.punchdate                     AS Date,
            b.employeecode                  AS EmployeeCode,
            ( b.employeename )              AS EmployeeName,
            CASE
                  WHEN b.sex = 0 THEN 'Male'
                  ELSE 'Female'
            END                             AS Sex,
            case when  Min(punchtime) %60=0 then  CAST(  Min(punchtime) /60 AS varchar)+':00' else CAST(  Min(punchtime) /60 AS varchar) +':'+  case when( Min(punchtime) %60) <10 then '0'+CAST( Min(punchtime)%60 AS varchar) else  CAST( Min(punchtime)%60 AS varchar) end end  AS INPunchTime,
            case when Max(punchtime)%60=0 then  CAST( Max(punchtime)/60 AS varchar)+':00' 
WHEN Max(punchstatus) = 0 THEN '-'
else CAST( Max(punchtime)/60 AS varchar) +':'+  case when(Max(punchtime)%60) <10 then '0'+CAST( Max(punchtime)%60 AS varchar) else  CAST( Max(punchtime)%60 AS varchar) end end AS OUTPunchTime,          
            case when   (Max(punchtime) - Min(punchtime)) %60=0 then  CAST(   (Max(punchtime) - Min(punchtime)) /60 AS varchar)+':00' else CAST(   (Max(punchtime) - Min(punchtime)) /60 AS varchar) +':'+  case when( ( Max(punchtime) - Min(punchtime)) %60) <10 then '0'+CAST(  (Max(punchtime) - Min(punchtime))%60 AS varchar) else  CAST(  (Max(punchtime) - Min(punchtime))%60 AS varchar) end end AS DiffiencePunch,
            Max(punchtime) - Min(punchtime) as PunchDifference,
            device.devicecode               AS DeviceCode,
            device.devicename               AS DeviceName,
            CASE
                  WHEN a.sitetype = 2 THEN location.locationcode
                  WHEN a.sitetype = 1 THEN PARTYBRANCH.partybranchcode
                  WHEN a.sitetype = 3 THEN addr.addressline1
                  ELSE ''
            END                             AS LocationCode,
            CASE
                  WHEN a.sitetype = 1 THEN PARTYBRANCH.partybranchname
                  WHEN a.sitetype = 2 THEN location.locationcode
                  WHEN a.sitetype = 3 THEN addr.addressline1
                  ELSE ''
            END                             AS LocationName        
            FROM   tpunch a
                LEFT OUTER JOIN memployee b
                             ON ( a.employeeid = b.employeeid )
                LEFT OUTER JOIN mlocation location
                             ON ( a.siteid = location.locationid
                                  AND a.sitetype = 2 )
                LEFT OUTER JOIN mpartybranch PARTYBRANCH
                             ON ( a.siteid = PARTYBRANCH.partybranchid
                                  AND a.sitetype = 1 )
                LEFT OUTER JOIN maddress addr
                             ON ( a.siteid = addr.addressid
                                  AND a.sitetype = 3 ),
                mdepartment e,
                mdevice device
            WHERE  ( b.departmentid = e.departmentid )
                AND ( device.deviceid = a.deviceid )
                AND a.siteid <>- 1
                AND b.status = 1
                AND b.employeestatus = 0
";

        /// <summary>
        /// Finds today's type-0 punches and, for each employee, keeps those whose last punch is
        /// within :minutes of the first. HAVING compares first + :minutes with last. Example:
        /// :minutes 600, first 09:00, last 17:00 gives 19:00 &gt; 17:00, so the employee is
        /// returned. Dates use style 106 with '-' and times style 24 (hh:mi:ss). Contact columns
        /// are grouped so that they can be returned.
        /// </summary>
        public const string GET_FORCE_PUNCH_OUT_AFTER_DEFINATE_TIME_TRIGGER = @"SELECT a.EMPLOYEEID as EmployeeId,
                   b.EmployeeName    as EmployeeName,
                   Replace(CONVERT(varchar(20), a.ATTENDANCEDATE,106),' ','-') as AttendanceDate,
                   b.PRIMARYEMAILID as PrimaryEmailId,
                   b.SECONDARYMAILID as SecondaryEmailId,
                   b.PRIMARYMOBILE as PrimaryMobile,
                   b.SECONDARYMOBILE as SecondaryMobile,
                   Replace(CONVERT(varchar(20), Min(Dateadd(minute, a.punchtime, a.punchdate)),106),' ','-')+' '+ CONVERT(varchar(20), Min(Dateadd(minute, a.punchtime, a.punchdate)),24) as InDateTime,
                   Replace(CONVERT(varchar(20), MAX(Dateadd(minute, a.punchtime, a.punchdate)),106),' ','-')+' '+ CONVERT(varchar(20), MAX(Dateadd(minute, a.punchtime, a.punchdate)),24) as OutDateTime
                 FROM TPUNCH a,
                   MEMPLOYEE b
                      WHERE a.PUNCHTYPE = 0
                      AND a.ATTENDANCEDATE = cast(getdate() as date)
                      AND a.EMPLOYEEID = b.EMPLOYEEID
                      GROUP BY a.EMPLOYEEID,
                      a.ATTENDANCEDATE,
                      b.EmployeeName,
                      b.PRIMARYEMAILID,
                      b.SECONDARYMAILID,
                      b.PRIMARYMOBILE,
                      b.SECONDARYMOBILE
                      HAVING   dateadd(minute, :minutes, Min(Dateadd(minute, a.punchtime, a.punchdate))) >Max(Dateadd(minute, a.punchtime, a.punchdate))
                      ORDER BY a.EMPLOYEEID,
                      a.ATTENDANCEDATE 
";

        /// <summary>
        /// Shares its grouping and formatting with GET_FORCE_PUNCH_OUT_AFTER_DEFINATE_TIME_TRIGGER
        /// but keeps the opposite set: days whose first-to-last span is more than :minutes.
        /// Example: :minutes 600 with punches 08:00 and 19:00 gives 660 &gt; 600, so the employee
        /// is returned. A single punch gives a span of 0 and is never returned.
        /// </summary>
        public const string ALERT_MESSAGE_IF_PUNCH_AFTER_DEFINATE_TIME = @"SELECT 
	         a.EMPLOYEEID as EmployeeId,
             b.EmployeeName    as EmployeeName,
             Replace(CONVERT(varchar(20), a.ATTENDANCEDATE,106),' ','-') as AttendanceDate,
             b.PRIMARYEMAILID as PrimaryEmailId,
             b.SECONDARYMAILID as SecondaryEmailId,
             b.PRIMARYMOBILE as PrimaryMobile,
             b.SECONDARYMOBILE as SecondaryMobile,
             Replace(CONVERT(varchar(20), Min(Dateadd(minute, a.punchtime, a.punchdate)),106),' ','-')+' '+ CONVERT(varchar(20), Min(Dateadd(minute, a.punchtime, a.punchdate)),24) as InDateTime,
             Replace(CONVERT(varchar(20), MAX(Dateadd(minute, a.punchtime, a.punchdate)),106),' ','-')+' '+ CONVERT(varchar(20), MAX(Dateadd(minute, a.punchtime, a.punchdate)),24) as OutDateTime
      FROM TPUNCH a,
             MEMPLOYEE b
      WHERE a.PUNCHTYPE = 0       
             AND a.ATTENDANCEDATE = cast(getdate() as date)
             AND a.EMPLOYEEID = b.EMPLOYEEID
      GROUP BY a.EMPLOYEEID,
                a.ATTENDANCEDATE,
                b.EmployeeName,
                b.PRIMARYEMAILID,
                b.SECONDARYMAILID,
                b.PRIMARYMOBILE,
                b.SECONDARYMOBILE
      HAVING    DateDiff(minute, Min(Dateadd(minute, a.punchtime, a.punchdate)),Max(Dateadd(minute, a.punchtime, a.punchdate)))>:minutes
      ORDER BY a.EMPLOYEEID,
                a.ATTENDANCEDATE 
";
        /// <summary>
        /// Returns the shift and department stored in daily attendance for one employee and day,
        /// echoing both inputs back as columns. The reason is the highest REASONID among that day's
        /// punches. When there are no punches, or no matching MREASON row, the defaults are -1 and
        /// 'NONE'. A missing TDAILYATTENDANCE row gives no result at all.
        /// </summary>
        public const string GET_SHIFT_FOR_EMPLOYEE = @"SELECT :employeeid as EmployeeId,
               ':attendancedate' as AttendanceDate,  
               b.SHIFTID          AS ShiftId,
               b.SHIFTCODE        AS ShiftCode,
               b.SHIFTDESCRIPTION AS ShiftDescription,
               C.DEPARTMENTID     AS DepartmentId,
               C.DEPARTMENTCODE   AS DepartmentCode,
               c.DEPARTMENTNAME   AS DepartmentName,
               ISNULL(RES.REASONID,-1)   AS ReasonId,
               ISNULL(RES.REASONCODE,'NONE')   AS ReasonCode,
               ISNULL(RES.REASONNAME,'NONE')   AS ReasonName

            FROM   TDAILYATTENDANCE a
                   OUTER APPLY(SELECT MAX(PUN.REASONID) REASONID FROM TPUNCH PUN WHERE PUN.EMPLOYEEID=A.EMPLOYEEID AND PUN.ATTENDANCEDATE=A.ATTENDANCEDATE) PUN
                   OUTER APPLY(SELECT * FROM MREASON REAS WHERE REAS.REASONID=PUN.REASONID) RES,
                   MSHIFT b,
                   MDEPARTMENT c
            WHERE  EMPLOYEEID = :employeeid
                   AND ATTENDANCEDATE = ':attendancedate'
                   AND a.SHIFTID = b.SHIFTID
                   AND a.DEPARTMENTID = c.DEPARTMENTID  
";

        /// <summary>
        /// Pivots one day's original punches into up to five IN and five OUT slots, using
        /// ORIGINALPUNCHTIME and RECORDTYPE 0 or 2. SLNO counts separately within each PUNCHSTATUS,
        /// so each MAX(CASE ...) finds at most one value. Example: INs at 540 and 780 and an OUT at
        /// 720 give InPunchTime1 540, InPunchTime2 780, OutPunchTime1 720 and OutPunchTime2 0.
        /// Empty slots become 0, and a sixth IN or OUT is not shown. Grouping is per employee and
        /// day, so :employeeid -1 returns one row per employee.
        /// </summary>
        public const string GET_ORIGINAL_PUNCH = @"SELECT 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 1 THEN PUNCHDATE 
                                  END), 0) InPunchDate1, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 1 THEN PUNCHTIME 
                                  END), 0) InPunchTime1, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 1 THEN PUNCHDATE 
                                  END), 0) OutPunchDate1, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 1 THEN PUNCHTIME 
                                  END), 0) OutPunchTime1, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 2 THEN PUNCHDATE 
                                  END), 0) InPunchDate2, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 2 THEN PUNCHTIME 
                                  END), 0) InPunchTime2, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 2 THEN PUNCHDATE 
                                  END), 0) OutPunchDate2, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 2 THEN PUNCHTIME 
                                  END), 0) OutPunchTime2, 


                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 3 THEN PUNCHDATE 
                                  END), 0) InPunchDate3, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO =3 THEN PUNCHTIME 
                                  END), 0) InPunchTime3, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 3 THEN PUNCHDATE 
                                  END), 0) OutPunchDate3, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 3 THEN PUNCHTIME 
                                  END), 0) OutPunchTime3, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 4 THEN PUNCHDATE 
                                  END), 0) InPunchDate4, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO =4 THEN PUNCHTIME 
                                  END), 0) InPunchTime4, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 4 THEN PUNCHDATE 
                                  END), 0) OutPunchDate4, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 4 THEN PUNCHTIME 
                                  END), 0) OutPunchTime4, 



                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO = 5 THEN PUNCHDATE 
                                  END), 0) InPunchDate5, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 0 
                                         AND SLNO =5 THEN PUNCHTIME 
                                  END), 0) InPunchTime5, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 5 THEN PUNCHDATE 
                                  END), 0) OutPunchDate5, 

                       ISNULL(MAX(CASE 
                                    WHEN PUNCHSTATUS = 1 
                                         AND SLNO = 5 THEN PUNCHTIME 
                                  END), 0) OutPunchTime5 


              FROM(SELECT A.EMPLOYEEID, 
                             A.ATTENDANCEDATE, 
                             A.PUNCHDATE, 
                             A.ORIGINALPUNCHTIME as PUNCHTIME, 
                             A.PUNCHSTATUS, 
                             ROW_NUMBER() OVER (PARTITION BY A.EMPLOYEEID, A.ATTENDANCEDATE, A.PUNCHSTATUS ORDER BY A.EMPLOYEEID, A.ATTENDANCEDATE, A.PUNCHDATE, PUNCHTIME) SLNO 
                      FROM   TPUNCH A, 
                             MEMPLOYEE B 
                      WHERE  1 = 1 
                            and a.RECORDTYPE in(0,2)--only auto and Delete  
                             AND ATTENDANCEDATE >= ':attendancedate' 
                             AND ATTENDANCEDATE <= ':attendancedate' 
                             AND A.EMPLOYEEID = B.EMPLOYEEID 
                             AND (B.EMPLOYEEID = :employeeid 
                                   OR -1 = :employeeid )     
                     ) IA 
              GROUP  BY EMPLOYEEID, 
                        ATTENDANCEDATE 
";

        /// <summary>
        /// Uses the same pivot as GET_ORIGINAL_PUNCH but reads the current PUNCHTIME of RECORDTYPE
        /// 0 or 1 rows and fills only two IN and two OUT slots. Slots without a punch become 0, and
        /// a third IN or OUT punch is not returned.
        /// </summary>
        public const string GET_CORRECTED_PUNCH = @"SELECT  
         
                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 0
                                     AND SLNO = 1 THEN PUNCHDATE
                              END), 0) InPunchDate1,

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 0
                                     AND SLNO = 1 THEN PUNCHTIME
                              END), 0) InPunchTime1,

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 1
                                     AND SLNO = 1 THEN PUNCHDATE
                              END), 0) OutPunchDate1,

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 1
                                     AND SLNO = 1 THEN PUNCHTIME
                              END), 0) OutPunchTime1,           

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 0
                                     AND SLNO = 2 THEN PUNCHDATE
                              END), 0) InPunchDate2,

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 0
                                     AND SLNO = 2 THEN PUNCHTIME
                              END), 0) InPunchTime2,

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 1
                                     AND SLNO = 2 THEN PUNCHDATE
                              END), 0) OutPunchDate2,

                   ISNULL(MAX(CASE
                                WHEN PUNCHSTATUS = 1
                                     AND SLNO = 2 THEN PUNCHTIME
                              END), 0) OutPunchTime2
           



          FROM(SELECT A.EMPLOYEEID,
                         A.ATTENDANCEDATE,
                         A.PUNCHDATE,
                         A.PUNCHTIME,
                         A.PUNCHSTATUS,
                         ROW_NUMBER() OVER (PARTITION BY A.EMPLOYEEID, A.ATTENDANCEDATE, A.PUNCHSTATUS ORDER BY A.EMPLOYEEID, A.ATTENDANCEDATE, A.PUNCHDATE, PUNCHTIME) SLNO
                  FROM   TPUNCH A,
                         MEMPLOYEE B
                  WHERE  1 = 1
                        and a.RECORDTYPE in(0,1)--only auto and Manual 
                         AND ATTENDANCEDATE >= ':attendancedate'
                         AND ATTENDANCEDATE <= ':attendancedate'
                         AND A.EMPLOYEEID = B.EMPLOYEEID
                         AND (B.EMPLOYEEID = :employeeid
                               OR -1 = :employeeid )
                 ) IA
          GROUP  BY EMPLOYEEID,
                    ATTENDANCEDATE 
";

        /// <summary>
        /// Copies one employee's punches for one day into #temppunch with every TPUNCH column.
        /// SELECT INTO creates the table, so it fails if #temppunch already exists in the session,
        /// for example from CREATE_TEMP_TABLE_FOR_PUNCH_INSERTION.
        /// </summary>
        public const string DUMP_PUNCH_INTO_TEMP_TABLE = "select * into #temppunch from TPUNCH where EMPLOYEEID=:employeeid and attendancedate=':attendancedate'";

        /// <summary>
        /// Marks the copied IN punch whose ORIGINALPUNCHTIME matches with recordtype 100. The
        /// marker lives only in #temppunch, and UPDATE_FINAL_PUNCH_TABLE_RECORDTYPE treats marked
        /// punches as kept. If two INs share the same original time, both are marked.
        /// </summary>
        public const string UPDATE_DUMP_IN_PUNCH_INTO_TEMP_TABLE = "update #temppunch set recordtype=100 where  EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=0 and  ORIGINALPUNCHTIME=:originalpunchtime ";
        /// <summary>
        /// Marks the copied OUT punch whose ORIGINALPUNCHTIME matches with recordtype 100 in
        /// #temppunch, in the same way that UPDATE_DUMP_IN_PUNCH_INTO_TEMP_TABLE marks IN punches.
        /// </summary>
        public const string UPDATE_DUMP_OUT_PUNCH_INTO_TEMP_TABLE = "update #temppunch set recordtype=100 where  EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=1 and  ORIGINALPUNCHTIME=:originalpunchtime ";

        /// <summary>
        /// Sets RECORDTYPE 2 on every punch of the employee and day whose copy in #temppunch was
        /// not marked 100. It has to run after all the marking updates, since an unmarked copy at
        /// this point means the punch gets 2. Rows already at 2 are skipped.
        /// </summary>
        public const string UPDATE_FINAL_PUNCH_TABLE_RECORDTYPE = "UPDATE TPUNCH SET recordtype=2 WHERE PUNCHID IN (SELECT PUNCHID FROM  #temppunch WHERE recordtype<>100) AND recordtype<>2  AND EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate'  ";

        /// <summary>
        /// Counts the employee's IN punches for the day whose RECORDTYPE is not 0 and whose current
        /// date and time equal ':olddate' and :oldtime. A non-zero result shows that
        /// UPDATE_CORRECTED_IN_PUNCH_FOR_MANUAL will find a row.
        /// </summary>
        public const string CHECK_OTHER_THAN_AUTO_ENTRY_FOR_IN_PUNCH = "select count(*) from TPUNCH where EMPLOYEEID =:employeeid and ATTENDANCEDATE = ':attendancedate' and PUNCHSTATUS = 0 AND RECORDTYPE<>0 AND  PUNCHDATE=':olddate' and PUNCHTIME = :oldtime";
        /// <summary>
        /// Works like CHECK_OTHER_THAN_AUTO_ENTRY_FOR_IN_PUNCH but looks at OUT punches
        /// (PUNCHSTATUS 1).
        /// </summary>
        public const string CHECK_OTHER_THAN_AUTO_ENTRY_FOR_OUT_PUNCH = "select count(*) from TPUNCH where EMPLOYEEID =:employeeid and ATTENDANCEDATE = ':attendancedate' and PUNCHSTATUS = 1 AND RECORDTYPE<>0 AND  PUNCHDATE=':olddate' and PUNCHTIME = :oldtime";

        /// <summary>
        /// Moves a non-auto IN punch found by its current date and time to the corrected date and
        /// time, sets RECORDTYPE 1 and stores the reason. The ORIGINALPUNCHTIME is left as it was.
        /// </summary>
        public const string UPDATE_CORRECTED_IN_PUNCH_FOR_MANUAL = @"update  TPUNCH  set RECORDTYPE=1, PUNCHDATE=':correctedpunchdate',PUNCHTIME=:correctedpunchtime ,REASONID=:reasonid  where EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=0  AND PUNCHDATE=':olddate' and  PUNCHTIME=:oldtime and RECORDTYPE<>0";
        /// <summary>
        /// Corrects a non-auto OUT punch in the same way as UPDATE_CORRECTED_IN_PUNCH_FOR_MANUAL:
        /// it matches on current date and time, sets RECORDTYPE 1 and the new date, time and
        /// reason.
        /// </summary>
        public const string UPDATE_CORRECTED_OUT_PUNCH_FOR_MANUAL = @"update  TPUNCH  set RECORDTYPE=1,PUNCHDATE=':correctedpunchdate',PUNCHTIME=:correctedpunchtime,REASONID=:reasonid    where EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=1  AND PUNCHDATE=':olddate' and  PUNCHTIME=:oldtime and RECORDTYPE<>0";

        /// <summary>
        /// Adds a new manual IN punch (RECORDTYPE 1). ORIGINALPUNCHTIME takes the corrected time,
        /// so the original-time queries see this time. The device and site fields get fixed
        /// placeholders: geocode '0,0', SITEID -1 and DEVICEID -1.
        /// </summary>
        public const string INSERT_CORRECTED_IN_PUNCH = @"insert into TPUNCH(EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS,
               VERIFICATIONSTATUS, GEOCODE, PUNCHTYPE, ADDITIONALINFORMATION, SITETYPE, SITEID,
               DEVICEID, ORIGINALPUNCHTIME, REASONID, RECORDTYPE)
               values(:employeeid, ':attendancedate', ':correctedpunchdate',:correctedpunchtime, 0,
               0,'0,0',0,'',0,-1,
               -1, :correctedpunchtime, :reasonid,1)
";
        /// <summary>
        /// Adds a new manual OUT punch. It matches INSERT_CORRECTED_IN_PUNCH except that
        /// PUNCHSTATUS is 1.
        /// </summary>
        public const string INSERT_CORRECTED_OUT_PUNCH = @"insert into TPUNCH(EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS,
             VERIFICATIONSTATUS, GEOCODE, PUNCHTYPE, ADDITIONALINFORMATION, SITETYPE, SITEID,
             DEVICEID, ORIGINALPUNCHTIME, REASONID, RECORDTYPE)
             values(:employeeid, ':attendancedate', ':correctedpunchdate',:correctedpunchtime, 1,
             0,'0,0',0,'',0,-1,
             -1, :correctedpunchtime, :reasonid,1)
";
        /// <summary>
        /// Corrects the IN punch identified by its ORIGINALPUNCHTIME: it sets the new date, time
        /// and reason and resets RECORDTYPE to 0. Every IN for that employee and day with the same
        /// original time is updated.
        /// </summary>
        public const string UPDATE_CORRECTED_IN_PUNCH = @"update  TPUNCH  set RECORDTYPE=0, PUNCHDATE=':correctedpunchdate',PUNCHTIME=:correctedpunchtime ,REASONID=:reasonid  where EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=0 and  ORIGINALPUNCHTIME=:originalpunchtime";
        /// <summary>
        /// Sets RECORDTYPE 2 on the IN punch with the given ORIGINALPUNCHTIME. The row stays in
        /// TPUNCH; GET_ORIGINAL_PUNCH still reads it, while GET_CORRECTED_PUNCH skips it.
        /// </summary>
        public const string UPDATE_RECORDTYPE_DELETED_OF_IN_PUNCH = @"update  TPUNCH  set  RECORDTYPE=2 where EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=0 and  ORIGINALPUNCHTIME=:originalpunchtime";
        /// <summary>
        /// Corrects the OUT punch identified by its ORIGINALPUNCHTIME in the same way as
        /// UPDATE_CORRECTED_IN_PUNCH.
        /// </summary>
        public const string UPDATE_CORRECTED_OUT_PUNCH = @"update  TPUNCH  set RECORDTYPE=0,PUNCHDATE=':correctedpunchdate',PUNCHTIME=:correctedpunchtime,REASONID=:reasonid    where EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=1  and  ORIGINALPUNCHTIME=:originalpunchtime";
        /// <summary>
        /// Sets RECORDTYPE 2 on the OUT punch with the given ORIGINALPUNCHTIME, in the same way as
        /// UPDATE_RECORDTYPE_DELETED_OF_IN_PUNCH.
        /// </summary>
        public const string UPDATE_RECORDTYPE_DELETED_OF_OUT_PUNCH = @"update  TPUNCH  set  RECORDTYPE=2 where EMPLOYEEID=:employeeid  and ATTENDANCEDATE=':attendancedate' and PUNCHSTATUS=1 and  ORIGINALPUNCHTIME=:originalpunchtime";
        /// <summary>
        /// Looks up the employee id for a code. It returns no row for an unknown code, and more
        /// than one if codes repeat.
        /// </summary>
        public const string GET_EMPLOYEEID_FROM_CODE = @"select Employeeid from MEMPLOYEE where EMPLOYEECODE=':employeecode'";
        /// <summary>
        /// Inserts a raw punch with VERIFICATIONSTATUS 1 and PUNCHTYPE 0. The ':machineip' value
        /// goes into the GEOCODE column.
        /// </summary>
        public const string INSERT_PUNCH_CUSTOMIZD = @"insert into TPUNCH(EMPLOYEEID, ATTENDANCEDATE, PUNCHDATE, PUNCHTIME, PUNCHSTATUS, VERIFICATIONSTATUS, GEOCODE, PUNCHTYPE)
Values(:employeeid,':attendancedate',':punchdate',:punchtime,:punchstatus,1,':machineip',0)
";
        /// <summary>
        /// Writes the matching device log. LogDateTime is ':punchdate' plus :punchtime minutes (545
        /// gives 09:05 on that day), MODIFIEDON is the server time, and ':machineip' goes into
        /// ITEMCODE.
        /// </summary>
        public const string INSERT_DEVICELOGS_PUNCH_CUSTOMIZED = @"INSERT INTO DEVICELOGS
                (Employeecode, LogDateTime, Direction, serialno, MODIFIEDON, ITEMCODE)
                VALUES(':employeecode',DateAdd(minute,:punchtime,':punchdate'),':punchstatus',':serialno', GETDATE(),':machineip')
";

        /// <summary>
        /// Calls the database function dbo.FIND_DISTANCE_BETWEEN_TWO_GEO_CODE with two geocode
        /// strings and returns its single scalar value.
        /// </summary>
        public const string GET_DISTANCE_BETWEEN_TWO_GEO_CODE = @"SELECT[DBO].FIND_DISTANCE_BETWEEN_TWO_GEO_CODE(':fromgeocode', ':togeocode')";

        /// <summary>
        /// Reads MAXIMUMALLOWEDDISTANCE from MDBLEVELSETTING. With no filter it returns one row for
        /// each row of that table.
        /// </summary>
        public const string GET_MAXIMUM_ALLOWED_DISTANCE_BETWEEN_TWO_GEO_CODE = @"select MAXIMUMALLOWEDDISTANCE from MDBLEVELSETTING";

        /// <summary>
        /// Records one location track entry. TRACKID comes in as :locationtrackid, and TIMESTAMP is
        /// the database server's time from getdate(), not a time sent by the device.
        /// </summary>
        public const string INSERT_LOCATION_TRACK = @"INSERT INTO TLOCATIONTRACK(TRACKID,USERID,DEVICEID,GEOCODE,TIMESTAMP,LOCATIONDESCRIPTION) values(:locationtrackid,:userid,:deviceid,':geocode',getdate(),':locationdescription')";
        /// <summary>
        /// Lists punches with readable labels: PunchStatus 0 is 'In' and anything else 'Out';
        /// RecordType is Auto, Manual or Ignore; PunchType has four labels. Any other RecordType or
        /// PunchType value shows null. It ends in an open WHERE with no ORDER BY, so filters and
        /// ordering can be added after it.
        /// </summary>
        public const string PUNCH_SELECTLIST = @"select
            a.PUNCHID as PunchId,
            B.EMPLOYEEID as EmployeeId,
            B.EMPLOYEECode as EmployeeCode,
            B.EMPLOYEEName as EmployeeName,
            a.ATTENDANCEDATE as AttendanceDate,
            a.PUNCHDATE as PunchDate,
            [dbo].MINUTESTODURATION(a.PUNCHTIME ) as PunchTime ,
            case when a.PUNCHSTATUS= 0 then 'In' else 'Out' end as PunchStatus,
            case a.RECORDTYPE
            when 0 then 'Auto'
            when 1 then 'Manual'
            when 2 then 'Ignore'
            end as RecordType,
            case a.PUNCHTYPE
            when 0 then 'Attendance Based'
            when 1 then 'Verification'
            when 2 then 'Site Based'
            when 3 then 'Additional Information'
            end PunchType
            from

            TPUNCH a, MEMPLOYEE b
            where 1=1
            and a.EMPLOYEEID= b.EMPLOYEEID
";
    }
}
