/*
 * Posts site-based punches onto daily attendance and builds a month-wise attendance summary, both
 * by running raw SQL through one NHibernate lazy-loading session. UpdateMMDetailAndPostingPostion
 * folds a day's punches into in and out times per employee and site. It then matches those times
 * to active posting positions, updates the daily attendance rows that already exist, inserts the
 * missing ones and commits. GetEmployeeAttendanceReportMonthwise weights each attendance day type
 * into present, leave and absent days per month, then pivots them per employee into April-to-March
 * columns, filtered through ApplyGetEmployeeAttendanceReportMonthwise. Both methods keep temp
 * tables between statements, so each method must issue all of its statements through the same
 * session object.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Login;

using System.Web;
using Evrenia.FrameworkDAL.GenericClassDAL;
using System.Data.SqlClient;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.DTO.AutoNumber;

using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using System.Dynamic;
using Evrenia.FrameworkDAL.DTO;


namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Runs five dependent statements for one attendance date and commits them together. It
        /// returns an empty string on success; on failure it rolls the session back and rethrows.
        /// AttendanceDate is pasted into the SQL as text, so it must be a year/month/day string
        /// with slashes that SQL Server converts with style 111.
        /// </summary>
        public string UpdateMMDetailAndPostingPostion(String AttendanceDate, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            string QryInsert = "";
            AutoNumberDTO AutoNumberDTO = new AutoNumberDTO();
            try
            {
                // One session carries every statement below. #TEMP and #TEMP1 are local temp
                // tables that exist only on the connection that created them, and the Commit at
                // the end applies the updates and the insert together.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Doubling single quotes keeps the date inside its SQL string literal when it
                // replaces :attendancedate. A null date becomes an empty string.
                string SafeAttendanceDate = (AttendanceDate ?? "").Replace("'", "''");

                // Builds #TEMP with one row per employee and site for the date from site-based
                // punches, keeping only employees whose shift exists in MSHIFT. If every punch is
                // on the attendance date, INTIME and OUTTIME are the earliest and latest punch
                // times. If punches also run into later dates, INTIME is the earliest time on the
                // attendance date and OUTTIME is the latest time dated after it. Otherwise the
                // plain minimum and maximum are used.
                QryInsert = @"SELECT PUNCH.ATTENDANCEDATE,
 PUNCH.EMPLOYEEID,
 PUNCH.SITEID,
 CASE
   WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, PUNCH.PUNCHDATE, 111))
          AND ( CONVERT(DATE, ':attendancedate', 111) = Max(CONVERT(DATE, PUNCH.PUNCHDATE, 111)) ) ) THEN Min(PUNCH.PUNCHTIME)
   ELSE
     CASE
       WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, PUNCH.PUNCHDATE, 111))
              AND ( CONVERT(DATE, ':attendancedate', 111) < Max(CONVERT(DATE, PUNCH.PUNCHDATE, 111)) ) ) THEN Min(CASE
                                                                                                               WHEN CONVERT(DATE, PUNCH.PUNCHDATE, 111) = ':attendancedate' THEN PUNCH.PUNCHTIME
                                                                                                             END)
       ELSE Min(PUNCH.PUNCHTIME)
     END
 END AS INTIME,
 CASE
   WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, PUNCH.PUNCHDATE, 111))
          AND ( CONVERT(DATE, ':attendancedate', 111) = Max(CONVERT(DATE, PUNCH.PUNCHDATE, 111)) ) ) THEN Max(PUNCH.PUNCHTIME)
   ELSE
     CASE
       WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, PUNCH.PUNCHDATE, 111))
              AND ( CONVERT(DATE, ':attendancedate', 111) < Max(CONVERT(DATE, PUNCH.PUNCHDATE, 111)) ) ) THEN Max(CASE
                                                                                                               WHEN CONVERT(DATE, PUNCH.PUNCHDATE, 111) > ':attendancedate' THEN PUNCH.PUNCHTIME
                                                                                                             END)
       ELSE Max(PUNCH.PUNCHTIME)
     END
 END AS OUTTIME
INTO   #TEMP
FROM   TPUNCH PUNCH,
       MSHIFT SHIFT,
       MEMPLOYEE EMP
WHERE  PUNCH.EMPLOYEEID = EMP.EMPLOYEEID
       AND PUNCH.ATTENDANCEDATE = ':attendancedate'
       AND EMP.SHIFTID = SHIFT.SHIFTID
       AND PUNCH.PUNCHTYPE = 2--Site Based
       AND PUNCH.SITETYPE = 1--PartyBranch
       AND PUNCH.SITEID <> -1
       AND EMP.WORKOUID = case when :ouid=-2100000000 then emp.WORKOUID else :ouid end
       AND EMP.ISPOSTINGREQUIRED=0--yes
GROUP  BY PUNCH.ATTENDANCEDATE,
          PUNCH.EMPLOYEEID,
          PUNCH.SITEID 
";

                QryInsert = QryInsert.Replace(":attendancedate", SafeAttendanceDate);
                // When WorkOUId is -2100000000, the CASE compares EMP.WORKOUID with itself, which
                // drops the work-OU filter. Any other value limits punches to employees of that
                // work OU.
                QryInsert = QryInsert.Replace(":ouid", LoginDTO.WorkOUId.ToString());
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(QryInsert, LoginDTO);

                // #TEMP1 pairs each #TEMP row with the posting positions of the same employee at
                // the same party branch whose FROMDATE-TODATE range covers the attendance date,
                // skipping statuses 3 and 5. One #TEMP row yields several #TEMP1 rows when several
                // postings qualify.
                QryInsert = @"SELECT A.*,
B.MMDETAILID,
 B.POSTINGPOSITIONID,B.WORKTYPEID
INTO   #TEMP1
FROM   #TEMP A,
       TPOSTINGPOSITION B
WHERE  A.EMPLOYEEID = B.EMPLOYEEID
       AND A.SITEID = B.PARTYBRANCHID
       AND B.POSTINGSTATUS NOT IN( 3, 5 )---0 PLANNED,1-APPROVED,2-INPROGRESS,3-CLOSED,4-HOLD,5-DROP
       AND A.ATTENDANCEDATE BETWEEN B.FROMDATE AND B.TODATE  
       ORDER BY A.INTIME
";
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(QryInsert, LoginDTO);



                // Fills attendance rows of the date whose MMDETAILID is still -1 from a #TEMP1 row
                // of the same employee and date; TOP(1) takes one of them when several sites or
                // postings match. WORKTYPEID is read from A, the attendance row itself, so this
                // statement writes it back unchanged.
                QryInsert = @" UPDATE TDAILYATTENDANCE
SET    MMDETAILID = SUB.MMDETAILID,
       INTIME = SUB.INTIME,
       OUTTIME = SUB.OUTTIME,
       POSTINGPOSITIONID = SUB.POSTINGPOSITIONID,
       WORKTYPEID = SUB.WORKTYPEID
FROM   (SELECT A.DAILYATTENDANCEID,
               B.MMDETAILID,
               B.INTIME,
               B.OUTTIME,
               B.POSTINGPOSITIONID,A.WORKTYPEID
        FROM   TDAILYATTENDANCE A
               CROSS APPLY (SELECT TOP(1)B.MMDETAILID,
                                         B.INTIME,
                                         B.OUTTIME,
                                         B.POSTINGPOSITIONID,EMPLOYEEID,B.WORKTYPEID
                            FROM   #TEMP1 B
                            WHERE  B.EMPLOYEEID = A.EMPLOYEEID
                                   AND B.ATTENDANCEDATE = A.ATTENDANCEDATE) B
        WHERE  1 = 1
               AND A.ATTENDANCEDATE =  ':attendancedate'
               AND A.MMDETAILID = -1)SUB
WHERE  1 = 1
       AND TDAILYATTENDANCE.DAILYATTENDANCEID = SUB.DAILYATTENDANCEID 
";

                QryInsert = QryInsert.Replace(":attendancedate", SafeAttendanceDate);
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(QryInsert, LoginDTO);



                // Refreshes times and work type on every attendance row whose employee, date,
                // MMDETAILID and posting position match a #TEMP1 row. This covers rows linked in
                // the previous step and rows linked on an earlier run for the same date.
                QryInsert = @" UPDATE TDAILYATTENDANCE
SET    MMDETAILID = SUB.MMDETAILID,
       INTIME = SUB.INTIME,
       OUTTIME = SUB.OUTTIME,
       POSTINGPOSITIONID = SUB.POSTINGPOSITIONID,
       WORKTYPEID = SUB.WORKTYPEID
FROM    (select *from  #TEMP1)SUB
WHERE  1 = 1
       AND TDAILYATTENDANCE.EMPLOYEEID = SUB.EMPLOYEEID 
       AND TDAILYATTENDANCE.MMDETAILID = SUB.MMDETAILID 
       AND TDAILYATTENDANCE.ATTENDANCEDATE = SUB.ATTENDANCEDATE 
       AND TDAILYATTENDANCE.POSTINGPOSITIONID = SUB.POSTINGPOSITIONID 
";

                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(QryInsert, LoginDTO);
                QryInsert = "SELECT COUNT(*) from  #TEMP1";

                // RowCount is the number of #TEMP1 rows. That is the most the insert below can
                // add, because it only adds #TEMP1 rows not yet present in TDAILYATTENDANCE.
                int RowCount = GenericLazyLoadingFrameDAL.TotalCountSqlSameSession(QryInsert, LoginDTO, true);
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(QryInsert, LoginDTO);

                // Reserves RowCount numbers from the DAILYATTENDANCE sequence for the ids of the
                // insert below.
                AutoNumberDTO = GenericLazyLoadingFrameDAL.GetNumber(RowCount, "DAILYATTENDANCE", LoginDTO);


                // Inserts one attendance row per #TEMP1 row that has no existing row with the same
                // employee, date and MMDETAILID. Shift, day type, leave and the other attributes
                // are copied from any one existing row for that employee and date, with ISNULL
                // defaults when there is none. Times, MMDETAILID, posting position and work type
                // come from #TEMP1.
                QryInsert = @"INSERT INTO TDAILYATTENDANCE
    (DAILYATTENDANCEID,
     ATTENDANCEDATE,
      EMPLOYEEID,
      SHIFTID,
      DAYTYPE,
      LEAVEID,
      INTIME,
      OUTTIME,
      WORKEDHOURS,
      EARLYIN,
      EARLYOUT,
      SHORTHOURS,
      EXTRAHOURS,
      OTHOURS,
      OTFACTORHOURS,
      REMARKS,
      SHIFTMINS,
      BUSHOURS,
      PERHOURS,
      DEPARTMENTID,
      LOCATION,
      LATEIN,
      LATEOUT,
      WORKTYPEID,
      STATUS,
      VERSION,
       CREATEDBYID,
      CREATEDON,
      MODIFIEDBYID,
      MODIFIEDON,
     ISMANUALINTIME,
       ISMANUALOUTTIME,
       ISMANUALDAYTYPE,
       REASONID,
       PREVIOUSDAYTYPE,
       PIHOURS,
      PREVIOUSINTIME,
      PREVIOUSOUTTIME,
      PREVIOUSLEAVEID,
      ADJUSTMENTNUMBER,
      BIZTRANSACTIONTYPEID,
      ADJUSTMENTID,
      OUID,
      TEXTDAYTYPE,
      MMDETAILID,
      WORKSUBTYPEID,
      WORKDONE,
      SUPERVISOR,
      POSTINGPOSITIONID,
     TIMESHEETID,
     BREAKTIME,
     TIMESHEETNUMBER,
     PREVIOUSSHIFTID,
     FIRSTHALFLEAVEID,
     SECONDHALFLEAVEID,
     WAGERULEVERSIONID,
     TOTALWORKEDHOURS)
SELECT :autoid+ Row_number() OVER(ORDER BY A.EMPLOYEEID) DAILYATTENDANCEID,
       A.ATTENDANCEDATE,
       A.EMPLOYEEID,
       Isnull(C.SHIFTID, -1)                    SHIFTID,
       Isnull(C.DAYTYPE, 0)                     DAYTYPE,
       Isnull(C.LEAVEID, -1)                    LEAVEID,
       A.INTIME,
       A.OUTTIME,
       Isnull(C.WORKEDHOURS, 0)                 WORKEDHOURS,
       Isnull(C.EARLYIN, 0)                     EARLYIN,
       Isnull(C.EARLYOUT, 0)                    EARLYOUT,
       Isnull(C.SHORTHOURS, 0)                  SHORTHOURS,
       Isnull(C.EXTRAHOURS, 0)                  EXTRAHOURS,
       Isnull(C.OTHOURS, 0)                     OTHOURS,
       Isnull(C.OTFACTORHOURS, 0)               OTFACTORHOURS,
       Isnull(C.REMARKS, '')                    REMARKS,
       Isnull(C.SHIFTMINS, 0)                   SHIFTMINS,
       Isnull(C.BUSHOURS, 0)                    BUSHOURS,
       Isnull(C.PERHOURS, 0)                    PERHOURS,
       Isnull(C.DEPARTMENTID, -1)               DEPARTMENTID,
       Isnull(C.LOCATION, -1)                   LOCATION,
       Isnull(C.LATEIN, 0)                      LATEIN,
       Isnull(C.LATEOUT, 0)                     LATEOUT,
       Isnull(A.WORKTYPEID, -1)                 WORKTYPEID,
      Isnull(C.STATUS, 1)                      STATUS,
       Isnull(C.VERSION, 0)                     VERSION,
      :userid                                     CREATEDBYID,
      Getdate()                                CREATEDON,
       :userid                                  MODIFIEDBYID,
     Getdate()                                MODIFIEDON,
     Isnull(C.ISMANUALINTIME, 0)              ISMANUALINTIME,
     Isnull(C.ISMANUALOUTTIME, 0)             ISMANUALOUTTIME,
      Isnull(C.ISMANUALDAYTYPE, 0)             ISMANUALDAYTYPE,
      Isnull(C.REASONID, -1)                   REASONID,
      Isnull(C.PREVIOUSDAYTYPE, 0)             PREVIOUSDAYTYPE,
      Isnull(C.PIHOURS, 0)                     PIHOURS,
      Isnull(C.PREVIOUSINTIME, 0)              PREVIOUSINTIME,
      Isnull(C.PREVIOUSOUTTIME, 0)             PREVIOUSOUTTIME,
       Isnull(C.PREVIOUSLEAVEID, -1)            PREVIOUSLEAVEID,
       Isnull(C.ADJUSTMENTNUMBER, 0)            ADJUSTMENTNUMBER,
       Isnull(C.BIZTRANSACTIONTYPEID, -1)       BIZTRANSACTIONTYPEID,
       Isnull(C.ADJUSTMENTID, -1)               ADJUSTMENTID,
       Isnull(C.OUID, -1)                       OUID,
       Isnull(C.TEXTDAYTYPE, '')                TEXTDAYTYPE,
       a.MMDETAILID                             MMDETAILID,
       Isnull(C.WORKSUBTYPEID, -1)              WORKSUBTYPEID,
       Isnull(C.WORKDONE, 0)                    WORKDONE,
       Isnull(C.SUPERVISOR, 0)                  SUPERVISOR,
       Isnull(a.POSTINGPOSITIONID, -1)          POSTINGPOSITIONID,
       Isnull(C.TIMESHEETID, -1)                TIMESHEETID,
       Isnull(C.BREAKTIME, 0)                   BREAKTIME,
       Isnull(C.TIMESHEETNUMBER, '')            TIMESHEETNUMBER,
       Isnull(C.PREVIOUSSHIFTID, -1)            PREVIOUSSHIFTID,
       Isnull(C.FIRSTHALFLEAVEID, -1)           FIRSTHALFLEAVEID,
       Isnull(C.SECONDHALFLEAVEID, -1)          SECONDHALFLEAVEID,
       Isnull(C.WAGERULEVERSIONID, -1)          WAGERULEVERSIONID,
       Isnull(C.TOTALWORKEDHOURS, 0)            TOTALWORKEDHOURS
FROM   #TEMP1 A
       LEFT OUTER JOIN TDAILYATTENDANCE B
         ON ( A.EMPLOYEEID = B.EMPLOYEEID
              AND A.ATTENDANCEDATE = B.ATTENDANCEDATE
              AND A.MMDETAILID = B.MMDETAILID )
       OUTER APPLY (SELECT TOP(1) C.*
                    FROM   TDAILYATTENDANCE C
                    WHERE  C.EMPLOYEEID = A.EMPLOYEEID
                           AND C.ATTENDANCEDATE = A.ATTENDANCEDATE)C
WHERE  1 = 1
       AND B.DAILYATTENDANCEID IS NULL
";
                // Ids are StartNumber plus the row's position ordered by employee id. For example,
                // with StartNumber 5000 and three new rows the ids become 5001, 5002 and 5003.
                QryInsert = QryInsert.Replace(":autoid", AutoNumberDTO.StartNumber.ToString());
                // The same user id fills both the creator and the modifier columns of every
                // inserted row.
                QryInsert = QryInsert.Replace(":userid", LoginDTO.UserId.ToString());
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(QryInsert, LoginDTO);


                // Nothing above is committed until here; an exception from any statement skips
                // this line and reaches the rollback below.
                GenericLazyLoadingFrameDAL.Commit();
                return "";
            }
            catch (Exception ex)
            {
                // The null check covers a failure inside the session constructor, when there is no
                // session to roll back.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {

                GenericLazyLoadingFrameDAL = null;
                AutoNumberDTO = null;
            }

        }
        
        /// <summary>
        /// Returns one page of per-employee attendance totals and month columns, followed by one
        /// extra element that carries only NumberOfRecords, the row count of the whole result.
        /// Callers must remove that last element before reading rows. CriteriaDTO must hold at
        /// least one section, because the period bounds are read from the first one.
        /// </summary>
        public List<EmployeeAttendanceMonthwiseReportDTO> GetEmployeeAttendanceReportMonthwise(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();

            ICommonFunctionFrameDAL CommonFunctionLoad = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            try
            {

                string Query = "";
                String PeriodToDate = "";
                String PeriodFromDate = "";



                if (CriteriaDTO == null) throw new NotFoundException("Criteria Must be supplied");


                // Field names match case-insensitively, and when a field appears more than once
                // the last value wins. Values are epoch numbers formatted as yyyy/MM/dd with the
                // invariant culture, so the text is the same whatever the thread culture.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        PeriodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                    }

                   

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        PeriodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                   
                    }

                }

                // A missing bound becomes an extreme date, so the BETWEEN below sets no limit on
                // that side.
                if(PeriodFromDate=="")
                {
                    PeriodFromDate = "1899/01/01";
                }
                if (PeriodToDate == "")
                {
                    PeriodToDate = "9999/12/31";
                }
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Builds #tempattendance with one row per OU, employee and calendar month, adding
                // a weight per day by DAYTYPE. For example, day types 0, 5 and 10 in one month
                // give 1.5 present, 1 leave and 0.5 absent days. Days whose date has no dimdate
                // row drop out through the join. Only the period filter applies here; the criteria
                // are applied in the next query.
                Query = @"select
                  ia.OUID as OUId,
                  ia.employeeid as EmployeeId,
                  sum(case ia.Daytype 
                  when 0 then 1      -- fullworking
                  when 1 then 0.5    -- halfworking-absent
                  when 2 then 0      -- woff
                  when 3 then 0      -- others     
                  when 4 then 0      --leave
                  when 5 then 0.5    -- HALFWORKING-LEAVE,  
                  when 6 then 1      -- comp work
                  when 7 then 0      -- comp off
                  when 8 then 0      -- absent  
                  when 9 then 0      -- holiday
                  when 10 then 0     -- HALFLEAVE-ABSENT    
                  when 11 then 0
                  when 12 then 0
                  when 13 then 0
                  when 14 then 0 --  TWO HALF LEAVE
                  else 0 
                  end ) as Presentdays,
                  sum(case ia.Daytype 
                  when 0 then 0      -- fullworking
                  when 1 then 0    -- halfworking-absent
                  when 2 then 0      -- woff
                  when 3 then 1      -- others     
                  when 4 then 1      --leave
                  when 5 then 0.5    -- HALFWORKING-LEAVE,  
                  when 6 then 0      -- comp work
                  when 7 then 1      -- comp off
                  when 8 then 0      -- absent  
                  when 9 then 0      -- holiday
                  when 10 then 0.5     -- HALFLEAVE-ABSENT    
                  when 11 then 0
                  when 12 then 0
                  when 13 then 0
                  when 14 then 1 --  TWO HALF LEAVE
                  else 0 
                  end ) as Leavedays,
                  sum(case ia.Daytype 
                  when 0 then 0      -- fullworking
                  when 1 then 0.5    -- halfworking-absent
                  when 2 then 0      -- woff
                  when 3 then 0      -- others     
                  when 4 then 0      --leave
                  when 5 then 0    -- HALFWORKING-LEAVE,  
                  when 6 then 0      -- comp work
                  when 7 then 0      -- comp off
                  when 8 then 1      -- absent  
                  when 9 then 0      -- holiday
                  when 10 then 0.5     -- HALFLEAVE-ABSENT    
                  when 11 then 0
                  when 12 then 0
                  when 13 then 0
                  when 14 then 0 --  TWO HALF LEAVE
                  else 0 
                  end ) as Absentdays,
                  d.month 
            into
                 #tempattendance
            from 
                tdailyattendance ia,
                dimdate d 
            WHERE 
                ia.attendancedate between ':periodfromdate' and ':periodtodate'
                and ia.attendancedate = d.date 
                group by 
                ia.ouid,ia.employeeid  ,d.month
" 
;

                Query = Query.Replace(":periodfromdate", PeriodFromDate);
                Query = Query.Replace(":periodtodate", PeriodToDate);
                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(Query, LoginDTO);




               
                // Sums the monthly rows into one row per employee and spreads present days across
                // twelve columns in April-to-March order. Months are matched by number only, so a
                // period longer than a year adds both Aprils into Apr, while the three totals
                // cover the whole period. Only employees with status 0 or 1 are kept.
                Query = @"select
                ia.employeeid as EmployeeId,
                e.employeecode as EmployeeCode,
                e.employeename as EmployeeName, 
                e.dateofjoining as DateofJoining,
                sum(ia.presentdays) as Presentdays ,
                sum(ia.Leavedays) as Leavedays  ,
                sum(ia.Absentdays) as Absentdays ,
 
                --apr to mar
                sum( case when month=4 then ia.presentdays else 0 end ) Apr,
                sum( case when month=5 then ia.presentdays else 0 end ) May,
                sum( case when month=6 then ia.presentdays else 0 end ) Jun,
                sum( case when month=7 then ia.presentdays else 0 end ) Jul,
                sum( case when month=8 then ia.presentdays else 0 end ) Aug,
                sum( case when month=9 then ia.presentdays else 0 end ) Sep,
                sum( case when month=10 then ia.presentdays else 0 end ) Oct,
                sum( case when month=11 then ia.presentdays else 0 end ) Nov,
                sum( case when month=12 then ia.presentdays else 0 end ) Dec,
                sum( case when month=1 then ia.presentdays else 0 end ) Jan,
                sum( case when month=2 then ia.presentdays else 0 end ) Feb,
                sum( case when month=3 then ia.presentdays else 0 end ) Mar 

            from  #tempattendance ia , 
                  memployee E
            where 
                ia.employeeid= e.employeeid              
                and e.employeestatus in (0,1)
";

                // The request criteria and then the login's UserCriteriaDTO go through the same
                // column map, so both narrow the same query.
                Query = ApplyGetEmployeeAttendanceReportMonthwise(Query, CriteriaDTO, LoginDTO);
                Query = ApplyGetEmployeeAttendanceReportMonthwise(Query, LoginDTO.UserCriteriaDTO, LoginDTO);
                // GROUP BY is appended only after both criteria passes, so it ends the statement.
                Query = Query + " group by ia.employeeid , e.employeecode,e.employeename, e.dateofjoining\r\n";



                List<EmployeeAttendanceMonthwiseReportDTO> EmployeeAttendanceMonthwiseList = new List<EmployeeAttendanceMonthwiseReportDTO>();

                // FirstNumber and MaxResult page the rows, read in the same session that holds
                // #tempattendance.
                EmployeeAttendanceMonthwiseList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<EmployeeAttendanceMonthwiseReportDTO>(Query, LoginDTO, FirstNumber, MaxResult);

               
                    // The count runs the same grouped query with no paging arguments, so it counts
                    // employees rather than attendance days.
                    int count1 = GenericLazyLoadingFrameDAL.TotalCountSqlSameSession(Query, LoginDTO, true);
                    EmployeeAttendanceMonthwiseReportDTO CountDTO = new EmployeeAttendanceMonthwiseReportDTO();
                    CountDTO.NumberOfRecords = count1;
                    EmployeeAttendanceMonthwiseList.Add(CountDTO);
             

                return EmployeeAttendanceMonthwiseList;
            }
            catch (Exception exc)
            {

                // The success path returns without Commit, because this method only fills a temp
                // table and reads from it.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw exc;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
             

            }
        }



        /// <summary>
        /// Maps criteria field names to the report query's columns and hands them to ApplyCriteria;
        /// a null CriteriaDTO returns the SQL unchanged. The E and ia aliases must match those in
        /// the query from GetEmployeeAttendanceReportMonthwise, so renaming an alias there means
        /// changing it here too.
        /// </summary>
        public String ApplyGetEmployeeAttendanceReportMonthwise(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {


                if (CriteriaDTO != null)
                {
                    // Each pair is a criteria field name and the column it filters. OUId filters
                    // on the attendance row's OU, not on the employee's.
                    string[,] ArrCriteria = new string[,] {{"EmployeeId","E.EMPLOYEEID"},
                                                           {"DepartmentId","E.DEPARTMENTID"},
                                                           {"WorkTypeId","E.WORKTYPEID"},
                                                           {"PayGroupId","E.PAYGROUPID"},
                                                            {"UnitId","E.UnitId"},
                                                            {"OUId","ia.ouid"}
                                                            };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, ArrCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }




    }
}
