/*
 * Builds a per-employee attendance register from daily attendance rows, either as a page of report
 * rows or as a record count. GetAttendanceRegisterReport first reads the organisation unit and the
 * period bounds from the criteria. It then picks a wide pivot query or a count query and appends
 * an optional unit filter. The query text then passes through GetDailyAttendanceRegisterReport
 * twice (request criteria, then the user's criteria) and through ChangedByNamedParam with the
 * period and unit values. Grouping and ordering are appended last, and the query DAL built from
 * LoginDTO runs the query and commits.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;



using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using System.Transactions;

using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;


namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// With Count false, returns the report rows for the page given by FirstNumber and
        /// MaxResult. With Count true, returns one AttendanceRegisterDTO holding only
        /// NumberOfRecords. CriteriaDTO must not be null, and LoginDTO is dereferenced for its
        /// UserCriteriaDTO, so both are required.
        /// </summary>
        public List<AttendanceRegisterDTO> GetAttendanceRegisterReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Declared outside the try so the finally block can reach it; it stays null until the
            // criteria have been read.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            // Created first because the criteria loop needs FromEpoch, and ChangedByNamedParam is
            // used on the same object later.
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // All three filter values start empty. An absent criterion leaves its value empty:
                // for OUId that means no unit filter is added, and for the dates an empty string
                // is what ChangedByNamedParam receives.
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string OUId = "";
                // Only a non-null CriteriaDTO continues. Its SectionCriteriaList and every
                // AttributesCriteriaList must also be non-null, since their Count is read
                // directly.
                if (CriteriaDTO != null)
                {
                    // Every section and every attribute is scanned. When a field name appears more
                    // than once, the last match wins, because each hit overwrites the variable.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Names are compared after ToLower, so 'OUId', 'ouid' and 'OUID' all
                            // match. A null FieldName would throw here.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                // Convert.ToString turns a null FieldValue into an empty string,
                                // so a null unit value behaves like no unit filter. The value may
                                // hold several ids separated by commas; the filter step below
                                // splits them.
                                OUId = System.Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                // The value is read as a 64-bit number, passed to FromEpoch, and
                                // kept only as a yyyy-MM-dd string, so any time of day is dropped.
                                // A value that cannot convert to Int64 throws before any query is
                                // built.
                                PeriodFromDate = commonFunctionFrameDAL.FromEpoch(System.Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy-MM-dd");
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                // Same conversion for the upper bound. The subqueries compare
                                // ATTENDANCEDATE and detaildate against it with <=.
                                PeriodToDate = commonFunctionFrameDAL.FromEpoch(System.Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy-MM-dd");
                            }
                        }
                    }
                }
                else
                {
                    // A missing criteria object is rejected before the query DAL is created, so in
                    // this case the finally block only clears a null reference.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }

                // The query is assembled in a fixed order: base text, optional unit filter,
                // criteria text, named-value replacement, then group by and order by. Moving a
                // step after the group by would put its text into the wrong clause.
                var SQL = "";
                // Created only after the criteria are read, using the caller's LoginDTO. The same
                // object runs the query and commits below.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // Count false builds the report query. Its RN columns map each day to a display
                // code, and PREVIOUSDAYTYPE 2 or 9 gives '' before DAYTYPE is checked. Otherwise
                // DAYTYPE 0 or 6 gives '8.00', 1 or 5 gives '4.00', 2, 3 or 7 gives '0', 4 or 8
                // gives 'L', 10 gives 'HL', and anything else gives ''. Example: a day-3 row with
                // PREVIOUSDAYTYPE 9 and DAYTYPE 0 shows '' in R3, not '8.00'.
                if (!Count)
                {
                    // Rows are grouped per employee. Each max(case day(...) when n ...) column
                    // pivots day n into its own column, because rows on other days yield null and
                    // max skips nulls; if the period holds day n twice, the greater value wins.
                    // The sums weight DAYTYPE per row: for DAYTYPE 0, 0, 1, 5 with no
                    // PREVIOUSDAYTYPE of 2 or 9, TotalWorkedTime is 3.0000 and TTotalHours is
                    // 8+8+4+4 = 24. ESI counts the employee's 'ESI' rows in the period. WorkingDay
                    // sums calendar detail types 1 and 2 as 1 and 0.5, or is 0 without calendar
                    // rows.
                    SQL = @" Select
employee.employeeid,
employee.EMPLOYEECODE as EmployeeCode,
employee.EMPLOYEENAME as EmployeeName,
employee.ESINUMBER as EmployeeESINumber,
employee.PFNUMBER as EmployeePFNumber,
employee.DATEOFBIRTH as EmployeeDateOfBirth,
employee.DATEOFJOINING as EmployeeDateOfJoining,
case when employee.sex =0 then 'M' else 'F' end as Sex,
employee.DESIGNATIONID as DesignationId,
desigcm.GCMCODE as DesignationCode,
desigcm.GCMName as DesignationName,
employee.FATHERNAME as EmployeeFatherName,
employee.DEPARTMENTID as DepartmentId,
dept.DEPARTMENTCODE as DepartmentCode,
dept.DEPARTMENTNAME as DepartmentName,
max(case day(datetally.D) when 1 then left(datename(dw,datetally.D),3) end) as DayOfDate1,
max(case day(datetally.D) when 2 then left(datename(dw,datetally.D),3) end) as DayOfDate2,
max(case day(datetally.D) when 3 then left(datename(dw,datetally.D),3) end) as DayOfDate3,
max(case day(datetally.D) when 4 then left(datename(dw,datetally.D),3) end) as DayOfDate4,
max(case day(datetally.D) when 5 then left(datename(dw,datetally.D),3) end) as DayOfDate5,
max(case day(datetally.D) when 6 then left(datename(dw,datetally.D),3) end) as DayOfDate6,
max(case day(datetally.D) when 7 then left(datename(dw,datetally.D),3) end) as DayOfDate7,
max(case day(datetally.D) when 8 then left(datename(dw,datetally.D),3) end) as DayOfDate8,
max(case day(datetally.D) when 9 then left(datename(dw,datetally.D),3) end) as DayOfDate9,
max(case day(datetally.D) when 10 then left(datename(dw,datetally.D),3)end) as DayOfDate10,
max(case day(datetally.D) when 11 then left(datename(dw,datetally.D),3)end) as DayOfDate11,
max(case day(datetally.D) when 12 then left(datename(dw,datetally.D),3)end) as DayOfDate12,
max(case day(datetally.D) when 13 then left(datename(dw,datetally.D),3)end) as DayOfDate13,
max(case day(datetally.D) when 14 then left(datename(dw,datetally.D),3)end) as DayOfDate14,
max(case day(datetally.D) when 15 then left(datename(dw,datetally.D),3)end) as DayOfDate15,
max(case day(datetally.D) when 16 then left(datename(dw,datetally.D),3)end) as DayOfDate16,
max(case day(datetally.D) when 17 then left(datename(dw,datetally.D),3)end) as DayOfDate17,
max(case day(datetally.D) when 18 then left(datename(dw,datetally.D),3)end) as DayOfDate18,
max(case day(datetally.D) when 19 then left(datename(dw,datetally.D),3)end) as DayOfDate19,
max(case day(datetally.D) when 20 then left(datename(dw,datetally.D),3)end) as DayOfDate20,
max(case day(datetally.D) when 21 then left(datename(dw,datetally.D),3)end) as DayOfDate21,
max(case day(datetally.D) when 22 then left(datename(dw,datetally.D),3)end) as DayOfDate22,
max(case day(datetally.D) when 23 then left(datename(dw,datetally.D),3)end) as DayOfDate23,
max(case day(datetally.D) when 24 then left(datename(dw,datetally.D),3)end) as DayOfDate24,
max(case day(datetally.D) when 25 then left(datename(dw,datetally.D),3)end) as DayOfDate25,
max(case day(datetally.D) when 26 then left(datename(dw,datetally.D),3)end) as DayOfDate26,
max(case day(datetally.D) when 27 then left(datename(dw,datetally.D),3)end) as DayOfDate27,
max(case day(datetally.D) when 28 then left(datename(dw,datetally.D),3)end) as DayOfDate28,
max(case day(datetally.D) when 29 then left(datename(dw,datetally.D),3)end) as DayOfDate29,
max(case day(datetally.D) when 30 then left(datename(dw,datetally.D),3)end) as DayOfDate30,
max(case day(datetally.D) when 31 then left(datename(dw,datetally.D),3)end) as DayOfDate31,
max(case day(da.ATTENDANCEDATE) when 1 then da.ATTENDANCEDATE end)  as DATEValue1,
max(case day(da.ATTENDANCEDATE) when 2 then da.ATTENDANCEDATE end)  as DATEValue2,
max(case day(da.ATTENDANCEDATE) when 3 then da.ATTENDANCEDATE end)  as DATEValue3,
max(case day(da.ATTENDANCEDATE) when 4 then da.ATTENDANCEDATE end)  as DATEValue4,
max(case day(da.ATTENDANCEDATE) when 5 then da.ATTENDANCEDATE end)  as DATEValue5,
max(case day(da.ATTENDANCEDATE) when 6 then da.ATTENDANCEDATE end)  as DATEValue6,
max(case day(da.ATTENDANCEDATE) when 7 then da.ATTENDANCEDATE end)  as DATEValue7,
max(case day(da.ATTENDANCEDATE) when 8 then da.ATTENDANCEDATE end)  as DATEValue8,
max(case day(da.ATTENDANCEDATE) when 9 then da.ATTENDANCEDATE end)  as DATEValue9,
max(case day(da.ATTENDANCEDATE) when 10 then da.ATTENDANCEDATE end)  as DATEValue10,
max(case day(da.ATTENDANCEDATE) when 11 then da.ATTENDANCEDATE end)  as DATEValue11,
max(case day(da.ATTENDANCEDATE) when 12 then da.ATTENDANCEDATE end)  as DATEValue12,
max(case day(da.ATTENDANCEDATE) when 13 then da.ATTENDANCEDATE end)  as DATEValue13,
max(case day(da.ATTENDANCEDATE) when 14 then da.ATTENDANCEDATE end)  as DATEValue14,
max(case day(da.ATTENDANCEDATE) when 15 then da.ATTENDANCEDATE end)  as DATEValue15,
max(case day(da.ATTENDANCEDATE) when 16 then da.ATTENDANCEDATE end)  as DATEValue16,
max(case day(da.ATTENDANCEDATE) when 17 then da.ATTENDANCEDATE end)  as DATEValue17,
max(case day(da.ATTENDANCEDATE) when 18 then da.ATTENDANCEDATE end)  as DATEValue18,
max(case day(da.ATTENDANCEDATE) when 19 then da.ATTENDANCEDATE end)  as DATEValue19,
max(case day(da.ATTENDANCEDATE) when 20 then da.ATTENDANCEDATE end)  as DATEValue20,
max(case day(da.ATTENDANCEDATE) when 21 then da.ATTENDANCEDATE end)  as DATEValue21,
max(case day(da.ATTENDANCEDATE) when 22 then da.ATTENDANCEDATE end)  as DATEValue22,
max(case day(da.ATTENDANCEDATE) when 23 then da.ATTENDANCEDATE end)  as DATEValue23,
max(case day(da.ATTENDANCEDATE) when 24 then da.ATTENDANCEDATE end)  as DATEValue24,
max(case day(da.ATTENDANCEDATE) when 25 then da.ATTENDANCEDATE end)  as DATEValue25,
max(case day(da.ATTENDANCEDATE) when 26 then da.ATTENDANCEDATE end)  as DATEValue26,
max(case day(da.ATTENDANCEDATE) when 27 then da.ATTENDANCEDATE end)  as DATEValue27,
max(case day(da.ATTENDANCEDATE) when 28 then da.ATTENDANCEDATE end)  as DATEValue28,
max(case day(da.ATTENDANCEDATE) when 29 then da.ATTENDANCEDATE end)  as DATEValue29,
max(case day(da.ATTENDANCEDATE) when 30 then da.ATTENDANCEDATE end)  as DATEValue30,
max(case day(da.ATTENDANCEDATE) when 31 then da.ATTENDANCEDATE end)  as DATEValue31,
max(case day(da.ATTENDANCEDATE) when 1 then da.TEXTDAYTYPE end)  as DATE1,
max(case day(da.ATTENDANCEDATE) when 2 then da.TEXTDAYTYPE end)  as DATE2,
max(case day(da.ATTENDANCEDATE) when 3 then da.TEXTDAYTYPE end)  as DATE3,
max(case day(da.ATTENDANCEDATE) when 4 then da.TEXTDAYTYPE end)  as DATE4,
max(case day(da.ATTENDANCEDATE) when 5 then da.TEXTDAYTYPE end)  as DATE5,
max(case day(da.ATTENDANCEDATE) when 6 then da.TEXTDAYTYPE end)  as DATE6,
max(case day(da.ATTENDANCEDATE) when 7 then da.TEXTDAYTYPE end)  as DATE7,
max(case day(da.ATTENDANCEDATE) when 8 then da.TEXTDAYTYPE end)  as DATE8,
max(case day(da.ATTENDANCEDATE) when 9 then da.TEXTDAYTYPE end)  as DATE9,
max(case day(da.ATTENDANCEDATE) when 10 then da.TEXTDAYTYPE end)  as DATE10,
max(case day(da.ATTENDANCEDATE) when 11 then da.TEXTDAYTYPE end)  as DATE11,
max(case day(da.ATTENDANCEDATE) when 12 then da.TEXTDAYTYPE end)  as DATE12,
max(case day(da.ATTENDANCEDATE) when 13 then da.TEXTDAYTYPE end)  as DATE13,
max(case day(da.ATTENDANCEDATE) when 14 then da.TEXTDAYTYPE end)  as DATE14,
max(case day(da.ATTENDANCEDATE) when 15 then da.TEXTDAYTYPE end)  as DATE15,
max(case day(da.ATTENDANCEDATE) when 16 then da.TEXTDAYTYPE end)  as DATE16,
max(case day(da.ATTENDANCEDATE) when 17 then da.TEXTDAYTYPE end)  as DATE17,
max(case day(da.ATTENDANCEDATE) when 18 then da.TEXTDAYTYPE end)  as DATE18,
max(case day(da.ATTENDANCEDATE) when 19 then da.TEXTDAYTYPE end)  as DATE19,
max(case day(da.ATTENDANCEDATE) when 20 then da.TEXTDAYTYPE end)  as DATE20,
max(case day(da.ATTENDANCEDATE) when 21 then da.TEXTDAYTYPE end)  as DATE21,
max(case day(da.ATTENDANCEDATE) when 22 then da.TEXTDAYTYPE end)  as DATE22,
max(case day(da.ATTENDANCEDATE) when 23 then da.TEXTDAYTYPE end)  as DATE23,
max(case day(da.ATTENDANCEDATE) when 24 then da.TEXTDAYTYPE end)  as DATE24,
max(case day(da.ATTENDANCEDATE) when 25 then da.TEXTDAYTYPE end)  as DATE25,
max(case day(da.ATTENDANCEDATE) when 26 then da.TEXTDAYTYPE end)  as DATE26,
max(case day(da.ATTENDANCEDATE) when 27 then da.TEXTDAYTYPE end)  as DATE27,
max(case day(da.ATTENDANCEDATE) when 28 then da.TEXTDAYTYPE end)  as DATE28,
max(case day(da.ATTENDANCEDATE) when 29 then da.TEXTDAYTYPE end)  as DATE29,
max(case day(da.ATTENDANCEDATE) when 30 then da.TEXTDAYTYPE end)  as DATE30,
max(case day(da.ATTENDANCEDATE) when 31 then da.TEXTDAYTYPE end)  as DATE31,
max(case day(da.ATTENDANCEDATE) when 1 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R1,
max(case day(da.ATTENDANCEDATE) when 2 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R2,
max(case day(da.ATTENDANCEDATE) when 3 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R3,
max(case day(da.ATTENDANCEDATE) when 4 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R4,
max(case day(da.ATTENDANCEDATE) when 5 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R5,
max(case day(da.ATTENDANCEDATE) when 6 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R6,
max(case day(da.ATTENDANCEDATE) when 7 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R7,
max(case day(da.ATTENDANCEDATE) when 8 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R8,
max(case day(da.ATTENDANCEDATE) when 9 then case   when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R9,
max(case day(da.ATTENDANCEDATE) when 10 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R10,
max(case day(da.ATTENDANCEDATE) when 11 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R11,
max(case day(da.ATTENDANCEDATE) when 12 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R12,
max(case day(da.ATTENDANCEDATE) when 13 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R13,
max(case day(da.ATTENDANCEDATE) when 14 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R14,
max(case day(da.ATTENDANCEDATE) when 15 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R15,
max(case day(da.ATTENDANCEDATE) when 16 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R16,
max(case day(da.ATTENDANCEDATE) when 17 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R17,
max(case day(da.ATTENDANCEDATE) when 18 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R18,
max(case day(da.ATTENDANCEDATE) when 19 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R19,
max(case day(da.ATTENDANCEDATE) when 20 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R20,
max(case day(da.ATTENDANCEDATE) when 21 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R21,
max(case day(da.ATTENDANCEDATE) when 22 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R22,
max(case day(da.ATTENDANCEDATE) when 23 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R23,
max(case day(da.ATTENDANCEDATE) when 24 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R24,
max(case day(da.ATTENDANCEDATE) when 25 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R25,
max(case day(da.ATTENDANCEDATE) when 26 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R26,
max(case day(da.ATTENDANCEDATE) when 27 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R27,
max(case day(da.ATTENDANCEDATE) when 28 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R28,
max(case day(da.ATTENDANCEDATE) when 29 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R29,
max(case day(da.ATTENDANCEDATE) when 30 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R30,
max(case day(da.ATTENDANCEDATE) when 31 then case  when da.PREVIOUSDAYTYPE in(2,9) then '' when da.DAYTYPE in(0,6) then '8.00' when da.DAYTYPE in(1,5) then '4.00' when da.DAYTYPE in(2,3,7) then '0' when da.DAYTYPE in(4,8) then 'L' when da.DAYTYPE in(10) then 'HL' else '' end end)  as R31,
convert(decimal(18, 4) ,sum( case da.DAYTYPE when 0 then 1  when 1 then .5  when 5 then .5 else 0 end ) ) as TotalWorkedTime,
'8.00 am' as StartTime,
'5.00 pm' as EndTime,
'0.00'  as AbsentDays,
'1.00' as RestTime,
 convert(decimal(18, 4) ,sum(case when da.PREVIOUSDAYTYPE in(2,9) then 0 else case da.DAYTYPE when 0 then 1  when 5 then .5  when 1 then .5  end end ) ) as TPP,
  convert(decimal(18, 4) ,sum(case when da.PREVIOUSDAYTYPE in(2) then case when da.daytype IN (6,7) then 0 else 1 end else 0 end  ) ) as TWO,
  convert(decimal(18, 4) ,sum(case da.DAYTYPE when 3 then 1  when 6 then 1 when 7 then 1 else 0 end ) ) as TOH ,
 convert(decimal(18, 4) ,sum(case da.DAYTYPE when 4 then 1  when 5 then .5  when 10 then .5 when 14 then 1 else 0 end ))  as TLeave ,
 convert(decimal(18, 4) ,sum(case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end ) ) as TAbsent ,
  convert(decimal(18, 4) ,sum(case when da.PREVIOUSDAYTYPE in(9)  then  case when da.daytype IN (6,7) then 0 else 1 end else 0 end  ) ) as THoliday ,
 convert(decimal(18, 4) ,sum(case when (da.DAYTYPE >=0 and da.DAYTYPE<=14)  then 1 else 0 end ))  as TTotal,
 convert(decimal(18, 4), sum(case  when da.PREVIOUSDAYTYPE in(2,9)  then  0 else case when da.DAYTYPE in(0,6) then 1 else case when da.DAYTYPE in(1,5) then .5 else 0 end end end   )) as TTotalDays,
 convert(decimal(18, 4), sum(case  when da.PREVIOUSDAYTYPE in(2,9)  then  0 else case when da.DAYTYPE in(0,6) then 8 else case when da.DAYTYPE in(1,5) then 4 else 0 end end end   )) as  TTotalHours,
 convert(decimal(18, 4) ,sum(case WHEN da.DAYTYPE in (4,8,10 ) then 1 else CASE WHEN da.DAYTYPE in (1,5) Then .5 else 0 end  end  )) as TTotalLeaveDays 
, max(esi.con) as ESI
, currentou.organizationunitcode as CurrentOUCode,
 currentou.organizationunitname as CurrentOUName,
unit.gcmcode as UnitCode,
unit.gcmname as UnitName
, isnull(max(cd.WorkingDay), 0) as WorkingDay,
 case when employee.ESISTATUS=0 then 'Member' else 'Non Member' end as ESIStatus,
 case when employee.pfstatus=0 then 'Member' else 'Non Member' end as PFStatus,
 case when employee.ISESIAPPLICABLE=0 then 'Yes' else 'No' end as ESIApplicable,
 case when employee.ISPFAPPLICABLE=0 then 'Yes' else 'No' end as PFApplicable
from
DateTally datetally
left outer join TDAILYATTENDANCE Da  on(Da.ATTENDANCEDATE between datetally.D and datetally.D)
outer apply (
select count(DAILYATTENDANCEID) con from TDAILYATTENDANCE where 1=1  
   and TEXTDAYTYPE in ('ESI')
   and EMPLOYEEID=da.employeeid
   and ATTENDANCEDATE >=':periodfromdate' 
   and ATTENDANCEDATE <=':periodtodate' 
   group by EMPLOYEEID
)esi
left outer join MLEAVE leave on( da.LEAVEID=leave.LEAVEID)
left outer join mEmployee employee on(da.EmployeeId =employee.EMPLOYEEID ),
MGCM desigcm,MDEPARTMENT dept
 ,MORGANIZATIONUNIT ou
outer apply(
select
sum(case cd.deTAILTYPE when 1.0 then 1 when 2.0 then .5 else 0.0 end )WorkingDay
from
mcalendar c, mcalendardetail cd
where 1=1
and ou.calendarid=c.calendarid
and c.calendarid= cd.calendarid
and cd.detaildate >=':periodfromdate' and detaildate <= ':periodtodate'
)cd
,morganizationunit currentou,mgcm unit
where  1=1
and employee.WORKOUID=ou.OUID 
and unit.gcmid=employee.unitid
 and employee.DESIGNATIONID=desigcm.GCMID
and employee.DEPARTMENTID=dept.DEPARTMENTID
and employee.employeeid<>-1
 and currentou.ouid=employee.currentouid
and datetally.D>=Da.ATTENDANCEDATE
and datetally.D<=Da.ATTENDANCEDATE
";
                }
                else
                {
                    // The count query keeps the report's joins and where conditions but drops the
                    // pivot columns and both outer apply blocks. Those blocks return at most one
                    // row per outer row, so both queries match the same rows. The between and the
                    // two where comparisons keep only DateTally dates equal to an attendance date.
                    // Rows lacking a matching employee, designation, department, work unit,
                    // current unit or unit record drop out, and employeeid -1 is excluded.
                    SQL = @" Select
count(da.DAILYATTENDANCEID) as EmployeeId
from
DateTally datetally
left outer join TDAILYATTENDANCE Da  on(Da.ATTENDANCEDATE between datetally.D and datetally.D)
left outer join MLEAVE leave on( da.LEAVEID=leave.LEAVEID)
left outer join mEmployee employee on(da.EmployeeId =employee.EMPLOYEEID ),
MGCM desigcm,MDEPARTMENT dept
 ,MORGANIZATIONUNIT ou
,morganizationunit currentou,mgcm unit
where 1=1
and employee.WORKOUID=ou.OUID 
and unit.gcmid=employee.unitid
 and employee.DESIGNATIONID=desigcm.GCMID
and employee.DEPARTMENTID=dept.DEPARTMENTID
and employee.employeeid<>-1
 and currentou.ouid=employee.currentouid
and datetally.D>=Da.ATTENDANCEDATE
and datetally.D<=Da.ATTENDANCEDATE
";
                }
                // An empty OUId adds no unit filter. The appended text starts on its own line,
                // because each query literal ends with a line break.
                if (OUId != "")
                {
                    // Each comma-separated piece is trimmed and kept only if it parses as a long.
                    // For '12, x ,7' the appended text is 'and da.OUId IN(12,7)'. The filter tests
                    // the attendance row's unit, not the employee's unit.
                    SQL += "and da.OUId IN(" + string.Join(",", OUId.Split(',').Select(o => o.Trim()).Where(o => long.TryParse(o, out long ouIdValue))) + ")";
                }

                // The request criteria and the query so far go to
                // GetDailyAttendanceRegisterReport, and its returned string replaces SQL. This
                // runs before the group by is appended, so anything it adds sits ahead of the
                // grouping.
                SQL = GetDailyAttendanceRegisterReport(SQL, CriteriaDTO, LoginDTO);
                // Runs the same method again with the user's own criteria from LoginDTO, after the
                // request criteria. LoginDTO is dereferenced here, so it must not be null.
                SQL = GetDailyAttendanceRegisterReport(SQL, LoginDTO.UserCriteriaDTO, LoginDTO);


                // Names and values are parallel arrays: index 0 pairs periodfromdate with
                // PeriodFromDate, and so on. Reordering one array without the other would pair the
                // wrong values.
                string[] stringArr = new string[3] { "periodfromdate", "periodtodate", "ouid" };
                // OUId goes in as the raw criteria string, not the filtered id list used in the IN
                // clause.
                object[] dateArr = new object[3] { PeriodFromDate, PeriodToDate, OUId };
                // The ESI and calendar subqueries contain :periodfromdate and :periodtodate
                // markers. ChangedByNamedParam receives the query with these name and value pairs,
                // and its returned string becomes the query.
                SQL = commonFunctionFrameDAL.ChangedByNamedParam(SQL, stringArr, dateArr);

                // Grouping is appended only now, after all where text, since SQL requires where
                // conditions before group by.
                SQL += @" group by 
";
                // Every non-aggregated employee, designation, department and unit column in the
                // select list must appear here, or SQL Server rejects the query. The count query
                // gets the same list, so it also yields one row per employee group rather than a
                // single total row.
                SQL += @"employee.employeeid,employee.EMPLOYEECODE, employee.EMPLOYEENAME,employee.ESINUMBER,employee.PFNUMBER ,employee.DATEOFBIRTH,employee.DATEOFJOINING,employee.sex,employee.DESIGNATIONID ,desigcm.GCMCODE ,desigcm.GCMName,employee.FATHERNAME ,employee.DEPARTMENTID ,dept.DEPARTMENTCODE ,dept.DEPARTMENTNAME,employee.SORTORDER,currentou.organizationunitcode,currentou.organizationunitname,unit.gcmcode,unit.gcmname,employee.ESISTATUS,employee.pfstatus,employee.ISESIAPPLICABLE,employee.ISPFAPPLICABLE
";


                // Ordering comes last, after grouping, as SQL requires.
                SQL += @" order by 
";
                // Rows are sorted by employee code, then by name, before the select call receives
                // the page bounds.
                SQL += @"employee.EMPLOYEECODE,employee.EMPLOYEENAME
";

                // This branch must match the one that chose the query text, since the count query
                // selects only a count column.
                if (!Count)
                {
                    // FirstNumber and MaxResult are passed through with the ordered query as the
                    // page bounds.
                    var Ret = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<AttendanceRegisterDTO>(SQL, LoginDTO, FirstNumber, MaxResult);
                    // Commit is reached only after the select returns; if the select throws, the
                    // catch rethrows without committing.
                    GenericLazyLoadingFrameDAL.Commit();
                    return Ret;
                }
                else
                {
                    // The count path returns a list with exactly one DTO, whose only value set
                    // here is NumberOfRecords.
                    var RetList = new List<AttendanceRegisterDTO>();
                    AttendanceRegisterDTO Ret = new AttendanceRegisterDTO();
                    // TotalCountSql receives the full grouped count query text, with false as its
                    // third argument.
                    var count = GenericLazyLoadingFrameDAL.TotalCountSql(SQL, LoginDTO, false);
                    Ret.NumberOfRecords = count;
                    RetList.Add(Ret);
                    GenericLazyLoadingFrameDAL.Commit();
                    return RetList;
                }
            }
            catch (System.Exception e)
            {
                // Every exception leaves the method through this rethrow, including the
                // NotFoundException above and conversion errors from the criteria loop.
                throw e;
            }
            finally
            {
                // Runs on success and failure alike. GenericLazyLoadingFrameDAL is still null here
                // when the criteria check threw.
                GenericLazyLoadingFrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
    }
}
