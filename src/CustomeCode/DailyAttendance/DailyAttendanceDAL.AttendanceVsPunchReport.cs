/*
 * Builds and runs a native SQL report that sets each employee's punch-derived in and out minutes
 * beside the daily attendance in and out minutes for every date in a requested period, and flags
 * the rows where they differ. GetAttendanceVsPunchReport works in a fixed order: it reads the
 * period bounds from the criteria, picks the list or count query, adds criteria, appends the
 * ordering, substitutes the period placeholders, and then executes and commits or rolls back.
 * GetApplyDailyAttendanceWorkHoursReport is a separate helper that maps criteria field names to
 * column expressions for CommFun.ApplyCriteria.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.DTO.DailyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Returns the query text unchanged when CriteriaDTO is null; otherwise ApplyCriteria
        /// rewrites it using the name-to-column table below.
        /// </summary>
        public string GetApplyDailyAttendanceWorkHoursReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommFun = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the SQL expression it filters on.
                    // Both PeriodFromDate and PeriodToDate map to the same column, "datetally.d",
                    // so the two bounds constrain one date field.
                    string[,] CriteriaColumnField = new string[12, 2]{{ "EmployeeId", "employee.EMPLOYEEID"}
                     ,{ "UnitId","employee.UnitId"} , { "DepartmentId","employee.DEPARTMENTID"}
                     ,{ "WorkTypeId","employee.WORKTYPEID"} , { "StaffTypeId","employee.STAFFTYPEID"}
                     ,{ "DevisionId","ou.DIVISIONID"} , { "EmployeeTypeId","employee.EMPLOYEETYPEID"}
                     ,{ "DesignationId","employee.DESIGNATIONID"} , {"PeriodFromDate", "datetally.d"}
                     , { "PeriodToDate", "datetally.d"} , { "OTType", "employee.OTType"}
                     , { "CurrentOUId", "employee.CurrentOUId"} };
                    Hql = CommFun.ApplyCriteria(Hql, CriteriaColumnField, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommFun = null;
            }

        }

        public List<AttendanceVsPunchDTO> GetAttendanceVsPunchReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommFun = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingDAL = null;
            IGenericFrameDAL GenericDAL = new GenericNhibernateFrameDAL();
            try
            {
                string Hql = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                // A null criteria object is rejected here, before any session is opened.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                // Only the first section's attributes are scanned. Field names are compared in
                // lower case, so the casing sent by the caller does not matter, and if a name
                // repeats, the last value wins. Each value is an epoch number that FromEpoch turns
                // into a date, formatted with the invariant culture as year/month/day.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        PeriodToDate = CommFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        PeriodFromDate = CommFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }

                }
                // Both bounds are required. This throw happens before the lazy-loading DAL exists,
                // so the catch block skips the rollback.
                if (PeriodFromDate == "" || PeriodToDate == "")
                {
                    throw new NotFoundException(ExceptionMessages.UNID0154);
                }
                GenericLazyLoadingDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (!Count)
                {
                    // Joining Datetally ON 1 = 1 gives one row per employee per date. In the punch
                    // subquery, non-in punches add 1439 to the minimum and non-out punches add 0
                    // to the maximum, so a day with only out punches has an in time of 1439.
                    // Missing punch or attendance rows become 0 through Isnull. For example, a
                    // punch in time of 540 against an attendance in time of 545 gives 'Mismatch'.
                    Hql = @"select 
A.employeeid as EmployeeId,
a.employeecode as EmployeeCode,
a.employeename as EmployeeName,
d.d as Date,
Isnull(b.intime, 0)  PunchInTime ,
Isnull(b.outtime, 0) PunchOutTime,
Isnull(e.intime, 0)  AttInTime,
Isnull(e.outtime, 0) AttOutTime,
CASE
  WHEN Isnull(b.intime, 0) <> Isnull(e.intime, 0)
        OR Isnull(b.outtime, 0) <> Isnull(e.outtime, 0) THEN 'Mismatch'
  ELSE 'Normal'
END                  Status
from   
MEmployee a
   LEFT OUTER JOIN Datetally d
     ON ( 1 = 1 )
   LEFT OUTER JOIN (SELECT attendancedate,
                           employeeid,
                           Min(CASE punchstatus
                                 WHEN 0 THEN punchtime
                                 ELSE 1439
                               END) intime,
                           Max(CASE punchstatus
                                 WHEN 1 THEN punchtime
                                 ELSE 0
                               END) outtime
                    FROM   Tpunch
                    GROUP  BY attendancedate,
                              employeeid) b
     ON ( a.employeeid = b.employeeid
          AND d.d = b.attendancedate )
   LEFT OUTER JOIN Tdailyattendance e
     ON ( a.employeeid = e.employeeid
          AND d.d = e.attendancedate )
   ,MORGANIZATIONUNIT ou
where  
d.d BETWEEN ':periodfromdate' AND ':periodtodate'
AND a.dateofjoining <= ':periodtodate' --todate
AND a.actualdateofretirement >= ':periodfromdate' --fromdate
and a.status=1
and a.employeestatus=0
and a.PUNCHTYPE=1
and a.WORKOUID = ou.OUID
and a.EMPLOYEEID<>-1
";
                }
                else
                {
                    // Uses the same joins and filters as the list query, so the count matches the
                    // rows that query would return, without paging or ordering.
                    Hql = @"select 
 count(*) 
from   
   MEmployee a
   LEFT OUTER JOIN Datetally d
     ON ( 1 = 1 )
   LEFT OUTER JOIN (SELECT attendancedate,
                           employeeid,
                           Min(CASE punchstatus
                                 WHEN 0 THEN punchtime
                                 ELSE 1439
                               END) intime,
                           Max(CASE punchstatus
                                 WHEN 1 THEN punchtime
                                 ELSE 0
                               END) outtime
                    FROM   Tpunch
                    GROUP  BY attendancedate,
                              employeeid) b
     ON ( a.employeeid = b.employeeid
          AND d.d = b.attendancedate )
   LEFT OUTER JOIN Tdailyattendance e
     ON ( a.employeeid = e.employeeid
          AND d.d = e.attendancedate )
  ,MORGANIZATIONUNIT ou
where  
d.d BETWEEN ':periodfromdate' AND ':periodtodate'
AND a.dateofjoining <= ':periodtodate' --todate
AND a.actualdateofretirement >= ':periodfromdate' --fromdate
and a.status=1
and a.employeestatus=0
and a.PUNCHTYPE=1
and a.WORKOUID = ou.OUID
and a.EMPLOYEEID<>-1
";
                }
                // Request criteria and then the user's own criteria are both applied before ORDER
                // BY is appended, so any conditions they add stay inside the WHERE part.
                Hql = GetApplyAttendanceVsPunchReport(Hql, CriteriaDTO, LoginDTO);
                Hql = GetApplyAttendanceVsPunchReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                if (!Count)
                {
                    // Sorts by date and then employee code. Only the list query is sorted; the
                    // count needs no order.
                    Hql = Hql + @"order by d.d,a.employeecode
";
                }
                // Names and values pair up by position, so periodtodate takes PeriodToDate. The
                // placeholders sit inside single quotes in the SQL, so the formatted date strings
                // land as quoted literals.
                var NamedParam = new string[] { "periodtodate", "periodfromdate" };
                var NamedParamValue = new object[] { PeriodToDate, PeriodFromDate };
                Hql = CommFun.ChangedByNamedParam(Hql, NamedParam, NamedParamValue);
                if (!Count)
                {
                    // FirstNumber and MaxResult page the result set.
                    var AttendanceList = GenericLazyLoadingDAL.ExceuteSelectQuery<AttendanceVsPunchDTO>(Hql, LoginDTO, FirstNumber, MaxResult, null);
                    for (int i = 0; i < AttendanceList.Count; i++)
                    {
                        // The query returns minute counts, and MinutesIntoTime turns them into
                        // display times. A missing punch, stored as 0, is converted the same way
                        // as any other value.
                        AttendanceList[i].CallPunchInTime = CommFun.MinutesIntoTime(Convert.ToInt32(AttendanceList[i].PunchInTime));
                        AttendanceList[i].CallPunchOutTime = CommFun.MinutesIntoTime(Convert.ToInt32(AttendanceList[i].PunchOutTime));
                        AttendanceList[i].CallAttInTime = CommFun.MinutesIntoTime(Convert.ToInt32(AttendanceList[i].AttInTime));
                        AttendanceList[i].CallAttOutTime = CommFun.MinutesIntoTime(Convert.ToInt32(AttendanceList[i].AttOutTime));
                    }
                    // The commit happens only after every row has been converted.
                    GenericLazyLoadingDAL.Commit();
                    return AttendanceList;
                }
                else
                {
                    // In count mode the caller gets a single-item list whose NumberOfRecords holds
                    // the total, while the other fields stay at their defaults. The count runs
                    // through GenericDAL, but the lazy-loading session is still committed.
                    List<AttendanceVsPunchDTO> AttendanceList = new List<AttendanceVsPunchDTO>();
                    AttendanceVsPunchDTO ADTO = new AttendanceVsPunchDTO();
                    int Count1 = GenericDAL.TotalCountSql(Hql, LoginDTO, false);
                    ADTO.NumberOfRecords = Count1;
                    AttendanceList.Add(ADTO);
                    GenericLazyLoadingDAL.Commit();
                    return AttendanceList;
                }

            }
            catch (Exception ex)
            {
                // The rollback runs only when the session was created, that is, when the failure
                // came after period validation.
                if (GenericLazyLoadingDAL != null)
                {
                    GenericLazyLoadingDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingDAL = null;
                CommFun = null;
                GenericDAL = null;
            }
        }
    }
}
