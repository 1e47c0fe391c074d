/*
 * Reads and deletes time slips for the payroll data layer. The report path builds an HQL query and
 * adds filters from the request criteria and from the login's own criteria. It fetches one page,
 * then fills in formatted times, status text, official or personal duration and per-employee
 * totals in memory. The picklist and the monthly summary build native SQL instead, with values put
 * in through named parameters by the common-function helper. The class keeps no fields: each
 * method creates its own DAL and helper objects, so nothing carries over from one call to the
 * next.
 */
namespace Evrenia.PayrollDAL.CustomeCode.TimeSlip
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Globalization;
    using System.Linq;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.GenericClassDAL;
    using Evrenia.FrameworkDAL.DTO.Event;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.PayrollDAL.Poco;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
    using Evrenia.PayrollDAL.DTO.TimeSlip;
    

    public class TimeSlipDAL : ITimeSlipDAL
    {
        #region DeleteTimeSlips(int TimeSlipId, LoginDTO loginDTO)
        /// <summary>
        /// Deletes the time slip with the given id inside its own unit of work and commits it. It
        /// returns true only on success. On any failure the work is rolled back, if the DAL was
        /// created, and the exception propagates, so false is never returned.
        /// </summary>
        public bool DeleteTimeSlips(int TimeSlipId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL LazyGenericDAL = null;
            try
            {
                LazyGenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                LazyGenericDAL.Delete<TimeSlip>(TimeSlipId, LoginDTO);
                LazyGenericDAL.Commit();
                return (true);
            }
            catch (Exception exception)
            {
                // The null check covers a failure in the DAL constructor itself, where there is
                // nothing to roll back.
                if (LazyGenericDAL != null) { LazyGenericDAL.Rollback(); }
                throw exception;
            }
            finally
            {
                LazyGenericDAL = null;
            }
        }
        #endregion DeleteTimeSlips(int TimeSlipId, LoginDTO loginDTO)

        #region GetTimeSlipReport(int PageNumber, int PageSize, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        /// <summary>
        /// Returns one page of joined time slip rows, with FirstNumber and MaxResult passed
        /// straight to the query as the page window. After the fetch each row gets display times, a
        /// status text and an official or personal duration. The per-employee count and total are
        /// computed from the rows of this page only, so an employee whose slips span several pages
        /// sees only this page's share.
        /// </summary>
        public List<TimeSlipReportDTO> GetTimeSlipReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL objCommon = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";
                // Every join is an equality in the where clause and so acts as an inner join. A
                // slip lacking any linked row is left out, for example one with no approver, no
                // admin reporting-to user, no functional reporting-to employee or no organization
                // unit. The leading 1=1 lets every following condition begin with and.
                Hql = @"Select 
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

                // The request criteria are applied first, then the login's own user criteria, so
                // both sets of conditions narrow the same query. Both calls must run before ORDER
                // BY is added, because the ordering clause is concatenated after whatever text
                // they return.
                Hql = GetTimeSlipAnalysisReport(Hql, CriteriaDTO, LoginDTO);

                Hql = GetTimeSlipAnalysisReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                Hql = Hql + " ORDER BY \r\n";

                // Sorts by newest slip date first, then employee name, then slip number.
                Hql += "timeslip.Date desc,employee.Name,timeslip.Number\r\n";

                List<TimeSlipReportDTO> TimeSlipReportDTOs;
                TimeSlipReportDTOs = GenericDAL.GetDistinctFieldsFromEachTableQuery<TimeSlipReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                for (int i = 0; i < TimeSlipReportDTOs.Count; i++)
                {
                    // Each raw value is converted to Int32 and passed to MinutesIntoTime to fill a
                    // separate display field. The raw duration is left as it is, because it is
                    // summed again for the employee totals below.
                    TimeSlipReportDTOs[i].TimeSlipTimeSlipCalStartTime = objCommon.MinutesIntoTime(Convert.ToInt32(TimeSlipReportDTOs[i].TimeSlipTimeSlipStartTime));
                    TimeSlipReportDTOs[i].TimeSlipTimeSlipCalEndTime = objCommon.MinutesIntoTime(Convert.ToInt32(TimeSlipReportDTOs[i].TimeSlipTimeSlipEndTime));
                    TimeSlipReportDTOs[i].TimeSlipCalDuration = objCommon.MinutesIntoTime(Convert.ToInt32(TimeSlipReportDTOs[i].TimeSlipDuration));

                    // Status codes 0 to 3 map to fixed texts. Any other value shows as Unknown
                    // rather than throwing.
                    switch (TimeSlipReportDTOs[i].Status)
                    {
                        case 0:
                            TimeSlipReportDTOs[i].StatusText = "Pending";
                            break;
                        case 1:
                            TimeSlipReportDTOs[i].StatusText = "Approved";
                            break;
                        case 2:
                            TimeSlipReportDTOs[i].StatusText = "Reasoned";
                            break;
                        case 3:
                            TimeSlipReportDTOs[i].StatusText = "Rejected";
                            break;
                        default:
                            TimeSlipReportDTOs[i].StatusText = "Unknown";
                            break;
                    }
                    // Type 0 counts the duration as official time, and any other type counts it as
                    // personal time. The unused side is the literal "0", not a formatted zero. The
                    // hh\:mm format shows only the hours within a day, so 90 minutes gives 01:30
                    // but 1500 minutes gives 01:00, because the whole day is not shown.
                    if (TimeSlipReportDTOs[i].TimeSlipType == 0)
                    {
                        TimeSlipReportDTOs[i].OfficialDuration = TimeSpan.FromMinutes(TimeSlipReportDTOs[i].TimeSlipDuration).ToString(@"hh\:mm");
                        TimeSlipReportDTOs[i].PersonalDuration = "0";
                    }
                    else
                    {
                        TimeSlipReportDTOs[i].OfficialDuration = "0";

                        TimeSlipReportDTOs[i].PersonalDuration = TimeSpan.FromMinutes(TimeSlipReportDTOs[i].TimeSlipDuration).ToString(@"hh\:mm");
                    }
                }


                // Grouping by employee and keeping the first row gives one representative for each
                // distinct employee id in the page. Only its EmployeeId is used below.
                List<TimeSlipReportDTO> UniqueTempTimeSlipReportDTOs = TimeSlipReportDTOs.GroupBy(
                   Current => new { Current.EmployeeId })
                   .Select(EmployeeRecords => EmployeeRecords.First()).ToList();

                for (int i = 0; i < UniqueTempTimeSlipReportDTOs.Count; i++)
                {
                    // Collects every row of the current employee. Records.Count becomes the number
                    // of slips, and their durations are summed next.
                    List<TimeSlipReportDTO> Records = TimeSlipReportDTOs.FindAll(delegate (TimeSlipReportDTO DTO)
                    {
                        return DTO.EmployeeId == UniqueTempTimeSlipReportDTOs[i].EmployeeId;
                    });
                    int TotalPermissionTime = 0;
                    for (int j = 0; j < Records.Count; j++)
                    {
                        TotalPermissionTime += Convert.ToInt32(Records[j].TimeSlipDuration);
                    }
                    // Writes the same count and total back onto each of that employee's rows, so
                    // every row carries the employee totals. Example: rows of 30 and 45 minutes
                    // give TotalNumberofPermission 2 and MinutesIntoTime(75) on both rows.
                    for (int j = 0; j < TimeSlipReportDTOs.Count; j++)
                    {
                        if (TimeSlipReportDTOs[j].EmployeeId == UniqueTempTimeSlipReportDTOs[i].EmployeeId)
                        {
                            TimeSlipReportDTOs[j].TotalNumberofPermission = Records.Count;
                            TimeSlipReportDTOs[j].TotalPermission = objCommon.MinutesIntoTime(TotalPermissionTime);
                        }
                    }
                }

                return TimeSlipReportDTOs;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                GenericDAL = null;
                objCommon = null;
            }
        }

        /// <summary>
        /// Maps report criteria field names to HQL paths that use the report query's aliases, then
        /// lets ApplyCriteria rewrite the query. A null criteria object returns the query
        /// unchanged. GetTimeSlipReport calls this twice, once for each criteria source.
        /// </summary>
        public string GetTimeSlipAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCommon = new CommonFunctionFrameDAL();
            try
            {
                if (!object.Equals(CriteriaDTO, null))
                {
                    string[,] CriteriaMapping = new string[,] {
                        {"EmployeeId", "timeslip.Employee.Id" },
                        { "DepartmentId","employee.Department.Id"},
                        { "BizTransactionId","timeslip.BizTransactionType.BIZTransaction.Id"},
                        { "BIZTransactionTypeId","timeslip.BizTransactionType.Id"},
                        { "BIZTransactionClassId","biztransactiontype.BIZTransactionTypeClassId"},
                        { "BIZTransactionSubClassId","biztransactiontype.BIZTransactionTypeSubClassId"},
                        { "ShiftId","timeslip.Shift.Id"},
                        { "PeriodId","timeslip.Period.Id"},
                        { "FromDocumentNumber","timeslip.Number"},
                        { "ToDocumentNumber" ,"timeslip.Number"},
                        { "Type" ,"timeslip.Type"},
                        { "OUId" ,"timeslip.OrganizationUnit.Id"},
                        {"EmployeeTypeId", "employee.EmployeeType.Id"},
                {"StaffTypeId", "employee.StaffType.Id"},
                {"PayGroupId", "employee.PayGroup.Id"},
                { "WorkTypeId", "employee.WorkType.Id"},
                { "WorkOUId", "employee.WorkOU.Id"},
                {"CodedefineId", "codedefine.Id"},
                { "TimeSlipStatus" ,"timeslip.Status"},

{"PeriodFromDate","timeslip.AttendanceDate"},
{"PeriodToDate","timeslip.AttendanceDate"},
{"CurrentOUId", "employee.CurrentOU.Id"},
                    };
                    Hql = objCommon.ApplyCriteria(Hql, CriteriaMapping, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                objCommon = null;
            }
        }
        #endregion GetTimeSlipReport(int PageNumber, int PageSize, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)

        /// <summary>
        /// Returns one page of time slips for a selection list. It filters by business transaction
        /// type, by optional employee and period criteria, and by free search text on number,
        /// employee code and employee name. Unlike the report it runs native SQL on table and
        /// column names, and it commits the lazy DAL after the read, rolling back if anything
        /// throws.
        /// </summary>
        public IEnumerable<TimeSlipPicklistDTO> GetTimeSlipSelectList(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL LazyGenericDAL = null;
            ICommonFunctionFrameDAL objCommon = new CommonFunctionFrameDAL();
            try
            {
                LazyGenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                string TimeSlipNumber = "";
                string TimeSlipEmployeeCode = "";
                string TimeSlipEmployeeName = "";
                // Stays -1 when no biztransactiontypeid criterion is given, and the query then
                // filters on type id -1.
                int TimeSlipBIZTransactionTypeId = -1;
                // Walks every section and every attribute. Field names match case-insensitively,
                // and when a name appears more than once the last value wins. A non-numeric
                // biztransactiontypeid makes Convert.ToInt32 throw.
                if (!object.Equals(CriteriaDTO, null))
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "number")
                            {
                                TimeSlipNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeecode")
                            {
                                TimeSlipEmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeename")
                            {
                                TimeSlipEmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "biztransactiontypeid")
                            {
                                TimeSlipBIZTransactionTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }

                string sql = "";
                LazyGenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // TYPE 0 is labelled On Duty and any other value Permission, which matches the
                // report's split that treats type 0 as official time.
                sql = @"select timeslip.TIMESLIPNUMBER as Number,
             timeslip.TIMESLIPID as Id,
             timeslip.ATTENDANCEDATE as AttendanceDate,
             employee.EMPLOYEECODE as EmployeeCode,
             employee.EMPLOYEENAME as EmployeeName,
             case timeslip.TYPE  when 0 then 'On Duty' else 'Permission' end as PermissionType
             from TTIMESLIP timeslip,MEMPLOYEE employee
		     Where timeslip.EMPLOYEEID=employee.EMPLOYEEID 
		     and timeslip.BIZTRANSACTIONTYPEID=:biztransactiontypeid
";
                // The transaction type id goes in through the named parameter, and the employee
                // and period criteria are added next. Both steps must come before the search text
                // and ORDER BY that are appended below, because each step builds on the text
                // returned by the one before.
                sql = objCommon.ChangedByNamedParam(sql, new string[] { "biztransactiontypeid" }, new object[] { TimeSlipBIZTransactionTypeId });
                sql = ApplyTimeSlipSelectList(sql, CriteriaDTO, LoginDTO);
                // Single quotes are doubled before the search text goes into the LIKE literals.
                // The three conditions are joined with OR, so one match is enough. An empty value
                // is left out of the OR, and when all three are empty every row matches. Rows with
                // TIMESLIPID -1 are excluded.
                bool NoSearchText = string.IsNullOrEmpty(TimeSlipNumber) && string.IsNullOrEmpty(TimeSlipEmployeeCode) && string.IsNullOrEmpty(TimeSlipEmployeeName);
                // With any search text the group starts at 1=0, so it is true only when one of the
                // added OR terms matches. Example: number "12" with an empty code and name gives
                // and (1=0 or timeslip.TIMESLIPNUMBER like'%12%').
                sql = sql + " and (" + (NoSearchText ? "1=1" : "1=0")
                   + (string.IsNullOrEmpty(TimeSlipNumber) ? "" : " or timeslip.TIMESLIPNUMBER like'%" + (TimeSlipNumber ?? "").Replace("'", "''") + "%'")
                   + (string.IsNullOrEmpty(TimeSlipEmployeeCode) ? "" : " or employee.EMPLOYEECODE like '%" + (TimeSlipEmployeeCode ?? "").Replace("'", "''") + "%'")
                   + (string.IsNullOrEmpty(TimeSlipEmployeeName) ? "" : " or employee.EMPLOYEENAME like '%" + (TimeSlipEmployeeName ?? "").Replace("'", "''") + "%'")
                   + ") and timeslip.TIMESLIPID<>-1  order by timeslip.TIMESLIPNUMBER desc";

                // FirstNumber and MaxResult give the page window, and rows come highest slip
                // number first.
                IEnumerable<TimeSlipPicklistDTO> TimeSlipPicklistDTOs =
                LazyGenericDAL.ExceuteSelectQueryEnum<TimeSlipPicklistDTO>(sql, LoginDTO, FirstNumber, MaxResult);


                LazyGenericDAL.Commit();

                return (TimeSlipPicklistDTOs);
            }
            catch (Exception exception)
            {
                if (LazyGenericDAL != null) { LazyGenericDAL.Rollback(); }
                throw exception;
            }
            finally
            {
                LazyGenericDAL = null;
                objCommon = null;
            }
        }
        /// <summary>
        /// Maps only EmployeeId and PeriodId, to native column names on the timeslip alias, because
        /// the picklist query works on table columns rather than HQL paths. Only these two criteria
        /// fields have a mapping here. A null criteria object leaves the SQL unchanged.
        /// </summary>
        public string ApplyTimeSlipSelectList(string sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCommon = new CommonFunctionFrameDAL();
            try
            {
                if (!object.Equals(CriteriaDTO, null))
                {

                    string[,] CriteriaMapping = new string[,] {
                                {"EmployeeId", "timeslip.EMPLOYEEID" },
                                {"PeriodId", "timeslip.PeriodId" }
                            };

                    sql = objCommon.ApplyCriteria(sql, CriteriaMapping, CriteriaDTO, LoginDTO);
                }
                return sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                objCommon = null;
            }
        }

        #region GetTimeSlipSummary(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)

        /// <summary>
        /// Returns time slip counts and hours per employee and per month for one business
        /// transaction class. The range is an attendance date range, for the given organization
        /// unit or the login's, and optionally for a single employee. A null criteria object throws
        /// NotFoundException. Criteria are read from the first section only, so at least one
        /// section must be present.
        /// </summary>
        public List<global::PayrollDAL.DTO.TimeSlip.TimeSlipSummaryDTO> GetTimeSlipSummary(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL LazyGenericDAL = null;
            ICommonFunctionFrameDAL objCommon = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";
                string ou = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string EmployeeId = "";

                LazyGenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                if (object.Equals(CriteriaDTO, null))
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                #region Get Values From CriteriaDTO's

                if (!object.Equals(CriteriaDTO, null))
                {
                    // Only SectionCriteriaList[0] is searched, unlike the picklist, which walks
                    // every section. A later match of the same field name overwrites an earlier
                    // one.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            ou = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                             // The criterion holds an epoch number that FromEpoch turns into a
                             // date. Formatting with dd/MMM/yyyy under the invariant culture keeps
                             // the month abbreviation in English whatever the server culture is.
                             PeriodFromDate = objCommon.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            PeriodToDate = objCommon.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                        {
                            EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                // If no OU is given in the criteria, the query falls back to the login's work OU.
                // An empty employee id is not given a fallback. The employee condition is then
                // left out below.
                if (ou == "")
                {
                    ou = Convert.ToString(LoginDTO.WorkOUId);                    
                }


                #endregion

                List<global::PayrollDAL.DTO.TimeSlip.TimeSlipSummaryDTO> _list = new List<global::PayrollDAL.DTO.TimeSlip.TimeSlipSummaryDTO>();

                // Counts and hours are grouped by employee and by the year and month of
                // TIMESLIPDATE, while the range filter uses ATTENDANCEDATE. DURATION is divided by
                // 60.0 so the sum keeps its fraction. Slips of 90 and 45 minutes give 2.25 hours
                // and BalanceHours 4 - 2.25 = 1.75, and two slips give BalanceTimes 2 - 2 = 0. The
                // balances drop below zero once the count passes 2 or the hours pass 4.
                Hql = @"select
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
                and (employee.EMPLOYEEID in (:employeeid))
                group by DATEPART(year, timeslip.TIMESLIPDATE), DATEPART(month, timeslip.TIMESLIPDATE), timeslip.EMPLOYEEID, employee.EMPLOYEECODE , employee.EMPLOYEENAME
                order by DATEPART(year, timeslip.TIMESLIPDATE), DATEPART(month, timeslip.TIMESLIPDATE)
";

                // Without an employee id the summary covers every employee, so the employee
                // condition is taken out of the query.
                if (string.IsNullOrWhiteSpace(EmployeeId))
                {
                    // The search text must match the query line exactly, including its spacing. If
                    // that line is edited, the Replace no longer finds it and the employee
                    // condition stays in the query.
                    Hql = Hql.Replace("and (employee.EMPLOYEEID in (:employeeid))", "");
                }

                // The OU and employee values pass through ToIdList, so only comma-separated whole
                // numbers reach the IN lists, while the dates go in as formatted text. The two
                // arrays are parallel, so a name and its value must stay at the same index.
                Hql = objCommon.ChangedByNamedParam(Hql, new string[] { "ouids", "periodfromdate", "periodtodate", "employeeid" }
                                                                , new object[] {ToIdList(ou),PeriodFromDate,PeriodToDate,ToIdList(EmployeeId)});

                // The cast requires ExceuteSelectQuery to return a List at run time; any other
                // IEnumerable type throws InvalidCastException.
                _list = (List<global::PayrollDAL.DTO.TimeSlip.TimeSlipSummaryDTO>)LazyGenericDAL.ExceuteSelectQuery<global::PayrollDAL.DTO.TimeSlip.TimeSlipSummaryDTO>(Hql, LoginDTO);

                return _list;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                LazyGenericDAL = null;
                objCommon = null;
            }
        }

        /// <summary>
        /// Normalizes a comma-separated id list: each part is trimmed, parsed as a 64-bit integer
        /// and written back in invariant form, so " 5, 07" becomes "5,7". Null, empty or whitespace
        /// input is returned as it is. A part that is empty or not a whole number, as in "5,,7",
        /// makes Convert.ToInt64 throw FormatException, and a value beyond the Int64 range throws
        /// OverflowException.
        /// </summary>
        private static string ToIdList(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
            return string.Join(",", value.Split(',')
                .Select(part => Convert.ToInt64(part.Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)));
        }
        #endregion
    }
}
