/*
 * Keeps query text for time slips as public string constants: a full detail query, a select list,
 * two date and time checks for an employee, and a monthly summary. Nothing here runs a query or
 * holds state. The detail query uses entity and property names, while the others use uppercase
 * table and column names. Colon-prefixed names are placeholders; some sit inside single quotes, so
 * whatever replaces them is read by SQL as a string literal.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.Query; 
using Evrenia.PayrollDAL;

namespace Evrenia.PayrollDAL.Query
{
    public class TimeSlipQueryBuilder
    { 

        #region Constructor
        public TimeSlipQueryBuilder()
        {  
        }
        #endregion

        /// <summary>
        /// Every join is written as an equality in WHERE, which makes it an inner join: a slip with
        /// no matching approver, shift, reporting-to user, functional reporting-to employee or
        /// organization unit is left out. The codedefine and biztransactionclass sources add no
        /// columns but still drop employees or transaction types that have no match. Employee is
        /// joined three times under different aliases (employee, user, ft) so each role gets its
        /// own code and name. The 1=1 is always true, so every real condition can start with "and".
        /// </summary>
        public const string GET_TIMESLIP = @"Select 
       timeslip.Id as TimeSlipId, 
       timeslip.Number as TimeSlipNumber, 
       timeslip.Date as TimeSlipDate, 
       timeslip.Employee.Id as EmployeeId, 
       employee.Code as EmployeeCode, 
       employee.Name as EmployeeName, 
       employee.Department.Id as DepartmentId, 
       department.Code as DepartmentCode, 
       department.Name as DepartmentName, 
       timeslip.Shift.Id as ShiftId, 
       shift.Code as ShiftCode, 
       shift.Description as ShiftDescription, 
       timeslip.BizTransactionType.Id as BIZTransactionTypeId, 
       biztransactiontype.Code as BIZTransactionTypeCode, 
       biztransactiontype.Name as BIZTransactionTypeName, 
       timeslip.ApprovedBy.Id as ApprovedById, 
       user.Code as ApprovedByCode, 
       user.Name as ApprovedByName, 
       timeslip.Type as TimeSlipType, 
       timeslip.AttendanceDate as TimeSlipAttendanceDate, 
       timeslip.TimeSlipStartTime as TimeSlipTimeSlipStartTime, 
       timeslip.TimeSlipEndTime as TimeSlipTimeSlipEndTime, 
       timeslip.Duration as TimeSlipDuration, 
       timeslip.OnDutyLocation as TimeSlipOnDutyLocation, 
       timeslip.Reason as TimeSlipReason,
       art.Code as AdminReportingtoCode,
       art.Name as AdminReportingtoName,
       ft.Code as FnReportingtoCode,
       ft.Name as FnReportingtoName,
       timeslip.Status as Status,
       OU.Code as OUCode,
       OU.Name as OUName

     from 
       TimeSlip timeslip, Employee employee, Department department,Shift shift, 
       BIZTransactionType biztransactiontype,BIZTransactionClass biztransactionclass,Employee user,CodeDefine codedefine,User art,Employee ft,OrganizationUnit OU
     where 1=1
       and timeslip.Employee.Id = employee.Id 
       and employee.Department.Id = department.Id 
       and timeslip.Shift.Id = shift.Id 
       and timeslip.BizTransactionType.Id = biztransactiontype.Id 
       and timeslip.ApprovedBy.Id = user.Id 
       and employee.CodeDefineId = codedefine.Id
       and timeslip.Employee.Id = employee.Id 
       and biztransactiontype.BIZTransactionTypeClassId = biztransactionclass.Id 
       and employee.AdminReportingTo.Id=art.Id 
       and employee.ReportInttoEmployee.Id=ft.Id 
       and timeslip.OrganizationUnit.Id=OU.Id
";
        /// <summary>
        /// The CASE maps TYPE 0 to 'On Duty' and every other value, NULL included, to 'Permission'.
        /// Only slips whose BIZTRANSACTIONTYPEID equals the bound :biztransactiontypeid are
        /// returned.
        /// </summary>
        public const string GET_TIMESLIP_SELECT_LIST = @"select timeslip.TIMESLIPNUMBER as Number,
             timeslip.TIMESLIPID as Id,
             timeslip.ATTENDANCEDATE as AttendanceDate,
             employee.EMPLOYEECODE as EmployeeCode,
             employee.EMPLOYEENAME as EmployeeName,
             case timeslip.TYPE  when 0 then 'On Duty' else 'Permission' end as PermissionType
             from TTIMESLIP timeslip,MEMPLOYEE employee
		     Where timeslip.EMPLOYEEID=employee.EMPLOYEEID 
		     and timeslip.BIZTRANSACTIONTYPEID=:biztransactiontypeid
";

        /// <summary>
        /// Returns a count rather than rows, so a result above zero means the employee has a
        /// TDAILYATTENDANCE row on that date with STATUS 6.
        /// </summary>
        public const string CHECK_ATTENDANCE_LOCKED = "select count(*) from TDAILYATTENDANCE where STATUS=6 and EMPLOYEEID=:employeeid and ATTENDANCEDATE=':attendancedate'"; 
        /// <summary>
        /// Finds the employee's slips on the same date whose start-to-end range contains :frotime+1
        /// or :totime. With an existing slip from 600 to 660, a new one from 540 to 600 matches
        /// because 600 falls in the range, while one starting at 660 does not, since 661 falls
        /// outside it. The +1 keeps a slip that begins exactly where another ends from matching.
        /// </summary>
        public const string CHECK_ATTENDANCE_FOR_SAME_DATE =  @"SELECT TIMESLIPNUMBER as TimeSlipNumber, 
              dbo.MINUTESTODURATION(TIMESLIPSTARTTIME) as TempStartTime, 
              dbo.MINUTESTODURATION(TIMESLIPENDTIME) as TempEndTime
             FROM   TTIMESLIP 
             WHERE  ATTENDANCEDATE = ':attendancedate' 
                  AND EMPLOYEEID = :employeeid 
                  AND ( :frotime+1 BETWEEN TIMESLIPSTARTTIME AND TIMESLIPENDTIME 
                        OR :totime BETWEEN TIMESLIPSTARTTIME AND TIMESLIPENDTIME )  
";
        /// <summary>
        /// Produces one row per calendar year and month of TIMESLIPDATE for a single employee,
        /// ordered by year and then month. Rows are limited by ATTENDANCEDATE, the listed
        /// organization units and one transaction class. Balances are 2 minus the slip count and 4
        /// minus the summed duration: three slips of 90, 45 and 30 minutes give 1.5 + 0.75 + 0.5 =
        /// 2.75, so BalanceTimes is -1 and BalanceHours is 1.25. Both balances can go below zero.
        /// </summary>
        public const string GET_TIME_SLIP_SUMMARY = @"select
                timeslip.EMPLOYEEID as EmployeeId, 
                employee.EMPLOYEECODE as EmployeeCode, 
                employee.EMPLOYEENAME as EmployeeName,
                DATEPART(year, timeslip.TIMESLIPDATE) as YearPart,
                DATEPART(month, timeslip.TIMESLIPDATE) as MonthPart,
                count(timeslip.TIMESLIPID) as PermissionTakenTimes,
                (2 -count(timeslip.TIMESLIPID)) as BalanceTimes, 
                round(sum(timeslip.DURATION / 60.0),2) as TimeSlipDuration,
                (4 - round(sum(timeslip.DURATION / 60.0),2)) as BalanceHours

                from

                TTIMESLIP timeslip,
                MEMPLOYEE employee, 
                MDEPARTMENT department,
                MSHIFT shift, 
                MBIZTRANSACTIONTYPE biztransactiontype,
                MBIZTRANSACTIONCLASS biztransactionclass, 
                MEMPLOYEE emp,
                MCODEDEFINE codedefine, 
                MUSER art,
                MEMPLOYEE ft, 
                MORGANIZATIONUNIT OU

                where 1=1

                and timeslip.EMPLOYEEID=employee.EMPLOYEEID
                and employee.DEPARTMENTID= department.DEPARTMENTID
                and timeslip.SHIFTID= shift.SHIFTID
                and timeslip.BIZTRANSACTIONTYPEID= biztransactiontype.BIZTRANSACTIONTYPEID
                and timeslip.APPROVEDBYID= emp.EMPLOYEEID
                and employee.CODEDEFINEID= codedefine.CODEDEFINEID
                and timeslip.EMPLOYEEID= employee.EMPLOYEEID
                and biztransactiontype.BIZTRANSACTIONCLASSID= biztransactionclass.BIZTRANSACTIONCLASSID
                and employee.ADMINREPORTINGTOID= art.USERID
                and employee.REPORTINGTOEMPLOYEEID= ft.EMPLOYEEID
                and timeslip.OUID= OU.OUID
                and timeslip.ATTENDANCEDATE>=':periodfromdate' 
                and timeslip.ATTENDANCEDATE<=':periodtodate' 
                and (timeslip.OUID in (:ouids)) 
                and (biztransactiontype.BIZTRANSACTIONCLASSID in (-1399999975)) 
                and employee.EMPLOYEEID =:employeeid
                group by DATEPART(year, timeslip.TIMESLIPDATE), DATEPART(month, timeslip.TIMESLIPDATE), timeslip.EMPLOYEEID, employee.EMPLOYEECODE , employee.EMPLOYEENAME
                order by DATEPART(year, timeslip.TIMESLIPDATE), DATEPART(month, timeslip.TIMESLIPDATE)
";
    }
}
