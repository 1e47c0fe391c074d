/*
 * Builds and runs a month-grid attendance report that turns each employee's daily attendance rows
 * into one row. That row has a column per day of the month for weekday, day status, shift, in and
 * out values, late-in, early-out, overtime, the pihours value and previous in and out values, plus
 * period totals and weighted day-type counts. The caller's criteria are scanned for an ouid
 * filter, which is cleaned and appended to a hand-assembled SQL string. Two criteria passes and a
 * named-parameter substitution then rewrite that string before grouping and ordering are added.
 * With Count false the query runs paged through a lazy-loading session, each numeric value gets a
 * display companion, and the session is committed; with Count true only a record count comes back
 * in a one-item list. Any failure rolls back the session if it exists and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        #region Provisional Attendance Report
        /// <summary>
        /// Returns one report row per employee, or a count wrapper when Count is true. FirstNumber
        /// and MaxResult go straight to the paged executor and play no part in the count path.
        /// CriteriaDTO must not be null: it is the only source of the ouid filter, and a null value
        /// ends the method with a NotFoundException before any session is opened. LoginDTO supplies
        /// both the session context and a second criteria set, UserCriteriaDTO, which is applied
        /// after the caller's own criteria, so a null LoginDTO cannot get past that second pass.
        /// </summary>
        public List<DailyAttendanceDetailHoursReportDTO> GetDailyAttendanceDetailHoursReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, FrameworkDAL.DTO.Login.LoginDTO LoginDTO, bool Count = false)
        {
            // Starts as null so the catch block can tell whether the session was ever created. It
            // is built only after criteria validation and cleaning, so a NotFoundException for
            // missing criteria reaches the catch with nothing to roll back.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            // Serves two jobs in this method. It substitutes the ouid named parameter into the
            // finished query text on both paths. On the list path it also turns every numeric
            // per-day and total value into its display form through MinutesIntoTime.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Used only in the Count branch, where TotalCountSql receives the finished query text
            // to produce a record count. The list path never touches it, and the finally block
            // drops the reference on both paths.
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            // Everything from criteria parsing to the final commit sits inside one try. A failure
            // at any stage, including the display conversions that run after the query has
            // returned, therefore reaches the same rollback and rethrow.
            try
            {
                // The query text is assembled piece by piece here and later replaced wholesale by
                // new builders holding rewritten text. Appends made after those rewrites land on
                // the rewritten version, which is why grouping and ordering are added only at the
                // end.
                StringBuilder SelectQuery = new StringBuilder();
                // An empty string means no usable ouid criterion was found. The filter clause
                // further down is appended only when this value is still non-empty after cleaning,
                // so an empty value leaves attendance from every unit in the report.
                string OuId = "";
                // Default comparator for the ouid clause. With In, a cleaned value such as 12,15
                // becomes Da.OUId In (12,15), which accepts rows from either unit. Only a NotEqual
                // criterion replaces this default.
                string SqlComparator = "In";
                // A null criteria object is treated as an error rather than as a request for an
                // unfiltered report, so no path builds a query without first scanning criteria.
                if (CriteriaDTO != null)
                {
                    // Every section and every attribute in it is visited. The scan does not stop
                    // at the first match, so when several attributes name ouid, the last one
                    // visited supplies the value that is kept.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        // Attributes are read by index on each pass. FieldName has ToLower called
                        // on it directly, so each attribute in every section must carry a non-null
                        // field name for the scan to finish.
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // The comparison lowercases the field name first, so OUID, OuId and
                            // ouid all select this branch, while any other field name is ignored
                            // by this method and left to the criteria passes further down.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                // Convert.ToString turns a null FieldValue into an empty string. A
                                // present but empty ouid attribute therefore leaves the filter
                                // off, exactly as if no ouid attribute existed.
                                OuId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                                // Only the NotEqual operation changes the comparator. Once
                                // switched to <> it is never set back. With two ouid attributes
                                // where the first is NotEqual and the second is not, the clause
                                // still uses <> together with the second attribute's value.
                                if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].OperationType == CriteriaDTO.OperationType.NotEqual)
                                {
                                    // With a single unit, a cleaned value of 7 yields Da.OUId <>
                                    // (7), which keeps attendance rows from every unit except 7.
                                    SqlComparator = "<>";
                                }
                            }
                        }

                    }
                }
                else
                {
                    // Thrown inside the try, so it passes through the catch. No session exists
                    // yet, so nothing is rolled back and the exception continues to the caller.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }
                // Regex.Replace rejects a null input, so the cleaning step is guarded here. OuId
                // arrives from either its initial empty string or Convert.ToString.
                if (OuId != null)
                {
                    // Removes every character except digits, commas and hyphens before the value
                    // is pasted into the SQL text. For example, a raw value with spaces such as
                    // 12, 15 becomes 12,15, and a value like 3;x becomes 3. A value made only of
                    // other characters cleans down to an empty string, which then skips the filter
                    // clause entirely.
                    OuId = Regex.Replace(OuId, @"[^0-9,\-]", "");
                }
                // The session is opened only after criteria have been validated and cleaned. It is
                // created even when Count is true, although only the list path commits it.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // Clears the builder before the SELECT text is written. It is still empty at this
                // point, so the call simply ensures the statement starts fresh.
                SelectQuery.Clear();
                // Each fragment ends in a carriage return and line feed, which keeps whitespace
                // between tokens when the pieces are joined and keeps the generated statement
                // readable when logged or inspected.
                SelectQuery.Append("Select\r\n");
                // The first block selects per-employee identity columns. Every non-aggregated
                // column listed here must also appear in the group by list appended later, or the
                // database rejects the statement.
                SelectQuery.Append("ou.ORGANIZATIONUNITCODE as OUCode,\r\n");
                SelectQuery.Append("ou.ORGANIZATIONUNITNAME as OUName,\r\n");
                // This column has no alias and is returned under its own name, employeeid. Unlike
                // the aliased columns around it, the name depends on the column name itself.
                SelectQuery.Append("employee.employeeid,\r\n");
                SelectQuery.Append("employee.EMPLOYEECODE as EmployeeCode,\r\n");
                SelectQuery.Append("employee.EMPLOYEENAME as EmployeeName,\r\n");
                // Any sex value other than 0, including NULL, falls into the else branch and shows
                // Female, because a comparison with NULL is never true.
                SelectQuery.Append("case when employee.sex=0 then 'Male' else 'Female'end  as EmployeeSex,\r\n");
                SelectQuery.Append("employee.ESINUMBER as EmployeeESINumber,\r\n");
                SelectQuery.Append("employee.PFNUMBER as EmployeePFNumber,\r\n");
                SelectQuery.Append("employee.DATEOFBIRTH as EmployeeDateOfBirth,\r\n");
                // Designation and department ids come back alongside their codes and names from
                // the joined master tables. A row survives only when both lookups match in the
                // where clause.
                SelectQuery.Append("employee.DESIGNATIONID as DesignationId,\r\n");
                SelectQuery.Append("desigcm.GCMCODE as DesignationCode,\r\n");
                SelectQuery.Append("desigcm.GCMName as DesignationName,\r\n");
                SelectQuery.Append("employee.FATHERNAME as EmployeeFatherName,\r\n");
                SelectQuery.Append("employee.DEPARTMENTID as DepartmentId,\r\n");
                SelectQuery.Append("dept.DEPARTMENTCODE as DepartmentCode,\r\n");
                SelectQuery.Append("dept.DEPARTMENTNAME as DepartmentName,\r\n");
                // DayOfDate1 to DayOfDate31 turn the date tally into weekday labels. For each row,
                // day() picks the one column whose number equals the day of month, datename(dw)
                // gives the weekday name in the session language, and left keeps three letters.
                // The other thirty CASE branches yield NULL, which max ignores, so a row dated on
                // the 5th fills only DayOfDate5, with a value such as Wed. Days with no surviving
                // row stay NULL.
                SelectQuery.Append("max(case day(datetally.D) when 1 then left(datename(dw,datetally.D),3) end) as DayOfDate1,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 2 then left(datename(dw,datetally.D),3) end) as DayOfDate2,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 3 then left(datename(dw,datetally.D),3) end) as DayOfDate3,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 4 then left(datename(dw,datetally.D),3) end) as DayOfDate4,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 5 then left(datename(dw,datetally.D),3) end) as DayOfDate5,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 6 then left(datename(dw,datetally.D),3) end) as DayOfDate6,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 7 then left(datename(dw,datetally.D),3) end) as DayOfDate7,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 8 then left(datename(dw,datetally.D),3) end) as DayOfDate8,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 9 then left(datename(dw,datetally.D),3) end) as DayOfDate9,\r\n");
                // From day 10 on these fragments have no space before end. The closing parenthesis
                // already separates the tokens, so the SQL parses the same as the earlier lines.
                SelectQuery.Append("max(case day(datetally.D) when 10 then left(datename(dw,datetally.D),3)end) as DayOfDate10,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 11 then left(datename(dw,datetally.D),3)end) as DayOfDate11,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 12 then left(datename(dw,datetally.D),3)end) as DayOfDate12,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 13 then left(datename(dw,datetally.D),3)end) as DayOfDate13,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 14 then left(datename(dw,datetally.D),3)end) as DayOfDate14,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 15 then left(datename(dw,datetally.D),3)end) as DayOfDate15,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 16 then left(datename(dw,datetally.D),3)end) as DayOfDate16,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 17 then left(datename(dw,datetally.D),3)end) as DayOfDate17,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 18 then left(datename(dw,datetally.D),3)end) as DayOfDate18,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 19 then left(datename(dw,datetally.D),3)end) as DayOfDate19,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 20 then left(datename(dw,datetally.D),3)end) as DayOfDate20,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 21 then left(datename(dw,datetally.D),3)end) as DayOfDate21,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 22 then left(datename(dw,datetally.D),3)end) as DayOfDate22,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 23 then left(datename(dw,datetally.D),3)end) as DayOfDate23,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 24 then left(datename(dw,datetally.D),3)end) as DayOfDate24,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 25 then left(datename(dw,datetally.D),3)end) as DayOfDate25,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 26 then left(datename(dw,datetally.D),3)end) as DayOfDate26,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 27 then left(datename(dw,datetally.D),3)end) as DayOfDate27,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 28 then left(datename(dw,datetally.D),3)end) as DayOfDate28,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 29 then left(datename(dw,datetally.D),3)end) as DayOfDate29,\r\n");
                SelectQuery.Append("max(case day(datetally.D) when 30 then left(datename(dw,datetally.D),3)end) as DayOfDate30,\r\n");
                // Day 31 is the last weekday column. Months shorter than 31 days never produce the
                // higher day numbers, so those columns come back NULL for such months.
                SelectQuery.Append("max(case day(datetally.D) when 31 then left(datename(dw,datetally.D),3)end) as DayOfDate31,\r\n");
                // Leave1 to Leave31 carry, per day, whatever the database function dbo.cdaytype
                // returns for the row's DAYTYPE and the code of the joined leave record. The leave
                // join is outer, so a day with no leave id still calls the function, with a NULL
                // leave code. All the per-day blocks key only on the day of month, so if the
                // criteria let rows from two months through, both months' values for one day
                // number meet inside the same max.
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 1 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave1,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 2 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave2,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 3 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave3,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 4 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave4,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 5 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave5,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 6 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave6,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 7 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave7,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 8 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave8,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 9 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave9,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 10 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave10,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 11 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave11,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 12 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave12,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 13 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave13,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 14 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave14,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 15 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave15,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 16 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave16,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 17 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave17,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 18 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave18,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 19 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave19,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 20 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave20,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 21 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave21,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 22 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave22,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 23 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave23,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 24 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave24,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 25 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave25,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 26 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave26,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 27 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave27,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 28 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave28,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 29 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave29,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 30 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave30,\r\n");
                // Leave31 closes the leave block; the same day-number pivot pattern continues for
                // shifts without any change to the grouping.
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 31 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)  as Leave31,\r\n");
                // Shift1 to Shift31 show the shift code of each day's attendance row. The same
                // pivot rule applies: if two rows of one employee share a day number, max keeps
                // the larger code.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 1 then shift.shiftcode  end) as Shift1,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 2 then shift.shiftcode  end) as Shift2,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 3 then shift.shiftcode  end) as Shift3,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 4 then shift.shiftcode  end) as Shift4,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 5 then shift.shiftcode  end) as Shift5,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 6 then shift.shiftcode  end) as Shift6,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 7 then shift.shiftcode  end) as Shift7,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 8 then shift.shiftcode  end) as Shift8,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 9 then shift.shiftcode  end) as Shift9,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 10 then shift.shiftcode  end) as Shift10,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 11 then shift.shiftcode  end) as Shift11,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 12 then shift.shiftcode  end) as Shift12,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 13 then shift.shiftcode  end) as Shift13,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 14 then shift.shiftcode  end) as Shift14,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 15 then shift.shiftcode  end) as Shift15,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 16 then shift.shiftcode  end) as Shift16,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 17 then shift.shiftcode  end) as Shift17,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 18 then shift.shiftcode  end) as Shift18,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 19 then shift.shiftcode  end) as Shift19,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 20 then shift.shiftcode  end) as Shift20,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 21 then shift.shiftcode  end) as Shift21,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 22 then shift.shiftcode  end) as Shift22,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 23 then shift.shiftcode  end) as Shift23,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 24 then shift.shiftcode  end) as Shift24,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 25 then shift.shiftcode  end) as Shift25,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 26 then shift.shiftcode  end) as Shift26,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 27 then shift.shiftcode  end) as Shift27,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 28 then shift.shiftcode  end) as Shift28,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 29 then shift.shiftcode  end) as Shift29,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 30 then shift.shiftcode  end) as Shift30,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 31 then shift.shiftcode  end) as Shift31,\r\n");
                // DATE1 to DATE31 hold each day's INTIME cast to int; despite their names they are
                // not dates. The aliases must match the DTO property names read in the conversion
                // loop below, which pairs DATE1 with CallDATE1 and so on through 31.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 1 then cast (da.INTIME as Int)  end) as DATE1,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 2 then cast (da.INTIME as Int)  end) as DATE2,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 3 then cast (da.INTIME as Int)  end) as DATE3,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 4 then cast (da.INTIME as Int)  end) as DATE4,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 5 then cast (da.INTIME as Int)  end) as DATE5,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 6 then cast (da.INTIME as Int)  end) as DATE6,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 7 then cast (da.INTIME as Int)  end) as DATE7,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 8 then cast (da.INTIME as Int)  end) as DATE8,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 9 then cast (da.INTIME as Int)  end) as DATE9,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 10 then cast (da.INTIME as Int)  end) as DATE10,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 11 then cast (da.INTIME as Int)  end) as DATE11,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 12 then cast (da.INTIME as Int)  end) as DATE12,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 13 then cast (da.INTIME as Int)  end) as DATE13,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 14 then cast (da.INTIME as Int)  end) as DATE14,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 15 then cast (da.INTIME as Int)  end) as DATE15,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 16 then cast (da.INTIME as Int)  end) as DATE16,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 17 then cast (da.INTIME as Int)  end) as DATE17,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 18 then cast (da.INTIME as Int)  end) as DATE18,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 19 then cast (da.INTIME as Int)  end) as DATE19,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 20 then cast (da.INTIME as Int)  end) as DATE20,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 21 then cast (da.INTIME as Int)  end) as DATE21,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 22 then cast (da.INTIME as Int)  end) as DATE22,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 23 then cast (da.INTIME as Int)  end) as DATE23,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 24 then cast (da.INTIME as Int)  end) as DATE24,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 25 then cast (da.INTIME as Int)  end) as DATE25,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 26 then cast (da.INTIME as Int)  end) as DATE26,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 27 then cast (da.INTIME as Int)  end) as DATE27,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 28 then cast (da.INTIME as Int)  end) as DATE28,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 29 then cast (da.INTIME as Int)  end) as DATE29,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 30 then cast (da.INTIME as Int)  end) as DATE30,\r\n");
                // DATE31 is the last in-time column; the out-time block below mirrors it alias for
                // alias.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 31 then cast (da.INTIME as Int)  end) as DATE31,\r\n");
                // OUTDATE1 to OUTDATE31 pivot OUTTIME the same way as the in-time block. A day
                // without a row yields NULL rather than zero.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 1 then cast (da.OUTTIME as Int)  end) as OUTDATE1,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 2 then cast (da.OUTTIME as Int)  end) as OUTDATE2,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 3 then cast (da.OUTTIME as Int)  end) as OUTDATE3,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 4 then cast (da.OUTTIME as Int)  end) as OUTDATE4,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 5 then cast (da.OUTTIME as Int)  end) as OUTDATE5,\r\n");


                // These two fragments lack the leading space of their neighbours. The previous
                // fragment ends with a line break, so the statement is unaffected.
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 6 then cast (da.OUTTIME as Int)  end) as OUTDATE6,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 7 then cast (da.OUTTIME as Int)  end) as OUTDATE7,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 8 then cast (da.OUTTIME as Int)  end) as OUTDATE8,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 9 then cast (da.OUTTIME as Int)  end) as OUTDATE9,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 10 then cast (da.OUTTIME as Int)  end) as OUTDATE10,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 11 then cast (da.OUTTIME as Int)  end) as OUTDATE11,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 12 then cast (da.OUTTIME as Int)  end) as OUTDATE12,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 13 then cast (da.OUTTIME as Int)  end) as OUTDATE13,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 14 then cast (da.OUTTIME as Int)  end) as OUTDATE14,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 15 then cast (da.OUTTIME as Int)  end) as OUTDATE15,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 16 then cast (da.OUTTIME as Int)  end) as OUTDATE16,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 17 then cast (da.OUTTIME as Int)  end) as OUTDATE17,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 18 then cast (da.OUTTIME as Int)  end) as OUTDATE18,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 19 then cast (da.OUTTIME as Int)  end) as OUTDATE19,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 20 then cast (da.OUTTIME as Int)  end) as OUTDATE20,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 21 then cast (da.OUTTIME as Int)  end) as OUTDATE21,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 22 then cast (da.OUTTIME as Int)  end) as OUTDATE22,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 23 then cast (da.OUTTIME as Int)  end) as OUTDATE23,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 24 then cast (da.OUTTIME as Int)  end) as OUTDATE24,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 25 then cast (da.OUTTIME as Int)  end) as OUTDATE25,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 26 then cast (da.OUTTIME as Int)  end) as OUTDATE26,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 27 then cast (da.OUTTIME as Int)  end) as OUTDATE27,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 28 then cast (da.OUTTIME as Int)  end) as OUTDATE28,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 29 then cast (da.OUTTIME as Int)  end) as OUTDATE29,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 30 then cast (da.OUTTIME as Int)  end) as OUTDATE30,\r\n");
                // OUTDATE31 is the last out-time column before the late-in block begins.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 31 then cast (da.OUTTIME as Int)  end) as OUTDATE31,\r\n");
                // LateIn1 to LateIn31 expose LATEIN per day. The period sum of the same column
                // appears later as TotalLateInHours, so the per-day cells and that total come from
                // one source column, the cells cast to int and the total summed uncast.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 1 then cast (da.LATEIN as Int)  end) as LateIn1,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 2 then cast (da.LATEIN as Int)  end) as LateIn2,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 3 then cast (da.LATEIN as Int)  end) as LateIn3,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 4 then cast (da.LATEIN as Int)  end) as LateIn4,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 5 then cast (da.LATEIN as Int)  end) as LateIn5,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 6 then cast (da.LATEIN as Int)  end) as LateIn6,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 7 then cast (da.LATEIN as Int)  end) as LateIn7,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 8 then cast (da.LATEIN as Int)  end) as LateIn8,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 9 then cast (da.LATEIN as Int)  end) as LateIn9,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 10 then cast (da.LATEIN as Int)  end) as LateIn10,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 11 then cast (da.LATEIN as Int)  end) as LateIn11,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 12 then cast (da.LATEIN as Int)  end) as LateIn12,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 13 then cast (da.LATEIN as Int)  end) as LateIn13,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 14 then cast (da.LATEIN as Int)  end) as LateIn14,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 15 then cast (da.LATEIN as Int)  end) as LateIn15,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 16 then cast (da.LATEIN as Int)  end) as LateIn16,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 17 then cast (da.LATEIN as Int)  end) as LateIn17,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 18 then cast (da.LATEIN as Int)  end) as LateIn18,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 19 then cast (da.LATEIN as Int)  end) as LateIn19,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 20 then cast (da.LATEIN as Int)  end) as LateIn20,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 21 then cast (da.LATEIN as Int)  end) as LateIn21,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 22 then cast (da.LATEIN as Int)  end) as LateIn22,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 23 then cast (da.LATEIN as Int)  end) as LateIn23,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 24 then cast (da.LATEIN as Int)  end) as LateIn24,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 25 then cast (da.LATEIN as Int)  end) as LateIn25,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 26 then cast (da.LATEIN as Int)  end) as LateIn26,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 27 then cast (da.LATEIN as Int)  end) as LateIn27,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 28 then cast (da.LATEIN as Int)  end) as LateIn28,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 29 then cast (da.LATEIN as Int)  end) as LateIn29,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 30 then cast (da.LATEIN as Int)  end) as LateIn30,\r\n");
                // LateIn31 ends this block. The blank lines between blocks are only in the C#
                // source and add nothing to the SQL.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 31 then cast (da.LATEIN as Int)  end) as LateIn31,\r\n");


                // EarlyOut1 to EarlyOut31 follow the same pattern for the EarlyOut column. Its
                // period sum appears later as TotalEarlyOutHours.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 1 then cast (da.EarlyOut as Int)  end) as EarlyOut1,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 2 then cast (da.EarlyOut as Int)  end) as EarlyOut2,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 3 then cast (da.EarlyOut as Int)  end) as EarlyOut3,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 4 then cast (da.EarlyOut as Int)  end) as EarlyOut4,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 5 then cast (da.EarlyOut as Int)  end) as EarlyOut5,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 6 then cast (da.EarlyOut as Int)  end) as EarlyOut6,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 7 then cast (da.EarlyOut as Int)  end) as EarlyOut7,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 8 then cast (da.EarlyOut as Int)  end) as EarlyOut8,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 9 then cast (da.EarlyOut as Int)  end) as EarlyOut9,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 10 then cast (da.EarlyOut as Int)  end) as EarlyOut10,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 11 then cast (da.EarlyOut as Int)  end) as EarlyOut11,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 12 then cast (da.EarlyOut as Int)  end) as EarlyOut12,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 13 then cast (da.EarlyOut as Int)  end) as EarlyOut13,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 14 then cast (da.EarlyOut as Int)  end) as EarlyOut14,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 15 then cast (da.EarlyOut as Int)  end) as EarlyOut15,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 16 then cast (da.EarlyOut as Int)  end) as EarlyOut16,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 17 then cast (da.EarlyOut as Int)  end) as EarlyOut17,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 18 then cast (da.EarlyOut as Int)  end) as EarlyOut18,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 19 then cast (da.EarlyOut as Int)  end) as EarlyOut19,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 20 then cast (da.EarlyOut as Int)  end) as EarlyOut20,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 21 then cast (da.EarlyOut as Int)  end) as EarlyOut21,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 22 then cast (da.EarlyOut as Int)  end) as EarlyOut22,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 23 then cast (da.EarlyOut as Int)  end) as EarlyOut23,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 24 then cast (da.EarlyOut as Int)  end) as EarlyOut24,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 25 then cast (da.EarlyOut as Int)  end) as EarlyOut25,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 26 then cast (da.EarlyOut as Int)  end) as EarlyOut26,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 27 then cast (da.EarlyOut as Int)  end) as EarlyOut27,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 28 then cast (da.EarlyOut as Int)  end) as EarlyOut28,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 29 then cast (da.EarlyOut as Int)  end) as EarlyOut29,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 30 then cast (da.EarlyOut as Int)  end) as EarlyOut30,\r\n");
                // EarlyOut31 closes the early-out block before the overtime columns.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 31 then cast (da.EarlyOut as Int)  end) as EarlyOut31,\r\n");

                // OTHours1 to OTHours31 pivot the overtime column per day. The varying indentation
                // inside these strings is whitespace only and has no effect on the statement.
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 1 then cast (da.OTHours as Int)  end) as OTHours1,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 2 then cast (da.OTHours as Int)  end) as OTHours2,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 3 then cast (da.OTHours as Int)  end) as OTHours3,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 4 then cast (da.OTHours as Int)  end) as OTHours4,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 5 then cast (da.OTHours as Int)  end) as OTHours5,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 6 then cast (da.OTHours as Int)  end) as OTHours6,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 7 then cast (da.OTHours as Int)  end) as OTHours7,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 8 then cast (da.OTHours as Int)  end) as OTHours8,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 9 then cast (da.OTHours as Int)  end) as OTHours9,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 10 then cast (da.OTHours as Int)  end) as OTHours10,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 11 then cast (da.OTHours as Int)  end) as OTHours11,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 12 then cast (da.OTHours as Int)  end) as OTHours12,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 13 then cast (da.OTHours as Int)  end) as OTHours13,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 14 then cast (da.OTHours as Int)  end) as OTHours14,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 15 then cast (da.OTHours as Int)  end) as OTHours15,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 16 then cast (da.OTHours as Int)  end) as OTHours16,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 17 then cast (da.OTHours as Int)  end) as OTHours17,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 18 then cast (da.OTHours as Int)  end) as OTHours18,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 19 then cast (da.OTHours as Int)  end) as OTHours19,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 20 then cast (da.OTHours as Int)  end) as OTHours20,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 21 then cast (da.OTHours as Int)  end) as OTHours21,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 22 then cast (da.OTHours as Int)  end) as OTHours22,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 23 then cast (da.OTHours as Int)  end) as OTHours23,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 24 then cast (da.OTHours as Int)  end) as OTHours24,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 25 then cast (da.OTHours as Int)  end) as OTHours25,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 26 then cast (da.OTHours as Int)  end) as OTHours26,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 27 then cast (da.OTHours as Int)  end) as OTHours27,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 28 then cast (da.OTHours as Int)  end) as OTHours28,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 29 then cast (da.OTHours as Int)  end) as OTHours29,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 30 then cast (da.OTHours as Int)  end) as OTHours30,\r\n");
                // OTHours31 is the last per-day overtime column; the same OTHours values are
                // reused later inside the combined TotalOTPI columns.
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 31 then cast (da.OTHours as Int)  end) as OTHours31,\r\n");

                // PIDATE1 to PIDATE31 pivot the pihours column per day. The conversion loop pairs
                // PIDATE1 with CallPI1, so the two name families differ and must be edited
                // together.
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 1 then cast (da.pihours as Int)  end) as PIDATE1,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 2 then cast (da.pihours as Int)  end) as PIDATE2,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 3 then cast (da.pihours as Int)  end) as PIDATE3,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 4 then cast (da.pihours as Int)  end) as PIDATE4,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 5 then cast (da.pihours as Int)  end) as PIDATE5,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 6 then cast (da.pihours as Int)  end) as PIDATE6,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 7 then cast (da.pihours as Int)  end) as PIDATE7,\r\n");
                SelectQuery.Append("   max(case day(da.ATTENDANCEDATE) when 8 then cast (da.pihours as Int)  end) as PIDATE8,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 9 then cast (da.pihours as Int)  end) as PIDATE9,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 10 then cast (da.pihours as Int)  end) as PIDATE10,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 11 then cast (da.pihours as Int)  end) as PIDATE11,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 12 then cast (da.pihours as Int)  end) as PIDATE12,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 13 then cast (da.pihours as Int)  end) as PIDATE13,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 14 then cast (da.pihours as Int)  end) as PIDATE14,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 15 then cast (da.pihours as Int)  end) as PIDATE15,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 16 then cast (da.pihours as Int)  end) as PIDATE16,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 17 then cast (da.pihours as Int)  end) as PIDATE17,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 18 then cast (da.pihours as Int)  end) as PIDATE18,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 19 then cast (da.pihours as Int)  end) as PIDATE19,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 20 then cast (da.pihours as Int)  end) as PIDATE20,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 21 then cast (da.pihours as Int)  end) as PIDATE21,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 22 then cast (da.pihours as Int)  end) as PIDATE22,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 23 then cast (da.pihours as Int)  end) as PIDATE23,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 24 then cast (da.pihours as Int)  end) as PIDATE24,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 25 then cast (da.pihours as Int)  end) as PIDATE25,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 26 then cast (da.pihours as Int)  end) as PIDATE26,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 27 then cast (da.pihours as Int)  end) as PIDATE27,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 28 then cast (da.pihours as Int)  end) as PIDATE28,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 29 then cast (da.pihours as Int)  end) as PIDATE29,\r\n");
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 30 then cast (da.pihours as Int)  end) as PIDATE30,\r\n");
                // PIDATE31 ends the per-day pihours block; the next block combines pihours with
                // overtime for each day.
                SelectQuery.Append("    max(case day(da.ATTENDANCEDATE) when 31 then cast (da.pihours as Int)  end) as PIDATE31,\r\n");


                // TotalOTPI adds two values for the same day: that day's OTHours and its pihours
                // with NULL treated as 0. For example, a day with OTHours 90 and pihours NULL
                // gives 90 + 0 = 90, and with pihours 30 it gives 120. The isnull covers only
                // pihours, so a day whose OTHours is NULL produces a NULL total, as does a day
                // with no row at all.
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 1 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 1 then cast (isnull(da.pihours,0) as Int)  end)  as TotalOTPI1,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 2 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 2 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI2,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 3 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 3 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI3,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 4 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 4 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI4,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 5 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 5 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI5,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 6 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 6 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI6,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 7 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 7 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI7,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 8 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 8 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI8,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 9 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 9 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI9,\r\n");
                // Spacing around the plus sign varies between these fragments; SQL ignores it, so
                // every day's expression has the same shape.
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 10 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 10 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI10,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 11 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 11 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI11,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 12 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 12 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI12,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 13 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 13 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI13,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 14 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 14 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI14,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 15 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 15 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI15,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 16 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 16 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI16,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 17 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 17 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI17,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 18 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 18 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI18,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 19 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 19 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI19,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 20 then cast (da.OTHours as Int)  end)+max(case day(da.ATTENDANCEDATE) when 20 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI20,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 21 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 21 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI21,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 22 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 22 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI22,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 23 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 23 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI23,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 24 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 24 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI24,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 25 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 25 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI25,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 26 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 26 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI26,\r\n");
                SelectQuery.Append("  max(case day(da.ATTENDANCEDATE) when 27 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 27 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI27,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 28 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 28 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI28,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 29 then cast (da.OTHours as Int)  end)+  max(case day(da.ATTENDANCEDATE) when 29 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI29,\r\n");
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 30 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 30 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI30,\r\n");
                // After day 31 the per-day columns end and period aggregates begin. These sums run
                // over every attendance row in the employee's group, regardless of day number.
                SelectQuery.Append(" max(case day(da.ATTENDANCEDATE) when 31 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 31 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI31,\r\n");
                // sum ignores NULLs, so days with no pihours add nothing. If every row's pihours
                // is NULL, the total is NULL rather than 0.
                SelectQuery.Append("    sum(da.pihours ) as TotalPIHours,\r\n");
                // TotalInHours and TotalOutHours add up the raw INTIME and OUTTIME values across
                // the period, without the int cast used in the per-day columns.
                SelectQuery.Append("    sum(da.INTIME ) as TotalInHours,\r\n");
                SelectQuery.Append("    sum(da.OUTTIME  ) as TotalOutHours,\r\n");
                // TotalLateInHours counts every row's LATEIN, unlike TotalPreLateInHours further
                // down, which leaves out rows whose previous in and out are both 0.
                SelectQuery.Append("    sum(da.LATEIN  ) as TotalLateInHours,\r\n");
                SelectQuery.Append("    SUM(da.EARLYOUT  )as TotalEarlyOutHours,\r\n");
                SelectQuery.Append("    SUM(da.othours) as TotalOTHours,\r\n");
                // OTFactorHours appears only as a period total; no per-day column exposes it.
                SelectQuery.Append("    sum(da.OTFactorHours ) as TotalOTFactorHours,\r\n");
                // The previous in and out times are summed here and also laid out per day in the
                // PREVIOUSINTIME and PREVIOUSOUTTIME blocks below.
                SelectQuery.Append("    SUM(da.PREVIOUSINTIME  )as TotalPreviousINTime,\r\n");
                SelectQuery.Append("    SUM(da.PREVIOUSOUTTIME  )as TotalPreviousOUTTime,\r\n");
                // Adds LATEIN only for rows where the previous in and out are not both 0. For
                // example, one row with previous 0 and 0 and late-in 15, and another with previous
                // 540 and 1080 and late-in 20, give 20. A NULL previous value makes the equality
                // unknown, so such a row takes the else branch and its LATEIN is counted.
                SelectQuery.Append("sum(case when da.PREVIOUSINTIME=0 and da.PREVIOUSOUTTIME=0  then 0 else  da.LATEIN  end ) as TotalPreLateInHours,\r\n");
                // Applies the identical previous-times test to EARLYOUT, so the Pre late-in and
                // Pre early-out totals leave out exactly the same rows.
                SelectQuery.Append("SUM(case when da.PREVIOUSINTIME=0 and da.PREVIOUSOUTTIME=0  then 0 else  da.EARLYOUT  end )as TotalPreEarlyOutHours,\r\n");
                // The same test gates OTHours for TotalPreWOOTHours. A row with previous 0 and 0
                // adds its overtime to TotalOTHours but not to this total.
                SelectQuery.Append("sum(case when da.PREVIOUSINTIME=0 and da.PREVIOUSOUTTIME=0  then 0 else  da.OTHours  end ) as TotalPreWOOTHours,\r\n");
                // Present counts each row of DAYTYPE 0 as one. The conversion to decimal(5,2)
                // gives the count two decimals, so 22 becomes 22.00; that type holds values up to
                // 999.99.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case when da.daytype=0 then 1 else 0 end )) as Present,\r\n");
                // Absent weights day types: 8 counts 1, while 1 and 10 count half. One row each of
                // types 8, 1 and 10 gives 1 + 0.5 + 0.5 = 2.00. Any other type, and a NULL type,
                // counts 0.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end )) as Absent ,\r\n");
                // Leave counts type 4 as 1 and types 5 and 10 as half. Type 10 therefore adds 0.5
                // to both Absent and Leave, so one such day is split evenly between the two
                // columns.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case da.DAYTYPE when 4 then 1  when 5 then .5  when 10 then .5  else 0 end ))  as Leave ,\r\n");
                // HalfLave adds 0.5 for each type 1 row. Type 1 also adds 0.5 to Absent, so three
                // type 1 rows show 1.50 in both columns.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case when  da.daytype in(1) then 0.5 else 0 end )) as HalfLave,\r\n");
                // Holiday counts a row as 1 when its previous day type is 9 and the employee's
                // ISPIREQUIRED is 0; otherwise it falls back to counting current type 9. For
                // example, previous 9 with ISPIREQUIRED 1 and current type 0 counts 0, while
                // previous 2 with current type 9 counts 1. This fragment has no line break, but
                // the next one begins with spaces, so the tokens stay apart.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case when da.PREVIOUSDAYTYPE in(9) and employee.ISPIREQUIRED=0 then 1 else case da.DAYTYPE when 9 then 1 else 0 end end )) as Holiday ,");

                // DaysPaid counts types 0 and 9 alike, so it equals Present plus the rows of
                // current type 9. It does not use the previous-type rule that Holiday applies, so
                // the two can differ.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case when da.daytype in (0,9) then 1 else 0 end )) as DaysPaid,\r\n");
                // Others counts only type 7, while OthersComOff counts types 3, 6 and 7, so each
                // type 7 row appears in both columns.
                SelectQuery.Append("    convert(decimal(5, 2) ,sum (case when da.daytype in(7) then 1 else 0 end )) as Others,\r\n");
                SelectQuery.Append("    convert(decimal(5, 2) ,sum(case da.DAYTYPE when 3 then 1  when 6 then 1 when 7 then 1 else 0 end ) ) as OthersComOff,\r\n");
                // PREVIOUSINTIME1 to PREVIOUSINTIME31 pivot the previous in time per day and feed
                // the CallPREVIOUSINTIME properties filled in the conversion loop.
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 1 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME1,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 2 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME2,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 3 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME3,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 4 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME4,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 5 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME5,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 6 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME6,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 7 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME7,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 8 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME8,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 9 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME9,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 10 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME10,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 11 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME11,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 12 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME12,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 13 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME13,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 14 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME14,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 15 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME15,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 16 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME16,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 17 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME17,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 18 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME18,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 19 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME19,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 20 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME20,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 21 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME21,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 22 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME22,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 23 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME23,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 24 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME24,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 25 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME25,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 26 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME26,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 27 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME27,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 27 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME27,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 28 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME28,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 29 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME29,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 30 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME30,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 31 then cast (da.PREVIOUSINTIME as Int)  end) as PREVIOUSINTIME31,\r\n");
                // PREVIOUSOUTTIME1 to PREVIOUSOUTTIME31 do the same for the previous out time.
                // Both blocks return NULL for days without a row.
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 1 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME1,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 2 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME2,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 3 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME3,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 4 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME4,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 5 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME5,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 6 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME6,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 7 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME7,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 8 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME8,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 9 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME9,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 10 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME10,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 11 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME11,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 12 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME12,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 13 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME13,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 14 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME14,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 15 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME15,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 16 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME16,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 17 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME17,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 18 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME18,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 19 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME19,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 20 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME20,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 21 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME21,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 22 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME22,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 23 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME23,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 24 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME24,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 25 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME25,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 26 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME26,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 27 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME27,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 28 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME28,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 29 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME29,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 30 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME30,\r\n");
                SelectQuery.Append("     max(case day(da.ATTENDANCEDATE) when 31 then cast (da.PREVIOUSOUTTIME as Int)  end) as PREVIOUSOUTTIME31,\r\n");
                // PLeave1 to PLeave31 return the stored TEXTDAYTYPE text per day as is. Unlike the
                // Leave columns, no database function is applied, and these values are not passed
                // through the conversion loop.
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 1 then da.TEXTDAYTYPE end)   as PLeave1,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 2 then da.TEXTDAYTYPE end)   as PLeave2,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 3 then da.TEXTDAYTYPE end)   as PLeave3,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 4 then da.TEXTDAYTYPE end)   as PLeave4,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 5 then da.TEXTDAYTYPE end)   as PLeave5,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 6 then da.TEXTDAYTYPE end)   as PLeave6,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 7 then da.TEXTDAYTYPE end)   as PLeave7,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 8 then da.TEXTDAYTYPE end)   as PLeave8,\r\n");

                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 9 then da.TEXTDAYTYPE end)   as PLeave9,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 10 then da.TEXTDAYTYPE end)  as PLeave10,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 11 then da.TEXTDAYTYPE end)   as PLeave11,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 12 then da.TEXTDAYTYPE end)   as PLeave12,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 13 then da.TEXTDAYTYPE end)   as PLeave13,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 14 then da.TEXTDAYTYPE end)   as PLeave14,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 15 then da.TEXTDAYTYPE end)   as PLeave15,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 16 then da.TEXTDAYTYPE end)   as PLeave16,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 17 then da.TEXTDAYTYPE end)   as PLeave17,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 18 then da.TEXTDAYTYPE end)   as PLeave18,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 19 then da.TEXTDAYTYPE end)   as PLeave19,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 20 then da.TEXTDAYTYPE end)   as PLeave20,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 21 then da.TEXTDAYTYPE end)   as PLeave21,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 22 then da.TEXTDAYTYPE end)   as PLeave22,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 23 then da.TEXTDAYTYPE end)   as PLeave23,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 24 then da.TEXTDAYTYPE end)   as PLeave24,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 25 then da.TEXTDAYTYPE end)   as PLeave25,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 26 then da.TEXTDAYTYPE end)   as PLeave26,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 27 then da.TEXTDAYTYPE end)   as PLeave27,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 28 then da.TEXTDAYTYPE end)   as PLeave28,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 29 then da.TEXTDAYTYPE end)   as PLeave29,\r\n");
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 30 then da.TEXTDAYTYPE end)   as PLeave30,\r\n");
                // PLeave31 ends the per-day text columns; the remaining select items are period
                // counts based on the previous day type.
                SelectQuery.Append("max(case day(da.ATTENDANCEDATE) when 31 then da.TEXTDAYTYPE end)   as PLeave31,\r\n");

                // PreTypePP leaves out rows whose previous type is 2 or 9. For the rest, current
                // types 0 and 6 count 1, and 1 and 5 count half. Rows of current types 0, 1 and 6,
                // all with previous type 0, give 1 + 0.5 + 1 = 2.50; if the type 6 row had
                // previous type 2, it would drop out and give 1.50. A NULL previous type fails the
                // IN test and is judged by its current type.
                SelectQuery.Append("convert(decimal(5, 2) ,sum(case when da.PREVIOUSDAYTYPE in(2,9) then 0 else case da.DAYTYPE when 0 then 1  when 1 then .5  when 5 then .5 when 6 then 1 else 0 end end ) ) as PreTypePP,\r\n");
                // PreTypeWO counts rows whose previous type is 2, except where the current type is
                // 6 or 7. Three rows with previous type 2 and current types 0, 6 and 9 give 2.00.
                SelectQuery.Append("convert(decimal(5, 2) ,sum(case when da.PREVIOUSDAYTYPE in(2) then case when da.daytype IN (6,7) then 0 else 1 end else 0 end  ) ) as PreTypeWO,\r\n");
                // PreTypeHoliday applies the same rule to previous type 9. This is the last select
                // item and has no trailing comma, so adding a column after it means adding one
                // here.
                SelectQuery.Append("convert(decimal(5, 2) ,sum(case when da.PREVIOUSDAYTYPE in(9)  then  case when da.daytype IN (6,7) then 0 else 1 end else 0 end  ) )as PreTypeHoliday \r\n");

                // The FROM clause starts from the DateTally table. Its column D is matched against
                // attendance dates, and the weekday columns are derived from it.
                SelectQuery.Append("from\r\n");
                // DateTally is given the alias datetally, the name that every DayOfDate column and
                // the date conditions refer to.
                SelectQuery.Append("DateTally  datetally\r\n");
                // between D and D is an equality test, so each attendance row matches only the
                // tally row holding the same date value.
                SelectQuery.Append("left outer join TDAILYATTENDANCE Da  on(Da.ATTENDANCEDATE  between datetally.D and datetally.D)\r\n");
                // Leave and employee are joined outer, but the where conditions below compare
                // employee and attendance columns directly. Rows where either side is NULL fail
                // those tests, so only tally dates with an attendance row for a qualifying
                // employee reach the grouping.
                SelectQuery.Append("left outer join MLEAVE leave on( da.LEAVEID=leave.LEAVEID)\r\n");
                // The trailing comma after this join starts an old-style list of four more tables.
                // They are cross-joined and narrowed only by the equality conditions in the where
                // clause.
                SelectQuery.Append("left outer join mEmployee employee on(da.EmployeeId =employee.EMPLOYEEID ),\r\n");
                // Designation, department, shift and organization unit are matched by where
                // conditions instead of join clauses. Dropping one of those conditions would
                // multiply the rows by that table's size and distort every sum and count.
                SelectQuery.Append("MGCM desigcm,MDEPARTMENT dept,mshift shift,MORGANIZATIONUNIT ou\r\n");
                // The where keyword is followed only by whitespace; the constant condition on the
                // next line gives it a first term.
                SelectQuery.Append("where  \r\n");
                // The constant 1=1 lets every following condition begin with and, so conditions
                // appended later, including the ouid clause, can be added without checking whether
                // a term came first.
                SelectQuery.Append("1=1\r\n");
                // The designation lookup goes through MGCM, matching its GCMID to the employee's
                // DESIGNATIONID.
                SelectQuery.Append("and employee.DESIGNATIONID=desigcm.GCMID\r\n");
                // The department condition ties each employee to exactly the department table row
                // with the same DEPARTMENTID.
                SelectQuery.Append("and employee.DEPARTMENTID=dept.DEPARTMENTID\r\n");
                // Attendance rows whose SHIFTID matches no shift drop out here, along with any row
                // whose SHIFTID is NULL.
                SelectQuery.Append("and da.SHIFTID =shift.shiftid\r\n");
                // Excludes employee id -1 from the report; every other id passes this test.
                SelectQuery.Append("and employee.employeeid<>-1\r\n");
                // These two conditions restate the join's date match as D between ATTENDANCEDATE
                // and itself. They also discard tally rows left without attendance, since a
                // comparison with NULL is not true.
                SelectQuery.Append("and datetally.D>=Da.ATTENDANCEDATE\r\n");
                SelectQuery.Append("and datetally.D<=Da.ATTENDANCEDATE\r\n");
                // Only employees with Employeestatus 0 and Status 1 are reported; both conditions
                // must hold for a row to survive.
                SelectQuery.Append("and employee.Employeestatus=0 \r\n");
                // The unit columns in the select come from the employee's WORKOUID, while the ouid
                // filter tests the attendance row's own OUId, so the two can name different units
                // for the same row.
                SelectQuery.Append("and employee.WORKOUID=ou.OUID \r\n");
                SelectQuery.Append("and  employee.Status=1\r\n");
                // Skipped when no ouid criterion was found or its value cleaned down to nothing;
                // attendance from every unit is then included.
                if (OuId != "")
                {
                    // The cleaned value is concatenated straight into the text, with no line break
                    // after it. The next appended text must begin with whitespace, which the group
                    // by fragment does.
                    SelectQuery.Append("and Da.OUId " + SqlComparator + " (" + OuId + ")");
                }
                // The where text so far and the caller's criteria go to
                // GetApplyDailyAttendanceWorkHoursReport, and the builder is replaced by the
                // string it returns. It runs before grouping is appended, so any text it adds sits
                // inside the where clause.
                SelectQuery = new StringBuilder(GetApplyDailyAttendanceWorkHoursReport(SelectQuery.ToString(), CriteriaDTO, LoginDTO));
                // A second pass with the logged-in user's UserCriteriaDTO follows. It works on the
                // text already rewritten by the first pass, so the two passes apply in this order.
                SelectQuery = new StringBuilder(GetApplyDailyAttendanceWorkHoursReport(SelectQuery.ToString(), LoginDTO.UserCriteriaDTO, LoginDTO));
                // The name and value arrays are paired by position: ouid at index 0 goes with OuId
                // at index 0. Adding a parameter means extending both arrays together.
                string[] changeverValueFields = new string[] { "ouid" };
                // The value handed over is the cleaned OuId, not the raw criterion value, so the
                // substitution sees the same digits, commas and hyphens used in the clause above.
                object[] changeverValues = new object[] { OuId };
                // ChangedByNamedParam receives the query text and the ouid name and value pair,
                // and its returned string becomes the new builder. This happens after both
                // criteria passes, so text they inserted is part of the substitution input.
                SelectQuery = new StringBuilder(CommonFunctionFrameDAL.ChangedByNamedParam(SelectQuery.ToString(), changeverValueFields, changeverValues));
                // Grouping begins with a leading space, which separates it from the ouid clause
                // that ends without a line break.
                SelectQuery.Append(" group by \r\n");
                // Groups to one row per employee along with its unit, designation and department
                // details. SORTORDER is grouped although it is not selected; it is an employee
                // column, so as long as employeeid identifies one employee row it adds no extra
                // groups.
                SelectQuery.Append("ou.ORGANIZATIONUNITCODE,ou.ORGANIZATIONUNITNAME,employee.employeeid,employee.EMPLOYEECODE, employee.EMPLOYEENAME,employee.sex,employee.ESINUMBER,employee.PFNUMBER ,employee.DATEOFBIRTH,employee.DESIGNATIONID ,desigcm.GCMCODE ,desigcm.GCMName,employee.FATHERNAME ,employee.DEPARTMENTID ,dept.DEPARTMENTCODE ,dept.DEPARTMENTNAME,employee.SORTORDER\r\n");
                // Rows are ordered by employee code, not by SORTORDER, even though SORTORDER is
                // part of the grouping.
                SelectQuery.Append(" order by \r\n");
                SelectQuery.Append("employee.EMPLOYEECODE\r\n");
                // Count false, the default, returns report rows; true returns only a record count
                // wrapped in a list.
                if (Count == false)
                {
                    // Runs the finished query through the lazy-loading session, with FirstNumber
                    // and MaxResult as the paging arguments, and reads each row into a
                    // DailyAttendanceDetailHoursReportDTO. The aliases in the select must match
                    // that DTO's property names for the values to arrive where the loop below
                    // reads them.
                    List<DailyAttendanceDetailHoursReportDTO> DailyAttendanceDetailHoursReportDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<DailyAttendanceDetailHoursReportDTO>(SelectQuery.ToString(), LoginDTO, FirstNumber, MaxResult);
                    // Each returned row gets its display companions filled in place; the list
                    // itself is returned with the same size and order.
                    for (int i = 0; i < DailyAttendanceDetailHoursReportDTOList.Count; i++)
                    {
                        // Each numeric value goes through Convert.ToInt32 and then
                        // MinutesIntoTime, and the result is stored in the matching Call property
                        // while the raw numeric property stays as it was. For example, DATE5 feeds
                        // CallDATE5. This first block covers the in-time values for all 31 days.
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallDATE31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].DATE31));
                        // The out-time block repeats the conversion, OUTDATE1 to OUTDATE31 into
                        // CallOUTDATE1 to CallOUTDATE31.
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOUTDATE31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OUTDATE31));

                        // Late-in values per day are converted into CallLateIn1 to CallLateIn31 in
                        // the same way.
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallLateIn31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].LateIn31));

                        // Early-out values feed CallEarlyOut1 to CallEarlyOut31.
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallEarlyOut31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].EarlyOut31));

                        // Overtime per day feeds CallOTHours1 to CallOTHours31.
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallOTHours31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].OTHours31));


                        // PIDATE values land in CallPI properties. The source and target names
                        // differ, so a renamed column must be changed in both the SQL alias and
                        // this mapping.
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPI31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PIDATE31));

                        // The combined day totals TotalOTPI1 to TotalOTPI31 are converted into
                        // CallTotalOTPI properties, including days whose SQL total came back NULL.
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTPI31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTPI31));
                        // The period sums come next, one statement each. Their SQL values are sums
                        // of the uncast columns, which pass through Convert.ToInt32 here instead
                        // of a SQL cast.
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalInHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalInHours));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOutHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOutHours));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTHours));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalLateInHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalLateInHours));
                        // TotalOTFactorHours gets a display companion even though no per-day OT
                        // factor column exists.
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalOTFactorHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalOTFactorHours));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalEarlyOutHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalEarlyOutHours));


                        // TotalPIHours is converted separately from the per-day PI block, from the
                        // sum rather than from any per-day value.
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalPIHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalPIHours));

                        // The previous in and out sums are converted here, followed by the three
                        // Pre totals gated on previous times.
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalPreviousINTime = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalPreviousINTime));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalPreviousOUTTime = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalPreviousOUTTime));
                        // The Pre late-in, early-out and overtime totals each get their own Call
                        // property, so the display can show both the ungated and the
                        // previous-gated sums side by side.
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalPreLateInHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalPreLateInHours));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalPreEarlyOutHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalPreEarlyOutHours));
                        DailyAttendanceDetailHoursReportDTOList[i].CallTotalPreWOOTHours = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].TotalPreWOOTHours));

                        // Per-day previous in times map to CallPREVIOUSINTIME1 to
                        // CallPREVIOUSINTIME31.
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSINTIME31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSINTIME31));

                        // Per-day previous out times finish the loop. The text columns (Leave,
                        // PLeave, Shift and DayOfDate) and the day-type counts are returned as
                        // read, without conversion.
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME1));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME2));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME3));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME4));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME5));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME6 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME6));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME7 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME7));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME8 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME8));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME9 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME9));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME10 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME10));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME11 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME11));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME12 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME12));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME13 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME13));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME14 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME14));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME15 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME15));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME16 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME16));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME17 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME17));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME18 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME18));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME19 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME19));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME20 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME20));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME21 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME21));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME22 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME22));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME23 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME23));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME24 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME24));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME25 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME25));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME26 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME26));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME27 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME27));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME28 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME28));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME29 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME29));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME30 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME30));
                        DailyAttendanceDetailHoursReportDTOList[i].CallPREVIOUSOUTTIME31 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceDetailHoursReportDTOList[i].PREVIOUSOUTTIME31));

                    }
                    // Commits only after every row has been converted, so a conversion failure
                    // goes to the catch and rolls the session back instead of committing.
                    GenericLazyLoadingFrameDAL.Commit();
                    // An empty result still commits and returns an empty list rather than null.
                    return DailyAttendanceDetailHoursReportDTOList;
                }
                else
                {
                    // The count result reuses the report DTO as a carrier: a one-element list
                    // whose only field set here is NumberOfRecords.
                    List<DailyAttendanceDetailHoursReportDTO> EMRTotalCountDetailsList = new List<DailyAttendanceDetailHoursReportDTO>();
                    DailyAttendanceDetailHoursReportDTO EMRTotalCountDetailsDTO = new DailyAttendanceDetailHoursReportDTO();
                    // TotalCountSql receives the same finished text as the list path, grouping and
                    // ordering included, so both paths apply identical filters and criteria
                    // rewrites.
                    int CountRecord = GenericFrameDAL.TotalCountSql(SelectQuery.ToString(), LoginDTO, false);
                    // The count is stored on a fresh DTO whose other properties keep their
                    // defaults.
                    EMRTotalCountDetailsDTO.NumberOfRecords = CountRecord;
                    EMRTotalCountDetailsList.Add(EMRTotalCountDetailsDTO);
                    // This path returns without committing or rolling back the lazy-loading
                    // session created earlier; the finally block only drops the references.
                    return EMRTotalCountDetailsList;
                }
            }
            catch (Exception exception)
            {
                // The session is null when the failure happened before it was created, such as the
                // NotFoundException for missing criteria, so rollback is attempted only when one
                // exists.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    // Rolls back work in the lazy-loading session; this covers failures in the
                    // paged query, in the conversion loop, and in the count path after the session
                    // was opened.
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                // The caught exception object is rethrown to the caller after rollback, so callers
                // see the original exception type and message.
                throw (exception);
            }
            finally
            {
                // Clears the local references on every exit path, including after a return or a
                // rethrow. No Dispose or Close is called on them here.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }
        #endregion


    }
}
