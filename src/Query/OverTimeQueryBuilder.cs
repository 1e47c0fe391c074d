/*
 * Holds the SQL text the payroll data layer uses for overtime. It covers reading overtime headers
 * (TOVERTIME) and their detail lines (TOVERTIMEDETAIL), per-day monthly reports, bulk loading of
 * overtime from daily attendance, and removal of loaded entries. It also writes status-1 overtime
 * totals back into daily attendance and the pay process table. Several texts only make sense in
 * sequence: a count before a bulk load, a header insert and a detail insert sharing one id,
 * deletes that run from child rows up to the header, and a zeroing update before each matching sum
 * update. Values come in through colon-prefixed tokens that callers must replace before execution.
 */
using System.Data.Common;
using System.Linq;
using Microsoft.Extensions.ObjectPool;
namespace Evrenia.PayrollDAL.Query
{
    /// <summary>
    /// Contains only string constants, so it is never instantiated for state. Tokens such as :ouid
    /// appear either bare (numeric) or wrapped in quotes (dates, text). A quoted token like
    /// ':attendancedate' is a literal to the database, so it has to be replaced in the text itself
    /// rather than bound as a parameter. Many statements end on an open where clause that starts
    /// with 1=1, so a caller can add filters as further "AND ..." terms without checking whether a
    /// condition already exists.
    /// </summary>
    public class OverTimeQueryBuilder
    {
        #region Define SQLs
        /// <summary>
        /// Reads one row per overtime detail line, flattened with its header, employee, department,
        /// designation, work type and shift. Columns are reached through dotted navigation paths
        /// such as overtimedetail.Employee.Id, so this text targets an object-model query layer,
        /// not raw tables like the T-SQL constants further down. Every join is an inner join. A
        /// detail whose employee has no matching shift, department, designation or work type row,
        /// or whose header has no transaction type row, does not appear. No filter or ordering is
        /// included; both must be appended.
        /// </summary>
        public const string GET_OVERTIMEDETAILS = @"Select 
          overtime.Id as OverTimeId, 
          overtime.OverTimeNumber as OverTimeOverTimeNumber, 
          overtime.ForTheDate as OverTimeForTheDate, 
          overtimedetail.Employee.Id as EmployeeId, 
          employee.Code as EmployeeCode, 
          employee.Name as EmployeeName, 
          employee.Department.Id as DepartmentId, 
          employee.Department.Name as DepartmentName, 
          employee.Designation.Id as DesignationId, 
          employee.Designation.Name as DesignationName, 
          employee.WorkType.Id as WorkTypeId, 
          employee.WorkType.Name as WorkTypeName, 
          overtime.Remarks as OverTimeRemarks, 
          overtimedetail.ActualHours as OverTimeDetailActualOTHours, 
          overtimedetail.Duration as OverTimeDetailDuration, 
          overtimedetail.Factor as OverTimeDetailFactor, 
          overtimedetail.FactorHrs as OverTimeDetailFactorHrs, 
          overtimedetail.FromTime as FromTime, 
          overtimedetail.ToTime as ToTime, 
	      employee.Shift.Id as ShiftId, 
          shift.Code as ShiftCode, 
          shift.Description as ShiftDescription 
          from 
              OverTime overtime,
			  OverTimeDetail overtimedetail,
			  BIZTransactionType biztransactiontype,
			  Employee employee,            
              Department department,
			  Gcm gcm,
			  Shift shift,
			  Gcm gcmworktype            
         where 1=1 
             AND overtime.Id=overtimedetail.OverTime.Id 
             AND overtime.BIZTransactionType.Id=biztransactiontype.Id       
             AND overtimedetail.Employee.Id =employee.Id 
             AND employee.Department.Id = department.Id 
             AND employee.Designation.Id =gcm.Id 
             and employee.Shift.Id=shift.Id           
             AND employee.WorkType.Id=gcmworktype.Id
";

        /// <summary>
        /// Sums duration, factor hours and actual hours per employee over the same joins as the
        /// detail query, minus the shift join. It mixes SUM with plain employee, department,
        /// designation and work type columns. The caller's appended text must therefore end with a
        /// GROUP BY over all the non-aggregated columns, after any AND filters. For example, two
        /// detail lines of 2 and 1.5 actual hours for one employee give OverTimeTotalActualOTHours
        /// = 3.5 once grouped by that employee.
        /// </summary>
        public const string GET_OVERTIMESUMMARYDETAILS = @"Select 
          overtimedetail.Employee.Id as EmployeeId, 
          employee.Code as EmployeeCode, 
          employee.Name as EmployeeName, 
          department.Name as DepartmentName, 
          employee.Designation.Id as DesignationId, 
          gcm.Name as DesignationName, 
          employee.WorkType.Id as WorkTypeId, 
          gcmworktype.Name as WorkTypeName, 
          SUM(overtimedetail.Duration) as OverTimeTotalDuration, 
          SUM(overtimedetail.FactorHrs) as OverTimeTotalFactorHrs, 
          SUM(overtimedetail.ActualHours) as OverTimeTotalActualOTHours
          FROM 
              OverTime overtime,OverTimeDetail overtimedetail,BIZTransactionType biztransactiontype,Employee employee,       
              Department department,Gcm gcm,Gcm gcmworktype        
         WHERE 1=1 

             AND overtime.Id=overtimedetail.OverTime.Id 
             AND overtime.BIZTransactionType.Id=biztransactiontype.Id        
             AND overtimedetail.Employee.Id =employee.Id 
             AND employee.Department.Id = department.Id 
             AND employee.Designation.Id =gcm.Id 
             AND employee.WorkType.Id=gcmworktype.Id
";
        /// <summary>
        /// Builds a month grid of actual overtime hours for one pay period: a day name and a summed
        /// hours column for each of 31 slots. DayOfDateN comes from FROMDATE plus N-1 days, while
        /// DATEN sums only rows whose FORTHEDATE falls on calendar day N. The two line up when the
        /// period starts on the first of a month. CONVERT to decimal with no precision has scale 0
        /// in SQL Server, so a sum of 7.5 reads as 8. DATENAME(dw, ...) follows the session
        /// language. A GROUP BY over the selected department, employee and designation columns has
        /// to be appended after any filters.
        /// </summary>
        public const string OVER_TIME_DAILY_REPORT = @"Select
             department.DEPARTMENTID as DepartmentId,
             department.DEPARTMENTNAME as DepartmentName,
             employee.EMPLOYEEID as EmployeeId,
             employee.EMPLOYEECODE as EmployeeCode,
             employee.EMPLOYEENAME as EmployeeName,
             gcm.GCMNAME as GcmName ,
             datename(dw,DATEADD(day,0,payperiod.FROMDATE) ) as DayOfDate1,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=01 then overtimedetail.ACTUALOTHOURS ELSE 0 END))  as DATE1,
             datename(dw,DATEADD(day,1,payperiod.FROMDATE) ) as DayOfDate2,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=02 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE2,
             datename(dw,DATEADD(day,2,payperiod.FROMDATE) ) as DayOfDate3,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=03 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE3,
             datename(dw,DATEADD(day,3,payperiod.FROMDATE) ) as DayOfDate4,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=04 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE4,

              datename(dw,DATEADD(day,4,payperiod.FROMDATE) ) as DayOfDate5,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=05 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE5,

              datename(dw,DATEADD(day,5,payperiod.FROMDATE) ) as DayOfDate6,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=06 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE6,

              datename(dw,DATEADD(day,6,payperiod.FROMDATE) ) as DayOfDate7,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=07 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE7,

              datename(dw,DATEADD(day,7,payperiod.FROMDATE) ) as DayOfDate8,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=08 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE8,

              datename(dw,DATEADD(day,8,payperiod.FROMDATE) ) as DayOfDate9,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=09 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE9,

              datename(dw,DATEADD(day,9,payperiod.FROMDATE) ) as DayOfDate10,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=10 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE10,

              datename(dw,DATEADD(day,10,payperiod.FROMDATE) ) as DayOfDate11,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=11 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE11,

              datename(dw,DATEADD(day,11,payperiod.FROMDATE) ) as DayOfDate12,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=12 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE12,

              datename(dw,DATEADD(day,12,payperiod.FROMDATE) ) as DayOfDate13,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=13 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE13,

              datename(dw,DATEADD(day,13,payperiod.FROMDATE) ) as DayOfDate14,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=14 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE14,

              datename(dw,DATEADD(day,14,payperiod.FROMDATE) ) as DayOfDate15,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=15 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE15,

              datename(dw,DATEADD(day,15,payperiod.FROMDATE) ) as DayOfDate16,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=16 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE16,

              datename(dw,DATEADD(day,16,payperiod.FROMDATE) ) as DayOfDate17,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=17 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE17,

              datename(dw,DATEADD(day,17,payperiod.FROMDATE) ) as DayOfDate18,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=18 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE18,

              datename(dw,DATEADD(day,18,payperiod.FROMDATE) ) as DayOfDate19,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=19 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE19,

              datename(dw,DATEADD(day,19,payperiod.FROMDATE) ) as DayOfDate20,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=20 then overtimedetail.ACTUALOTHOURS  ELSE 0 END))as DATE20,

              datename(dw,DATEADD(day,20,payperiod.FROMDATE) ) as DayOfDate21,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=21 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE21,

              datename(dw,DATEADD(day,21,payperiod.FROMDATE) ) as DayOfDate22,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=22 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE22,

              datename(dw,DATEADD(day,22,payperiod.FROMDATE) ) as DayOfDate23,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=23 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE23,

              datename(dw,DATEADD(day,23,payperiod.FROMDATE) ) as DayOfDate24,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=24 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE24,

              datename(dw,DATEADD(day,24,payperiod.FROMDATE) ) as DayOfDate25,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=25 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE25,

              datename(dw,DATEADD(day,25,payperiod.FROMDATE) ) as DayOfDate26,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=26 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE26,

              datename(dw,DATEADD(day,26,payperiod.FROMDATE) ) as DayOfDate27,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=27 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE27,

              datename(dw,DATEADD(day,27,payperiod.FROMDATE) ) as DayOfDate28,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=28 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE28,

              datename(dw,DATEADD(day,28,payperiod.FROMDATE) ) as DayOfDate29,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=29 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE29,

              datename(dw,DATEADD(day,29,payperiod.FROMDATE) ) as DayOfDate30,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=30 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE30,
              datename(dw,DATEADD(day,30,payperiod.FROMDATE) ) as DayOfDate31,
             convert(decimal,sum(CASE WHEN DAY(overtime.FORTHEDATE)=31 then overtimedetail.ACTUALOTHOURS  ELSE 0 END)) as DATE31
            from
             tOverTime overtime,tOverTimeDetail overtimedetail,mEmployee employee,
             mDepartment department,MPAYPERIOD payperiod,MGCM gcm
            where 1=1
              AND overtime.OVERTIMEID=overtimedetail.OverTimeId
              AND overtimedetail.EmployeeId =employee.EMPLOYEEID
              AND employee.DepartmentId = department.DEPARTMENTID
              AND employee.DESIGNATIONID=gcm.GCMID
              and overtime.FORTHEDATE between payperiod.FROMDATE and payperiod.TODATE
              and payperiod.PAYPERIODID=:payperiodid
";
        /// <summary>
        /// Lists add-on rows for overtime details with the employee id first. The
        /// :overtimedetailfields token is spliced straight after "EmployeeId", so a non-empty
        /// replacement must start with a comma, for example ", tovertimedetailaddon.X as X"; an
        /// empty replacement leaves only the id column. The inner sub-select ends on "where 1=1"
        /// inside the IN list. The closing parenthesis follows at once, so any restriction on which
        /// details count has to be written into that inner text, not appended at the end.
        /// </summary>
        public const string OVERTIMEDETAIL_ADDON_REPORT = @"select Employeeid as EmployeeId
          :overtimedetailfields
          from 
          TOVERTIMEDETAILADDON tovertimedetailaddon, TOVERTIMEDETAIL a
          where  tovertimedetailaddon.OverTimeDetailId in( 
           Select tovertimedetail.Overtimedetailid 
           from 
           TOVERTIMEDETAIL tovertimedetail
           where 1=1) and tovertimedetailaddon.OverTimeDetailId=a.OverTimeDetailId 
";
        /// <summary>
        /// Lists employees with the shift and work type taken from their daily attendance on one
        /// date. Because every join is a left outer join, an employee with no attendance row for
        /// :forthedate is still returned: ShiftId and WorkTypeId come back as -1, and
        /// ShiftDescription and WorkTypeName as 'None'. The same defaults appear when an attendance
        /// row points at a shift or work type id with no master row. Filters on employees are
        /// appended after "where 1=1".
        /// </summary>
        public const string GET_OVERTIME_RECORDS = @"select emp.EMPLOYEECODE as EmployeeCode,
            emp.EMPLOYEENAME as EmployeeName,
            emp.EMPLOYEEID as EmployeeId,
            isnull(shift.SHIFTID,-1) as ShiftId,
            isnull(shift.SHIFTDESCRIPTION,'None') as ShiftDescription,
            isnull(worktype.WORKTYPEID,-1) as WorkTypeId,
            isnull(worktype.WORKTYPENAME,'None') as WorkTypeName 
            from MEMPLOYEE emp
            left outer join TDAILYATTENDANCE da on (emp.EMPLOYEEID=da.EMPLOYEEID and da.ATTENDANCEDATE=':forthedate')
            left outer join MSHIFT shift on (shift.SHIFTID=da.SHIFTID)
            left outer join MWORKTYPE worktype on (worktype.WORKTYPEID=da.WORKTYPEID)
            where 1=1 
";
        /// <summary>
        /// Feeds a pick list of overtime entries for one transaction type. The left joins yield one
        /// row per detail line, repeating the header columns. A header with three detail lines
        /// gives three rows with the same Id. A header with no detail lines still gives one row,
        /// with EmployeeCode and EmployeeName null.
        /// </summary>
        public const string GET_SELECTLIST_OVERTIME = @"select overtime.OVERTIMEID as Id,
            overtime.OVERTIMENUMBER as OverTimeNumber,
            overtime.OVERTIMEDATE as OverTimeDate,
            overtime.FORTHEDATE as FortheDate,
            employee.EMPLOYEECODE as EmployeeCode,
            employee.EMPLOYEENAME as EmployeeName
            from TOVERTIME overtime
            left outer join TOVERTIMEDETAIL overtimedetail on (overtimedetail.OVERTIMEID=overtime.OVERTIMEID)
            left outer join MEMPLOYEE employee on (employee.EMPLOYEEID=overtimedetail.EMPLOYEEID)
            where overtime.BIZTRANSACTIONTYPEID=:biztransactiontypeid
";


        /// <summary>
        /// Checks whether an employee already has overtime for a given date by returning the
        /// overtime numbers of any matching detail rows. An empty result means no entry exists.
        /// More than one row means the employee appears under several headers, or several times
        /// under one header, for that date. :employeeid is bare and :forthedate is quoted, so the
        /// date must be substituted in a form the server can compare against FORTHEDATE.
        /// </summary>
        public const string CHECK_ENTRIES_IN_OVERTIMEDETAIL = @"select overtime.OVERTIMENUMBER as OverTimeOverTimeNumber,
             employee.EMPLOYEECODE as EmployeeCode,
             employee.EMPLOYEENAME as EmployeeName
             from TOVERTIME overtime,
             TOVERTIMEDETAIL overtimedetail,
             MEMPLOYEE employee
             where 1=1 and 
             overtime.OVERTIMEID=overtimedetail.OVERTIMEID and
             overtimedetail.EMPLOYEEID=employee.EMPLOYEEID 
             and overtimedetail.EMPLOYEEID=:employeeid
             and overtime.FORTHEDATE=':forthedate'
";


        /// <summary>
        /// Builds a pay-period grid with three columns per day slot: a day name from FROMDATE plus
        /// N-1, summed duration, and summed factor hours for rows whose FORTHEDATE is calendar day
        /// N. Each decimal conversion has scale 0, so 1.25 factor hours read as 1. The where clause
        /// does not restrict which pay period or period is used. Without an appended pay period
        /// filter, a date that falls inside several pay periods counts once for each. A GROUP BY
        /// over the pay period, department, employee and designation columns must follow.
        /// </summary>
        public const string OVER_TIME_DETAILDAILY_REPORT = @"Select
              payperiod.PAYPERIODNAME as PayPeriodName,
              payperiod.PAYPERIODID as PayPeriodId, 
              department.DEPARTMENTNAME as DepartmentName,
              employee.EMPLOYEECODE as EmployeeCode,
              employee.EMPLOYEENAME as EmployeeName,
              gcm.GCMNAME as GcmName ,
              datename(dw, DATEADD(day,0, payperiod.FROMDATE) ) as DayOfDate1,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 01 then overtimedetail.DURATION ELSE 0 END))  as DATE1,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 01 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE1,

              datename(dw, DATEADD(day,1, payperiod.FROMDATE) ) as DayOfDate2,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 02 then overtimedetail.DURATION ELSE 0 END)) as DATE2,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 02 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE2,

              datename(dw, DATEADD(day,2, payperiod.FROMDATE) ) as DayOfDate3,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 03 then overtimedetail.DURATION ELSE 0 END)) as DATE3,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 03 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE3,

              datename(dw, DATEADD(day,3, payperiod.FROMDATE) ) as DayOfDate4,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 04 then overtimedetail.DURATION ELSE 0 END)) as DATE4,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 04 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE4,

               datename(dw, DATEADD(day,4, payperiod.FROMDATE) ) as DayOfDate5,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 05 then overtimedetail.DURATION ELSE 0 END)) as DATE5,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 05 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE5,

               datename(dw, DATEADD(day,5, payperiod.FROMDATE) ) as DayOfDate6,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 06 then overtimedetail.DURATION ELSE 0 END)) as DATE6,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 06 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE6,

               datename(dw, DATEADD(day,6, payperiod.FROMDATE) ) as DayOfDate7,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 07 then overtimedetail.DURATION ELSE 0 END)) as DATE7,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 07 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE7,

               datename(dw, DATEADD(day,7, payperiod.FROMDATE) ) as DayOfDate8,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 08 then overtimedetail.DURATION ELSE 0 END)) as DATE8,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 08 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE8,

               datename(dw, DATEADD(day,8, payperiod.FROMDATE) ) as DayOfDate9,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 09 then overtimedetail.DURATION ELSE 0 END)) as DATE9,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 09 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE9,

               datename(dw, DATEADD(day,9, payperiod.FROMDATE) ) as DayOfDate10,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 10 then overtimedetail.DURATION ELSE 0 END)) as DATE10,
             convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 10 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE10,

               datename(dw, DATEADD(day,10, payperiod.FROMDATE) ) as DayOfDate11,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 11 then overtimedetail.DURATION ELSE 0 END)) as DATE11,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 11 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE11,

               datename(dw, DATEADD(day,11, payperiod.FROMDATE) ) as DayOfDate12,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 12 then overtimedetail.DURATION ELSE 0 END)) as DATE12,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 12 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE12,

               datename(dw, DATEADD(day,12, payperiod.FROMDATE) ) as DayOfDate13,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 13 then overtimedetail.DURATION ELSE 0 END)) as DATE13,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 13 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE13,

               datename(dw, DATEADD(day,13, payperiod.FROMDATE) ) as DayOfDate14,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 14 then overtimedetail.DURATION ELSE 0 END)) as DATE14,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 14 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE14,

               datename(dw, DATEADD(day,14, payperiod.FROMDATE) ) as DayOfDate15,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 15 then overtimedetail.DURATION ELSE 0 END)) as DATE15,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 15 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE15,

               datename(dw, DATEADD(day,15, payperiod.FROMDATE) ) as DayOfDate16,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 16 then overtimedetail.DURATION ELSE 0 END)) as DATE16,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 16 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE16,

               datename(dw, DATEADD(day,16, payperiod.FROMDATE) ) as DayOfDate17,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 17 then overtimedetail.DURATION ELSE 0 END)) as DATE17,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 17 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE17,

               datename(dw, DATEADD(day,17, payperiod.FROMDATE) ) as DayOfDate18,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 18 then overtimedetail.DURATION ELSE 0 END)) as DATE18,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 18 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE18,

               datename(dw, DATEADD(day,18, payperiod.FROMDATE) ) as DayOfDate19,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 19 then overtimedetail.DURATION ELSE 0 END)) as DATE19,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 19 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE19,

               datename(dw, DATEADD(day,19, payperiod.FROMDATE) ) as DayOfDate20,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 20 then overtimedetail.DURATION ELSE 0 END))as DATE20,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 20 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE20,

               datename(dw, DATEADD(day,20, payperiod.FROMDATE) ) as DayOfDate21,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 21 then overtimedetail.DURATION ELSE 0 END)) as DATE21,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 21 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE21,

               datename(dw, DATEADD(day,21, payperiod.FROMDATE) ) as DayOfDate22,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 22 then overtimedetail.DURATION ELSE 0 END)) as DATE22,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 22 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE22,

               datename(dw, DATEADD(day,22, payperiod.FROMDATE) ) as DayOfDate23,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 23 then overtimedetail.DURATION ELSE 0 END)) as DATE23,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 23 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE23,

               datename(dw, DATEADD(day,23, payperiod.FROMDATE) ) as DayOfDate24,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 24 then overtimedetail.DURATION ELSE 0 END)) as DATE24,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 24 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE24,

               datename(dw, DATEADD(day,24, payperiod.FROMDATE) ) as DayOfDate25,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 25 then overtimedetail.DURATION ELSE 0 END)) as DATE25,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 25 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE25,

               datename(dw, DATEADD(day,25, payperiod.FROMDATE) ) as DayOfDate26,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 26 then overtimedetail.DURATION ELSE 0 END)) as DATE26,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 26 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE26,

               datename(dw, DATEADD(day,26, payperiod.FROMDATE) ) as DayOfDate27,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 27 then overtimedetail.DURATION ELSE 0 END)) as DATE27,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 27 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE27,

               datename(dw, DATEADD(day,27, payperiod.FROMDATE) ) as DayOfDate28,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 28 then overtimedetail.DURATION ELSE 0 END)) as DATE28,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 28 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE28,

               datename(dw, DATEADD(day,28, payperiod.FROMDATE) ) as DayOfDate29,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 29 then overtimedetail.DURATION ELSE 0 END)) as DATE29,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 29 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE29,

               datename(dw, DATEADD(day,29, payperiod.FROMDATE) ) as DayOfDate30,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 30 then overtimedetail.DURATION ELSE 0 END)) as DATE30,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 30 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE30,

               datename(dw, DATEADD(day,30, payperiod.FROMDATE) ) as DayOfDate31,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 31 then overtimedetail.DURATION ELSE 0 END)) as DATE31,
              convert(decimal, sum(CASE WHEN DAY(overtime.FORTHEDATE)= 31 then overtimedetail.FACTORHRS ELSE 0 END))  as FactorDATE31

             from
              tOverTime overtime, tOverTimeDetail overtimedetail,mEmployee employee,
              mDepartment department,MPAYPERIOD payperiod, MGCM gcm,MPERIOD period
             where 1=1
               AND overtime.OVERTIMEID=overtimedetail.OverTimeId
               AND overtimedetail.EmployeeId = employee.EMPLOYEEID
               AND employee.DepartmentId = department.DEPARTMENTID
               AND employee.DESIGNATIONID= gcm.GCMID
               and overtime.FORTHEDATE between payperiod.FROMDATE and payperiod.TODATE
               and period.PERIODID= payperiod.PERIODID
";

        /// <summary>
        /// First step of clearing one day's overtime for an organisation unit. It removes detail
        /// lines whose header matches :ouid and the date. It has to run before the header delete,
        /// because the header ids are found through TOVERTIME. If the headers were gone first, this
        /// sub-select would find nothing and the detail lines would remain.
        /// </summary>
        public const string DELETE_OVERTIME_BULK_DETAIL = "DELETE FROM TOVERTIMEDETAIL WHERE OVERTIMEID IN(Select OVERTIMEID from TOVERTIME where Ouid=:ouid and OVERTIMEDATE=':attendancedate')";
        /// <summary>
        /// Second step: removes the headers for the unit and date once their detail lines are gone.
        /// It matches OVERTIMEDATE, not FORTHEDATE, in the same way as the detail delete above.
        /// </summary>
        public const string DELETE_OVERTIME_BULK_HEAD = "DELETE from  TOVERTIME where Ouid=:ouid and OVERTIMEDATE=':attendancedate'";
        /// <summary>
        /// Counts headers for the unit and date, using the same condition as the two deletes. A
        /// non-zero result shows that overtime already exists for that day before a bulk load is
        /// run.
        /// </summary>
        public const string SELECT_OVERTIME_BULK_HEAD = "SELECT COUNT(*) from  TOVERTIME where Ouid=:ouid and OVERTIMEDATE=':attendancedate'";
        /// <summary>
        /// Counts every attendance row for the date across all units, since there is no :ouid
        /// condition. It is therefore not comparable one-to-one with the per-unit count below.
        /// </summary>
        public const string GET_TOTAL_EMPLOYEE_IN_DAILYATTENDANCE = "SELECT COUNT(*) from TDAILYATTENDANCE where ATTENDANCEDATE=':attendancedate'";
        /// <summary>
        /// Counts the rows the bulk detail insert would create. It uses the same tables and
        /// conditions: attendance on the date, the employee's work unit equal to :ouid, a matching
        /// shift, and OTHOURS above zero. If either statement's conditions change, the other must
        /// change with it, or the count will stop predicting the insert.
        /// </summary>
        public const string GET_TOTAL_EMPLOYEE_TO_BE_INSERTED = @"Select Count(*)  
         from 
            TDAILYATTENDANCE  a,MEMPLOYEE b , MSHIFT c 
            where a.EMPLOYEEID=b.EMPLOYEEID
            and a.ATTENDANCEDATE=':attendancedate'
            and b.WORKOUID=:ouid
            and a.SHIFTID=c.SHIFTID
            and a.OTHOURS>0 
";
        /// <summary>
        /// Creates the single header for a bulk load by copying OU and period from the overtime
        /// transaction type. One row is inserted per MBIZTRANSACTIONTYPE row matching the class,
        /// :periodid and :ouid. No match inserts nothing, and every inserted row gets the same
        /// :autoid. The header is written with STATUS 0. The sum updates further down read only
        /// STATUS=1 headers, so these rows add nothing to attendance or pay process totals until
        /// their status changes. :autoid must be the same value later given to the detail insert.
        /// </summary>
        public const string INSERT_BULK_INTO_OVERTIME_FROM_DAILYATTENDANCE = @"insert into TOVERTIME ( OVERTIMEID,BIZTRANSACTIONTYPEID,OUID,OVERTIMENUMBER,OVERTIMEDATE,
            FORTHEDATE,REMARKS,VERSION,STATUS,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON,PERIODID)
            select 
            :autoid as  OVERTIMEID,
            a.BIZTRANSACTIONTYPEID ,
            a.OUID ,
            ':overtimenumber' as OVERTIMENUMBER,
            ':attendancedate' as OVERTIMEDATE,
            ':attendancedate' as FORTHEDATE,
            'OverTime Loaded From dailyattendance' as REMARKS,
            1  as VERSION,
            0  as STATUS,
            :userid as CREATEDBYID,
            GETDATE() as CREATEDON,
            :userid as MODIFIEDBYID,
            GETDATE() as MODIFIEDON,
            a.PERIODID
            from 
            MBIZTRANSACTIONTYPE a
            where a.BIZTRANSACTIONCLASSID=-1399999973--Over Time Attendance
            and a.PERIODID=:periodid and OUID=:ouid 
";

        /// <summary>
        /// Creates one detail line per qualifying attendance row, all under header :autoid.
        /// ROW_NUMBER over employee id numbers them from 1. For example, with :autoid 500 and three
        /// employees, OVERTIMEDETAILID comes out as 501, 502, 503, SLNO as 1, 2, 3, and OVERTIMEID
        /// as 500 on each. This needs ids :autoid+1 to :autoid+n to be free. FROMTIME is the shift
        /// end, TOTIME the attendance out time, and FACTOR is fixed at 100, with FACTORHRS copied
        /// unchanged from OTHOURS.
        /// </summary>
        public const string INSERT_BULK_INTO_OVERTIMEDETAIL_FROM_DAILYATTENDANCE = @"insert into TOVERTIMEDETAIL ( OVERTIMEDETAILID,OVERTIMEID,SLNO,EMPLOYEEID,FROMTIME,
            TOTIME,DURATION,FACTOR,FACTORHRS)
            select 
            :autoid+(ROW_NUMBER() over (order by a.employeeid)) as OVERTIMEDETAILID,
            :autoid as  OVERTIMEID,
            ROW_NUMBER() over (order by a.employeeid) as SLno,
            a.EMPLOYEEID ,
            c.ENDTIME as FROMTIME,
            a.OUTTIME as TOTIME,
            a.OTHOURS as DURATION,
            100 as FACTOR,
            a.OTHOURS  as FACTORHRS
            from 
            TDAILYATTENDANCE  a,MEMPLOYEE b , MSHIFT c 
            where a.EMPLOYEEID=b.EMPLOYEEID
            and a.ATTENDANCEDATE=':attendancedate'
            and b.WORKOUID=:ouid
            and a.SHIFTID=c.SHIFTID
            and a.OTHOURS>0 
";
        /// <summary>
        /// Sets OTHOURS and OTFACTORHOURS to zero on attendance rows in the date range for
        /// employees of the unit. Employees are read from FNEMPLOYEE(':todate'). It has to run
        /// before UPDATE_OT_AND_FACTORS_HOURS_TO_DAILY_ATTENDANCE. That update only touches
        /// employee-days present in its sub-select, so a day whose overtime was removed would
        /// otherwise keep its old hours.
        /// </summary>
        public const string UPDATE_OT_AND_FACTORS_HOURS_IN_DAILY_ATTENDANCE_TO_ZERO_IN_CASE_OF_DAILY_FROM_OVERTIME = @"UPDATE tDAILYATTENDANCE
            SET    OTHOURS = 0,
                   OTFACTORHOURS =0
            FROM  FNEMPLOYEE(':todate') MEMPLOYEE  
            WHERE  1=1
            AND    MEMPLOYEE.EMPLOYEEID=tDAILYATTENDANCE.EMPLOYEEID
            AND    MEMPLOYEE.WORKOUID=:ouid
            AND    tDAILYATTENDANCE.ATTENDANCEDATE >=':fromdate'
            AND    tDAILYATTENDANCE.ATTENDANCEDATE <=':todate' 
";

        /// <summary>
        /// Writes status-1 overtime back onto attendance rows. It sums ACTUALOTHOURS and FACTORHRS
        /// per employee and FORTHEDATE within the range and unit, then matches on employee and
        /// ATTENDANCEDATE. For example, two entries of 2 and 1.5 actual hours on the same day set
        /// OTHOURS to 3.5. Grouping also by workouid does not split groups, because the filter
        /// fixes it to :ouid. Employee-days with no status-1 overtime are left as they are.
        /// </summary>
        public const string UPDATE_OT_AND_FACTORS_HOURS_TO_DAILY_ATTENDANCE = @"UPDATE tDAILYATTENDANCE
            SET    OTHOURS = SUB.OTHOURS,
                   OTFACTORHOURS = SUB.OTFACTORHOURS
            FROM   (SELECT A.FORTHEDATE,
                           B.EMPLOYEEID,            
                           Sum(B.ACTUALOTHOURS)OTHOURS,            
                           Sum(FACTORHRS) AS OTFACTORHOURS
                    FROM   TOVERTIME A,
                           TOVERTIMEDETAIL B,
                           FNEMPLOYEE(':todate')  C
                    WHERE  A.OVERTIMEID = B.OVERTIMEID
                           AND B.EMPLOYEEID = C.EMPLOYEEID
                           AND A.STATUS=1
                           AND C.WORKOUID = :ouid
                           AND A.FORTHEDATE >=':fromdate'
                           AND A.FORTHEDATE <=':todate'
                    GROUP  BY A.FORTHEDATE,
                              B.EMPLOYEEID,
                              c.workouid) SUB
            WHERE  SUB.EMPLOYEEID = tDAILYATTENDANCE.EMPLOYEEID
                   AND SUB.FORTHEDATE = tDAILYATTENDANCE.ATTENDANCEDATE
";
        /// <summary>
        /// Proposes overtime entries from attendance rows with OTHOURS above zero. Rows are limited
        /// to employees whose OTTYPE is not 0 and that have no existing overtime detail for the
        /// same employee and date. The outer apply finds such a detail. The isnull check keeps a
        /// row when none is found, or when the found row's DAILYATTENDANCEID is null. TotalDuration
        /// wraps past midnight by adding 1440: in 1320, out 360 gives 360-1320 = -960, then 480.
        /// FactorPercent divides OTFACTORHOURS by OTHOURS, so 90 over 60 gives 1.50. CompOffDays is
        /// non-zero only when OTTYPE is 2.
        /// </summary>
        public const string LOAD_OVER_TINE_FROM_DAILTYATTENDANCE = @"SELECT B.EMPLOYEEID                                AS EmployeeId,       
            B.EMPLOYEECODE                                     AS EmployeeCode,
            B.EMPLOYEENAME                                     AS EmployeeName,
            A.OTHOURS                                          AS OTHours,
            CASE WHEN A.OUTTIME-A.INTIME >=0 THEN    A.OUTTIME-A.INTIME  ELSE A.OUTTIME-A.INTIME +1440 END    AS TotalDuration,
            Cast(A.OTFACTORHOURS / A.OTHOURS AS NUMERIC(5, 2)) AS FactorPercent,           
            A.OTFACTORHOURS                                    AS FactorHours,
            C.SHIFTID                                          AS ShiftId,
            C.SHIFTCODE                                        AS ShiftCode,
            C.SHIFTDESCRIPTION                                 AS ShiftDescription,
            d.GCMID                                            AS WorkTypeId,
            d.GCMCODE                                          AS WorkTypeCode,
            d.GCMName                                          AS WorkTypeName,
            A.INTIME                                           AS INTIME,
            A.OUTTIME                                          AS OUTTIME,
            CASE OTTYPE
              WHEN 1 THEN 0--OT 
              WHEN 2 THEN
                CASE
                  WHEN Cast(A.OTHOURS AS NUMERIC(18, 4)) / CASE
                                                              WHEN c.FULLDAYMINUTES = 0 THEN 1
                                                              ELSE c.FULLDAYMINUTES
                                                            END < .5 THEN 0
                  ELSE
                    CASE
                     WHEN( Cast(A.OTHOURS AS NUMERIC(18, 4)) / CASE
                                                                  WHEN c.FULLDAYMINUTES = 0 THEN 1
                                                                  ELSE c.FULLDAYMINUTES
                                                                END >= .5
                            AND Cast(A.OTHOURS AS NUMERIC(18, 4)) / CASE
                                                                      WHEN c.FULLDAYMINUTES = 0 THEN 1
                                                                      ELSE c.FULLDAYMINUTES
                                                                    END < 1 ) THEN .5
                      ELSE 1
                    END
                END 
              WHEN 3 THEN 0 
            END                                                AS CompOffDays
     FROM   TDAILYATTENDANCE A
            outer apply (select top(1) DAILYATTENDANCEID from TOVERTIME ,TOVERTIMEDETAIL where TOVERTIME.OVERTIMEID=TOVERTIMEDETAIL.OVERTIMEID and  TOVERTIME.FORTHEDATE=A.ATTENDANCEDATE and TOVERTIMEDETAIL.EMPLOYEEID=A.EMPLOYEEID)vv,
            MEMPLOYEE B,
            MSHIFT c,
            MGCM d
     WHERE  A.EMPLOYEEID = B.EMPLOYEEID
            AND A.SHIFTID = C.SHIFTID
            AND A.WORKTYPEID = D.GCMID
            AND B.OTTYPE <> 0 --0 NOT APPLICABLE, 1 OT ,2 COMPOFF ,3 OT AND COMP   
            And isnull( vv.DAILYATTENDANCEID,-1)=-1
            AND A.OTHOURS > 0 
";
        /// <summary>
        /// Appended after any caller filters on LOAD_OVER_TINE_FROM_DAILTYATTENDANCE, whose own
        /// text has no ORDER BY. Rows then come back in employee id order, the same order the bulk
        /// detail insert uses for numbering.
        /// </summary>
        public const string LOAD_OVER_TINE_FROM_DAILTYATTENDANCE_ORDER_BY = @" ORDER BY A.EMPLOYEEID";

        /// <summary>
        /// Looks up the transaction type id for a fixed transaction class, within one unit and
        /// period. If several types match, several rows come back. If none match, the result is
        /// empty.
        /// </summary>
        public const string GET_BIZTRANSACTIONTYPE_LEAVE_CREDIT = "SELECT BIZTRANSACTIONTYPEID as BIZTransactionTypeId from MBIZTRANSACTIONTYPE WHERE BIZTRANSACTIONCLASSID=-1399999898 and Ouid=:ouid and PeriodId=:periodid";
        /// <summary>
        /// Finds distinct leave numbers for leave entries of the same fixed class as the lookup
        /// above. Matches require the same leave date, employee, leave type and exact REMARKS text.
        /// :leavedate and :remarks are quoted, so they are substituted as text. A remarks value
        /// that differs by any character, including case or spacing under a case-sensitive
        /// collation, finds nothing.
        /// </summary>
        public const string GET_LEVAE_NUMBER = @"select 
              distinct a.LEAVENUMBER as TLeaveLeaveNumber
          from
          TLEAVE a ,TLEAVEDETAIL b ,MBIZTRANSACTIONTYPE c
          where a.LEAVEID=b.LEAVEID
          and a.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID
          and c.BIZTRANSACTIONCLASSID=-1399999898
          and a.LEAVEDATE=':leavedate'
          and b.EMPLOYEEID=:employeeid
          and a.REMARKS=':remarks'
          and b.LEAVETYPEID=:leavetypeid
";
        /// <summary>
        /// Returns the overtime transaction type id for a period and unit. It uses the same class
        /// id and conditions as the bulk header insert, so it yields the type that insert copies
        /// from. An empty result here means the bulk header insert would insert nothing.
        /// </summary>
        public const string GET_BIZTYPE_FOR_OVERTIME = "select BIZTRANSACTIONTYPEID from MBIZTRANSACTIONTYPE where BIZTRANSACTIONCLASSID=-1399999973 and PERIODID=:periodid and OUID=:ouid";
        /// <summary>
        /// Lists employees of a unit with overtime hours on one attendance date, with in and out
        /// times. Rows whose PREVIOUSDAYTYPE is 2 or 9 are left out. A null PREVIOUSDAYTYPE also
        /// fails the NOT IN test in SQL, so those rows are dropped too.
        /// </summary>
        public const string GET_EMPLOYEE_WITH_OVERTIME = @"SELECT A.EMPLOYEEID as EmployeeId,
	        b.EmployeeCode as EmployeeCode,
	        b.EmployeeName as EmployeeName, 
	        A.OTHOURS as DailyAttOtHrs,
	        A.INTIME as DailyInTime,
	        A.OUTTIME as DailyOutTime
            FROM TDAILYATTENDANCE A,MEMPLOYEE B
            WHERE   A.PREVIOUSDAYTYPE NOT IN( 2, 9 )
              AND A.EmployeeId=b.EmployeeId
                   AND  A.OTHOURS > 0 
             AND  A.OUID=:ouid
             AND  A.ATTENDANCEDATE=':attendancedate' 
";
        /// <summary>
        /// First of three deletes that remove overtime posted with the exact remark 'Posted from
        /// Auto program..' for a unit, period and FORTHEDATE. Add-on rows go first, because they
        /// are found through detail ids, which are found through header ids. Headers carrying any
        /// other remark, such as those made by the bulk load above, are not matched.
        /// </summary>
        public const string DELETE_OVERTIME_DETAIL_ADDON = @"delete from TOVERTIMEDETAILADDON where OVERTIMEDETAILID in(select OVERTIMEDETAILID  from TOVERTIMEDETAIL where
             OVERTIMEID in(select OVERTIMEID from TOVERTIME where OUID=:ouid and PERIODID = :periodid and REMARKS = 'Posted from Auto program..' and FORTHEDATE = ':attendancedate'))
";
        /// <summary>
        /// Second step: removes the detail lines under the same auto-posted headers. It runs after
        /// the add-on delete and before the header delete, since its sub-select still needs the
        /// headers to exist.
        /// </summary>
        public const string DELETE_OVERTIME_DETAIL = @"  delete from TOVERTIMEDETAIL where OVERTIMEID in(select OVERTIMEID from TOVERTIME where OUID=:ouid and PERIODID = :periodid and REMARKS = 'Posted from Auto program..' and FORTHEDATE = ':attendancedate')";
        /// <summary>
        /// Last step: removes the auto-posted headers themselves, using the same conditions as the
        /// two deletes before it. Running this earlier would leave the add-on and detail deletes
        /// with no header ids to match.
        /// </summary>
        public const string DELETE_OVERTIME = @"  delete from TOVERTIME where OVERTIMEID in(select OVERTIMEID from TOVERTIME where OUID=:ouid and PERIODID = :periodid and REMARKS = 'Posted from Auto program..' and FORTHEDATE = ':attendancedate')";
        //--------------------------Query Update in TPAYPROCESS --------------------------------------------
        public const string UPDATE_OT_AND_FACTORS_HOURS_TO_ZERO_IN_TPAYPROCESS_IN_CASE_OF_DAILY_FROM_OVERTIME = @"UPDATE TPAYPROCESS
            SET    OTHOURS = 0,
                   OTFACTORHOURS =0           
            WHERE  1=1           
            AND    TPAYPROCESS.PAYPERIODID= :payperiodid
            AND    TPAYPROCESS.OUID= :ouid
            AND    TPAYPROCESS.PAYCONFIGID= :payconfigid";
        /// <summary>
        /// Sets pay process overtime to each employee's status-1 totals from TOVERTIME between
        /// :fromdate and :todate. Only rows for the given pay period, unit and pay configuration
        /// are updated. The sub-select has no unit filter; the unit is applied on the pay process
        /// side. Employees without status-1 overtime in the range are not updated, so the zeroing
        /// update on TPAYPROCESS is meant to run before this one.
        /// </summary>
        public const string UPDATE_OT_AND_FACTORS_HOUR_IN_TPAYPROCESS_FROM_TOVERTIME = @"UPDATE TPAYPROCESS
            SET    OTHOURS = SUB.OTHOURS,
                   OTFACTORHOURS = SUB.OTFACTORHOURS
            FROM   (SELECT  
                            B.EMPLOYEEID,            
                           Sum(B.ACTUALOTHOURS)OTHOURS,            
                           Sum(FACTORHRS) AS OTFACTORHOURS
                    FROM   TOVERTIME A,
                           TOVERTIMEDETAIL B,
                           FNEMPLOYEE(':todate')  C
                    WHERE  A.OVERTIMEID = B.OVERTIMEID
                           AND B.EMPLOYEEID = C.EMPLOYEEID
                           AND A.STATUS=1
                           AND A.FORTHEDATE >=':fromdate'
                           AND A.FORTHEDATE <=':todate'
                    GROUP  BY B.EMPLOYEEID
                               ) SUB
            WHERE  SUB.EMPLOYEEID = TPAYPROCESS.EMPLOYEEID
            AND    TPAYPROCESS.PAYPERIODID= :payperiodid
            AND    TPAYPROCESS.OUID= :ouid
            AND    TPAYPROCESS.PAYCONFIGID= :payconfigid";
        /// <summary>
        /// Fills pay process overtime from attendance instead: it sums OTHOURS and OTFACTORHOURS
        /// per employee over the date range. For example, daily values of 1, 0 and 2.5 give OTHOURS
        /// 3.5. This is an alternative source to the TOVERTIME update above; running both in turn
        /// leaves the values of whichever ran last. Pay process rows without matching attendance
        /// keep their previous values.
        /// </summary>
        public const string UPDATE_OT_AND_FACTORS_HOUR_IN_TPAYPROCESS_FROM_TDAILYATTENDANCE = @"UPDATE TPAYPROCESS
            SET    OTHOURS = SUB.OTHOURS,
                   OTFACTORHOURS = SUB.OTFACTORHOURS
            FROM   (SELECT  
                            A.EMPLOYEEID,            
                           Sum(A.OTHOURS)OTHOURS,            
                           Sum(A.OTFACTORHOURS) AS OTFACTORHOURS
                    FROM   TDAILYATTENDANCE A,                            
                           FNEMPLOYEE(':todate')  B
                    WHERE   1=1
                           AND A.EMPLOYEEID = B.EMPLOYEEID                         
                           AND A.ATTENDANCEDATE >=':fromdate'
                           AND A.ATTENDANCEDATE <=':todate'
                    GROUP  BY A.EMPLOYEEID
                               ) SUB
            WHERE  SUB.EMPLOYEEID = TPAYPROCESS.EMPLOYEEID
            AND    TPAYPROCESS.PAYPERIODID= :payperiodid
            AND    TPAYPROCESS.OUID= :ouid
            AND    TPAYPROCESS.PAYCONFIGID= :payconfigid";
        #endregion

        
        
    }
}
