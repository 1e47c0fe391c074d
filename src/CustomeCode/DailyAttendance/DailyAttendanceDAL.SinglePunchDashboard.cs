/*
 * Builds attendance-exception queries for a dashboard, runs them and returns the rows as a JSON
 * string. GetSingleAttendancePunchDashboard reads the period dates, OU list, type and dtotype from
 * the first criteria section, then opens a session and picks the SQL from type and dtotype. Each
 * select passes through ApplySinglePunchDashboardReport twice, first with the request's criteria
 * and then with the user's own criteria, and then through named-placeholder substitution before it
 * runs. With dtotype "0" it runs up to three separate queries and serializes them into one object.
 * Otherwise it runs one paged query, which is a union for type 0 and a two-step temp-table query
 * for type 4, and it closes the session on both success and failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using System.Dynamic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using ExceptionHandlers = Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using System.Data;
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Type selects the report: 0 is the union of four selects, 1 is uninformed leave, 2 is
        /// single punch, 3 is not enough minutes, 4 is leave taken in the current pay period
        /// grouped per employee, and 5 is shift mismatch. Other values throw on the paged path.
        /// With dtotype "0", Type -1 fills all three lists and any type other than -1 to 3 returns
        /// empty lists. FirstNumber and MaxResult page only the non-"0" path.
        /// </summary>
        public string GetSingleAttendancePunchDashboard(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            // This one helper handles epoch conversion, placeholder substitution and JSON
            // serialization for every step below.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            // It stays null until the criteria have been read, so the catch block can tell whether
            // a session exists to close.
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            try
            {
                // Sql starts as a single space. Only the Type 0 branch appends to it; every other
                // branch overwrites it.
                string Sql = " ";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string OUId = "";
                string replacefilter = "";
                // Type defaults to 0 when no "type" criterion is given, so an unspecified type
                // yields the four-part union.
                int Type = 0;
                // DTOType defaults to "1", which picks the single paged query rather than the
                // three-list object.
                string DTOType = "1";


                // A null criteria object is rejected before any session exists. The loop below
                // also reads SectionCriteriaList[0], so at least one section is required.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionHandlers.ExceptionMessages.UNID0077);
                }

                // Names are compared in lower case, so "PeriodFromDate" and "periodfromdate" both
                // match. If a name repeats, a later date, type or dtotype overwrites the earlier
                // one, while each ouid entry appends another filter clause.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        // The epoch value is converted to a date and formatted as yyyy/MM/dd with
                        // the invariant culture, so the separators don't depend on the server's
                        // locale. periodtodate is handled the same way.
                        PeriodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        PeriodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid")
                    {
                        OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        long OUIdPart;
                        // Each comma-separated part is trimmed and kept only if it parses as a
                        // long. For example, "12, x ,7" becomes "12,7", so nothing else from the
                        // value reaches the SQL text.
                        string SafeOUIds = string.Join(",", OUId.Split(',').Select(s => s.Trim()).Where(s => long.TryParse(s, out OUIdPart)));
                        // The clause uses the a alias, which is tdailyattendance. It reaches the
                        // queries only as the value bound to the name "replacefilter" in each
                        // substitution below.
                        replacefilter = replacefilter + " and  a.ouid in(" + SafeOUIds + ")";
                    }

                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type")
                    {
                        // Convert.ToInt32 throws on a non-numeric value. No session exists yet at
                        // this point, so the catch block only rethrows.
                        Type = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "dtotype")
                    {
                        DTOType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                }
                // One session serves every query of the request. This matters for Type 4, whose
                // second statement must see the #temp table made by the first.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);


                string Result = "";
                // This path returns early with an object holding three lists. A list stays empty
                // when Type doesn't select it; for example, Type 2 fills only SinglePunchArray.
                if (DTOType == "0")
                {
                    SingleAttendancePunchDashboard obj = new SingleAttendancePunchDashboard();
                    List<UnInformedLeaveDashboardDTO> data = new List<UnInformedLeaveDashboardDTO>();
                    // Uninformed-leave rows have the absent-leave id, in time equal to out time
                    // and both zero, and a previous day type of 0 or 6.
                    if (Type == -1 || Type == 1)
                    {
                        //To Get the UnInformed Leave
                        Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,a.employeeid as EmployeeId,'' as InTime,'' as OutTime,'' as WOHrs,'UnInformed Leave' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                                from tdailyattendance a , memployee b,
                                MOULEVELSETTING ou
                                where 
                                a.employeeid = b.employeeid
                                and a.LEAVEID =ou.ABSENTLEAVEID 
                                and a.intime = a.outtime 
                                and a.intime =0 
                                and a.previousdaytype in(0,6)
                                and b.workouid = ou.ouid ";
                        // The request's criteria go first and the user's criteria from LoginDTO
                        // second. ApplySinglePunchDashboardReport returns Sql unchanged when a
                        // criteria object is null.
                        Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                        Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        string[] PropertyNameType = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                        Object[] ObjectValueArray = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                        // The :type placeholder that fills the ReportType column is among the
                        // names bound here, to Type, so each row carries the requested type.
                        Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType, ObjectValueArray);
                        // Queries on this path run through ExceuteSelectQuery with no paging
                        // arguments.
                        data = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<UnInformedLeaveDashboardDTO>(Sql, LoginDTO);
                    }
                    List<SinglePunchArrayDashboardDTO> data1 = new List<SinglePunchArrayDashboardDTO>();
                    // Single-punch rows have in time equal to out time but above zero, meaning
                    // only one time was recorded.
                    if (Type == -1 || Type == 2)
                    {
                        //To Get the Single Punch
                        Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,
                            EmployeeCode,
                            EmployeeName, 
                            a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime,'' as OutTime,'' as WOHrs , 'Single Punch' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from
                            tdailyattendance  a ,
                             memployee b,
                            MOULEVELSETTING ou  
                             where
                             a.employeeid = b.employeeid 
                             and a.LEAVEID =ou.ABSENTLEAVEID 
                            and a.intime = a.outtime 
                            and a.intime >0 
                            and a.previousdaytype in(0,6)
                            and b.workouid = ou.ouid 
                            ";
                        Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                        Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        string[] PropertyNameType = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                        Object[] ObjectValueArray = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                        Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType, ObjectValueArray);
                        data1 = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<SinglePunchArrayDashboardDTO>(Sql, LoginDTO);
                    }
                    List<NotEnoughMinutesDashboardDTO> data2 = new List<NotEnoughMinutesDashboardDTO>();
                    // Not-enough-minutes rows have in time different from out time and in time
                    // above zero. The query also returns worked hours as WOHrs.
                    if (Type == -1 || Type == 3)
                    {
                        //To Get the Not Enough Minutes
                        Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,
                        a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime, [dbo].Minutestoduration(outtime) as OutTime , 
                            [dbo].Minutestoduration(workedhours) as WOHrs,'Not Enough Minutes' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from tdailyattendance a , memployee b,
                            MOULEVELSETTING ou  
                            where
                            a.employeeid = b.employeeid
                            and a.LEAVEID =ou.ABSENTLEAVEID  
                            and a.intime <> a.outtime 
                            and a.intime >0 
                            and a.previousdaytype in(0,6)  
                        and b.workouid = ou.ouid 
                            ";
                        Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                        Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        string[] PropertyNameType = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                        Object[] ObjectValueArray = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                        Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType, ObjectValueArray);
                        data2 = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<NotEnoughMinutesDashboardDTO>(Sql, LoginDTO);
                    }
                    obj.UnInformedLeave = data;
                    obj.SinglePunchArray = data1;
                    obj.NotEnoughMinutesDashboard = data2;
                    // The three lists are serialized together into one JSON object.
                    Result = CommonFunctionFrameDAL.SerializeJosn(obj);
                    // The close is needed here because this early return skips the close at the
                    // end of the method.
                    GenericNhibernateLazyLoadingFrameDAL.CloseConnection();
                    return Result;
                }
                // Four selects are joined with union all. Each select has the same twelve columns
                // in the same order, which union all requires.
                if (Type == 0)
                {
                    Sql = Sql + @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,a.employeeid as EmployeeId,'' as InTime,'' as OutTime,'' as WOHrs,'UnInformed Leave' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from tdailyattendance a , memployee b,
                            MOULEVELSETTING ou
                            where 
                            a.employeeid = b.employeeid
                            and a.LEAVEID =ou.ABSENTLEAVEID 
                            and a.intime = a.outtime 
                            and a.intime =0 
                            and a.previousdaytype in(0,6)
                            and b.workouid = ou.ouid 
                            ";
                    // Criteria and substitution run right after each select is appended, so each
                    // call receives the whole text built so far, including earlier union parts.
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType, ObjectValueArray);

                    // The union keyword is added only after the preceding select has had its
                    // criteria and substitution applied.
                    Sql = Sql + @"union all
                            ";

                    Sql = Sql + @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,
                            EmployeeCode,
                            EmployeeName, 
                            a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime,'' as OutTime,'' as WOHrs , 'Single Punch' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from
                            tdailyattendance  a ,
                             memployee b,
                            MOULEVELSETTING ou  
                             where
                             a.employeeid = b.employeeid 
                             and a.LEAVEID =ou.ABSENTLEAVEID 
                            and a.intime = a.outtime 
                            and a.intime >0 
                            and a.previousdaytype in(0,6)
                            and b.workouid = ou.ouid 
                            ";
                    // The same two criteria passes are repeated for the second select, on the
                    // combined text.
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType1 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray1 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType1, ObjectValueArray1);
                    Sql = Sql + @"union all
                            ";

                    Sql = Sql + @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,
                        a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime, [dbo].Minutestoduration(outtime) as OutTime , 
                            [dbo].Minutestoduration(workedhours) as WOHrs,'Not Enough Minutes' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from tdailyattendance a , memployee b,
                            MOULEVELSETTING ou  
                            where
                            a.employeeid = b.employeeid
                            and a.LEAVEID =ou.ABSENTLEAVEID  
                            and a.intime <> a.outtime 
                            and a.intime >0 
                            and a.previousdaytype in(0,6)  
                        and b.workouid = ou.ouid 
                            ";
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType2 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray2 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType2, ObjectValueArray2);

                    Sql = Sql + @"union all
                            ";

                    // The fourth part takes days whose leave id is not the absent leave and whose
                    // DAYTYPE is 10. It has no in-time or out-time condition and carries the same
                    // Not Enough Minutes label as the third part.
                    Sql = Sql + @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,
                        a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime, [dbo].Minutestoduration(outtime) as OutTime , 
                            [dbo].Minutestoduration(workedhours) as WOHrs,'Not Enough Minutes' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from tdailyattendance a , memployee b,
                            MOULEVELSETTING ou  
                            where
                            a.employeeid = b.employeeid
                            and a.LEAVEID <> ou.ABSENTLEAVEID  
                           and a.DAYTYPE =10 
                            and a.previousdaytype in(0,6)  
                        and b.workouid = ou.ouid 
                            ";
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType3 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray3 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType3, ObjectValueArray3);

                }
                else if (Type == 1)
                {
                    //To Get the UnInformed Leave
                    Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,a.employeeid as EmployeeId,'' as InTime,'' as OutTime,'' as WOHrs,'UnInformed Leave' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                                from tdailyattendance a , memployee b,
                                MOULEVELSETTING ou
                                where 
                                a.employeeid = b.employeeid
                                and a.LEAVEID =ou.ABSENTLEAVEID 
                                and a.intime = a.outtime 
                                and a.intime =0 
                                and a.previousdaytype in(0,6)
                                and b.workouid = ou.ouid 
                                ";
                    // Types 1, 2 and 3 each run one of the union's selects on its own, with the
                    // same criteria and substitution steps.
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType, ObjectValueArray);
                }
                else if (Type == 2)
                {
                    //To Get the Single Punch
                    Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,
                            EmployeeCode,
                            EmployeeName, 
                            a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime,'' as OutTime,'' as WOHrs , 'Single Punch' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from
                            tdailyattendance  a ,
                             memployee b,
                            MOULEVELSETTING ou  
                             where
                             a.employeeid = b.employeeid 
                             and a.LEAVEID =ou.ABSENTLEAVEID 
                            and a.intime = a.outtime 
                            and a.intime >0 
                            and a.previousdaytype in(0,6)
                            and b.workouid = ou.ouid 
                            ";
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType3 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray3 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType3, ObjectValueArray3);

                }
                else if (Type == 3)
                {
                    //To Get the Not Enough Minutes
                    Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,
                        a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime, [dbo].Minutestoduration(outtime) as OutTime , 
                            [dbo].Minutestoduration(workedhours) as WOHrs,'Not Enough Minutes' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num 
                            from tdailyattendance a , memployee b,
                            MOULEVELSETTING ou  
                            where
                            a.employeeid = b.employeeid
                            and a.LEAVEID =ou.ABSENTLEAVEID  
                            and a.intime <> a.outtime 
                            and a.intime >0 
                            and a.previousdaytype in(0,6)  
                        and b.workouid = ou.ouid 
                            ";
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType3 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray3 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType3, ObjectValueArray3);

                }
                else if (Type == 4)
                {
                    // First pass for Type 4. It copies leave rows for the open pay period into the
                    // session temp table #temp. Only dates before today count. The pay period is
                    // the row of PERIODTYPE 0 whose date range contains today. It applies when its
                    // APPLICABLEPAYCONFIGIDS list holds the employee's pay configuration id, or
                    // when it equals '-1'.
                    Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,
                        a.employeeid as EmployeeId,
                        [dbo].Minutestoduration(intime) as InTime, [dbo].Minutestoduration(outtime) as OutTime ,
                        [dbo].Minutestoduration(workedhours) as WOHrs,'Leave Taken' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber
                        into #temp
                        from tdailyattendance a , memployee b,
                        MOULEVELSETTING ou,MPAYCONFIGURATION  d,MPAYPERIOD e  
                         where 1=1
                         and a.employeeid = b.employeeid
                         and ou.OUID=a.OUID
                         and a.LEAVEID =ou.ABSENTLEAVEID
                         and a.previousdaytype = 0 
                         and b.PAYCONFIGURATIONID=d.PAYCONFIGURATIONID
                         and  (','+e.APPLICABLEPAYCONFIGIDS+',' like '%,'+cast(d.PAYCONFIGURATIONID as varchar(20)) +',%' or e.APPLICABLEPAYCONFIGIDS='-1')
                         and  cast( GETDATE()  as date) between  e.FROMDATE and e.TODATE
                         and e.PERIODTYPE=0
                         and a.attendancedate >= e.FROMDATE
                         and a.attendancedate <=e.TODATE
                         and a.ATTENDANCEDATE<cast( GETDATE()  as date) 
                        ";
                    // The OU join here is on the attendance row's OUID, not the employee's work
                    // OU, so an OUId criterion mapped to ou.ouid filters by that value.
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType3 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray3 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType3, ObjectValueArray3);
                    // ExceuteQuery runs the into #temp statement without reading rows. A local
                    // temp table lives only in the session that created it, so the read below must
                    // use this same session.
                    GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(Sql, LoginDTO);
                    // The second pass groups #temp per employee. Num counts the employee's rows,
                    // and AttendanceDates joins their dates: rows D1 and D2 give ", D1, D2" from
                    // FOR XML PATH, and STUFF removes the first two characters to leave "D1, D2"
                    // with Num 2. max() picks these per-employee values, which are the same on
                    // every row of the group. This pass applies no criteria; its :type is replaced
                    // by the shared substitution after the branches.
                    Sql = @"select
                     max(attdt.AttendanceDates) AttendanceDate, 
                     a.EMPLOYEECODE AS EmployeeCode,
                     a.EMPLOYEENAME as EmployeeName,
                     a.EMPLOYEEID as EmployeeId,
                     a.Type  as Type ,
                     a.ReportType as ReportType,
                     MailId as MailId, 
                     MobileNumber as MobileNumber,
                     max(vv.Num) Num 
                      from #temp a
                      outer apply (select count(*)Num from #temp where EmployeeId=a.EmployeeId)vv
                      outer apply (select  STUFF(( SELECT ', ' + AttendanceDate
                                    FROM #temp
                                    WHERE EmployeeId=a.EmployeeId
                                    FOR XML PATH(''),TYPE)
                                    .value('.','NVARCHAR(MAX)'),1,2,'') AS AttendanceDates)attdt
                      where 1=1
                      group by a.EMPLOYEECODE,a.EMPLOYEENAME,a.Type  , MailId,  MobileNumber,a.EMPLOYEEID,a.ReportType
                    ";
                }
                else if (Type == 5)
                {
                    // Type 5 lists days on which the worked shift differs from the planned shift.
                    // A PREVIOUSSHIFTID of -1 is excluded. It left joins MOULEVELSETTING on the
                    // employee's work OU, so a criterion mapped to the ou alias has a table here.
                    Sql = @"select CONVERT(varchar,Attendancedate,6) as AttendanceDate,EmployeeCode,EmployeeName,
                        a.employeeid as EmployeeId, 
                            [dbo].Minutestoduration(intime) as InTime, [dbo].Minutestoduration(outtime) as OutTime , 
                            [dbo].Minutestoduration(workedhours) as WOHrs,'Not Enough Minutes' as Type,:type as ReportType,b.PRIMARYEMAILID as MailId,b.SECONDARYMOBILE as MobileNumber,0 as Num, 
s.SHIFTDESCRIPTION as ActualShift,
ps.SHIFTDESCRIPTION as PlannedShift,m.departmentcode as DepartmentCode,m.departmentname as DepartmentName 
                            from tdailyattendance a , memployee b left join MOULEVELSETTING ou on b.workouid = ou.ouid,
mshift s,
mshift ps,mdepartment m
                            where
                            a.employeeid = b.employeeid
and a.shiftid=s.shiftid
and a.PREVIOUSSHIFTID=ps.shiftid
and  previousshiftid <> -1 
and a.PREVIOUSSHIFTID<>a.shiftid
and b.departmentid=m.departmentid
";
                    // The mdepartment join adds DepartmentCode and DepartmentName, which no other
                    // type returns. The same two criteria passes and substitution then follow.
                    Sql = ApplySinglePunchDashboardReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySinglePunchDashboardReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    string[] PropertyNameType3 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                    Object[] ObjectValueArray3 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                    Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType3, ObjectValueArray3);
                }
                else
                {
                    // On this path, values other than 0 to 5, including -1, end here. The session
                    // already exists, so the catch block closes it before rethrowing.
                    throw new MethodNotAllowedException("Type is not correct");
                }
                // This last substitution reaches the Type 4 aggregate query, whose :type was not
                // replaced in its own branch. Text from the other branches passes through it a
                // second time.
                string[] PropertyNameType73 = { "periodfromdate", "periodtodate", "replacefilter", "ouid", "type", "dtotype" };
                Object[] ObjectValueArray73 = { PeriodFromDate, PeriodToDate, replacefilter, LoginDTO.WorkOUId, Type, DTOType };
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, PropertyNameType73, ObjectValueArray73);
                // ExceuteSelectQuerySameSession reuses the session that made #temp, and
                // FirstNumber and MaxResult page the returned rows.
                var DashboardData = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<SingleAttendancePunchDashboard>(Sql, LoginDTO, FirstNumber, MaxResult);

                // The paged rows are serialized as a JSON array of SingleAttendancePunchDashboard
                // objects.
                Result = CommonFunctionFrameDAL.SerializeJosn(DashboardData);
                // On success the connection closes only after serialization; on failure the catch
                // block closes it.
                GenericNhibernateLazyLoadingFrameDAL.CloseConnection();

                return Result;
            }
            catch (Exception ex)
            {
                // The session is closed only if it was created. Failures before it is created leave
                // nothing to close.
                if (GenericNhibernateLazyLoadingFrameDAL != null)
                {
                    // This is reached for failures after the session was opened, such as SQL
                    // errors or the invalid-type exception.
                    GenericNhibernateLazyLoadingFrameDAL.CloseConnection();
                }
                // The caught exception object is rethrown, so callers receive the same exception
                // type, such as NotFoundException or MethodNotAllowedException.
                throw ex;
            }
            finally
            {
                // The finally block clears both references on every exit, including the early
                // return of the dtotype "0" path.
                CommonFunctionFrameDAL = null;
                GenericNhibernateLazyLoadingFrameDAL = null;
            }

        }

        /// <summary>
        /// Maps criterion names to columns and passes them to ApplyCriteria. Any query given to it
        /// must define the aliases a, b and ou for the mapped columns; every query in this method
        /// does.
        /// </summary>
        public string ApplySinglePunchDashboardReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null criteria object leaves Sql unchanged, so the caller can pass
                // LoginDTO.UserCriteriaDTO without checking it.
                if (CriteriaDTO != null)
                {
                    // The left column is the criterion name and the right is the column it applies
                    // to. Both period names map to a.attendancedate, so the from and to bounds act
                    // on the same date. OUId maps to ou.ouid, while the parsed ouid list in the
                    // caller filters a.ouid.
                    string[,] Criterias = new string[,] {
                    {"PeriodFromDate","a.attendancedate"},
                    {"PeriodToDate","a.attendancedate"},
                    {"EmployeeId","a.EmployeeId"},
                    {"PAYCONFIGURATIONID","b.PAYCONFIGURATIONID"},
                    {"PAYGROUPID","b.PAYGROUPID"},
                    {"UNITID","b.UNITID"},
                    {"EMPLOYEETYPEID","b.EMPLOYEETYPEID"},
                    {"OUId","ou.ouid"},
                    {"CurrentOUId","b.CurrentOUId"},
                 };
                    // The result of ApplyCriteria replaces Sql and is returned to the caller,
                    // which then runs placeholder substitution on it.
                    Sql = ICommonFunctionFrameDAL.ApplyCriteria(Sql, Criterias, CriteriaDTO, LoginDTO);

                }
                return Sql;
            }
            catch (Exception Ex)
            {
                // Any failure in ApplyCriteria propagates to the caller, whose catch block closes
                // the session.
                throw Ex;
            }
            finally
            {
                // The helper reference is cleared on every exit, as in the caller.
                ICommonFunctionFrameDAL = null;
            }
        }

    }
}
