/*
 * Builds the rows of a one-day attendance sheet from punches, approved leave, time slips, overtime
 * and the stored daily attendance rows, or, in count mode, counts that day's stored attendance
 * rows. In list mode a single database session runs four statements in a fixed order. Site punches
 * are reduced to in and out times in #TEMP. Those rows are matched to postings in #TEMP1.
 * Everything is merged into #tempdaily. A final paged select then lays stored values over the
 * computed ones. Each statement reads the temporary table left by the one before, so the steps
 * cannot be reordered or moved to another session.
 */
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.FrameworkDAL.DTO.Event;
    using Evrenia.PayrollDAL.DTO.DailyAttendance;
    

    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {

        #region Load

        /// <summary>
        /// Returns either the attendance rows for the filter's date or, when Count is true, a
        /// one-item list whose only element carries the total in its Count property; exactly one of
        /// the two modes runs per call. FirstNumber and MaxResult are used only in list mode, where
        /// they go to the final select. A zero AttendanceDate raises a NotFoundException in both
        /// modes, and list mode raises one for a null filter as well.
        /// </summary>
        public System.Collections.Generic.IList<DailyAttendanceLoadFromPunchDTO> LoadDailyAttendanceFromPunch(
          DailyAttendanceFilterDTO DailyAttendanceFilterDTO,
          LoginDTO LoginDTO,
          int FirstNumber,
          int MaxResult,
          bool Count)
        {
            // Starts null so the catch block can tell whether a session exists. In list mode the
            // session is created before the filter checks, so a null filter or zero date there
            // still reaches the rollback. In count mode it is created after the date check, so a
            // zero date throws with nothing to roll back.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            // Used only for FromEpoch; the separate instance on the next line rewrites the named
            // placeholders in the SQL text.
            ICommonFunctionFrameDAL CurrentCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                // Empty on entry. List mode replaces it with the result of the final select, and
                // count mode appends one DTO, so in count mode the total is at index 0.
                System.Collections.Generic.IList<DailyAttendanceLoadFromPunchDTO> DailyAttendanceLoadFromPunchDTOList = new System.Collections.Generic.List<DailyAttendanceLoadFromPunchDTO>();

                // List mode. Every statement in this block runs through one
                // GenericLazyLoadingFrameDAL instance, because each one reads the temporary table
                // the previous one created.
                if (Count == false)
                {
                    // #TEMP, #TEMP1 and #tempdaily are SQL Server local temporary tables, visible
                    // only to the connection that created them. For that reason every statement
                    // below goes through this one instance, and Commit is called once, after the
                    // page has been read.
                    GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                    string Querystr = "";
                    // replacefields collects extra conditions for the outer WHERE of the main
                    // select, and innerreplacefields collects the matching conditions for its
                    // type-0 punch subquery; both stay empty when every filter field is -1.
                    string replacefields = "";
                    string innerreplacefields = "";
                    // Stays empty unless the sort flags pick a column; whatever it holds is
                    // appended to the end of the final select.
                    string orderby = "";
                    // Holds the date as yyyy/MM/dd text; an empty value means no date was
                    // supplied.
                    string attenddate = "";
                                        

                    // A null filter is rejected here, after the session already exists, so the
                    // catch block rolls that session back.
                    if (DailyAttendanceFilterDTO == null)
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(ExceptionMessages.UNID0157);
                    }

                    // Zero means no date and leaves attenddate empty. Any other value goes through
                    // FromEpoch and is formatted with the invariant culture, so the '/' in the
                    // pattern stays a slash instead of becoming a culture's date separator. The
                    // result is the year-month-day shape that CONVERT style 111 in the queries
                    // reads.
                    if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                    {
                        attenddate = CurrentCommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate)
                                 .ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // Reachable only when AttendanceDate is zero, because any other value produces
                    // a non-empty formatted string.
                    if (attenddate == "")
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(ExceptionMessages.UNID0158);
                    }

                    // First pass into #TEMP gives one row per date, employee and site for punches
                    // with PUNCHTYPE 2, SITETYPE 1 and a SITEID other than -1, and only employees
                    // whose ISPOSTINGREQUIRED is 0 take part. If every punch in a group is dated
                    // on the attendance date, in is the earliest time and out is the latest. If
                    // the first punch is on that date and later ones fall after it, in is the
                    // earliest time on the date and out is the latest time dated after it.
                    // Example: punches at 1320 on the day and 360 the next day give in 1320 and
                    // out 360.
                    Querystr = @"SELECT PUNCH.ATTENDANCEDATE,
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
                    // The placeholders in this statement are filled by plain text substitution.
                    // Every :attendancedate, whether inside CONVERT or in the PUNCH.ATTENDANCEDATE
                    // filter, becomes the same yyyy/MM/dd text between the quotes already in the
                    // SQL.
                    Querystr = Querystr.Replace(":attendancedate", attenddate);
                    // This pass is limited by the login's WorkOUId, not by the filter's OuId. When
                    // that id is -2100000000, the CASE compares WORKOUID with itself, so employees
                    // of every OU are kept; any other value keeps only employees of that OU.
                    Querystr = Querystr.Replace(":ouid", LoginDTO.WorkOUId.ToString());
                    // Runs as a non-query; its only effect is to create and fill #TEMP for the
                    // statements that follow.
                    GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(Querystr, LoginDTO, null);



                    // Second pass into #TEMP1 attaches to each #TEMP row the posting whose
                    // employee and party branch match the punched site. The posting's status must
                    // not be 3 or 5, and its FROMDATE to TODATE range must contain the attendance
                    // date. A #TEMP row with no such posting is dropped, and a row matching
                    // several postings yields several rows. The MMDETAILID picked up here is what
                    // later ties these punch times to a daily attendance row.
                    Querystr = @"SELECT A.*,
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

                    // This must run after the #TEMP statement and before the main select, which
                    // unions #TEMP1 into its punch subquery. In that union, type-0 punch rows take
                    // their MMDETAILID from the employee's daily row when ISPOSTINGREQUIRED is 0,
                    // or -1 otherwise. The union is joined to the daily row on both employee and
                    // MMDETAILID.
                    GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(Querystr, LoginDTO, null);


                    // The main select starts from employees with STATUS 1 and EMPLOYEESTATUS 0.
                    // The final WHERE condition emp.EmployeeId=dailyatt.EmployeeId makes the left
                    // join to TDAILYATTENDANCE act as an inner join, so only employees with a
                    // daily row for the date appear. Type-0 punches are reduced with the same in
                    // and out rules as the first pass. Approved leave, approved time slips and
                    // overtime for the date are left-joined per employee. A row is also dropped
                    // when its chosen leave id, the approved leave's type if any and otherwise the
                    // daily row's LeaveId, has no MLeave match.
                    Querystr = @" select   case when  dailyatt.DAILYATTENDANCEID Is not null  then dailyatt.DAILYATTENDANCEID else 0 end   as DailyAttendanceId, 
 CONVERT( date, ':attendancedate' , 111) as DailyAttendanceAttendanceDate, 
 dailyatt.PREVIOUSDAYTYPE as DailyAttendancePreviousDayType,
  emp.EmployeeId    as  EmployeeId, 
  emp.EMPLOYEECODE    as  EmployeeCode, 
  emp.EMPLOYEENAME    as  EmployeeName, 
  case when shifdailyatt.shiftid is null then shiftemp.SHIFTID else shifdailyatt.shiftid end  as ShiftId, 
  case when shifdailyatt.shiftid is null then shiftemp.ShiftCode  else shifdailyatt.ShiftCode end  as ShiftCode, 
  case when shifdailyatt.shiftid is null then  shiftemp.ShiftDescription  else shifdailyatt.ShiftDescription end  as ShiftDescription, 
case when    (dailyatt.IsManualDayType=0 ) then dailyatt.DAYTYPE 
else  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN (subquery.EMPLOYEEID IS not null and  leavefields.EMPLOYEEID IS null and timeslip.EMPLOYEEID is null)  THEN  0  
        ELSE 
          ( CASE 
                                                                WHEN dailyatt.PREVIOUSDAYTYPE IN( 4, 5 ) THEN dailyatt.PREVIOUSDAYTYPE 
                                                                 ELSE 
                                                                   CASE 
    WHEN leavefields.EMPLOYEEID IS NOT NULL THEN case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then                            case leavefields.LEAVETYPE
            when  0 then 0 --WorkingDay
            when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end --PaidLeave
            when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end --LOP
            when 3 then 2 --WeeklyOff
            when 4 then 4 --Others
            when 5 then 4--GroupBased
            when 6 then 9--Holiday
            when 7 then case when leavefields.NUMBEROFDAYS>=1 then 6 else 11 end--Compensatory Work
            when 8 then case when leavefields.NUMBEROFDAYS>=1 then 7 else 12 end--Compensatoy Off  
            else 4 end
  else   
         case leavefields.LEAVETYPE
                  when  0 then 0 
                  when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end
                  when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else case when ISNULL(subquery.INTIME,0)=ISNULL(subquery.OUTTIME,0) then 8 else 1 end end
                  when 3 then 2
                  when 4 then 4 --Others
                  when 5 then 4--GroupBased
                  when 6 then 9--Holiday
                  when 7 then case when leavefields.NUMBEROFDAYS>=1 then 6 else 11 end--Compensatory Work
                  when 8 then case when leavefields.NUMBEROFDAYS>=1 then 7 else 12 end--Compensatoy Off
            else 4 end end 
                                                                     ELSE 
                                                                       CASE 
                                                                         WHEN timeslip.employeeid IS NOT NULL THEN 0 
                                                                         ELSE case when dailyatt.PREVIOUSDAYTYPE in (2,9) then dailyatt.PREVIOUSDAYTYPE else 8 end 
                                                                       END 
                                                                   END 
                                                               END ) 
          end 
    ELSE 
     CASE 
                                                                       WHEN leavefields.EMPLOYEEID IS NOT NULL THEN ( case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end ) else case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 1 end when 3 then 2 else 4 end end       )
                     ELSE 
                       CASE 
                         WHEN timeslip.Employeeid IS NOT NULL THEN 0 
                         ELSE case when dailyatt.PREVIOUSDAYTYPE in (2,9) then dailyatt.DayType else 0 end  
                       END 
                   END  
  END 
END  as  DailyAttendanceDayType,
case when (case when    (dailyatt.IsManualDayType=0 ) then dailyatt.DAYTYPE 
else  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN (subquery.EMPLOYEEID IS not null and  leavefields.EMPLOYEEID IS null and timeslip.EMPLOYEEID is null)  THEN 0 
        ELSE 
          ( CASE 
                                                                WHEN dailyatt.PREVIOUSDAYTYPE IN( 4, 5 ) THEN dailyatt.PREVIOUSDAYTYPE 
                                                                 ELSE 
                                                                   CASE 
                                                                          WHEN leavefields.EMPLOYEEID IS NOT NULL THEN (case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end  ) else    case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else case when subquery.INTIME=subquery.OUTTIME then 8 else 1 end end when 3 then 2 else 4 end end      )
                                                                     ELSE 
                                                                       CASE 
                                                                         WHEN timeslip.employeeid IS NOT NULL THEN 0 
                                                                         ELSE  case when dailyatt.PREVIOUSDAYTYPE in (2,9) then dailyatt.PREVIOUSDAYTYPE else 8 end 
                                                                       END 
                                                                   END 
                                                               END ) 
          end 
    ELSE 
     CASE 
                                                                       WHEN leavefields.EMPLOYEEID IS NOT NULL THEN (case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end ) else  case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS=1 then 8 else 1 end when 3 then 2 else 4 end   end    )
                     ELSE 
                       CASE 
                         WHEN timeslip.Employeeid IS NOT NULL THEN 0 
                         ELSE 0  
                       END 
                   END  
  END 
END ) in(1,8) 
then   case when  dailyatt.ISMANUALDAYTYPE=0 then dailyatt.LEAVEID else  ISNULL(leavefields.LEAVETYPEID ,absentLeave.LeaveId ) end     else  case when  (dailyatt.Intime is null or dailyatt.Intime Is not null ) then    (case when leavefields.LEAVETYPEID IS not null then leavefields.LEAVETYPEID else case WHEN timeslip.employeeid IS NOT NULL THEN -1 else case when subquery.EMPLOYEEID IS not null then -1 else case when dailyatt.PREVIOUSDAYTYPE in (2,9)  then  -1 else dailyatt.LEAVEID end end end end)  else  -1  end  end  as LeaveId, 
case when (case when    (dailyatt.IsManualDayType=0 ) then dailyatt.DAYTYPE 
else  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN subquery.EMPLOYEEID IS NOT NULL THEN 0 
        ELSE 
          ( CASE 
                                                                WHEN dailyatt.PREVIOUSDAYTYPE IN( 4, 5 ) THEN dailyatt.PREVIOUSDAYTYPE 
                                                                 ELSE 
                                                                   CASE 
                                                                          WHEN leavefields.EMPLOYEEID IS NOT NULL THEN ( case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end ) else    case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 1 end when 3 then 2 else 4 end end      )
                                                                     ELSE 
                                                                       CASE 
                                                                         WHEN timeslip.employeeid IS NOT NULL THEN 0 
                                                                         ELSE  case when dailyatt.PREVIOUSDAYTYPE in (2,9) then dailyatt.PREVIOUSDAYTYPE else 8 end 
                                                                       END 
                                                                   END 
                                                               END ) 
          end 
    ELSE 
     CASE 
                                                                       WHEN leavefields.EMPLOYEEID IS NOT NULL THEN ( case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end ) else  case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 1 end when 3 then 2 else 4 end end        )
                     ELSE 
                       CASE 
                         WHEN timeslip.Employeeid IS NOT NULL THEN 0 
                         ELSE 0  
                       END 
                   END  
  END 
END  ) in(1,8) 
then   case when  dailyatt.ISMANUALDAYTYPE=0 then leave.LeaveCode else  ISNULL(leavefields.LeaveCode ,absentLeave.LeaveCode ) end      else  case when  (dailyatt.Intime is null or dailyatt.Intime Is not null ) then    (case when leavefields.LEAVETYPEID IS not null then FinalLeave.LeaveCode else case WHEN timeslip.employeeid IS NOT NULL THEN 'NONE' else case when subquery.EMPLOYEEID IS not null then 'NONE' else case when dailyatt.PREVIOUSDAYTYPE in (2,9)  then  'NONE' else leave.LeaveCode end end end end)     else   'NONE'    end  end  as LeaveCode, 
case when (case when    (dailyatt.IsManualDayType=0 ) then dailyatt.DAYTYPE 
else  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN subquery.EMPLOYEEID IS NOT NULL THEN 0 
        ELSE 
          ( CASE 
                                                                  WHEN dailyatt.PREVIOUSDAYTYPE IN( 4, 5 ) THEN dailyatt.PREVIOUSDAYTYPE 
                                                                 ELSE 
                                                                   CASE 
                                                                          WHEN leavefields.EMPLOYEEID IS NOT NULL THEN ( case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end ) else    case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 1 end when 3 then 2 else 4 end end      )
                                                                     ELSE 
                                                                       CASE 
                                                                         WHEN timeslip.employeeid IS NOT NULL THEN 0 
                                                                         ELSE 8 
                                                                       END 
                                                                   END 
                                                               END ) 
          end 
    ELSE 
     CASE 
                                                                       WHEN leavefields.EMPLOYEEID IS NOT NULL THEN ( case when  dailyatt.PREVIOUSDAYTYPE in (2,9) then (case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 11 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 12 end when 3 then 2 else 4 end ) else  case leavefields.LEAVETYPE when  0 then 0 when 1 then case when leavefields.NUMBEROFDAYS>=1 then 4 else 5 end when 2 then case when leavefields.NUMBEROFDAYS>=1 then 8 else 1 end when 3 then 2 else 4 end end        )
                     ELSE 
                       CASE 
                         WHEN timeslip.Employeeid IS NOT NULL THEN 0 
                         ELSE 0  
                       END 
                   END  
  END 
END ) in(1,8) 
then   case when  dailyatt.ISMANUALDAYTYPE=0 then leave.LeaveName else  ISNULL(leavefields.LeaveName ,absentLeave.LeaveName) end     else  case when  (dailyatt.Intime is null or dailyatt.Intime Is not null ) then    (case when leavefields.LEAVETYPEID IS not null then FinalLeave.LeaveName else case WHEN timeslip.employeeid IS NOT NULL THEN 'NONE' else case when subquery.EMPLOYEEID IS not null then 'NONE' else case when dailyatt.PREVIOUSDAYTYPE in (2,9)  then  'NONE' else leave.LeaveName end end end end)     else   'NONE'    end  end  as LeaveName, 
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE <> -1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END as DailyAttendanceInTime, 
 CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE <> -1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END as DailyAttendanceOutTime, 
case when 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )>=0 
 then 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
else
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )+1440
end as DailyAttendanceWorkedHours, 
case when 
(shifdailyatt.starttime
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )>=0 then 
(shifdailyatt.starttime
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
 else 0 end as DailyAttendanceEarlyIn,
case when 
(shifdailyatt.endtime
-
 CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END )>=0 then 
(shifdailyatt.endtime
-
 CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END )
 else 0 end as DailyAttendanceEarlyOut,
case when (shifdailyatt.SHIFTMINUTES-
 case when 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )>=0 
 then 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
else
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )+1440
end)>=0 then 
(shifdailyatt.SHIFTMINUTES-
 case when 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )>=0 
 then 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
else
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )+1440
end)
else 0 end as  DailyAttendanceShortHours,
case when (shifdailyatt.SHIFTMINUTES-
 case when 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )>=0 
 then 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
else
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )+1440
end)<=0 then 
abs(shifdailyatt.SHIFTMINUTES-
 case when 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )>=0 
 then 
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
else
( CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END  
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )+1440
end)
else 0 end   DailyAttendanceExtraHours,
 isnull(OverTime.OverTimeDuration,0)    as DailyAttendanceOtHours, 
 isnull(OverTime.OTFACTOR,0)   as DailyAttendanceOtFactorHours, 
 dailyatt.Remarks  as DailyAttendanceRemarks, 
 dailyatt.Version  as DailyAttendanceVersion, 
 case when shifdailyatt.shiftid is null then  shiftemp.SHIFTMINUTES else  shifdailyatt.SHIFTMINUTES end  as DailyAttendanceShiftMins, 
 isnull(timeslip.BusHrs,0)   as DailyAttendanceBusHours, 
 isnull(timeslip.PerHrs,0)   as DailyAttendancePerHours, 
 emp.DEPARTMENTID  as DepartmentId, 
 dept.DEPARTMENTCode  as DepartmentCode, 
 dept.DEPARTMENTNAME  as DepartmentName, 
 gcm.gcmcode   as WorkTypeCode, 
 gcm.gcmid   as WorkTypeId, 
 gcm.gcmname   as WorkTypeName, 
location.LocationName   as DailyAttendanceLocation , 
case when 
(shifdailyatt.starttime
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )<=0 then 
abs(shifdailyatt.starttime
-
 CASE
WHEN dailyatt.IsManualInTime = 0 THEN dailyatt.INTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.INTIME 
        ELSE dailyatt.INTIME 
      END 
    ELSE dailyatt.INTIME 
  END 
END )
 else 0 end as DailyAttendanceLateIn,
case when 
(shifdailyatt.endtime
-
 CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END )<=0 then 
abs(shifdailyatt.endtime
-
 CASE
WHEN dailyatt.IsManualOutTime = 0 THEN dailyatt.OUTTIME 
ELSE 
  CASE 
    WHEN emp.PUNCHTYPE = 1 THEN 
      CASE 
        WHEN ( subquery.ATTENDANCEDATE = ':attendancedate' ) THEN subquery.OUTTIME 
        ELSE dailyatt.OUTTIME 
      END 
    ELSE dailyatt.OUTTIME 
  END 
END )
 else 0 end as DailyAttendanceLateOut,
 case when dailyatt.ReasonId is null then -1 else reason.reasonId end as ReasonId,
 case when dailyatt.ReasonId is null then 'None' else reason.ReasonCode end as ReasonCode,
 case when dailyatt.ReasonId is null then 'None' else reason.ReasonName end as ReasonName
 ,dailyatt.IsManualInTime  as DailyAttendanceIsManualInTime,
 dailyatt.IsManualOutTime  as DailyAttendanceIsManualOutTime,
 dailyatt.IsManualDayType  as DailyAttendanceIsManualDayType
:replacetemptable
   from  Mleave FinalLeave, MGCM gcm,MDepartment dept, Memployee emp 
 left outer join TDAILYATTENDANCE dailyatt 
 on ( dailyatt.EmployeeId=emp.EmployeeId and  CAST (dailyatt.ATTENDANCEDATE  as DATE) =':attendancedate' ) 
left outer join (SELECT punch.attendancedate,
punch.EmployeeId,
CASE
  WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, punch.PUNCHDATE, 111))
         AND ( CONVERT(DATE, ':attendancedate', 111) = Max(CONVERT(DATE, punch.PUNCHDATE, 111)) ) ) THEN Min(punch.PUNCHTIME)
  ELSE
    CASE
      WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, punch.PUNCHDATE, 111))
             AND ( CONVERT(DATE, ':attendancedate', 111) < Max(CONVERT(DATE, punch.PUNCHDATE, 111)) ) ) THEN Min(CASE
                                                                                                              WHEN CONVERT(DATE, punch.PUNCHDATE, 111) = ':attendancedate' THEN punch.PUNCHTIME
                                                                                                            END)
      ELSE Min(punch.PUNCHTIME)
    END
END AS INTIME,
CASE
  WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, punch.PUNCHDATE, 111))
         AND ( CONVERT(DATE, ':attendancedate', 111) = Max(CONVERT(DATE, punch.PUNCHDATE, 111)) ) ) THEN Max(punch.PUNCHTIME)
  ELSE
    CASE
      WHEN ( CONVERT(DATE, ':attendancedate', 111) = Min(CONVERT(DATE, punch.PUNCHDATE, 111))
             AND ( CONVERT(DATE, ':attendancedate', 111) < Max(CONVERT(DATE, punch.PUNCHDATE, 111)) ) ) THEN Max(CASE
                                                                                                              WHEN CONVERT(DATE, punch.PUNCHDATE, 111) > ':attendancedate' THEN punch.PUNCHTIME
                                                                                                            END)
      ELSE Max(punch.PUNCHTIME)
    END
END AS OUTTIME,case when MAX(emp.ISPOSTINGREQUIRED)=0 then isnull(MAX(ff.MMDETAILID),-1) else -1 end as MMDETAILID
FROM   tpunch punch,
       mshift shift,
       memployee emp
       outer apply (select top(1) ff.MMDETAILID from Tdailyattendance ff where ff.Employeeid=emp.employeeid and ff.attendancedate = ':attendancedate') ff
WHERE  punch.EMPLOYEEID = emp.Employeeid
       AND punch.attendancedate = ':attendancedate'
       AND emp.shiftid = shift.shiftid
       AND punch.PUNCHTYPE in(0)
 :innerreplacefields
 group by  punch.attendancedate,punch.EmployeeId
 UNION ALL 
 select attendancedate,EMPLOYEEID,INTIME,OUTTIME,MMDETAILID from   #TEMP1
) subquery 
 on (        subquery.EmployeeId=emp.Employeeid 
   and  subquery.MMDETAILID=dailyatt.MMDETAILID
) 
 left outer join MSHIFT tdailyattshift 
 on ( dailyatt.SHIFTID=tdailyattshift.shiftid ) 
left outer join  MLeave leave on(dailyatt.LeaveId =leave.leaveid)
 LEFT OUTER JOIN MOULEVELSETTING OULEVELSETTING ON(OULEVELSETTING.OUID=emp.workouid) LEFT OUTER JOIN MLeave absentleave on(OULEVELSETTING.ABSENTLEAVEID =absentleave.leaveid)
 --on ( dailyatt.EmployeeId=emp.EmployeeId and  CAST (dailyatt.ATTENDANCEDATE  as DATE) =':attendancedate' ) left outer join  MLeave leave on(dailyatt.LeaveId =leave.leaveid)
  --left outer join  MLeave leavelop on(dailyatt.LeaveId =leave.leaveid and leavelop.LEAVETYPE=2 )
left outer join (  SELECT B.EMPLOYEEID,b.LEAVETYPEID ,c.LEAVECODE,c.LEAVENAME,SUM(b.NUMBEROFDAYS) as NUMBEROFDAYS,c.LEAVETYPE,b.MMdetailid
        FROM
        tLEAVE A ,tLEAVEdETAIL B,MbiztransactionType biztype,MLEAVE c
        WHERE A.LEAVEID=B.LEAVEID
        and A.BIZTRANSACTIONTYPEID =biztype.BIZTRANSACTIONTYPEID
        and b.LEAVETYPEID=c.LeaveId
        and biztype.BIZTRANSACTIONCLASSID=- 1399999955
        and a.Status=1  
        and  B.LEAVEDATE=':attendancedate'  group by EMPLOYEEID,b.LEAVETYPEID,c.LEAVECODE,c.LEAVENAME,c.LEAVETYPE,b.MMdetailid ) leavefields
 on (       leavefields.EMPLOYEEID=emp.Employeeid 
      --and leavefields.MMDETAILID=dailyatt.MMDETAILID
)
left outer join (SELECT A.EMPLOYEEID, sum(case when A.TYPE=0 then A.Duration end) as BusHrs,sum(case when A.TYPE=1 then A.Duration end) as PerHrs,A.MMDETAILID  
FROM
TTIMESLIP A 
WHERE 1=1
and  A.ATTENDANCEDATE=':attendancedate'
and a.Status=1  
group by  A.EMPLOYEEID,a.MMDETAILID
)timeslip
 on (     timeslip.EMPLOYEEID=emp.Employeeid 
  -- and timeslip.MMDETAILID=dailyatt.MMDETAILID 
)
left outer join 
    (select a.EMPLOYEEID,SUM(a.DURATION)as OverTimeDuration,SUM(a.FACTORHRS)as OTFACTOR from  
  TOVERTIMEDETAIL a, TOVERTIME b
where a.OVERTIMEID=b.OVERTIMEID
 and b.FORTHEDATE>=':attendancedate'
 and b.FORTHEDATE<=':attendancedate'
group by  a.EMPLOYEEID)OverTime on (OverTime.EMPLOYEEID=emp.EMPLOYEEID) 
left outer join Mshift shiftemp on(emp.shiftid=shiftemp.shiftid ) 
left outer join Mshift shifdailyatt on(dailyatt.shiftid=shifdailyatt.shiftid ) 
left outer join  MREASON reason on(dailyatt.reasonId =reason.reasonId  )
 ,MLOCATION location 
where 1=1 
and   emp.DEPARTMENTID=dept.DepartmentId 
 :replacefields
and   emp.WORKTYPEID =gcm.gcmid 
  and  emp.STATUS=1 and emp.EMPLOYEESTATUS=0 
and   emp.LocationId =location.LOCATIONID 
 --and dailyatt.LeaveId=FinalLeave.LeaveId 
 and case when leavefields.LEAVETYPEID IS not null THen leavefields.LEAVETYPEID  else  dailyatt.LeaveId end =FinalLeave.LeaveId 
 and  emp.EmployeeId=dailyatt.EmployeeId 
";




                    // Every filter field uses -1 to mean no filter. A set field adds the same
                    // employee condition twice: once to replacefields for the outer WHERE and once
                    // to innerreplacefields for the type-0 punch subquery. That way, punch times
                    // are only aggregated for employees the outer query can return. The #TEMP1
                    // half of the union takes no inner condition, so its rows are narrowed only by
                    // the outer WHERE through the employee join.
                    if (!(DailyAttendanceFilterDTO.EmployeeId == -1))
                    {
                        replacefields = replacefields + " and   emp.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + @"
";
                    }



                    // The shift condition goes only into the outer WHERE, because it names the
                    // shifdailyatt and shiftemp aliases, which exist only there. It compares
                    // against the same choice as the ShiftId column: the daily row's shift when
                    // present, otherwise the employee's shift.
                    if (!(DailyAttendanceFilterDTO.ShiftId == -1))
                    {
                        replacefields = replacefields + " and    case when shifdailyatt.shiftid is null then shiftemp.SHIFTID else shifdailyatt.shiftid end=" + DailyAttendanceFilterDTO.ShiftId.ToString() + @"
";
                    }



                    // This compares against the filter's OuId. The login's WorkOUId limits only
                    // the site-punch pass and the count query, because the main select has no
                    // :ouid placeholder.
                    if (!(DailyAttendanceFilterDTO.OuId == -1))
                    {
                        replacefields = replacefields + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + @"
";
                    }



                    if (!(DailyAttendanceFilterDTO.DepartmentId == -1))
                    {
                        replacefields = replacefields + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + @"
";
                    }



                    if (!(DailyAttendanceFilterDTO.EmployeeTypeId == -1))
                    {
                        replacefields = replacefields + " and   emp.EMPLOYEETYPEID=" + DailyAttendanceFilterDTO.EmployeeTypeId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.EMPLOYEETYPEID=" + DailyAttendanceFilterDTO.EmployeeTypeId.ToString() + @"
";
                    }



                    if (!(DailyAttendanceFilterDTO.PayGroupId == -1))
                    {
                        replacefields = replacefields + " and   emp.PAYGROUPID=" + DailyAttendanceFilterDTO.PayGroupId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.PAYGROUPID=" + DailyAttendanceFilterDTO.PayGroupId.ToString() + @"
";
                    }




                    if (!(DailyAttendanceFilterDTO.StaffTypeId == -1))
                    {
                        replacefields = replacefields + " and   emp.STAFFTYPEID=" + DailyAttendanceFilterDTO.StaffTypeId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.STAFFTYPEID=" + DailyAttendanceFilterDTO.StaffTypeId.ToString() + @"
";
                    }



                    if (!(DailyAttendanceFilterDTO.UnitId == -1))
                    {
                        replacefields = replacefields + " and   emp.UNITID=" + DailyAttendanceFilterDTO.UnitId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.UNITID=" + DailyAttendanceFilterDTO.UnitId.ToString() + @"
";
                    }


                    if (!(DailyAttendanceFilterDTO.ReligionId == -1))
                    {
                        replacefields = replacefields + " and   emp.RELIGIONID=" + DailyAttendanceFilterDTO.ReligionId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.RELIGIONID=" + DailyAttendanceFilterDTO.ReligionId.ToString() + @"
";
                    }



                    if (!(DailyAttendanceFilterDTO.DivisionId == -1))
                    {
                        replacefields = replacefields + " and   emp.DIVISIONID=" + DailyAttendanceFilterDTO.DivisionId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.DIVISIONID=" + DailyAttendanceFilterDTO.DivisionId.ToString() + @"
";
                    }



                    if (!(DailyAttendanceFilterDTO.OurBranchId == -1))
                    {
                        replacefields = replacefields + " and   emp.EMPLOYEEBANKBRANCHID=" + DailyAttendanceFilterDTO.OurBranchId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.EMPLOYEEBANKBRANCHID=" + DailyAttendanceFilterDTO.OurBranchId.ToString() + @"
";
                    }

                    if (!(DailyAttendanceFilterDTO.PayConfigurationId == -1))
                    {
                        replacefields = replacefields + " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId.ToString() + @"
";
                        innerreplacefields = innerreplacefields + " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId.ToString() + @"
";
                    }

                    // Sort choice. When both flags are 1, rows are ordered by SORTORDER. A code
                    // flag of 0 with a name flag of 1 sorts by code, and the reverse sorts by
                    // name. The AscDesc value picks the direction. Any other combination adds no
                    // ORDER BY. The clause is appended to the final paged select that reads #tempdaily.
                    if (DailyAttendanceFilterDTO.EmployeeCodeSort == 1 && DailyAttendanceFilterDTO.EmployeeNameSort == 1)
                    {
                        orderby = orderby + @" Order By  emp.SORTORDER 
";
                    }

                    if (DailyAttendanceFilterDTO.EmployeeCodeSort == 0 && DailyAttendanceFilterDTO.EmployeeNameSort == 1 && DailyAttendanceFilterDTO.EmployeeCodeSortASCDesc == 0)
                    {
                        orderby = orderby + @" Order By  emp.EMPLOYEECODE asc
";
                    }

                    if (DailyAttendanceFilterDTO.EmployeeCodeSort == 0 && DailyAttendanceFilterDTO.EmployeeNameSort == 1 && DailyAttendanceFilterDTO.EmployeeCodeSortASCDesc == 1)
                    {
                        orderby = orderby + @" Order By  emp.EMPLOYEECODE desc
";
                    }

                    if (DailyAttendanceFilterDTO.EmployeeCodeSort == 1 && DailyAttendanceFilterDTO.EmployeeNameSort == 0 && DailyAttendanceFilterDTO.EmployeeNameSortASCDesc == 0)
                    {
                        orderby = orderby + @" Order By  emp.EMPLOYEENAME asc
";
                    }

                    if (DailyAttendanceFilterDTO.EmployeeCodeSort == 1 && DailyAttendanceFilterDTO.EmployeeNameSort == 0 && DailyAttendanceFilterDTO.EmployeeNameSortASCDesc == 1)
                    {
                        orderby = orderby + @" Order By  emp.EMPLOYEENAME desc
";
                    }

                    // These names are matched to CriteriaValues by position, so both arrays must
                    // keep the same order. :replacetemptable is not among them and is replaced
                    // separately after this call.
                    string[] Parameters = { "replacefields", "innerreplacefields", "attendancedate", "ouid", "periodid" };
                    // The values are, in order: the two condition strings built above, the date
                    // text, and the login's WorkOUId and WorkPeriodId.
                    object[] CriteriaValues = { replacefields, innerreplacefields, attenddate,  LoginDTO.WorkOUId, LoginDTO.WorkPeriodId };
                    // In the statement being filled, each leave column recomputes the day type. If
                    // the result is 1 or 8, a row with IsManualDayType 0 keeps its stored leave,
                    // and any other row takes the approved leave or, failing that, the absent
                    // leave set for its work OU. For any other day type, approved leave wins;
                    // otherwise a time slip, a punch or a previous day type of 2 or 9 gives -1 and
                    // 'NONE', and the rest keep the stored leave. Because each leave column has
                    // its own copy of the day-type expression, a rule change must be made in every
                    // copy.
                    Querystr = CommonFunctionFrameDAL.ChangedByNamedParam(Querystr, Parameters, CriteriaValues);
                    // The INTO clause is added only now, so the aliases of the main select become
                    // the #tempdaily columns that the final select reads by name. The displayed
                    // times keep the stored values when the matching IsManual flag is 0, and
                    // otherwise take the day's punched times. Worked minutes are out minus in,
                    // plus 1440 when negative: in 1320 and out 360 give 480. With SHIFTMINUTES 480
                    // and 450 minutes worked, short hours is 30 and extra is 0; with 500 worked,
                    // short is 0 and extra is 20.
                    Querystr = Querystr.Replace(":replacetemptable", " into #tempdaily");



                    // In the statement run here, a row with IsManualDayType 0 keeps its stored
                    // DAYTYPE. For PUNCHTYPE 1 employees, a punch without leave or time slip gives
                    // 0. Otherwise, previous day types 4 and 5 are kept, approved leave maps
                    // through its LEAVETYPE, a time slip gives 0, and the rest take the previous
                    // type if it is 2 or 9, else 8. Example: with previous type 0, a LEAVETYPE 1
                    // leave of 0.5 days gives 5, a full day gives 4, and with previous type 2 the
                    // half day gives 11.
                    GenericLazyLoadingFrameDAL.ExceuteQuery(Querystr, LoginDTO, null);

                    // The final select reads #tempdaily. Wherever the stored TDAILYATTENDANCE row
                    // has a non-null DayType, LeaveId, INTIME or OUTTIME, that value replaces the
                    // computed one, and the leave code and name follow the stored LEAVEID through
                    // MLEAVE. The minute columns are copied from #tempdaily as they were computed
                    // and are not derived again from the times shown here. MEMPLOYEE is joined as
                    // emp so that the appended ORDER BY, which names emp columns, can resolve.
                    Querystr = @"select 
a.DailyAttendanceId,
a.DailyAttendanceAttendanceDate,
a.DailyAttendancePreviousDayType,
a.EmployeeId,
a.EmployeeCode,
a.EmployeeName,
a.ShiftId,
a.ShiftCode,
a.ShiftDescription,
Isnull(b.DayType, a.DailyAttendanceDayType) as DailyAttendanceDayType,
isNull(b.LeaveId,a.LeaveId) As LeaveId,
isNull(c.LEAVECODE,a.LeaveCode) As LeaveCode,
isNull(c.LeaveName,a.LeaveName) As LeaveName,
ISNULL(b.INTIME,a.DailyAttendanceInTime) as DailyAttendanceInTime,
ISNULL(b.OUTTIME,a.DailyAttendanceOutTime) as DailyAttendanceOutTime,
a.DailyAttendanceWorkedHours,
a.DailyAttendanceEarlyIn,
a.DailyAttendanceEarlyOut,
a.DailyAttendanceShortHours,
a.DailyAttendanceExtraHours,
a.DailyAttendanceOtHours,
a.DailyAttendanceOtFactorHours,
a.DailyAttendanceRemarks,
a.DailyAttendanceVersion,
a.DailyAttendanceShiftMins,
a.DailyAttendanceBusHours,
a.DailyAttendancePerHours,
a.DepartmentId,
a.DepartmentCode,
a.DepartmentName,
a.WorkTypeCode,
a.WorkTypeId,
a.WorkTypeName,
a.DailyAttendanceLocation,
a.DailyAttendanceLateIn,
a.DailyAttendanceLateOut,
a.ReasonId,
a.ReasonCode,
a.ReasonName, 
isnull(a.DailyAttendanceIsManualInTime,b.ISMANUALINTIME)as DailyAttendanceIsManualInTime,
isnull(a.DailyAttendanceIsManualOutTime,b.ismanualOuttime) as  DailyAttendanceIsManualOutTime,
isnull(a.DailyAttendanceIsManualDayType,b.ismanualdayType) as DailyAttendanceIsManualDayType
from 
#tempdaily a
left outer join  TDAILYATTENDANCE b on(a.DailyAttendanceId=b.DailyAttendanceId)
left outer join  MLEAVE c on(b.LEAVEID=c.LEAVEID)
left outer join  MEMPLOYEE emp on(a.EmployeeId=emp.EMPLOYEEID)
" + orderby;
                    // Reads the page on the session that owns #tempdaily, passing FirstNumber and
                    // MaxResult through. The early and late columns were computed against the
                    // daily row's own shift. Early in is start minus in when that is not negative,
                    // and late in is the absolute difference when it is not positive. So start 540
                    // with in 525 gives early in 15, and with in 555 gives late in 15. With no
                    // shift on the daily row the difference is null, and both columns fall to 0.
                    DailyAttendanceLoadFromPunchDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<DailyAttendanceLoadFromPunchDTO>(Querystr, LoginDTO, FirstNumber, MaxResult, null);
                    // Runs only after the page has been read; a failure in any earlier statement
                    // skips this call and reaches the rollback in the catch block.
                    GenericLazyLoadingFrameDAL.Commit();

                }


                // Count mode. Only the date and the login's work OU limit the total; the other
                // filter fields, FirstNumber and MaxResult have no effect here.
                if (Count == true)
                {
                    string Querystr = "";
                    string attenddate = "";

                    // Follows the same rule as list mode: zero means no date, and any other value
                    // becomes yyyy/MM/dd text in the invariant culture.
                    if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                    {
                        attenddate = CurrentCommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate)
                                 .ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (attenddate == "")
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(ExceptionMessages.UNID0158);
                    }

                    // A fresh instance is used here because this mode reads no temporary table, so
                    // it needs nothing from the list statements.
                    GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                    // Counts stored TDAILYATTENDANCE rows for the date whose employee is in the
                    // login's work OU, or in any OU when that id is -2100000000. An employee whose
                    // punches have no daily row is not counted, and an employee with two daily
                    // rows on the date is counted twice.
                    Querystr = "select COUNT(*) from  TDAILYATTENDANCE a,MEMPLOYEE b where ATTENDANCEDATE=':attendancedate' and a.EMPLOYEEID=b.EMPLOYEEID and b.WORKOUID=case when :ouid=-2100000000 then b.WORKOUID else :ouid end";
                    string[] Parameters = { "attendancedate", "ouid" };
                    object[] CriteriaValues = { attenddate, LoginDTO.WorkOUId };
                    Querystr = CommonFunctionFrameDAL.ChangedByNamedParam(Querystr, Parameters, CriteriaValues);

                    int TotalRecords = GenericLazyLoadingFrameDAL.TotalCountSql(Querystr, LoginDTO, true);
                    // The total travels in an otherwise fresh DTO; only its Count property is set.
                    DailyAttendanceLoadFromPunchDTO CountDTO = new DailyAttendanceLoadFromPunchDTO();
                    CountDTO.Count = TotalRecords;
                    DailyAttendanceLoadFromPunchDTOList.Add(CountDTO);
                    GenericLazyLoadingFrameDAL.Commit();

                }
                // In list mode this is the page from the final select; in count mode it is the
                // one-item list holding the total.
                return DailyAttendanceLoadFromPunchDTOList;

            }
            catch (Exception e)
            {
                // Null when the failure happened before a session was created, such as a zero date
                // in count mode; otherwise the session's work is rolled back before the exception
                // leaves the method.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                // Rethrows the caught exception object to the caller.
                throw e;
            }
            finally
            {
                // This only drops the references and makes no further call on the session.
                GenericLazyLoadingFrameDAL = null;
                CurrentCommonFunctionFrameDAL = null;
                CommonFunctionFrameDAL = null;

            }
        }

        #endregion
    }
}
