/*
 * Builds and runs SELECT statements for a break-time summary report, a break-time detail report, a
 * duplicate-employee search and two employee-version lookups, and maps the rows to DTOs. Some
 * methods scan the CriteriaDTO field list themselves and splice the values into named placeholders
 * through ChangedByNamedParam. Others pass a field-to-column map to ApplyCriteria through the two
 * Apply methods. The private helpers shape values before splicing: ToIdList forces comma lists to
 * integers for unquoted positions, and EscapeSqlText doubles quotes for quoted ones. The two
 * report methods open a lazy-loading session and turn minute counts into display strings. They
 * then either commit and return the rows, or return one DTO that carries the row total.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;



namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        #region GetBreakTimeReport
        /// <summary>
        /// Builds, per employee and attendance day, the first two in/out pairs from tpunch and the
        /// break between them. Criteria from the first section supply the period bounds and any
        /// IN-list filters. These fill the three placeholders of one SQL text, which then runs as a
        /// full select or as a count, depending on Count.
        /// </summary>
        public List<BreakTimeReportDTO> GetBreakTimeReport(Int32 FirstNumber, Int32 MaxResult,
            CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // One helper instance serves the epoch conversion, the placeholder substitution and
            // the minute formatting below.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Stays null until criteria parsing is done, so the catch block can tell whether a
            // session was ever opened.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();


            try
            {
                string Sql = "";
                string strPeriodFrom = "";
                string strPeriodTo = "";
                // Starts as the login's work unit, but only the OUId criterion below writes a unit
                // list into the filter text. Without that criterion, no unit condition is added.
                string strOUIds = Convert.ToString(LoginDTO.WorkOUId);
                // Collects the optional IN conditions in the order the criteria arrive. When none
                // match, it stays empty and the placeholder line in the SQL is left blank.
                string StrReplaceFilter = "";
                string TempStrEmployeeId = "";
                string StrShift = "";
                string StrEmployeeType = "";
                string StrStaffType = "";
                string StrPayGroup = "";
                string StrCurrentOU = "";


                if (CriteriaDTO != null)
                {

                    // Only the first criteria section is read here, unlike the other methods,
                    // which scan every section. A CriteriaDTO with no sections throws on the
                    // index.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        // Field names are lowered before comparison, so their case in the criteria
                        // does not matter. A criterion whose FieldName is null throws here. A null
                        // FieldValue converts to 0 before FromEpoch.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            // The epoch value becomes a dd-MMM-yyyy string with the invariant
                            // culture's month abbreviation. The SQL compares it as a quoted
                            // literal. If no period criterion is present, the literal is empty.
                            strPeriodFrom = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            // Same conversion for the upper bound. The SQL uses BETWEEN, so
                            // attendance on the end date itself is included.
                            strPeriodTo = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "OUId".ToLower())
                        {
                            // ToIdList parses every item as a number, so a non-numeric or empty
                            // item throws before any SQL runs. That is what keeps the raw IN lists
                            // limited to digits and commas.
                            strOUIds = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            // Each fragment starts with "and" and no leading space. It relies on
                            // the newline before the placeholder or on the closing ")" of the
                            // previous fragment to separate tokens. Fragments appear in criteria
                            // order, and a repeated field adds a second IN condition.
                            StrReplaceFilter = StrReplaceFilter + "and a.workouid in(" + strOUIds + ")";
                        }

                        // In the innermost query the alias a is memployee and b is tpunch, so this
                        // filter and the ones below test employee master columns, not punch rows.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "EmployeeId".ToLower())
                        {
                            TempStrEmployeeId = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            StrReplaceFilter = StrReplaceFilter + "and a.employeeid in(" + TempStrEmployeeId + ")";
                        }
                        // The remaining blocks repeat one pattern: normalise the list with
                        // ToIdList, then append an IN condition on the matching memployee column.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ShiftId".ToLower())
                        {
                            StrShift = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            StrReplaceFilter = StrReplaceFilter + "and a.shiftid in(" + StrShift + ")";
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "EmployeeTypeId".ToLower())
                        {
                            StrEmployeeType = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            StrReplaceFilter = StrReplaceFilter + "and a.employeetypeid in(" + StrEmployeeType + ")";
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "StaffTypeId".ToLower())
                        {
                            StrStaffType = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            StrReplaceFilter = StrReplaceFilter + "and a.stafftypeid in(" + StrStaffType + ")";
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "PayGroupId".ToLower())
                        {
                            StrPayGroup = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            StrReplaceFilter = StrReplaceFilter + "and a.paygroupid in(" + StrPayGroup + ")";
                        }
                        // currentouid and OUId are separate criteria on different columns. Both
                        // can be present, and then both conditions apply together.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "currentouid".ToLower())
                        {
                            StrCurrentOU = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            StrReplaceFilter = StrReplaceFilter + "and a.CurrentOUId in(" + StrCurrentOU + ")";
                        }

                    }
                }

                // The session is opened only after all criteria are parsed. A parse failure above
                // therefore reaches the catch block with a null session.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);


                // Three layers. The innermost numbers each employee's type-0 punches per
                // attendance date, by punch date then time, as SLNO. The middle pivots SLNO 1 to 4
                // into Intime1, Outtime1, Intime2 and Outtime2, keeping a punch only if its status
                // is 0 for Intime columns or 1 for Outtime columns, else 0. With one or two
                // punches, SLNO 2 fills Outtime2 and the middle pair stays 0. For example, punches
                // 540, 780, 810, 1080 give those four values in order, and a single punch 540
                // gives 540, 0, 0, 0.
                Sql = "select\r\n" +
                "b.employeeid as EmployeeId,\r\n" +
                "b.employeecode as EmployeeCode,\r\n" +
                "b.employeename as EmployeeName,\r\n" +
                "b.attendancedate as AttendanceDate,\r\n" +
                "Intime1 as Intime1,\r\n" +
                "Outtime1 as Outtime1  ,\r\n" +
                "Intime2 as Intime2,\r\n" +
                "Outtime2 as Outtime2,\r\n" +
                "case when Intime2 <>0 then\r\n" +
                "case when (Intime2-Outtime1) <0 then  (Intime2-Outtime1)+(60*24) else Intime2-Outtime1 end else 0 end as BreakDuration\r\n" +
                "from\r\n" +
                "(\r\n" +
                "select\r\n" +
                "a.employeeid as EmployeeId,\r\n" +
                "a.employeecode as EmployeeCode,\r\n" +
                "a.employeename as EmployeeName,\r\n" +
                "a.attendancedate as AttendanceDate,\r\n" +
                "max(case when slno=1 and punchstatus=0  then punchtime else 0 end)  Intime1,\r\n" +
                "case when max(slno) >2 then\r\n" +
                "max(case when slno=2 and punchstatus=1  then punchtime else 0 end)\r\n" +
                "else 0 end Outtime1,\r\n" +
                "case when max(slno) >2 then\r\n" +
                "max(case when slno=3 and punchstatus=0  then punchtime else 0 end) else 0 end  Intime2,\r\n" +
                "case when max(slno) >2 then\r\n" +
                "max(case when slno=4 and punchstatus=1  then punchtime else 0 end)\r\n" +
                "else\r\n" +
                "max(case when slno=2 and punchstatus=1  then punchtime else 0 end)\r\n" +
                "end Outtime2\r\n" +
                "from\r\n" +
                "(\r\n" +
                "Select\r\n" +
                "a.employeeid as EmployeeId,\r\n" +
                "a.employeecode as EmployeeCode,\r\n" +
                "a.employeename as EmployeeName,\r\n" +
                "b.attendancedate as AttendanceDate,\r\n" +
                "ROW_NUMBER() OVER (PARTITION BY b.employeeid,\r\n" +
                "b.attendancedate\r\n" +
                "ORDER BY punchdate,punchtime) AS SLNO,\r\n" +
                "b.punchdate as PunchDate, \r\n" +
                "b.punchtime as PunchTime, \r\n" +
                "b.PUNCHSTATUS as PunchStatus\r\n" +
                "from\r\n" +
                "memployee a ,\r\n" +
                "tpunch b\r\n" +
                "where\r\n" +
                "a.employeeid = b.employeeid\r\n" +
                "and b.ATTENDANCEDATE between ':periodfromdate' and ':periodtodate'\r\n" +
                "and b.PUNCHTYPE = 0   --attendnace punch type\r\n" +
                ":replacefilter\r\n" +
                ") a\r\n" +
                "group by\r\n" +
                "a.employeeid,a.employeecode,a.employeename,a.attendancedate\r\n" +
                ")  b\r\n" +
                "";

                // Positions match the placeholders in Sql. The dates are substituted inside the
                // quotes already in the SQL text, and replacefilter is spliced in as raw SQL, so
                // StrReplaceFilter must hold only digits, commas and fixed column text.
                string[] ParameterNames_arr = new string[] { "periodfromdate", "periodtodate", "replacefilter" };

                object[] ParameterValues_arr = new object[] { strPeriodFrom, strPeriodTo, StrReplaceFilter };
                // ChangedByNamedParam receives names and values in matching positions. The select
                // and count branches below both run this one finished text.
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterNames_arr, ParameterValues_arr);
                // Count picks the branch. False returns the mapped rows, and true returns only the
                // row total.
                if (!Count)
                {
                    // -1 is passed in the two positions where GetEmployeeVersionPicklistList
                    // passes its FirstNumber and MaxResult.
                    List<BreakTimeReportDTO> BreakTimeReportDTOList =
                        GenericLazyLoadingFrameDAL.ExceuteSelectQuery<BreakTimeReportDTO>(Sql, LoginDTO, -1, -1);
                    for (int i = 0; i < BreakTimeReportDTOList.Count; i++)
                    {

                        // Stored times are minutes from midnight. They are cast to Int32 and
                        // turned into display strings for the report.
                        BreakTimeReportDTOList[i].CallINTIME1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeReportDTOList[i].Intime1));
                        // Outtime1 and Intime2 are 0 for days with fewer than three punches, so
                        // these two slots carry 0 into the conversion on such rows.
                        BreakTimeReportDTOList[i].CallOUTTIME1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeReportDTOList[i].Outtime1));
                        BreakTimeReportDTOList[i].CallINTIME2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeReportDTOList[i].Intime2));
                        BreakTimeReportDTOList[i].CallOUTTIME2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeReportDTOList[i].Outtime2));
                        // BreakDuration is Intime2 minus Outtime1, plus 1440 when negative, and 0
                        // when Intime2 is 0. For example, 810 minus 780 gives 30, while an out at
                        // 1430 and a return at 10 give -1420 + 1440 = 20.
                        BreakTimeReportDTOList[i].CallBREAKDURATION = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeReportDTOList[i].BreakDuration));
                    }
                    // The session was opened for this read only, so it is committed before the
                    // rows are handed back.
                    GenericLazyLoadingFrameDAL.Commit();
                    return BreakTimeReportDTOList;
                }
                else
                {
                    // The count path reports the number of rows of the same query.
                    List<BreakTimeReportDTO> BreakTimeReportDTOList = new List<BreakTimeReportDTO>();
                    // Only NumberOfRecords is set. Every other field of this DTO keeps its
                    // default.
                    BreakTimeReportDTO BreakTimeReportDTOObj = new BreakTimeReportDTO();
                    // The total is taken over the same SQL text as the select branch, filters
                    // included.
                    Int32 count = GenericLazyLoadingFrameDAL.TotalCountSql(Sql, LoginDTO);
                    BreakTimeReportDTOObj.NumberOfRecords = count;
                    BreakTimeReportDTOList.Add(BreakTimeReportDTOObj);
                    return BreakTimeReportDTOList;
                }
            }
            catch (Exception Ex)
            {

                // The session is created after criteria parsing. An exception before that point
                // leaves it null, with nothing to roll back.
                if ((GenericLazyLoadingFrameDAL) != null)
                {
                    // Rollback runs only for a session that exists. The exception is then thrown
                    // on to the caller.
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                // Runs after both return and throw. It only clears the local references.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }
        #endregion GetBreakTimeReport

        #region Duplicate Employee
        /// <summary>
        /// Searches memployee for rows resembling a candidate employee. Each of up to seven
        /// supplied fields adds one AND condition, so a row must satisfy every supplied field.
        /// Values are quote-escaped into quoted literals. Unlike the report methods, no
        /// lazy-loading session is opened and nothing is committed here.
        /// </summary>
        public List<DuplicateEmployeeDTO> GetDuplicateEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {

                string Sql = "";
                string employeename = "";
                string fathername = "";
                string dateofbirth = "";
                string adharnumber = "";
                string pfnumber = "";
                string esinumber = "";
                string pfuannumber = "";
                string[] ParameterNames_arr;
                object[] ParameterValues_arr;

                if (CriteriaDTO != null)
                {
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                    {

                        // All sections are scanned. If a field name appears more than once, the
                        // last value wins.
                        for (int k = 0; k < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; k++)
                        {
                            // Matching is case-insensitive on the field name. Values are read as
                            // text, whatever their source type.
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "employeename".ToLower()))

                            {
                                employeename = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }

                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "fathername".ToLower()))

                            {
                                fathername = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "dateofbirth".ToLower()))

                            {
                                dateofbirth = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "adharnumber".ToLower()))

                            {
                                adharnumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "pfnumber".ToLower()))

                            {
                                pfnumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "esinumber".ToLower()))

                            {
                                esinumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "pfuannumber".ToLower()))

                            {
                                pfuannumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                        }
                    }
                }

                // The "where 1=1" base lets every optional filter start with AND. With no
                // criteria, every employee is returned.
                Sql = "SELECT\r\n"
                         + " a.EMPLOYEEID as EmployeeId,\r\n"
                         + " a.EMPLOYEECODE as EmployeeCode,\r\n"
                         + " a.EMPLOYEENAME as EmployeeName,\r\n"
                         + " a.DATEOFBIRTH as DateOfBirth,\r\n"
                         + " a.FATHERNAME as FatherName,\r\n"
                         + " a.MOTHERNAME as MotherName,\r\n"
                         + " a.ADHARNUMBER as AdharNumber,\r\n"
                         + " a.PFNUMBER as PFNumber,\r\n"
                         + " a.ESINUMBER as ESINumber,\r\n"
                         + " a.PFUANNUMBER as PFUANNumber\r\n"
                         + " from memployee a where 1=1 \r\n";
                // Only a non-empty value adds its condition. A value made of spaces still counts
                // and becomes part of the pattern. Only quotes are doubled, so a % or _ typed into
                // a name still works as a LIKE wildcard.
                if (employeename != "")
                {
                    // The name and father's name match as substrings. The other fields must match
                    // exactly.
                    Sql = Sql + " AND a.EMPLOYEENAME like '%:employeename%' \r\n";
                }

                // When both name fields are given, a row must contain both substrings, one in each
                // column.
                if (fathername != "")
                {
                    Sql = Sql + " AND a.FATHERNAME like '%:fathername%' \r\n";
                }
                // Date of birth is compared as quoted text, so the criteria value has to be in a
                // form the database accepts for that column.
                if (dateofbirth != "")
                {
                    Sql = Sql + " AND a.DATEOFBIRTH =':dateofbirth' \r\n";
                }
                // Identity and fund numbers use exact equality. Spaces before or after the value
                // are kept and take part in the match.
                if (adharnumber != "")
                {
                    Sql = Sql + " AND a.ADHARNUMBER =':adharnumber' \r\n";
                }
                if (pfnumber != "")
                {
                    Sql = Sql + " AND a.PFNUMBER =':pfnumber' \r\n";
                }
                if (esinumber != "")
                {
                    Sql = Sql + " AND a.ESINUMBER =':esinumber' \r\n";
                }
                if (pfuannumber != "")
                {
                    Sql = Sql + " AND a.PFUANNUMBER =':pfuannumber' \r\n";
                }
                // All seven names are always substituted. Placeholders whose clause was not added
                // are simply absent from the text.
                ParameterNames_arr = new string[] { "employeename", "fathername", "dateofbirth", "adharnumber", "pfnumber", "esinumber", "pfuannumber" };
                // Single quotes are doubled because the values land inside quoted literals. For
                // example, O'Neil becomes O''Neil.
                ParameterValues_arr = new object[] { EscapeSqlText(employeename), EscapeSqlText(fathername), EscapeSqlText(dateofbirth), EscapeSqlText(adharnumber), EscapeSqlText(pfnumber), EscapeSqlText(esinumber), EscapeSqlText(pfuannumber) };
                // Substitution runs only after every optional clause is in place, so each clause
                // that was added gets its value.
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterNames_arr, ParameterValues_arr);

                // Uses the same -1 pair as the report methods, on the plain generic layer.
                List<DuplicateEmployeeDTO> DuplicateEmployeeDTOList =
                 GenericFrameDAL.ExceuteSelectQuery<DuplicateEmployeeDTO>(Sql, LoginDTO, -1, -1);

                return DuplicateEmployeeDTOList;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        #endregion  Duplicate Employee




        /// <summary>
        /// Lists each stored canteen attendance row with its unit, employee, shift and lunch slot,
        /// up to five in/out pairs, and the lunch early, late and excess values. Unlike
        /// GetBreakTimeReport, nothing is paired in SQL. The stored columns are read, filtered
        /// through ApplyBreakTimeDetailReport, sorted, and their minute values turned into display
        /// strings.
        /// </summary>
        public List<BreakTimeReportDTO> GetBreakTimeDetailReport(Int32 FirstNumber, Int32 MaxResult,
  CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                string Sql = "";
                // The session opens before the SQL is built. A failure in
                // ApplyBreakTimeDetailReport still finds it in the catch block and rolls it back.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The joins are implicit inner joins. An attendance row whose unit, employee,
                // shift or lunch id has no match in its table is left out. The text ends after the
                // last join condition, ready for further AND clauses.
                Sql = "select\r\n" +
                "ou.ORGANIZATIONUNITCODE as OUCode,\r\n" +
                "ou.ORGANIZATIONUNITNAME as OUName,\r\n" +
                "emp.EMPLOYEECODE as EmployeeCode,\r\n" +
                "emp.EMPLOYEENAME as EmployeeName,\r\n" +
                "datt.ATTENDANCEDATE as AttendanceDate,\r\n" +
                "datt.IN1 as Intime1,\r\n" +
                "datt.OUT1 as Outtime1,\r\n" +
                "datt.IN2 as Intime2,\r\n" +
                "datt.OUT2 as Outtime2,\r\n" +
                "datt.IN3 as Intime3,\r\n" +
                "datt.out3 as Outtime3,\r\n" +
                "datt.IN4 as Intime4,\r\n" +
                "datt.out4 as Outtime4,\r\n" +
                "datt.IN5 as Intime5,\r\n" +
                "datt.out5 as Outtime5,\r\n" +
                "datt.LUNCHFROMTIME as LunchFromTime,datt.LUNCHTOTIME as LunchToTime\r\n" +
                ",datt.LUNCH_EARLYIN as EarlyIn,datt.LUNCH_LATEIN as LateIn,\r\n" +
                "datt.LUNCH_EARLYOUT as EarlyOut,datt.LUNCH_LATEOUT as LateOut,\r\n" +
                "datt.LUNCHEXCESSSHORT as LunchExcessShort,\r\n" +
                "shift.SHIFTCODE as ShiftCode,\r\n" +
                "shift.SHIFTDESCRIPTION as ShiftName,\r\n" +
                "lunch.fromtime as FromTime,\r\n" +
                "lunch.totime as ToTime\r\n" +
                "from Z_CANTEEN_ATTENDANCE datt, MORGANIZATIONUNIT ou,MEMPLOYEE emp, MSHIFT shift,z_Mlunch lunch\r\n" +
                "where\r\n" +
                "datt.OUID=ou.OUID\r\n" +
                "and datt.EMPLOYEEID= emp.EMPLOYEEID\r\n" +
                "and datt.SHIFTID= shift.SHIFTID\r\n" +
                "and datt.LUNCHID=lunch.lunchid\r\n" +
                "";




                // Criteria conditions are appended before ORDER BY, so they join the WHERE chain.
                // Adding anything after the ORDER BY would place it in the wrong clause.
                Sql = this.ApplyBreakTimeDetailReport(Sql, CriteriaDTO, LoginDTO);


                // Rows come back ordered by date, then employee code. The detail report depends on
                // this grouping.
                Sql = Sql + "order by datt.ATTENDANCEDATE,emp.EMPLOYEECODE\r\n";




                // Same two branches as GetBreakTimeReport: the mapped rows, or one DTO that
                // carries the total. The count runs on the text that includes the ORDER BY.
                if (!Count)
                {
                    List<BreakTimeReportDTO> BreakTimeDetailReportDTOList =
                        GenericLazyLoadingFrameDAL.ExceuteSelectQuery<BreakTimeReportDTO>(Sql, LoginDTO, -1, -1);
                    for (int i = 0; i < BreakTimeDetailReportDTOList.Count; i++)
                    {

                        // Five in/out pairs are converted slot by slot. A slot stored as 0 goes
                        // through the same conversion as a real time.
                        BreakTimeDetailReportDTOList[i].CallINTIME1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Intime1));
                        BreakTimeDetailReportDTOList[i].CallOUTTIME1 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Outtime1));
                        BreakTimeDetailReportDTOList[i].CallINTIME2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Intime2));
                        BreakTimeDetailReportDTOList[i].CallOUTTIME2 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Outtime2));
                        BreakTimeDetailReportDTOList[i].CallINTIME3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Intime3));
                        BreakTimeDetailReportDTOList[i].CallOUTTIME3 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Outtime3));
                        BreakTimeDetailReportDTOList[i].CallINTIME4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Intime4));
                        BreakTimeDetailReportDTOList[i].CallOUTTIME4 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Outtime4));
                        BreakTimeDetailReportDTOList[i].CallINTIME5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Intime5));
                        BreakTimeDetailReportDTOList[i].CallOUTTIME5 = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].Outtime5));
                        // Lunch window and early or late values are minutes too and are converted
                        // the same way as the punch times.
                        BreakTimeDetailReportDTOList[i].CallLUNCHFROMTIME = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].LunchFromTime));
                        BreakTimeDetailReportDTOList[i].CallLUNCHTOTIME = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].LunchToTime));
                        BreakTimeDetailReportDTOList[i].CallEARLYIN = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].EarlyIn));
                        BreakTimeDetailReportDTOList[i].CallLATEIN = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].LateIn));
                        BreakTimeDetailReportDTOList[i].CallEARLYOUT = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].EarlyOut));
                        BreakTimeDetailReportDTOList[i].CallLATEOUT = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].LateOut));
                        BreakTimeDetailReportDTOList[i].CallEXCESSSHORT = CommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(BreakTimeDetailReportDTOList[i].LunchExcessShort));
                    }
                    // Commit runs only on this branch. The count branch returns without it.
                    GenericLazyLoadingFrameDAL.Commit();
                    return BreakTimeDetailReportDTOList;
                }
                else
                {
                    List<BreakTimeReportDTO> BreakTimeDetailReportDTOList = new List<BreakTimeReportDTO>();
                    BreakTimeReportDTO BreakTimeReportDTOObj = new BreakTimeReportDTO();
                    // Only NumberOfRecords is filled on this DTO.
                    Int32 count = GenericLazyLoadingFrameDAL.TotalCountSql(Sql, LoginDTO);
                    BreakTimeReportDTOObj.NumberOfRecords = count;
                    BreakTimeDetailReportDTOList.Add(BreakTimeReportDTOObj);
                    return BreakTimeDetailReportDTOList;
                }
            }
            catch (Exception Ex)
            {

                // Reached also when ApplyBreakTimeDetailReport or a conversion fails, since the
                // session already exists by then.
                if ((GenericLazyLoadingFrameDAL) != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }


        /// <summary>
        /// Passes the SQL and a field-to-column map to ApplyCriteria and returns the result. With a
        /// null CriteriaDTO, the text comes back unchanged.
        /// </summary>
        public string ApplyBreakTimeDetailReport(string Sql, CriteriaDTO CriteriaDTO,
            LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {


                    // Criteria field names on the left map to SQL columns on the right. PeriodFrom
                    // and PeriodTo both target AttendanceDate, and ApplyCriteria decides how each
                    // one bounds the range.
                    String[,] CriteriaMappingReportSqlSearchFilter_arr = new String[,] {
                             {"OUId","ou.OUID"},
                             {"EmployeeId","emp.EmployeeId"},
                             {"PeriodFrom","datt.AttendanceDate"},
                             {"PeriodTo","datt.AttendanceDate"},
                              {"EmployeeTypeId","emp.EmployeeTypeId"},
                             {"DepartmentId","DepartmentId"},
                             {"ShiftId","shift.ShiftId"}

                            };

                    // Receives the whole mapping table together with the criteria and login, and
                    // its result replaces Sql.
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaMappingReportSqlSearchFilter_arr, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns one page of version rows for a chosen employee. The employee id comes from the
        /// criteria, further filters come from ApplyEmployeesVersionCriteira, and FirstNumber and
        /// MaxResult go straight to the query layer. The session is closed on both success and
        /// failure, not committed or rolled back.
        /// </summary>
        public List<EmployeeVersionPickListDTO> GetEmployeeVersionPicklistList(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {

                string Sql = "";
                string employeeId = "";
                // The NotFoundException in the else branch is thrown inside the try, so the catch
                // block sees a null session and only rethrows.
                if (CriteriaDTO != null)
                {

                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                    {

                        for (int k = 0; k < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; k++)
                        {
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "employeeid".ToLower()))

                            {
                                // If employeeid appears in several sections, the last value read
                                // wins.
                                employeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                        }
                    }
                }
                else
                {
                    // A version list has no meaning without an employee, so a missing criteria
                    // object stops here before any session opens.
                    throw new NotFoundException("Please select employee..");
                }

                // This session is only read from and is closed rather than committed. The third
                // flag differs from the report sessions.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The placeholder is not quoted, which is why the id value below is normalised to
                // digits first.
                Sql = "SELECT\r\n"
                         + " empv.EMPLOYEEVERSIONID as EmployeeVersionId,\r\n"
                         + " empv.VERSIONFROM  as VersionFrom,\r\n"
                           + " empv.EMPLOYEEID as EmployeeId,\r\n"
                             + " empv.EmployeeCode as EmployeeCode,\r\n"
                             + " empv.EmployeeName as EmployeeName\r\n"
                         + " FROM\r\n"
                         + " MEMPLOYEEVERSION empv\r\n"
                         + " WHERE 1=1 \r\n"
                         + "  and empv.EMPLOYEEID =:employeeid\r\n";
                // Extra criteria are appended before the named parameter is replaced. Any
                // :employeeid text they bring in would be substituted as well.
                Sql = this.ApplyEmployeesVersionCriteira(Sql, CriteriaDTO, LoginDTO);

                // Only one name is substituted. Filter text from ApplyEmployeesVersionCriteira is
                // not touched unless it contains the same placeholder.
                string[] ParameterNames_arr = new string[] { "employeeid" };

                // The employee id is checked as numeric and placed unquoted after the equals sign.
                // It must therefore be a single number for the comparison to parse.
                object[] ParameterValues_arr = new object[] { ToIdList(employeeId) };
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterNames_arr, ParameterValues_arr);
                // Unlike the other lookups here, this one forwards FirstNumber and MaxResult for
                // paging.
                List<EmployeeVersionPickListDTO> EmployeeVersionPickListDTOList =
                GenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeVersionPickListDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                // The connection is closed before the list is returned.
                GenericLazyLoadingFrameDAL.CloseConnection();
                return EmployeeVersionPickListDTOList;
            }
            catch (Exception Ex)
            {
                if ((GenericLazyLoadingFrameDAL) != null)
                {
                    // Closes the session on failure as well, then rethrows.
                    GenericLazyLoadingFrameDAL.CloseConnection();
                }
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Same shape as ApplyBreakTimeDetailReport, with a two-entry map for version filters. A
        /// null CriteriaDTO returns the text unchanged.
        /// </summary>
        public string ApplyEmployeesVersionCriteira(string Sql, CriteriaDTO CriteriaDTO,
       LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Only these two criteria fields are mapped. Others in CriteriaDTO are ignored
                    // by this filter.
                    String[,] CriteriaMappingReportSqlSearchFilter_arr = new String[,] {
                             {"EmployerVersionId","empv.EMPLOYEEVERSIONID"},
                              {"VersionFrom","empv.VersionFrom"}

                            };

                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, CriteriaMappingReportSqlSearchFilter_arr, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Looks up versions of one employee, identified by employee id and VERSIONFROM, that line
        /// up with pay periods the employee has pay process rows in. It joins memployeeversion to
        /// tpayprocess by employee, and tpayprocess to mpayperiod by period. It keeps versions
        /// starting on or before the period's TODATE, excludes pay period -5, and returns the
        /// distinct version id and start date.
        /// </summary>
        public List<EmployeeVersionInPayProcessDTO> GetEmployeeVersionInPayProcess(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {

                string Sql = "";
                // Both values default to empty. If a field appears more than once, the last
                // matching criterion wins.
                string employeeId = "";
                string versionFrom = "";
                if (CriteriaDTO != null)
                {

                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                    {

                        for (int k = 0; k < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; k++)
                        {
                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "employeeid".ToLower()))

                            {
                                employeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }

                            if ((CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldName.ToLower() == "versionfrom".ToLower()))

                            {
                                versionFrom = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[k].FieldValue);
                            }
                        }
                    }
                }

                // DISTINCT collapses the repeats that arise when one version matches several pay
                // process rows.
                Sql = "SELECT\r\n"
                     + "   DISTINCT a.EMPLOYEEVERSIONID as EmployeeVersionId,\r\n"
                     + "   a.VERSIONFROM  as VersionFrom\r\n"
                     + " FROM memployeeversion a,tpayprocess b,mpayperiod c \r\n"
                    + " WHERE  b.payperiodid =c.payperiodid and a.employeeid = b.employeeid\r\n"
                    + "   and b.employeeid =:employeeid and a.VERSIONFROM = ':versionfrom' \r\n"
                    + "   and ( a.VERSIONFROM >= c.FROMDATE OR a.VERSIONFROM <= c.FROMDATE)\r\n"
                    + "   AND ( a.VERSIONFROM <= c.TODATE)and c.payperiodid <> -5\r\n";
                // Names line up with values by position: employeeid sits unquoted in the SQL and
                // versionfrom sits inside quotes.
                string[] ParameterNames_arr = new string[] { "employeeid", "versionfrom" };

                // The id goes unquoted and is made numeric-only. The date is quoted text with its
                // quotes doubled.
                object[] ParameterValues_arr = new object[] { ToIdList(employeeId), EscapeSqlText(versionFrom) };
                Sql = CommonFunctionFrameDAL.ChangedByNamedParam(Sql, ParameterNames_arr, ParameterValues_arr);

                // Runs on the plain generic layer, with no session to commit or close here.
                List<EmployeeVersionInPayProcessDTO> EmployeeVersionInPayProcessDTOList =
                 GenericFrameDAL.ExceuteSelectQuery<EmployeeVersionInPayProcessDTO>(Sql, LoginDTO, -1, -1);

                return EmployeeVersionInPayProcessDTOList;


            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// This doubles single quotes for use inside an SQL literal. Null passes through unchanged.
        /// </summary>
        private static string EscapeSqlText(string Value)
        {
            // Each quote is doubled on its own, so two quotes in a row become four.
            return Value == null ? Value : Value.Replace("'", "''");
        }

        /// <summary>
        /// This normalises a comma-separated id list to plain integers. For example, " 3, 07"
        /// becomes "3,7". A blank or whitespace input comes back as given. Any non-integer item,
        /// including an empty one from ",,", throws FormatException.
        /// </summary>
        private static string ToIdList(string Value)
        {
            // Blank input is returned as it is, so null stays null and spaces stay spaces.
            if (string.IsNullOrWhiteSpace(Value))
            {
                return Value;
            }
            // Split keeps empty items. A trailing comma, as in "1,2,", gives an empty last item
            // that fails the parse.
            string[] Items = Value.Split(',');
            // Int64.Parse also accepts a sign, so "-5" stays "-5" and "+3" becomes "3". A number
            // outside the Int64 range throws OverflowException.
            for (int i = 0; i < Items.Length; i++)
            {
                // Invariant culture keeps the parse and output the same on every server, with no
                // group separators.
                Items[i] = Int64.Parse(Items[i].Trim(), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            }
            // Order and duplicates are kept: "4, 4,1" becomes "4,4,1".
            return string.Join(",", Items);
        }
    }
}
