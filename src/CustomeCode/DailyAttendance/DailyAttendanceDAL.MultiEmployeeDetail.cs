/*
 * Builds and runs SQL for a daily attendance register covering many employees of the login's work
 * organization unit. It returns either one page of rows or a single total count.
 * GetDailyAttendanceMultiEmployeeDetail reads its switches from the criteria: single punch, error
 * log mode, period dates and error log ids. It then runs RunErrorLog on one GenericDAL session,
 * where that branch needs it. Next it narrows a fixed base query with the request criteria, the
 * user's own criteria and the :ouid parameter, then executes and commits.
 * GetDailyAttendanceRegisterNewReport only appends employee-column criteria to a query text
 * supplied by the caller.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.PayrollDAL.DTO.DailyAttendance;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL
    {
        /// <summary>
        /// Returns the caller's query with criteria conditions added through
        /// CommonFunc.ApplyCriteria, or unchanged when CriteriaDTO is null. The query must alias
        /// the employee table as "employee", because every mapped column is written against that
        /// alias.
        /// </summary>
        public string GetDailyAttendanceRegisterNewReport(string Hql, Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunc = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each pair maps a criteria attribute name to the column it filters. For
                    // example, a criterion named "OUId" becomes a condition on employee.WORKOUID,
                    // and "DevisionId" targets employee.DIVISIONID.
                    string[,] AttributeValues = { 
                    { "EmployeeId", "employee.EMPLOYEEID" }, { "OUId", "employee.WORKOUID" }, { "DepartmentId", "employee.DEPARTMENTID" }
                    , { "WorkTypeId", "employee.WORKTYPEID" }, { "StaffTypeId", "employee.STAFFTYPEID" }, { "DevisionId", "employee.DIVISIONID" }
                    , {"EmployeeTypeId","employee.EMPLOYEETYPEID"},{"CurrentOUId","employee.CurrentOUId"}};
                    Hql = CommonFunc.ApplyCriteria(Hql, AttributeValues, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunc = null;
            }
        }
        /// <summary>
        /// With Count false, returns one page of attendance rows, starting at FirstNumber and
        /// holding at most MaxResult rows, each with its error logs attached. With Count true, the
        /// paging arguments are unused and the result is a one-element list whose only item carries
        /// the total in Count.
        /// </summary>
        public IList<DailyAttendanceLoadFromPunchDTO> GetDailyAttendanceMultiEmployeeDetail(Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO, int FirstNumber, int MaxResult, Boolean Count = false)
        {
            IGenericLazyLoadingFrameDAL GenericDAL = null;
            ICommonFunctionFrameDAL CommonFunc = new CommonFunctionFrameDAL();
            ICommonFunctionFrameDAL CommonFunc1 = new CommonFunctionFrameDAL();
            IList<DailyAttendanceLoadFromPunchDTO> DailyAttendanceLoadFromPunchDTOs = new List<DailyAttendanceLoadFromPunchDTO>();
            List<DailyAttendanceErrorLogDTO> DailyAttendanceErrorLogDTOs = new List<DailyAttendanceErrorLogDTO>();
            List<DailyAttendanceLoadFromPunchDTO> DailyAttendanceLoadFromPunchDTOs1 = new List<DailyAttendanceLoadFromPunchDTO>();
            try
            {
                if (!Count)
                {
                    // -1 means the criterion was not supplied. SinglePunch and WithErrorLog keep
                    // -1 when no matching attribute is found.
                    int SinglePunch = -1;
                    int WithErrorLog = -1;
                    string FromDate = "";
                    string ToDate = "";
                    string ErrorLogIds = "";

                    if (CriteriaDTO != null)
                    {
                        // Field names are matched case-insensitively, and a later attribute with
                        // the same name overwrites an earlier one. A null FieldValue converts to 0
                        // under Convert.ToInt32, so a "singlepunch" attribute with no value still
                        // turns the single-punch filter on.
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                        {
                            for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                            {
                                if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "singlepunch")
                                {
                                    SinglePunch = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                                }
                                if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "witherrorlog")
                                {
                                    WithErrorLog = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                                }
                                if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                                {
                                    // The period value is an epoch number, turned into a DateTime
                                    // by FromEpoch. It is then written as day, three-letter
                                    // English month and four-digit year using the invariant
                                    // culture, so the text does not depend on the server's locale.
                                    FromDate = CommonFunc.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

                                }
                                if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                                {
                                    ToDate = CommonFunc.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "errorlogids")
                                {
                                    ErrorLogIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                                }
                            }

                        }
                    }
                    // One GenericDAL is used for the error log run, the error log read and the
                    // main select. The main query reads the #FINALATTENDANCE temp table, which SQL
                    // Server keeps visible only within one session.
                    GenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                    // In the list branch both dates are needed whatever the WithErrorLog value,
                    // because the error log is always run here.
                    if (FromDate == "" || ToDate == "")
                    {
                        throw new MethodNotAllowedException("From Date and To Date must be given for errorlog..");
                    }

                    RunErrorLog(FromDate, ToDate, LoginDTO, GenericDAL, -1);
                    // The returned list is cast to List so that FindAll can be used when error
                    // logs are attached to rows further down.
                    DailyAttendanceErrorLogDTOs = (List<DailyAttendanceErrorLogDTO>)GetErorLogFromTemp(GenericDAL, ErrorLogIds, LoginDTO);
                    string HqlMain = "";
                    // OUTER APPLY with TOP(1) takes at most one error row per employee and
                    // attendance date, picking the lowest ErrorLogId. ISNULL turns "no error" into
                    // -1, -1 and an empty name. The other tables are inner-joined, so an
                    // attendance row missing any of its worktype, leave, shift, employee type,
                    // unit or department matches is dropped. The :replaceerrorlog token must be
                    // replaced before execution.
                    HqlMain = @"Select 
dailyatt.DAILYATTENDANCEID as DailyAttendanceId,
dailyatt.AttendanceDate as DailyAttendanceAttendanceDate,
dailyatt.EmployeeId as EmployeeId,
employee.EmployeeCode as EmployeeCode,
employee.EmployeeName as EmployeeName,
dailyatt.ShiftId as ShiftId,
dailyatt.ShiftId as ShiftId,
shift.ShiftCode as ShiftCode,
shift.SHIFTDESCRIPTION as ShiftDescription,
dailyatt.DayType as DailyAttendanceDayType,
dailyatt.LeaveId as LeaveId,
lv.LEAVECODE as LeaveCode,
lv.LEAVENAME as LeaveName,
dailyatt.InTime as DailyAttendanceInTime,
dailyatt.OutTime as DailyAttendanceOutTime,
dailyatt.WorkedHours as DailyAttendanceWorkedHours,
dailyatt.EarlyIn as DailyAttendanceEarlyIn,
dailyatt.EarlyOut as DailyAttendanceEarlyOut,
dailyatt.ShortHours as DailyAttendanceShortHours,
dailyatt.ExtraHours as DailyAttendanceExtraHours,
dailyatt.OtHours as DailyAttendanceOtHours,
dailyatt.OtFactorHours as DailyAttendanceOverTimeFactorHours,
dailyatt.Remarks as DailyAttendanceRemarks,
dailyatt.ShiftMins as DailyAttendanceShiftMins,
dailyatt.BusHours as DailyAttendanceBusHours,
dailyatt.PerHours as DailyAttendancePerHours,
dailyatt.DepartmentId as DepartmentId,
dep.DepartmentCode as DepartmentCode,
dep.DepartmentName as DepartmentName,
dailyatt.WorkTypeId as WorkTypeId,
worktype.GCMCODE as WorkTypeCode,
worktype.GCMNAME as WorkTypeName,
--dailyatt.EmployeeLocationName as DailyAttendanceLocation,
dailyatt.LateIn as DailyAttendanceLateIn,
dailyatt.LateOut as DailyAttendanceLateOut,
dailyatt.ReasonId as ReasonId,
--dailyatt.ReasonCode as ReasonCode,
--dailyatt.ReasonName as ReasonName,
dailyatt.IsManualInTime as DailyAttendanceIsManualInTime,
dailyatt.IsManualOutTime as DailyAttendanceIsManualOutTime,
dailyatt.IsManualDayType as DailyAttendanceIsManualDayType,
dailyatt.Version as DailyAttendanceVersion,
dailyatt.PreviousDayType as DailyAttendancePreviousDayType,
EMPTYPE.GCMNAME AS EmployeeWorkTypeName,
OU.ORGANIZATIONUNITNAME as OuName,
ISNULL(err.ERRORLOGID,-1) as ErrorLogId,
ISNULL(err.ERRORLOGCODE,-1) as ErrorLogCode,
ISNULL(err.ERRORLOGNAME,'') as ErrorLogName,
case dailyatt.daytype
when 0 then 'FullWorkingDay'
when 1 then 'HalfWorking' 
when 2 then 'WeeklyOff' 
when 3 then 'Others' 
when 4 then 'Leave' 
when 5 then 'HalfWorking-Half Leave' 
when 6 then 'CompensateWorking' 
when 7 then 'CompensateOff' 
when 8 then 'Absent' 
when 9 then 'Holiday' 
when 10 then 'Half Leave-Half Absent' 
when 11 then 'CompHalfWorking-Half Leave' 
when 12 then 'CompHalfWorking-Half Absent' 
when 13 then 'Resigned' 
when 14 then 'Two Half Leaves' 
end as DayTypeText
from 
    TDAILYATTENDANCE dailyatt outer apply(select top(1) aaa.ErrorLogId,bbb.GCMCODE as ErrorLogCode,bbb.GCMName as ErrorLogName from #FINALATTENDANCE aaa, MGCM bbb where aaa.ERRORLOGID=bbb.GCMID and aaa.ERRORLOGID<>-1 and aaa.EMployeeid=dailyatt.employeeid and aaa.ATTENDANCEDATE=dailyatt.ATTENDANCEDATE :replaceerrorlog order by  dailyatt.ATTENDANCEDATE asc,aaa.ErrorLogId) err,MGCM worktype,MEMPLOYEE employee,MLEAVE lv,MSHIFT shift,MGCM EMPTYPE,MORGANIZATIONUNIT OU,MDEPARTMENT dep 
where  1=1
 and dailyatt.WorkTypeId=worktype.GCMID 
 and employee.EmployeeId=dailyatt.EmployeeId
 and lv.LEAVEID=dailyatt.LEAVEID
 AND employee.EMPLOYEETYPEID=EMPTYPE.GCMID
 AND dailyatt.OUID=OU.OUID
 and dailyatt.DEPARTMENTID=dep.DEPARTMENTID
and dailyatt.SHIFTID=shift.SHIFTID and dailyatt.OUID=:ouid
";
                    // Only ids that parse as long are kept. For example, "12, x ,7" yields "12,7",
                    // and the APPLY then considers only those error log ids.
                    if (ErrorLogIds != "")
                    {
                        List<string> SafeErrorLogIds = new List<string>();
                        foreach (string ErrorLogId in ErrorLogIds.Split(','))
                        {
                            long ParsedErrorLogId;
                            if (long.TryParse(ErrorLogId.Trim(), out ParsedErrorLogId))
                            {
                                SafeErrorLogIds.Add(ParsedErrorLogId.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            }
                        }
                        HqlMain = HqlMain.Replace(":replaceerrorlog", " and aaa.ERRORLOGID in(" + string.Join(",", SafeErrorLogIds) + ")");
                    }
                    else
                    {
                        // With no ids given, the token is removed so that every error log id other
                        // than -1 qualifies.
                        HqlMain = HqlMain.Replace(":replaceerrorlog", "");
                    }

                    // -1 adds no filter. 1 keeps only rows with no matched error. Any other value,
                    // such as 0 or 2, keeps only rows that have one.
                    if (WithErrorLog == -1)
                    {

                    }
                    else if (WithErrorLog == 1)
                    {
                        HqlMain = HqlMain + "\r\n and err.ErrorLogId IS NULL";
                    }
                    else
                    {
                        HqlMain = HqlMain + "\r\n and err.ErrorLogId IS NOT NULL";
                    }
                    string[] Name2 = { "ouid" }; //Named Parmeter Array, should be seperate
                    object[] Value2 = { LoginDTO.WorkOUId }; //Named Parmeter Array, should be seperate
                    // The request criteria are applied first, then the logged-in user's own
                    // criteria, while the WHERE clause is still open. :ouid is replaced with the
                    // login's WorkOUId only after both, so that any text those calls add is also
                    // covered.
                    HqlMain = ApplyDailyMultilEmployeeDetail(HqlMain, CriteriaDTO, LoginDTO);
                    HqlMain = ApplyDailyMultilEmployeeDetail(HqlMain, LoginDTO.UserCriteriaDTO, LoginDTO);
                    HqlMain = CommonFunc.ChangedByNamedParam(HqlMain, Name2, Value2);
                    // Any supplied value other than -1, including 0, restricts rows to days where
                    // in time equals out time.
                    if (SinglePunch != -1)
                    {
                        HqlMain = HqlMain + " and dailyatt.INTIME=dailyatt.OUTTIME \r\n";
                    }
                    // ORDER BY is appended last because every filter must come before it in the
                    // text. Ordering by date and then employee code keeps paging stable across
                    // pages.
                    HqlMain = HqlMain + " order by \r\n";
                    HqlMain=HqlMain+ "   dailyatt.AttendanceDate,employee.EmployeeCode \r\n";
                    // Executes on the same session as RunErrorLog, so #FINALATTENDANCE is still
                    // available, and returns only the requested page.
                    DailyAttendanceLoadFromPunchDTOs = GenericDAL.ExceuteSelectQuerySameSession<DailyAttendanceLoadFromPunchDTO>(HqlMain, LoginDTO, FirstNumber, MaxResult);

                    // Converts the minute values to the display fields InTimeInHrs and
                    // OutTimeInHrs for each row on the page.
                    for (int i = 0; i < DailyAttendanceLoadFromPunchDTOs.Count; i++)
                    {
                        DailyAttendanceLoadFromPunchDTOs[i].InTimeInHrs = CommonFunc.MinutesIntoTime(DailyAttendanceLoadFromPunchDTOs[i].DailyAttendanceInTime);
                        DailyAttendanceLoadFromPunchDTOs[i].OutTimeInHrs = CommonFunc.MinutesIntoTime(DailyAttendanceLoadFromPunchDTOs[i].DailyAttendanceOutTime);
                        if (WithErrorLog != 1)
                        {

                            // Attaches every error log entry with the same employee and attendance
                            // date. This is skipped when WithErrorLog is 1, because those rows
                            // were chosen for having no matched error.
                            DailyAttendanceLoadFromPunchDTOs[i].DailyAttendanceErrorLogDTOs = DailyAttendanceErrorLogDTOs.FindAll(delegate (DailyAttendanceErrorLogDTO DTO) { return DTO.EmployeeId == DailyAttendanceLoadFromPunchDTOs[i].EmployeeId && DTO.AttendanceDate == DailyAttendanceLoadFromPunchDTOs[i].DailyAttendanceAttendanceDate; });

                        }

                    }
                    GenericDAL.Commit();
                }
                else
                {
                    // The count branch parses the same criteria. Unlike the list branch, it can
                    // run without dates when no error log filter is requested.
                    string Hql = "";
                    GenericDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                    int SinglePunch = -1;
                    int WithErrorLog = -1;
                    string FromDate = "";
                    string ToDate = "";
                    string ErrorLogIds = "";
                    if (CriteriaDTO != null)
                    {
                        for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                        {
                            for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                            {
                                string FieldName = CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower();
                                var FieldValue = CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue;
                                if (FieldName == "singlepunch")
                                {
                                    SinglePunch = Convert.ToInt32(FieldValue);
                                }
                                if (FieldName == "witherrorlog")
                                {
                                    WithErrorLog = Convert.ToInt32(FieldValue);
                                }
                                if (FieldName == "periodfromdate")
                                {
                                    FromDate = CommonFunc.FromEpoch(Convert.ToInt64(FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                if (FieldName == "periodtodate")
                                {
                                    ToDate = CommonFunc.FromEpoch(Convert.ToInt64(FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                }
                                if (FieldName == "errorlogids")
                                {
                                    ErrorLogIds = Convert.ToString(FieldValue);
                                }
                            }
                        }
                    }
                    // Dates are checked and the error log is run only here, so a plain count
                    // touches no temp table.
                    if (WithErrorLog != -1)
                    {
                        if (FromDate == "" || ToDate == "")
                        {
                            throw new MethodNotAllowedException("From Date and To Date must be given for errorlog..");
                        }
                        RunErrorLog(FromDate, ToDate, LoginDTO, GenericDAL, -1);
                    }




                    // This count joins the same tables as the list query and applies the same
                    // SinglePunch, WithErrorLog and error-id filters. The error log is only run
                    // when the WithErrorLog filter needs it.
                    Hql = @"Select 
COUNT(*)
from  
    TDAILYATTENDANCE dailyatt,MGCM worktype,MEMPLOYEE employee,MLEAVE lv,MSHIFT shift,MGCM EMPTYPE,MORGANIZATIONUNIT OU,MDEPARTMENT dep 
where  1=1
 AND employee.EMPLOYEETYPEID=EMPTYPE.GCMID
 AND dailyatt.OUID=OU.OUID
 and dailyatt.DEPARTMENTID=dep.DEPARTMENTID
 and dailyatt.WorkTypeId=worktype.GCMID 
 and employee.EmployeeId=dailyatt.EmployeeId
 and lv.LEAVEID=dailyatt.LEAVEID
and dailyatt.SHIFTID=shift.SHIFTID and dailyatt.OUID=:ouid
";
                    string[] Name2 = { "ouid" }; //Named Parmeter Array, should be seperate
                    object[] Value2 = { LoginDTO.WorkOUId }; //Named Parmeter Array, should be seperate
                    Hql = ApplyDailyMultilEmployeeDetail(Hql, CriteriaDTO, LoginDTO);
                    Hql = ApplyDailyMultilEmployeeDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Hql = CommonFunc.ChangedByNamedParam(Hql, Name2, Value2);
                    // NOT EXISTS for WithErrorLog 1 and EXISTS otherwise mirror the list branch's
                    // err.ErrorLogId IS NULL and IS NOT NULL tests, using the same join conditions
                    // and id list.
                    if (WithErrorLog != -1)
                    {
                        string ErrorLogFilter = "";
                        // Ids are parsed the same way as in the list branch, and an empty
                        // ErrorLogIds leaves the filter text empty.
                        if (ErrorLogIds != "")
                        {
                            List<string> SafeErrorLogIds = new List<string>();
                            foreach (string ErrorLogId in ErrorLogIds.Split(','))
                            {
                                long ParsedErrorLogId;
                                if (long.TryParse(ErrorLogId.Trim(), out ParsedErrorLogId))
                                {
                                    SafeErrorLogIds.Add(ParsedErrorLogId.ToString(System.Globalization.CultureInfo.InvariantCulture));
                                }
                            }
                            ErrorLogFilter = " and aaa.ERRORLOGID in(" + string.Join(",", SafeErrorLogIds) + ")";
                        }
                        Hql = Hql + "\r\n and " + (WithErrorLog == 1 ? "NOT " : "") + "EXISTS(select 1 from #FINALATTENDANCE aaa, MGCM bbb where aaa.ERRORLOGID=bbb.GCMID and aaa.ERRORLOGID<>-1 and aaa.EMployeeid=dailyatt.employeeid and aaa.ATTENDANCEDATE=dailyatt.ATTENDANCEDATE" + ErrorLogFilter + ")";
                    }
                    // Appended after the named parameter substitution, just as in the list branch,
                    // giving the same single-punch condition.
                    if (SinglePunch != -1)
                    {
                        Hql = Hql + " and dailyatt.INTIME=dailyatt.OUTTIME \r\n";
                    }
                    // The count runs on the session that ran RunErrorLog, so the EXISTS clause can
                    // read #FINALATTENDANCE.
                    int TotalRow = GenericDAL.TotalCountSql(Hql, LoginDTO, true);
                    // The total is returned inside an otherwise empty DTO, so both branches share
                    // one return type.
                    DailyAttendanceLoadFromPunchDTO DailyAttendanceLoadFromPunchDTO = new DailyAttendanceLoadFromPunchDTO();
                    DailyAttendanceLoadFromPunchDTO.Count = TotalRow;
                    DailyAttendanceLoadFromPunchDTOs.Add(DailyAttendanceLoadFromPunchDTO);
                    GenericDAL.Commit();
                }
                // In both branches the session is committed before this return.
                return DailyAttendanceLoadFromPunchDTOs;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Clearing the locals here does not affect the caller. The returned list reference
                // is already taken when finally runs, so the caller still receives the list.
                CommonFunc1 = null;
                CommonFunc = null;
                CommonFunc1 = null;
                DailyAttendanceLoadFromPunchDTOs = null;
                DailyAttendanceErrorLogDTOs = null;
            }
        }
    }
}
