/*
 * Holds workload SQL as string constants: picklists, a header-and-detail load, a report, version
 * lookups and a three-step rewrite of detail serial numbers through a temporary table. The rewrite
 * runs TEMP_WORKLOADDETAIL, then INSERT_WORKLOADDETAIL once per row, then FINAL_UPDATE_WORKDETAIL.
 * A #table exists only in the SQL Server session that created it, so all three steps must share
 * one session. Several queries end after where 1=1 so filters can be appended.
 */
namespace Evrenia.PayrollDAL.Query
{
    public class WorkLoadQueryBuilder
    {
        public const string GET_SHIFTPICKLIST = @"Select 
              shift.Id as Id,
              shift.Description as Description
            from Shift shift
            where 1=1
              and shift.Id <>-1
";
        /// <summary>
        /// The CASE has no ELSE, so a workload whose unitid is -1 gets a NULL Name. Otherwise Name
        /// is the unit name, a dash and the from-date in style 106 (day, short month name,
        /// four-digit year).
        /// </summary>
        public const string GET_WORKLOAD_SELECT_LIST = @"select 
                a.WORKLOADID as Id,
                case when a.unitid <> -1 then b.GCMNAME+' - ' +Convert(varchar,a.fromdate,106) end as Name
            from
                MWORKLOAD a,
                MGCM    b
            where
                a.UNITID=b.GCMID
";
        /// <summary>
        /// Inner joins give one row per detail, with the header columns repeated on each. A
        /// workload with no detail rows, or a detail missing its work type, shift or department, is
        /// not returned.
        /// </summary>
        public const string GET_WORKLOAD_LOAD = @"SELECT
                A.WORKLOADID as WorkLoadId, 
                A.OUID as OUId, 
                A.FROMDATE as WorkLoadFromDate, 
                A.TODATE as WorkLoadToDate, 
                A.WORKLOADVERSION as WorkLoadWorkLoadingVersion, 
                A.STATUS as WorkLoadStatus, 
                A.VERSION as WorkLoadVersion, 
                b.WORKLOADDETAILID as WorkLoadDetailId, 
                B.SLNO as WorkLoadDetailSlNo, 
                B.DEPARTMENTID as DepartmentId, 
                E.DEPARTMENTNAME as DepartmentName, 
                B.WORKTYPEID as WorkTypeId, 
                C.GCMNAME as WorkTypeName, 
                B.SHIFTID as ShiftId, 
                D.SHIFTDESCRIPTION as ShiftDescription, 
                B.STRENGTH as WorkLoadDetailStrength 
                FROM MWORKLOAD A 
                INNER JOIN MWORKLOADDETAIL B ON A.WORKLOADID = B.WORKLOADID 
                INNER JOIN MGCM C ON B.WORKTYPEID = C.GCMID 
                INNER JOIN MSHIFT D ON B.SHIFTID = D.SHIFTID 
                INNER JOIN MDEPARTMENT E ON E.DEPARTMENTID = B.DEPARTMENTID 
                where 1=1 
";
        /// <summary>
        /// WHERE 1&lt;&gt;1 copies the shape of the three columns into #tempworkloaddetail without
        /// copying any rows.
        /// </summary>
        public const string TEMP_WORKLOADDETAIL = @"select 
         WORKLOADDETAILID,SLNO,STRENGTH
         into #tempworkloaddetail
         from 
         MWORKLOADDETAIL
         where 1<>1 
";
        /// <summary>
        /// Adds one detail's id, serial number and strength in the temp table's column order.
        /// ':strength' is quoted, so it takes a value only by text replacement.
        /// </summary>
        public const string INSERT_WORKLOADDETAIL = @"insert into #tempworkloaddetail values (:workloaddetailid,:slno,':strength')";
        /// <summary>
        /// Only SLNO is copied back; details that are absent from the temp table keep their current
        /// SLNO.
        /// </summary>
        public const string FINAL_UPDATE_WORKDETAIL = @"update 
                MWORKLOADDETAIL
                set
                SLNO=#tempworkloaddetail.slno
                from
                #tempworkloaddetail
                where  
                MWORKLOADDETAIL.WORKLOADDETAILID=#tempworkloaddetail.WORKLOADDETAILID
";
        /// <summary>
        /// HAVING count(*)&gt;=1 makes the subquery return no row when the unit has no workloads,
        /// rather than one row with a NULL id, so the whole result is then empty.
        /// </summary>
        public const string GET_WORKLOAD_PREVIOUS_VERSION = @"Select  WORKLOADVERSION as  WorkLoadWorkLoadingVersion,FROMDATE as WorkLoadFromDate from 
            MWORKLOAD
            ,
            (
            select
            MAX(WORKLOADID)WORKLOADID
            from
            MWORKLOAD a

            where a.OUID=:ouid  having count(*)>=1
            )sub
            where
            sub.WORKLOADID=MWORKLOAD.WORKLOADID 
";
        /// <summary>
        /// Closes the unit's highest-id workload on the day before :fromdate. If the new workload
        /// were already stored with a higher id, it would be the one closed.
        /// </summary>
        public const string UPDATE_TO_DATE_FOR_WORKLOAD = @"update
            MWORKLOAD
            set
            TODATE=DATEADD(day,-1,(cast (':fromdate' as date)))
            from
            (
            select
            MAX(WORKLOADID)WORKLOADID
            from
            MWORKLOAD a

            where a.OUID=:ouid  having count(*)>=1
            )sub
            where
            sub.WORKLOADID=MWORKLOAD.WORKLOADID 
";

        /// <summary>
        /// A cross join: every department pairs with every shift, both skipping id -1, with the
        /// work type fixed as -1 and 'NONE'.
        /// </summary>
        public const string GET_WORKLOAD_DEPARTMENT = @"select departmentid as DepartmentId,shiftid as ShiftId,-1 as WorkTypeId,'NONE' as WorkTypeName,DEPARTMENTNAME as DepartmentName,SHIFTDESCRIPTION as ShiftDescription from mdepartment , mshift where departmentid <> -1  and shiftid <> -1 order by departmentid";
        /// <summary>
        /// Every shift pairs with each MGCM row of the single given GCMTYPEID, with the department
        /// fixed as -1 and 'NONE'.
        /// </summary>
        public const string GET_WORKLOAD_WORKTYPE = @"select gcmid as WorkTypeId,shiftid as ShiftId,-1 as DepartmentId,'NONE' as DepartmentName, SHIFTDESCRIPTION as ShiftDescription,GCMNAME  as WorkTypeName from mshift , MGCM where gcmid<> -1  and shiftid <> -1 and GCMTYPEID =-1399999995  order by departmentid";

        /// <summary>
        /// DAYTYPE 0, 1 and 2 map to text labels, and any other value maps to 'Others'; the raw
        /// value is also returned. The pattern filter sits in the first join condition.
        /// </summary>
        public const string LOAD_SHIFTPATTERNDETAILS = @"select 
                shiftcode			as ShiftCode,
                SHIFTDESCRIPTION	as ShiftDescription, 
                c.slno				as ShiftPatternDetailSlNo, 
                case c.daytype when 0 then 'Full Working Day' when 1 Then 'Half Working Day' When 2 Then 'Weekly Off' Else 'Others' End as ShiftPatternDetailDaysType,
                c.DAYTYPE				as ShiftPatternDetailDayType,
                c.SHIFTPATTERNDETAILID	as ShiftPatternDetailId
             from 
                mshiftpattern a inner join mshiftpatterndays b on a.shiftpatternid = b.shiftpatternid  and A.shiftpatternid =:shiftpatternid
                inner join mshiftpatterndetail c on b.shiftpatterndaysid = c.shiftpatterndaysid 
                inner join MSHIFT d on c.SHIFTID = d.SHIFTID
";

        /// <summary>
        /// The workload with id -1 is excluded, and the unit code and name come from MGCM through
        /// the header's unitid.
        /// </summary>
        public const string GET_WORK_LOAD_DETAIL_REPORT = @"select 
                a.WORKLOADID AS WorkLoadId,
                a.FROMDATE as FromDate,
                a.TODATE as ToDate,
                a.WORKLOADVERSION AS WorkLoadVersion,
                f.GCMCODE AS UnitCode,
                f.GCMNAME as UnitName,
                b.WORKLOADDETAILID AS WorkLoadDetailId,
                c.DEPARTMENTCODE as DepartmentCode,c.DEPARTMENTNAME as DepartmentName,
                d.SHIFTCODE as ShiftCode,
                d.SHIFTDESCRIPTION as ShiftDescription,
                e.GCMCODE as WorkTypeCode,
                e.GCMNAME as WorkTypeName,
                b.HOLIDAY as Holiday,
                b.WORKINGDAY as WorkingDay,
                b.HALFWORKINGDAY as HalfWorkingDay,
                b.WEEKLYOFF as WeeklyOff, 
                b.STRENGTH as Strength
             from 
             MWORKLOAD a,MWORKLOADDETAIL b,MDEPARTMENT c,MSHIFT d,MGCM e,MGCM f
             where 1=1
                and a.WORKLOADID =b.WORKLOADID 
                and c.DEPARTMENTID =b.DEPARTMENTID 
                and d.SHIFTID =b.SHIFTID  
                and e.GCMID =b.WORKTYPEID 
                and f.GCMID =a.unitid
                and a.WORKLOADID <>-1
";
    }
}
