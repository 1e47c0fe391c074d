/*
 * Builds and runs T-SQL that marks daily attendance records with error-log codes, reads those
 * marks back, and maps criteria keys onto attendance query columns. RunErrorLog recreates the temp
 * table #FINALATTENDANCE. For one client id it then fills that table day by day, adding one row
 * per check and per attendance record. GetErorLogFromTemp later joins that table to MGCM and
 * returns only rows whose code is not -1. #FINALATTENDANCE is a SQL Server local temp table, so
 * the read only finds it when it runs on the same database session after RunErrorLog.
 * ApplyDailyMultilEmployeeDetail stands apart and hands criteria filtering to the common framework
 * DAL.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Event;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        public void RunErrorLog(string FromDate, string ToDate, LoginDTO LoginDTO,
                                     IGenericLazyLoadingFrameDAL GenericLazy,
                                     int EmployeeId = -1)
        {
            // Each check in the batch inserts one row for every attendance record it joins,
            // holding either its code or -1, so one record can have several rows and -1 rows are
            // only placeholders. For example, 3 punches give 3 % 2 = 1 and are flagged as odd.
            // With GRACEMIN 15, a LATEIN of 10 counts as 0 and 20 is flagged. With GRACEMIN 0, any
            // lateness is flagged.
            string HQL="";
            // Checks that inner-join #TEMPATTENDANCE skip days with no counted punches; only the
            // no-punch check keeps those days, through OUTER APPLY. The late check also needs
            // matching Z_CANTEEN_ATTENDANCE and MEMPLOYEEADDON rows, and the no-punch check needs
            // a MOULEVELSETTING row for the record's OUID.
            try
            {
                // Only this client id runs the checks; every other client gets the empty
                // #FINALATTENDANCE, so GetErorLogFromTemp returns no rows for them.
                if (LoginDTO.ClientId==-1399999814)
                {
                // The batch first copies the period's TDAILYATTENDANCE rows into
                // #TDAILYATTENDANCE. It then loops Counter from 0 to the DATEDIFF in days,
                // inclusive, narrowing @FROMDATE and @TODATE to one day on each pass: three
                // calendar days give ToTalDays 2 and passes 0, 1 and 2. Each pass rebuilds
                // #TPUNCH, which numbers an employee's punches by date and time with RECORDTYPE 2
                // left out. It also rebuilds #TEMPATTENDANCE, which counts punches per employee
                // and day and, in CONTINUOUSPUNCH, how often a punch shares its PUNCHSTATUS with
                // the next punch numbered up to 4.
                HQL = @"  IF Object_id('TEMPDB.DBO.#FINALATTENDANCE', 'U') IS NOT NULL
 DROP TABLE #FINALATTENDANCE;
SELECT DAILYATTENDANCEID,
      EMPLOYEEID,
     ATTENDANCEDATE,
    -1 AS ERRORLOGID
INTO   #FINALATTENDANCE
FROM   TDAILYATTENDANCE
WHERE  1 <> 1
IF Object_id('TEMPDB.DBO.#TDAILYATTENDANCE', 'U') IS NOT NULL
 DROP TABLE #TDAILYATTENDANCE;
DECLARE @FROMDATE DATETIME
DECLARE @TODATE DATETIME
DECLARE @EMPLOYEEID INT
SET @FROMDATE = ':fromdate'
SET @TODATE = ':todate'
SET @EMPLOYEEID = :employeeid
SELECT*,
      -1 AS ERRORLOGID
INTO   #TDAILYATTENDANCE
FROM   TDAILYATTENDANCE
WHERE  ATTENDANCEDATE >= @FROMDATE
      AND ATTENDANCEDATE <= @TODATE
    AND(EMPLOYEEID = @EMPLOYEEID
           OR -1 = @EMPLOYEEID )
DECLARE @Counter INT
DECLARE @ToTalDays INT
SET @Counter = 0
SET @ToTalDays = Datediff(day, @FROMDATE, @TODATE)
DECLARE @STARTDATE DATETIME
SET @STARTDATE = @FROMDATE
WHILE(@Counter <= @ToTalDays )
 BEGIN
    --PRINT Cast(Dateadd(day, @Counter, @Fromdate) AS DATE)
    SET @FROMDATE = Cast(Dateadd(day, @Counter, @STARTDATE) AS DATE)
    SET @TODATE = Cast(Dateadd(day, @Counter, @STARTDATE) AS DATE)
    IF Object_id('TEMPDB.DBO.#TEMPATTENDANCE', 'U') IS NOT NULL
      DROP TABLE #TEMPATTENDANCE;
    IF Object_id('TEMPDB.DBO.#TPUNCH', 'U') IS NOT NULL
    DROP TABLE #TPUNCH;
 SELECT ROW_NUMBER()OVER(PARTITION BY A.EMPLOYEEID ORDER BY A.EMPLOYEEID,A.PUNCHDATE, A.PUNCHTIME)FINALPUNCHID, * INTO #TPUNCH FROM TPUNCH A WHERE A.ATTENDANCEDATE>=@FROMDATE AND  A.ATTENDANCEDATE<=@TODATE AND A.RECORDTYPE NOT IN(2) ORDER BY A.EMPLOYEEID,A.PUNCHTIME 
SELECT A.EMPLOYEEID,
          A.ATTENDANCEDATE,
          COUNT(PUNCHID) AS TOTALPUNCH,
          SUM(CASE
                WHEN A.PUNCHSTATUS = SUB.PUNCHSTATUS THEN 1
                ELSE 0
              END)       CONTINUOUSPUNCH
   INTO   #TEMPATTENDANCE
   FROM #TPUNCH A
          OUTER APPLY(SELECT PP.PUNCHSTATUS
                      FROM   #TPUNCH PP,
                             (SELECT MIN(BB.FINALPUNCHID) FINALPUNCHID
                              FROM #TPUNCH BB
                              WHERE  A.EMPLOYEEID = BB.EMPLOYEEID
                                     AND A.ATTENDANCEDATE = BB.ATTENDANCEDATE
                                     AND BB.FINALPUNCHID > A.FINALPUNCHID AND BB.FINALPUNCHID<=4 ) SUB
                      WHERE  PP.FINALPUNCHID = SUB.FINALPUNCHID
                            AND PP.ATTENDANCEDATE=A.ATTENDANCEDATE
                              AND PP.EMPLOYEEID=A.EMPLOYEEID  )SUB,
          MEMPLOYEE B
   WHERE  1 = 1
          AND A.EMPLOYEEID = B.EMPLOYEEID
          AND ATTENDANCEDATE >= @FROMDATE
          AND ATTENDANCEDATE <=@TODATE
          AND A.EMPLOYEEID = B.EMPLOYEEID
          AND (B.EMPLOYEEID = @EMPLOYEEID
                 OR -1 = @EMPLOYEEID )
          --AND A.FINALPUNCHID<=4
   GROUP BY A.EMPLOYEEID,
             A.ATTENDANCEDATE
    --ERROR LOG 1 NUMBER OF PUNCHES = 1,3.5.7    - ODD PUNCH
    INSERT INTO #FINALATTENDANCE
    SELECT A.DAILYATTENDANCEID,
           A.EMPLOYEEID,
           A.ATTENDANCEDATE,
           CASE
             WHEN B.TOTALPUNCH%2 > 0 THEN 1200001515
             ELSE A.ERRORLOGID
           END
    FROM   #TDAILYATTENDANCE A,
           #TEMPATTENDANCE B,
           MEMPLOYEE C
    WHERE  1 = 1
           AND A.EMPLOYEEID = B.EMPLOYEEID
           AND A.ATTENDANCEDATE = B.ATTENDANCEDATE
           AND A.EMPLOYEEID = C.EMPLOYEEID
           AND A.ATTENDANCEDATE >= @FROMDATE
           AND A.ATTENDANCEDATE <= @TODATE
           AND (A.EMPLOYEEID = @EMPLOYEEID
                  OR -1 = @EMPLOYEEID )
   --ERROR LOG 2 ONLY 2 PUNCHES(LUNCH NOT GOING) AND BUT ENOUGH WORKED HOURS
   INSERT INTO #FINALATTENDANCE
   SELECT A.DAILYATTENDANCEID,
          A.EMPLOYEEID,
          A.ATTENDANCEDATE,
          CASE
            WHEN B.TOTALPUNCH = 2
                 AND A.WORKEDHOURS >= C.WORKINGMINUTES THEN CASE WHEN (A.FIRSTHALFLEAVEID=-1 AND A.SECONDHALFLEAVEID=-1 AND A.BUSHOURS=0 AND A.PERHOURS=0) THEN  1200001516 ELSE     A.ERRORLOGID  END     
            ELSE A.ERRORLOGID
          END
   FROM   #TDAILYATTENDANCE A,
          #TEMPATTENDANCE B,
          MSHIFT C,
          MEMPLOYEE D
   WHERE  1 = 1
          AND A.EMPLOYEEID = B.EMPLOYEEID
          AND A.ATTENDANCEDATE = B.ATTENDANCEDATE
          AND A.SHIFTID = C.SHIFTID
          AND A.EMPLOYEEID = D.EMPLOYEEID
          AND A.ATTENDANCEDATE >= @FROMDATE
          AND A.ATTENDANCEDATE <= @TODATE
          AND (A.EMPLOYEEID = @EMPLOYEEID
                 OR -1 = @EMPLOYEEID )
   --ERROR LOG 3 PUNCHES - WORKED HOURS NOT ENOUGH
   INSERT INTO #FINALATTENDANCE
   SELECT A.DAILYATTENDANCEID,
          A.EMPLOYEEID,
          A.ATTENDANCEDATE,
          CASE
            WHEN B.TOTALPUNCH = 2
                 AND A.WORKEDHOURS+ ISNULL(a.BUSHOURS,0) + ISNULL(a.PERHOURS,0)<C.WORKINGMINUTES THEN 1200001517
            ELSE A.ERRORLOGID
          END
   FROM   #TDAILYATTENDANCE A,
          #TEMPATTENDANCE B,
          MSHIFT C,
          MEMPLOYEE D
   WHERE  1 = 1
          AND A.EMPLOYEEID = B.EMPLOYEEID
          AND A.ATTENDANCEDATE=B.ATTENDANCEDATE
          AND A.SHIFTID = C.SHIFTID
          AND A.EMPLOYEEID = D.EMPLOYEEID
          AND A.ATTENDANCEDATE >= @FROMDATE
          AND A.ATTENDANCEDATE <= @TODATE
          AND (A.EMPLOYEEID = @EMPLOYEEID
                 OR -1 = @EMPLOYEEID )
   --ERROR LOG 4 NO PUNCH
   INSERT INTO #FINALATTENDANCE
   SELECT A.DAILYATTENDANCEID,
          A.EMPLOYEEID,
          A.ATTENDANCEDATE,
         CASE
             WHEN Isnull(B.TOTALPUNCH, 0) = 0 AND(BB.FIRSTHALFLEAVEID= -1 and BB.SECONDHALFLEAVEID= -1 AND (BB.LEAVEID= -1 OR (BB.LEAVEId<>-1 and bb.LEAVEId= e.ABSENTLEAVEID) )) THEN 1200001518
         ELSE A.ERRORLOGID
         END
   FROM   MEMPLOYEE EMP
          CROSS APPLY(SELECT*
                      FROM   #TDAILYATTENDANCE BB
                      WHERE  EMP.EMPLOYEEID = BB.EMPLOYEEID and bb.PREVIOUSDAYTYPE NOT IN(2,9)) BB
          OUTER APPLY(SELECT B.*
                      FROM   #TEMPATTENDANCE B
                      WHERE  EMP.EMPLOYEEID = B.EMPLOYEEID
                             AND BB.ATTENDANCEDATE = B.ATTENDANCEDATE)B,
          MSHIFT C,
          MEMPLOYEE D,
          #TDAILYATTENDANCE A,
          MOULEVELSETTING E
   WHERE  1 = 1
          AND BB.EMPLOYEEID = EMP.EMPLOYEEID
          AND BB.SHIFTID = C.SHIFTID
          AND BB.DAILYATTENDANCEID = A.DAILYATTENDANCEID
          AND A.EMPLOYEEID = D.EMPLOYEEID
          AND A.OUID=E.OUID
          AND A.ATTENDANCEDATE >= @FROMDATE
          AND A.ATTENDANCEDATE <= @TODATE
          AND (A.EMPLOYEEID = @EMPLOYEEID
                 OR -1 = @EMPLOYEEID )
   --ERROR LOG 5   LATE PUNCH, EARLY OUT PUNCH(SHIFT START AND SHIFT END AND CANTEEN START AND CANTEEN END )
   INSERT INTO #FINALATTENDANCE
   SELECT A.DAILYATTENDANCEID,
          A.EMPLOYEEID,
          A.ATTENDANCEDATE,
          CASE
            WHEN ( (CASE     
                 WHEN A.LATEIN > 0 THEN   
                  CASE      
                    WHEN F.GRACEMIN = 0 THEN A.LATEIN       
                    ELSE         
                      CASE      
                        WHEN A.LATEIN <= F.GRACEMIN THEN 0         
                        ELSE LATEIN    
                      END      
                  END      
                ELSE 0 
              END)  > 0
                    OR A.EARLYOUT > 0
                    OR D.LUNCH_EARLYIN > 0
                    OR D.LUNCH_LATEOUT > 0 ) THEN 1200001519
            ELSE A.ERRORLOGID
          END
   FROM   #TDAILYATTENDANCE A,
          #TEMPATTENDANCE B,
          MSHIFT C,
          Z_CANTEEN_ATTENDANCE D,
          MEMPLOYEE E,
          MEMPLOYEEADDON F
   WHERE  1 = 1
          AND A.EMPLOYEEID = B.EMPLOYEEID
          AND A.ATTENDANCEDATE = B.ATTENDANCEDATE
          AND A.SHIFTID = C.SHIFTID
          AND A.EMPLOYEEID = D.EMPLOYEEID
          AND A.ATTENDANCEDATE = D.ATTENDANCEDATE
          AND A.EMPLOYEEID = E.EMPLOYEEID
          AND A.EMPLOYEEID = F.EMPLOYEEID
          AND A.ATTENDANCEDATE >= @FROMDATE
          AND A.ATTENDANCEDATE <= @TODATE
          AND (A.EMPLOYEEID = @EMPLOYEEID
                 OR -1 = @EMPLOYEEID )
    --ERROR LOG 6    SWAPPING PUNCHES(IN, IN, OUT , IN) (IN, OUT, OUT, OUT) (IN, OUT, IN, IN, OUT)
    INSERT INTO #FINALATTENDANCE
    SELECT A.DAILYATTENDANCEID,
           A.EMPLOYEEID,
           A.ATTENDANCEDATE,
           CASE
             WHEN B.CONTINUOUSPUNCH > 1 THEN 1200001520
             ELSE A.ERRORLOGID
           END
    FROM   #TDAILYATTENDANCE A,
           #TEMPATTENDANCE B,
           MSHIFT C,
           MEMPLOYEE D
    WHERE  1 = 1
           AND A.EMPLOYEEID = B.EMPLOYEEID
           AND A.ATTENDANCEDATE = B.ATTENDANCEDATE
           AND A.SHIFTID = C.SHIFTID
           AND A.EMPLOYEEID = D.EMPLOYEEID
           AND A.ATTENDANCEDATE >= @FROMDATE
           AND A.ATTENDANCEDATE <= @TODATE
           AND (A.EMPLOYEEID = @EMPLOYEEID
                  OR -1 = @EMPLOYEEID )
   --ERROR LOG 7  WRONG SHIFT(PLANNED AND VS ACTAUL DIFFERENT) (4 PUNCH IS THERE) (BUT SYSTEM PUT ABSENT)
    INSERT INTO #FINALATTENDANCE
    SELECT A.DAILYATTENDANCEID,
           A.EMPLOYEEID,
           A.ATTENDANCEDATE,
           CASE
             WHEN (A.SHIFTID<> -1
                    AND A.PREVIOUSSHIFTID<> -1
                    AND A.SHIFTID<> A.PREVIOUSSHIFTID ) THEN 1200001521
             ELSE A.ERRORLOGID
           END
    FROM   #TDAILYATTENDANCE A,
           #TEMPATTENDANCE B,
           MEMPLOYEE C
    WHERE  1 = 1
           AND A.EMPLOYEEID = B.EMPLOYEEID
           AND A.ATTENDANCEDATE = B.ATTENDANCEDATE
           AND A.EMPLOYEEID = C.EMPLOYEEID
           AND A.ATTENDANCEDATE >= @FROMDATE
           AND A.ATTENDANCEDATE <= @TODATE
           AND (A.EMPLOYEEID = @EMPLOYEEID
                  OR -1 = @EMPLOYEEID )
      --ERROR LOG ATTENDANCE DATE WRONG ASSIGNING
      --NO IDEA HOW TO FIND               1200001522	 
      --ERROR LOG 9 WORKING ON SUNDAY /HOLIDAY 
      INSERT INTO #FINALATTENDANCE 
      SELECT A.DAILYATTENDANCEID, 
             A.EMPLOYEEID, 
             A.ATTENDANCEDATE, 
             CASE 
               WHEN A.PREVIOUSDAYTYPE IN( 2, 9 ) 
                    AND A.DAYTYPE NOT IN ( 2, 9 ) THEN 1200001523 
               ELSE A.ERRORLOGID 
             END 
      FROM   #TDAILYATTENDANCE A, 
             #TEMPATTENDANCE B, 
             MEMPLOYEE C 
      WHERE  1 = 1 
             AND A.EMPLOYEEID = B.EMPLOYEEID 
             AND A.ATTENDANCEDATE = B.ATTENDANCEDATE 
             AND A.EMPLOYEEID = C.EMPLOYEEID 
             AND A.ATTENDANCEDATE >= @FROMDATE 
             AND A.ATTENDANCEDATE <= @TODATE 
             AND (A.EMPLOYEEID = @EMPLOYEEID 
                    OR -1 = @EMPLOYEEID ) 
      --ERROR LOG 10 PUNCH IS THERE , FULL DAY LEAVE REQUEST ALSO THERE 
      INSERT INTO #FINALATTENDANCE 
      SELECT A.DAILYATTENDANCEID, 
             A.EMPLOYEEID, 
             A.ATTENDANCEDATE, 
        CASE
               WHEN B.TOTALPUNCH > 0 AND A.DAYTYPE NOT IN (1,5,10,11,12)     
                    AND (A.LEAVEID IN (SELECT LEAVEID FROM Z_LEAVE)
                           OR(A.FIRSTHALFLEAVEID IN (SELECT LEAVEID FROM Z_LEAVE)
                                AND A.SECONDHALFLEAVEID  IN (SELECT LEAVEID FROM Z_LEAVE)    ) ) THEN 1200001524      
               ELSE A.ERRORLOGID END  
      FROM   #TDAILYATTENDANCE A, 
             #TEMPATTENDANCE B, 
             MEMPLOYEE C 
      WHERE  1 = 1 
             AND A.EMPLOYEEID = B.EMPLOYEEID 
             AND A.ATTENDANCEDATE = B.ATTENDANCEDATE 
             AND A.EMPLOYEEID = C.EMPLOYEEID 
             AND A.ATTENDANCEDATE >= @FROMDATE 
             AND A.ATTENDANCEDATE <= @TODATE 
             AND (A.EMPLOYEEID = @EMPLOYEEID 
                    OR -1 = @EMPLOYEEID ) 
      SET @Counter = @Counter + 1 
  END 
";
                }
                else
                {
                    // Without the checks the batch only drops and recreates #FINALATTENDANCE.
                    // WHERE 1 <> 1 copies the column shape with no rows, and ERRORLOGID starts as
                    // -1. This text has no placeholders, so the replacements below leave it
                    // unchanged.
                    HQL = @"  IF Object_id('TEMPDB.DBO.#FINALATTENDANCE', 'U') IS NOT NULL
 DROP TABLE #FINALATTENDANCE;
SELECT DAILYATTENDANCEID,
      EMPLOYEEID,
     ATTENDANCEDATE,
    -1 AS ERRORLOGID
INTO   #FINALATTENDANCE
FROM   TDAILYATTENDANCE
WHERE  1 <> 1
";
                }
            
                // Single quotes in the date text are doubled so the value stays inside the
                // ':fromdate' literal; a null date becomes an empty string.
                HQL = HQL.Replace(":fromdate", (FromDate ?? "").Replace("'", "''"));
                // Same handling for the end date inside the ':todate' literal.
                HQL = HQL.Replace(":todate", (ToDate ?? "").Replace("'", "''"));
                // The employee id is an int, so its text is only digits and an optional minus
                // sign, placed unquoted after SET @EMPLOYEEID.
                HQL = HQL.Replace(":employeeid", EmployeeId.ToString());
                // Runs the whole batch in one call; GetErorLogFromTemp relies on #FINALATTENDANCE
                // still existing on this session afterwards.
                GenericLazy.ExceuteQuery(HQL, LoginDTO);

            }
            catch (Exception ex)
            {
                // Errors from building or running the batch go to the caller.
                throw ex;
            }

        }

        /// <summary>
        /// Returns the marked rows left in #FINALATTENDANCE by RunErrorLog, each with its MGCM code
        /// and name. ErrorLogIds is an optional comma-separated filter on error-log codes.
        /// </summary>
        public IList<DailyAttendanceErrorLogDTO> GetErorLogFromTemp(IGenericLazyLoadingFrameDAL GenericLazy ,
            string ErrorLogIds,
            LoginDTO LoginDTO)
        {
            string HQL="";
            IList<DailyAttendanceErrorLogDTO> DailyAttendanceErrorLogDTOList = null;
            try
            {
                // The inner join on GCMID drops codes with no MGCM row, and ERRORLOGID <> -1
                // removes placeholder rows. The aliases match the DTO property names used for
                // mapping. A record marked by several checks comes back once per code.
                HQL = @"SELECT 
      A.DAILYATTENDANCEID as DailyAttendanceId,
      A.EMPLOYEEID as EmployeeId , A.ATTENDANCEDATE as AttendanceDate,A.ERRORLOGID as ErrorLogId ,B.GCMCODE AS ErrorLogCode,
      B.GCMNAME AS ErrorLogName FROM #FINALATTENDANCE A, MGCM B
                        WHERE A.ERRORLOGID=B.GCMID and A.ERRORLOGID<>-1";
             // An empty string skips the code filter and returns every marked row.
             if (ErrorLogIds!="")
             {
                List<string> SafeErrorLogIds = new List<string>();
                // Each comma-separated token is trimmed and kept only if it parses as a long, so "
                // 12, x,7" becomes 12,7. Rewriting through ToString means only digits and minus
                // signs reach the SQL.
                foreach (string ErrorLogId in (ErrorLogIds ?? "").Split(','))
                {
                    long ParsedErrorLogId;
                    if (long.TryParse(ErrorLogId.Trim(), out ParsedErrorLogId))
                    {
                        SafeErrorLogIds.Add(ParsedErrorLogId.ToString());
                    }
                }
                // Added on a new line after the WHERE clause, so it is ANDed with the existing
                // conditions.
                HQL+= "\r\n and a.errorlogid in(" + string.Join(",", SafeErrorLogIds) + ")";               
             }
      // Must run on the session where #FINALATTENDANCE was created; otherwise the temp table does
      // not exist there.
      DailyAttendanceErrorLogDTOList = GenericLazy.ExceuteSelectQuerySameSession<DailyAttendanceErrorLogDTO>(HQL, LoginDTO);
               
              
                return DailyAttendanceErrorLogDTOList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region ApplyDailyDetailMultiemployee

        ///// <summary>
        ///// Applying Daily Multi Employee Detail by passing the Criteria dto and HQL Query
        ///// </summary>
        ///// <returns></returns> 
        public string ApplyDailyMultilEmployeeDetail(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null CriteriaDTO returns Hql unchanged. The columns in the table below use the
                // aliases employee and dailyatt, so the Hql they filter refers to those aliases.
                // PeriodFromDate and PeriodToDate both point at AttendanceDate.
                if (CriteriaDTO != null)
                {
                    //Criteria keys and the columns they are applied to in Hql
                    String[,] Critdet = {{"EmployeeTypeId","employee.EmployeeTypeId"},
                                      {"PayGroupId","employee.PAYGROUPID"},
                                      {"StaffTypeId","employee.STAFFTYPEID"},
                                      {"UnitId","employee.UnitId"},
                                      {"ReligionId","employee.RELIGIONID"},
                                      {"DivisionId","employee.DIVISIONID"},
                                      {"PayConfigurationId","employee.PAYCONFIGURATIONID"},
                                      {"ShiftId","employee.SHIFTID"},
                                      {"DepartmentId","employee.DEPARTMENTID"},
                                      {"ReportingToId","employee.REPORTINGTOEMPLOYEEID"},
                                      {"PunchTime","dailyatt.InTime"},
                                      {"PeriodFromDate","dailyatt.AttendanceDate"},
                                      {"PeriodToDate","dailyatt.AttendanceDate"},
                                      {"OurBranchId","employee.OURBRANCHID"},
									  {"DayType","dailyatt.DAYTYPE"},
                                      {"EmployeeId","employee.EmployeeId"}};

                    // The shared framework function decides how each key is applied, and the text
                    // it returns replaces Hql.
                    Hql = CommonDAL.ApplyCriteria(Hql, Critdet, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs on every path, including when ApplyCriteria throws.
                CommonDAL = null;
            }
        }

        #endregion
    
    }
}
