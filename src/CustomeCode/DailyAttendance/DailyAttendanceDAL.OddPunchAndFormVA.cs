/*
 * Builds the SQL for several daily attendance reports. Each Apply method pairs criteria keys with
 * SQL column expressions and hands them, with the query text, to
 * CommonFunctionFrameDAL.ApplyCriteria, which returns the extended query. GetODDPunchReport and
 * GetFORMVAReport read the period dates from the first criteria section and choose either a row
 * query or a count query. They filter it first with the request criteria and then with
 * LoginDTO.UserCriteriaDTO, append any grouping and ordering, and substitute the named parameters.
 * The result is then run as a paged select through the lazy-loading DAL, which is committed, or as
 * a count through GenericFrameDAL, with a rollback if anything throws after the lazy DAL exists.
 */
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    using System;

    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.PayrollDAL.DTO.DailyAttendance;

    using FrameworkDALEventLogDTO = FrameworkDAL.DTO.Event.EventLogDTO;
    using Evrenia.PayrollDAL.DTO.Punch;
    using Evrenia.FrameworkDAL.GenericClassDAL;
    using System.Collections.Generic;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;

    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Adds filters for the summary report to a query supplied by the caller. That query must
        /// define the aliases datt, emp, ou and head, because every column below uses one of them.
        /// A null CriteriaDTO returns Hql unchanged.
        /// </summary>
        public string GetDailyAttendanceSummaryReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria key with the column it filters. PeriodFromDate and
                    // PeriodToDate both point at datt.AttendanceDate, so the period is applied to
                    // that one column.
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                        {"EmployeeId", "datt.EMPLOYEEID"},
                        {"ShiftId", "datt.SHIFTID"},
                        {"DepartmentId", "datt.DEPARTMENTID"},
                        {"WorkTypeId", "datt.WORKTYPEID"},
                        {"PeriodFromDate", "datt.AttendanceDate"},
                        {"PeriodToDate", "datt.AttendanceDate"},
                        {"DayType", "datt.DayType"},
                        {"EmployeeTypeId", "emp.EMPLOYEETYPEID"},
                        {"StaffTypeId", "emp.STAFFTYPEID"},
                        {"DivisionId","ou.DIVISIONID" },
                        {"BranchId","ou.BRANCHID" },
                        {"PayGroupId","emp.PAYGROUPID" },
                        {"PartyId","head.PartyId"},
                        {"PartyBranchId","head.PartyBranchId"},
                        { "UnitId","emp.UnitId"},
                        {"CurrentOUId", "emp.CurrentOUId"}
                    };
                    // ApplyCriteria returns a new string, so the result must be assigned back to
                    // Hql for the filters to take effect.
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);
                }


                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Works like GetDailyAttendanceSummaryReport, except that ShiftId, DepartmentId and
        /// WorkTypeId filter on the emp alias instead of datt. The supplied query therefore needs
        /// those three columns on emp.
        /// </summary>
        public string GetDailyAttendanceSummaryLongReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                        {"EmployeeId", "datt.EMPLOYEEID"},
                        {"ShiftId", "emp.SHIFTID"},
                        {"DepartmentId", "emp.DEPARTMENTID"},
                        {"WorkTypeId", "emp.WORKTYPEID"},
                        {"PeriodFromDate", "datt.AttendanceDate"},
                        {"PeriodToDate", "datt.AttendanceDate"},
                        {"DayType", "datt.DayType"},
                        {"EmployeeTypeId", "emp.EMPLOYEETYPEID"},
                        {"StaffTypeId", "emp.STAFFTYPEID"},
                        {"DivisionId","ou.DIVISIONID" },
                        {"BranchId","ou.BRANCHID" },
                        {"PayGroupId","emp.PAYGROUPID" },
                        {"PartyId","head.PartyId"},
                        {"PartyBranchId","head.PartyBranchId"},
                        { "UnitId","emp.UnitId"},
                        {"CurrentOUId", "emp.CurrentOUId"}
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);
                }


                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Uses a smaller key set on the aliases a, b and shift, with OUID filtering a.OUID. The
        /// trailing comma after the last row is legal in a C# array initializer.
        /// </summary>
        public string GetDailyAttendanceStrengthSummarReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                     {"DepartmentId", "a.DepartmentId"},
                     {"SegmentId", "b.SegmentId"},
                     {"ShiftId", "shift.ShiftId"},
                     {"OUID", "a.OUID"},
                     {"PeriodFromDate", "a.AttendanceDate"},
                     {"PeriodToDate", "a.AttendanceDate"},

                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);
                }


                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        #region ODD Punch Report
        /// <summary>
        /// Supplies the column map for GetODDPunchReport's queries, where e is MEMPLOYEE, a is
        /// TPUNCH and ou is MORGANIZATIONUNIT. It is called twice there, once with the request
        /// criteria and once with the user's criteria. OUId maps to the employee's work unit,
        /// e.WorkOUId.
        /// </summary>
        public string ApplyODDPunchReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                        {"EmployeeId", "e.EMPLOYEEID"},
                        {"DepartmentId", "e.DEPARTMENTID"},
                        {"WorkTypeId", "e.WORKTYPEID"},
                        {"SalaryGradeId", "e.SalaryGradeId"},
                        {"PeriodFromDate", "a.AttendanceDate"},
                        {"PeriodToDate", "a.AttendanceDate"},
                        {"OUId", "e.WorkOUId"},
                        {"EmployeeTypeId", "e.EMPLOYEETYPEID"},
                        {"StaffTypeId", "e.STAFFTYPEID"},
                        {"DivisionId","ou.DIVISIONID" },
                        {"BranchId","ou.BRANCHID" },
                        {"PayGroupId","e.PAYGROUPID" },
                        {"LocationId","e.LocationId"}
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns either one page of employee-days with an odd number of punches, or, when Count
        /// is true, a single DTO whose NumberOfRecords holds the count. FirstNumber and MaxResult
        /// are used only on the row path.
        /// </summary>
        public List<ODDPunchReportDTO> GetODDPunchReport(int FirstNumber,
               int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                string Hql = "";
                string FromDate = "";
                string ToDate = "";
                // A null CriteriaDTO throws NotFoundException before any DAL work begins, because
                // both dates are required.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                // Only the first section is scanned, so SectionCriteriaList must contain at least
                // one entry. Names are compared after ToLower, so "PeriodToDate" and
                // "periodtodate" both match. If a name occurs twice, the later entry wins.
                foreach (var item in CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList)
                {
                    if (item.FieldName.ToLower() == "periodtodate")
                    {
                        // FieldValue is read as an Int64 epoch value and passed to FromEpoch.
                        // InvariantCulture keeps the "/" in the format as a literal slash; under a
                        // culture whose date separator is "." it would otherwise be rewritten.
                        ToDate = CommonFunctionFrameDAL.FromEpoch(global::System.Convert.ToInt64(item.FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (item.FieldName.ToLower() == "periodfromdate")
                    {
                        FromDate = CommonFunctionFrameDAL.FromEpoch(global::System.Convert.ToInt64(item.FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                // Both bounds must have been found. If either is missing, NotFoundException is
                // thrown with the UNID0154 message. This happens before the lazy DAL is created,
                // so the catch block has nothing to roll back.
                if (FromDate == "" || ToDate == "")
                {
                    throw new NotFoundException(ExceptionMessages.UNID0154);
                }
                // Created only after validation succeeds. The catch block checks it for null
                // before calling Rollback.
                GenericLazyLoadingFrameDAL =
                    new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (!Count)
                {
                    // Apply b returns a row only when the employee's TPUNCH count for that date is
                    // odd, because of the HAVING clause, and CROSS APPLY drops every a row for
                    // which b is empty. Apply c joins all punch times for the employee and date
                    // into one string, and STUFF removes the leading comma. PUNCHTIME is treated
                    // as minutes: for 545, 545/60 = 9 and 545 - 540 = 5, giving "09:05". The query
                    // ends on a join condition so that the criteria can be appended after it.
                    Hql = @"select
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
                }
                else
                {
                    // Keeps the same FROM, applies and join conditions as the row query, so both
                    // paths filter the same rows. Only the select list changes to a count.
                    Hql = @"select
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
                     mgcm grade, mgcm batch,mgcm etype ,MORGANIZATIONUNIT ou
               where 1=1                    
                      and a.EMPLOYEEID =e.EMPLOYEEID 
                     and e.DEPARTMENTID =d.DEPARTMENTID 
                      and e.DESIGNATIONID =desg.GCMID 
                      and e.WORKTYPEID =w.GCMID 
                      and e.SALARYGRADEID =grade.GCMID 
                      and e.EMPLOYEETYPEID= etype.gcmid
                      and e.WORKOUID=ou.OUID
                      and e.STAFFTYPEID= batch.gcmid 
";
                }
                // Request criteria are applied first and the user's own criteria second. Both are
                // added before the GROUP BY text, since the filters must be part of the WHERE
                // clause. If UserCriteriaDTO is null, the second call returns Hql unchanged.
                Hql = ApplyODDPunchReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyODDPunchReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // Lists every selected column, so the several TPUNCH rows for one employee and
                // date collapse into one output row. The trailing "\r\n" separates this clause
                // from any text appended later.
                Hql += "group by a.EMPLOYEEID, a.ATTENDANCEDATE,e.EMPLOYEECODE ,e.EMPLOYEENAME,d.DEPARTMENTCODE ,d.DEPARTMENTNAME ,desg.GCMCODE,desg.GCMNAME ,w.GCMCODE,w.GCMNAME,grade.GCMCODE,grade.GCMNAME,etype.GCMCODE,etype.GCMNAME,batch.GCMCODE,batch.GCMNAME,c.punches  \r\n";
                if (!Count)
                {
                    // Row results are ordered by attendance date, then department code, then
                    // employee code. The count query gets no ORDER BY.
                    Hql += "order by a.ATTENDANCEDATE,d.DEPARTMENTCODE,e.EMPLOYEECODE\r\n";
                }

                // The names and values are matched by position, so "periodtodate" takes ToDate and
                // "periodfromdate" takes FromDate. The two arrays must stay in the same order.
                string[] WhereSqlParameterName = new string[] { "periodtodate", "periodfromdate" };
                object[] WhereSqlParameterValue = new object[] { ToDate, FromDate };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, WhereSqlParameterName, WhereSqlParameterValue);
                if (!Count)
                {
                    // FirstNumber and MaxResult page the result inside the lazy DAL. The commit
                    // follows only after the select has returned.
                    List<ODDPunchReportDTO> ODDPunchReportDTOList =
                    GenericLazyLoadingFrameDAL.ExceuteSelectQuery<ODDPunchReportDTO>
                        (Hql, LoginDTO, FirstNumber, MaxResult);
                    GenericLazyLoadingFrameDAL.Commit();
                    return ODDPunchReportDTOList;
                }
                else
                {
                    // On the count path the total comes from GenericFrameDAL.TotalCountSql and is
                    // wrapped in a one-element list. That way callers get the same return type on
                    // both paths.
                    List<ODDPunchReportDTO> ODDPunchReportDTOList = new List<ODDPunchReportDTO>();
                    ODDPunchReportDTO ODDPunchReportDTO = new ODDPunchReportDTO();
                    int count = GenericFrameDAL.TotalCountSql(Hql, LoginDTO, true);
                    ODDPunchReportDTO.NumberOfRecords = count;
                    ODDPunchReportDTOList.Add(ODDPunchReportDTO);
                    return ODDPunchReportDTOList;

                }
            }
            catch (global::System.Exception exc)
            {
                // The lazy DAL is still null if the failure came from the criteria or date checks,
                // so Rollback is called only when it was actually created.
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
        #endregion

        #region AttendanceVsPunch report
        /// <summary>
        /// Adds filters for the attendance-versus-punch report on the aliases a, b, e and ou of a
        /// query supplied by the caller. A null CriteriaDTO returns Hql unchanged.
        /// </summary>
        public string GetApplyAttendanceVsPunchReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // The "Status" key filters on a computed CASE rather than a column. It yields
                    // 0 when b and e differ in intime or outtime and 1 when both match, with a
                    // NULL on either side counted as 0. A Status of 0 therefore selects mismatched
                    // rows. The division key is spelled "DevisionId" here, the same as in
                    // ApplyFORMVA.
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                         {"EmployeeId", "a.EMPLOYEEID"},
                         {"WorkOUId", "a.WORKOUID"},
                         {"DepartmentId", "a.DEPARTMENTID"},
                         {"WorkTypeId", "a.WORKTYPEID"},
                         {"StaffTypeId", "a.STAFFTYPEID"},
                        {"EmployeeTypeId", "a.EMPLOYEETYPEID"},
                        {"DesignationId", "a.DESIGNATIONID"},
                            {"Status", " CASE WHEN Isnull(b.intime, 0) <> Isnull(e.intime, 0) OR Isnull(b.outtime, 0) <> Isnull(e.outtime, 0) THEN 0 ELSE 1 END"},
                        {"DevisionId", "ou.DIVISIONID"},
                        {"CurrentOUId", "a.CurrentOUId"}
                    };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);

                }


                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        #endregion

        #region Form VA and VI
        /// <summary>
        /// Type picks the query: 0 reads daily attendance rows dated on calendar details of type 0
        /// or 4, and 1 lists each employee against the type-0 detail dates of their work unit's
        /// calendar. Count switches between a page of rows and a single DTO carrying
        /// NumberOfRecords.
        /// </summary>
        public List<FORMVADTO> GetFORMVAReport(int Type,int FirstNumber,
              int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                string Hql = "";
                string FromDate = "";
                string ToDate = "";
                // When the criteria contain no "daytype" entry, the default "0" applies the
                // previous-day-type filter for Type 0.
                string DayType = "0";
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                foreach (var item in CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList)
                {
                    if (item.FieldName.ToLower() == "periodtodate")
                    {
                        ToDate = CommonFunctionFrameDAL.FromEpoch(global::System.Convert.ToInt64(item.FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (item.FieldName.ToLower() == "periodfromdate")
                    {
                        FromDate = CommonFunctionFrameDAL.FromEpoch(global::System.Convert.ToInt64(item.FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (item.FieldName.ToLower() == "daytype")
                    {
                        // The value is kept as a string so that it can be compared with "0" and
                        // "1" below.
                        DayType = global::System.Convert.ToString(item.FieldValue);
                    }
                }
                if (FromDate == "" || ToDate == "")
                {
                    throw new NotFoundException(ExceptionMessages.UNID0154);
                }
                GenericLazyLoadingFrameDAL =
                    new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (!Count)
                {
                    if (Type == 0)
                    {
                        // The quoted ':periodfromdate' and ':periodtodate' placeholders are
                        // replaced by ChangedByNamedParam near the end of the method. The dates
                        // therefore reach the SQL as 'yyyy/MM/dd' string literals compared against
                        // ATTENDANCEDATE. In this query a is TDAILYATTENDANCE, b is MEMPLOYEE and
                        // ou is the employee's work unit.
                        Hql = @"select 
    a.EMPLOYEEID as EmployeeId,
    b.employeecode as EmployeeCode,
    b.EMPLOYEENAME as EmployeeName,
    a.DAYTYPE as DayType,
    a.PREVIOUSDAYTYPE as PreviousDayType, 
    c.CALENDARCODE as CalendarCode,
    c.CALENDARNAME as CalendarName ,
    d.PARTICULARS as Particulars,
    a.ATTENDANCEDATE  as Date  
from  
TDAILYATTENDANCE  a,MEMPLOYEE b,MCALENDAR c,MCALENDARDETAIL d
,MORGANIZATIONUNIT ou
where 1=1
    and a.EMPLOYEEID =b.EMPLOYEEID
    and b.CALENDARID =c.CALENDARID 
    and c.CALENDARID =d.CALENDARID 
     and b.WORKOUID=ou.OUID
    and d.DETAILTYPE in (0,4)
    and a.ATTENDANCEDATE >=':periodfromdate'
    and a.ATTENDANCEDATE <=':periodtodate'
    and a.ATTENDANCEDATE =d.DETAILDATE 
";
                        // ApplyFORMVA's column map matches these aliases: the employee id is on a
                        // and the employee attributes are on b. User criteria are applied after
                        // the request criteria.
                        Hql = ApplyFORMVA(Hql, CriteriaDTO, LoginDTO);
                        Hql = ApplyFORMVA(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        // A DayType of "0" tests PREVIOUSDAYTYPE, "1" tests DAYTYPE, and any other
                        // value adds no day-type condition. The condition is appended after the
                        // criteria so that it stays inside the WHERE clause and comes before the
                        // ORDER BY.
                        if (DayType == "0")
                        {
                            Hql += "and a.PREVIOUSDAYTYPE in (0,1,5,6,11,12)\r\n";
                        }
                        else if (DayType == "1")
                        {
                            Hql += "and a.DAYTYPE in (0,1,5,6,11,12)\r\n";
                        }
                        if (!Count)
                        {
                            Hql += "order by a.ATTENDANCEDATE,b.employeecode\r\n";
                        }

                    }
                    if (Type == 1)
                    {
                        // CROSS APPLY ou resolves the employee's work unit, and CROSS APPLY cal
                        // takes the detail rows of that unit's calendar. This yields one row per
                        // employee per type-0 detail date in the period. EmployeeLeaveType is the
                        // fixed literal 'HH' on every row.
                        Hql = @"select 
    a.EMPLOYEEID as EmployeeId,
    a.employeecode as EmployeeCode,
    a.EMPLOYEENAME as EmployeeName,
    a.Fathername as FatherName, 
    cal.CALENDARCODE as CalendarCode,
    cal.CALENDARNAME as CalendarName ,
    Cal.DETAILDATE  as Date,  
    cal.PARTICULARS as Particulars,
    'HH'  as EmployeeLeaveType
from  
MEMPLOYEE  a
cross apply(select *from MORGANIZATIONUNIT where OUID=a.WORKOUID)ou
cross apply(select cal.CALENDARCODE,cal.CALENDARNAME,caldtl.* from MCALENDAR cal,MCALENDARDETAIL caldtl where cal.CALENDARID=caldtl.CALENDARID and cal.CALENDARID=ou.CALENDARID)cal 
where 1=1
    and Cal.DETAILDATE >=':periodfromdate'
    and Cal.DETAILDATE <=':periodtodate'
    and cal.DETAILTYPE=0  
";
                        // Type 1 uses ApplyFORMVI, because in this query every employee column
                        // lives on alias a.
                        Hql = ApplyFORMVI(Hql, CriteriaDTO, LoginDTO);
                        Hql = ApplyFORMVI(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        if (!Count)
                        {
                            // Ordered by employee code and then date, so each employee's dates
                            // come out together.
                            Hql += "order by a.employeecode,cal.DETAILDATE\r\n";
                        }
                    }

                }
                else
                {
                    // Each count query repeats the joins, period bounds and criteria of its row
                    // query. For Type 0 it also repeats the day-type condition, so the count
                    // matches the rows the select would return.
                    if (Type == 0)
                    {
                        Hql = @"select 
  count(  a.EMPLOYEEID) as EmployeeId
from  
TDAILYATTENDANCE  a,MEMPLOYEE b,MCALENDAR c,MCALENDARDETAIL d
,MORGANIZATIONUNIT ou
where 1=1
    and a.EMPLOYEEID =b.EMPLOYEEID
    and b.CALENDARID =c.CALENDARID 
    and c.CALENDARID =d.CALENDARID 
     and b.WORKOUID=ou.OUID
    and d.DETAILTYPE in (0,4)
    and a.ATTENDANCEDATE >=':periodfromdate'
    and a.ATTENDANCEDATE <=':periodtodate'
    and a.ATTENDANCEDATE =d.DETAILDATE 
";
                        Hql = ApplyFORMVA(Hql, CriteriaDTO, LoginDTO);
                        Hql = ApplyFORMVA(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        if (DayType == "0")
                        {
                            Hql += "and a.PREVIOUSDAYTYPE in (0,1,5,6,11,12)\r\n";
                        }
                        else if (DayType == "1")
                        {
                            Hql += "and a.DAYTYPE in (0,1,5,6,11,12)\r\n";
                        }
                    }
                    if (Type == 1)
                    {
                        Hql = @"select 
 count(   a.EMPLOYEEID) as EmployeeId
from  
MEMPLOYEE  a
cross apply(select *from MORGANIZATIONUNIT where OUID=a.WORKOUID)ou
cross apply(select cal.CALENDARCODE,cal.CALENDARNAME,caldtl.* from MCALENDAR cal,MCALENDARDETAIL caldtl where cal.CALENDARID=caldtl.CALENDARID and cal.CALENDARID=ou.CALENDARID)cal 
where 1=1
    and Cal.DETAILDATE >=':periodfromdate'
    and Cal.DETAILDATE <=':periodtodate'
    and cal.DETAILTYPE=0  
";
                        Hql = ApplyFORMVI(Hql, CriteriaDTO, LoginDTO);
                        Hql = ApplyFORMVI(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    }
                }
                // The names and values are matched by position: ToDate, FromDate and then DayType.
                // The two arrays must stay in the same order.
                string[] WhereSqlParameterName = new string[] { "periodtodate", "periodfromdate", "daytype" };
                object[] WhereSqlParameterValue = new object[] { ToDate, FromDate, DayType };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, WhereSqlParameterName, WhereSqlParameterValue);
                if (!Count)
                {
                    // Runs the paged select and commits. Any exception, including one from Commit,
                    // reaches the catch block, which rolls back.
                    List<FORMVADTO> FORMVADTOList =
                    GenericLazyLoadingFrameDAL.ExceuteSelectQuery<FORMVADTO>
                        (Hql, LoginDTO, FirstNumber, MaxResult);
                    GenericLazyLoadingFrameDAL.Commit();
                    return FORMVADTOList;
                }
                else
                {
                    // The count is read through GenericFrameDAL and returned as one FORMVADTO
                    // whose NumberOfRecords holds the total.
                    List<FORMVADTO> FORMVADTOList = new List<FORMVADTO>();
                    FORMVADTO FORMVADTO = new FORMVADTO();
                    int count = GenericFrameDAL.TotalCountSql(Hql, LoginDTO, true);
                    FORMVADTO.NumberOfRecords = count;
                    FORMVADTOList.Add(FORMVADTO);
                    return FORMVADTOList;

                }
            }
            catch (global::System.Exception exc)
            {
                // Rollback runs only when the lazy DAL was created, which happens only after the
                // date checks pass.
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
        /// Maps criteria for the Type 0 Form VA query. EmployeeId filters the attendance alias a,
        /// the employee attributes filter the employee alias b, and DevisionId filters
        /// ou.DIVISIONID. The query passed in must therefore define a, b and ou.
        /// </summary>
        public string ApplyFORMVA(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                        {"EmployeeId", "a.EMPLOYEEID"},
                         {"WorkOUId", "b.WORKOUID"},
                         {"DepartmentId", "b.DEPARTMENTID"},
                         {"WorkTypeId", "b.WORKTYPEID"},
                         {"StaffTypeId", "b.STAFFTYPEID"},
                        {"EmployeeTypeId", "b.EMPLOYEETYPEID"},
                        {"DesignationId", "b.DESIGNATIONID"},
                        {"PayConfigurationId", "b.PAYCONFIGURATIONID"},
                        {"DevisionId", "ou.DIVISIONID"},
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps criteria for the Type 1 query, where every column is on the employee alias a.
        /// Unlike ApplyFORMVA, it has no division key.
        /// </summary>
        public string ApplyFORMVI(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    global::System.String[,] _CriteriaName = new global::System.String[,]
                    {
                        {"EmployeeId", "a.EMPLOYEEID"},
                         {"WorkOUId", "a.WORKOUID"},
                         {"DepartmentId", "a.DEPARTMENTID"},
                         {"WorkTypeId", "a.WORKTYPEID"},
                         {"StaffTypeId", "a.STAFFTYPEID"},
                        {"EmployeeTypeId", "a.EMPLOYEETYPEID"},
                        {"DesignationId", "a.DESIGNATIONID"},
                        {"PayConfigurationId", "a.PAYCONFIGURATIONID"}
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, _CriteriaName, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (global::System.Exception)
            {
                throw;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        #endregion
    }
}
