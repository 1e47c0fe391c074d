/*
 * Builds and runs raw SQL for a per-employee attendance summary and for a search over attendance
 * adjustment numbers, and supplies maps from criteria field names to SQL columns. The summary path
 * reads filter values from the criteria and builds a SELECT ... INTO #temp statement with those
 * filters. It then runs the criteria mappers over that text and fills its placeholders, adds the
 * GROUP BY and runs the statement. A second query then totals #temp per employee. That second
 * query must run in the same session as the first, because the temporary table lives only on that
 * connection. The mapper methods each pair criteria names with column expressions and hand the
 * table to ApplyCriteria, which edits the query text. The adjustment search builds its own LIKE
 * filter from up to three search fields and commits, or rolls back on failure.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.GenericClassDAL;

using Evrenia.PayrollDAL.DTO.DailyAttendance;



namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {

        #region ApplyEmployeeWiseLateComingSummaryReport
        /// <summary>
        /// Returns one page (FirstNumber, MaxResult) of per-employee totals for one attendance
        /// column chosen by LateHours. With Count set it returns a single row holding the number of
        /// summary rows instead, and the paging arguments are not used.
        /// </summary>
        public List<LateComingSummaryReportDTO> GetEmployeeWiseLateComingSummaryReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL objCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL objGenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL objCFC = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL objGLL = null;
            // This lazy-loading DAL owns the session that both statements run on, so the #temp
            // table from the first statement is still there for the second.
            objGLL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
            try
            {
                string Hql = "";
                string type = "";
                string Days = "";
                string DayOfAbsent = "";
                string from = "";
                string to = "";
                string LateType = "";
                string MinutesFilter = "";
                string TimesFilter = "";

                // With no LateHours criterion, "0" selects the LATEIN column for the totals.
                string LateHours = "0";
                string ouid = "";
                // The default "1" adds no isdailyreport condition; only an explicit "0" filters on
                // it.
                string isdailyreport = "1";
                if (CriteriaDTO != null)
                {
                    // Only the first criteria section is read. Names match without regard to case,
                    // and if a name repeats, the last value wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "Type".ToLower())
                        {
                            type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            ouid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "AbsentDays".ToLower())
                        {
                            Days = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfrom")
                        {
                            // Both period bounds become four-digit-year/month/day text in the
                            // invariant culture, whatever the thread culture. They are spliced as
                            // quoted literals into the absent-days subquery.
                            from = objCFC.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodto")
                        {
                            to = objCFC.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "LateType".ToLower())
                        {
                            LateType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "LateHours".ToLower())
                        {
                            LateHours = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "isdailyreport".ToLower())
                        {
                            isdailyreport = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }

                }
                // The first statement writes one row per group into #temp; the totals per employee
                // are made by the second query.
                Hql = "SELECT " + "\r\n";
                Hql += "datt.EMPLOYEEID        AS EmployeeId," + "\r\n";
                Hql += "emp.EMPLOYEECODE       AS EmployeeCode," + "\r\n";
                Hql += "emp.EMPLOYEENAME       AS EmployeeName," + "\r\n";
                Hql += "emp.SEX                AS EmployeeSex," + "\r\n";
                Hql += "CASE" + "\r\n";
                Hql += "WHEN emp.SEX IN ( 0 ) THEN 'M'" + "\r\n";
                Hql += "ELSE 'F'" + "\r\n";
                Hql += "END                    AS SexName," + "\r\n";
                Hql += "emp.SORTORDER          AS SortOrder," + "\r\n";
                Hql += "datt.DEPARTMENTID      AS DepartmentId," + "\r\n";
                Hql += "dept.DEPARTMENTCODE    AS DepartmentCode," + "\r\n";
                Hql += "dept.DEPARTMENTNAME    AS DepartmentName," + "\r\n";
                // These two placeholders are filled later with the SUM and COUNT expressions for
                // the column that LateHours picks.
                Hql += "   :minutesreplacefilter AS TotalMinutes," + "\r\n";
                Hql += "   :timesreplacefilter AS NoofTimes" + "\r\n";
                // SELECT INTO #temp creates a SQL Server local temporary table, visible only to
                // the connection that created it.
                Hql += " into #temp " + "\r\n";
                Hql += "from   " + "\r\n";
                Hql += "TDAILYATTENDANCE datt," + "\r\n";
                Hql += "MEMPLOYEE emp," + "\r\n";
                Hql += "MSHIFT shift," + "\r\n";
                Hql += "MDEPARTMENT dept" + "\r\n";
                Hql += ", MCODEDEFINE define " + "\r\n";
                Hql += ", MORGANIZATIONUNIT ou " + "\r\n";
                // The always-true 1 = 1 lets every later condition, including those that
                // ApplyCriteria adds, start with AND.
                Hql += "where  1 = 1" + "\r\n";
                Hql += "AND 1 = 1" + "\r\n";
                Hql += "AND datt.EMPLOYEEID = emp.EMPLOYEEID" + "\r\n";
                Hql += "AND datt.SHIFTID = shift.SHIFTID" + "\r\n";
                Hql += "and emp.status=1" + "\r\n";
                Hql += "AND emp.CODEDEFINEID = define.CODEDEFINEID" + "\r\n";
                Hql += "AND datt.DEPARTMENTID = dept.DEPARTMENTID" + "\r\n";
                Hql += "AND emp.WORKOUID=ou.OUID" + "\r\n";
                // Placeholder for the absent-days subquery; it is replaced at the step that fills
                // :employeecount, by the subquery or by an empty string.
                Hql += ":employeecount" + "\r\n";

                // Type is compared as an exact string, so only "0", "1" and "2" add a condition.
                // Type "1" and LateType "0" add the same InTime-after-StartTime test and can both
                // be present.
                if (type == "0")
                {
                    Hql += "and datt.DayType in(1,8,5,4)" + "\r\n";
                }
                if (type == "1")
                {
                    Hql += "and (datt.InTime-shift.StartTime) > 0 " + "\r\n";
                }
                if (type == "2")
                {
                    Hql += "and (shift.EndTime-datt.OutTime) > 0 " + "\r\n";
                }
                if (LateType == "0")
                {
                    Hql += "and (datt.InTime-shift.StartTime) > 0 " + "\r\n";
                }
                // With no ouid criterion the rows are limited to the login's work organisation
                // unit.
                if (ouid == "")
                {
                    Hql += "and datt.OUId IN(" + LoginDTO.WorkOUId.ToString() + ")";
                }
                else
                {
                    // Only digits and commas of the ouid value are kept, so "12, 15" becomes
                    // "12,15" and the list becomes IN(12,15).
                    Hql += "and datt.OUId IN(" + string.Concat(ouid.Where(c => char.IsDigit(c) || c == ',')) + ")";
                }
                if (isdailyreport == "0")
                {
                    Hql += "and emp.isdailyreport=0";
                }

                // Criteria mapping runs twice, first with the request criteria and then with the
                // login's user criteria. Both passes must run before GROUP BY is added, so that
                // their conditions land in the WHERE clause.
                Hql = ApplyEmployeeWiseLateComingSummaryReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyEmployeeWiseLateComingSummaryReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Each LateHours value from "0" to "10" picks one attendance column. The SUM adds
                // only its positive values, and the COUNT counts its non-null rows.
                if (LateHours == "0")
                {
                    MinutesFilter += " sum(case when datt.LATEIN > 0 then datt.LATEIN else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.LATEIN) " + "\r\n";
                }
                if (LateHours == "1")
                {
                    MinutesFilter += " sum(case when datt.LATEOUT > 0 then datt.LATEOUT else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.LATEOUT) " + "\r\n";
                }
                if (LateHours == "2")
                {
                    MinutesFilter += " sum(case when datt.WORKEDHOURS> 0 then datt.WORKEDHOURS  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.WORKEDHOURS) " + "\r\n";
                }
                if (LateHours == "3")
                {
                    MinutesFilter += " sum(case when datt.EARLYIN > 0 then datt.EARLYIN  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.EARLYIN) " + "\r\n";
                }
                if (LateHours == "4")
                {
                    MinutesFilter += " sum(case when datt.EARLYOUT > 0 then datt.EARLYOUT  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.EARLYOUT) " + "\r\n";
                }
                if (LateHours == "5")
                {
                    MinutesFilter += " sum(case when datt.SHORTHOURS > 0 then datt.SHORTHOURS  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.SHORTHOURS) " + "\r\n";
                }
                if (LateHours == "6")
                {
                    MinutesFilter += " sum(case when datt.EXTRAHOURS > 0 then datt.EXTRAHOURS  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.EXTRAHOURS) " + "\r\n";
                }
                if (LateHours == "7")
                {
                    MinutesFilter += " sum(case when datt.OTHOURS > 0 then datt.OTHOURS  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.OTHOURS) " + "\r\n";
                }
                if (LateHours == "8")
                {
                    MinutesFilter += " sum(case when datt.OTFACTORHOURS > 0 then datt.OTFACTORHOURS  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.OTFACTORHOURS) " + "\r\n";
                }
                if (LateHours == "9")
                {
                    MinutesFilter += " sum(case when datt.BUSHOURS > 0 then datt.BUSHOURS else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.BUSHOURS) " + "\r\n";
                }
                if (LateHours == "10")
                {
                    MinutesFilter += " sum(case when datt.PERHOURS > 0 then datt.PERHOURS  else 0 end) " + "\r\n";
                    TimesFilter += " count(datt.PERHOURS) " + "\r\n";
                }
                // Keeps only employees whose number of DayType 8 rows between the period bounds
                // equals the digits of AbsentDays. For example, "3 days" keeps "3" and gives
                // having Count(*)=3.
                if (Days != "")
                {
                    DayOfAbsent = " and  datt.employeeid in(select daily.EmployeeId from tDailyAttendance daily ";
                    DayOfAbsent += "where daily.ATTENDANCEDATE >=':periodfrom' and daily.ATTENDANCEDATE <=':periodto' and daily.DayType in(8) group by daily.EMPLOYEEID having Count(*)=" + string.Concat(Days.Where(char.IsDigit)) + ")";
                }
                // :employeecount is replaced before :periodfrom and :periodto, because the
                // inserted subquery itself contains those two placeholders.
                Hql = Hql.Replace(":employeecount", DayOfAbsent);
                Hql = Hql.Replace(":periodfrom", from);
                Hql = Hql.Replace(":periodto", to);

                // Names and values are given in matching order. The list holds the placeholders
                // :minutesreplacefilter and :timesreplacefilter that are still in the SELECT list.
                string[] FieldName = { "latehours", "minutesreplacefilter", "timesreplacefilter", "ouid", "isdailyreport" };
                object[] FieldValue = { LateHours, MinutesFilter, TimesFilter, ouid, isdailyreport };

                Hql = objCFC.ChangedByNamedParam(Hql, FieldName, FieldValue);

                // The measured column is part of the grouping, so #temp holds one row per employee
                // and distinct column value. For example, LATEIN values 10, 10 and 5 give rows
                // (20, 2) and (5, 1). The HAVING clause drops groups whose value is not positive.
                if (LateHours == "0")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.LATEIN" + "\r\n";
                    Hql += "having (datt.LATEIN >0 ) " + "\r\n";

                }
                if (LateHours == "1")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.LATEOUT" + "\r\n";
                    Hql += "having (datt.LATEOUT >0 ) " + "\r\n";

                }
                if (LateHours == "2")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.WORKEDHOURS" + "\r\n";
                    Hql += "having (datt.WORKEDHOURS >0 ) " + "\r\n";

                }
                if (LateHours == "3")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.EARLYIN" + "\r\n";
                    Hql += "having (datt.EARLYIN >0 ) " + "\r\n";

                }
                if (LateHours == "4")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.EARLYOUT" + "\r\n";
                    Hql += "having (datt.EARLYOUT >0 ) " + "\r\n";

                }
                if (LateHours == "5")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.SHORTHOURS" + "\r\n";
                    Hql += "having (datt.SHORTHOURS >0 ) " + "\r\n";

                }
                if (LateHours == "6")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.EXTRAHOURS" + "\r\n";
                    Hql += "having (datt.EXTRAHOURS >0 ) " + "\r\n";

                }
                if (LateHours == "7")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.OTHOURS" + "\r\n";
                    Hql += "having (datt.OTHOURS >0 ) " + "\r\n";

                }
                if (LateHours == "8")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.OTFACTORHOURS" + "\r\n";
                    Hql += "having (datt.OTFACTORHOURS >0 ) " + "\r\n";

                }
                if (LateHours == "9")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.BUSHOURS" + "\r\n";
                    Hql += "having (datt.BUSHOURS >0 ) " + "\r\n";

                }
                if (LateHours == "10")
                {
                    Hql += " group by " + "\r\n";
                    Hql += " datt.EMPLOYEEID,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SEX,emp.SORTORDER,datt.DEPARTMENTID,dept.DEPARTMENTCODE,dept.DEPARTMENTNAME,datt.PERHOURS" + "\r\n";
                    Hql += "having (datt.PERHOURS >0 ) " + "\r\n";

                }
                // Runs the first statement only to fill #temp; no rows come back from it.
                objGLL.ExceuteQuery(Hql, LoginDTO);
                // The second query adds up the #temp rows of each employee, so the example above
                // gives TotalMinutes 25 and NoofTimes 3.
                Hql = "select " + "\r\n";
                Hql += "EmployeeId, " + "\r\n";
                Hql += "EmployeeCode, " + "\r\n";
                Hql += "EmployeeName, " + "\r\n";
                Hql += "SexName, " + "\r\n";
                Hql += "SortOrder, " + "\r\n";
                Hql += "DepartmentId, " + "\r\n";
                Hql += "DepartmentCode, " + "\r\n";
                Hql += "DepartmentName, " + "\r\n";
                Hql += "sum(NoofTimes) NoofTimes, " + "\r\n";
                Hql += "SUM(TotalMinutes) TotalMinutes  " + "\r\n";
                Hql += "from #temp  " + "\r\n";
                Hql += "group by EmployeeId,EmployeeCode,EmployeeName,SexName, " + "\r\n";
                Hql += "SortOrder, " + "\r\n";
                Hql += "DepartmentId, " + "\r\n";
                Hql += "DepartmentCode, " + "\r\n";
                Hql += "DepartmentName"+ "\r\n";


                if (!Count)
                {
                    // The paged read uses the same session, which is what lets it see #temp.
                    List<LateComingSummaryReportDTO> lstLateComingSummaryReportDTO = objGLL.ExceuteSelectQuerySameSession<LateComingSummaryReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult).ToList();

                    return lstLateComingSummaryReportDTO;

                }
                else
                {
                    // In Count mode the rows of the summary query are counted. The method returns one row
                    // whose NumberOfRecords is that number and commits the session.
                    List<LateComingSummaryReportDTO> lstLateComingSummaryReportDTO = new List<LateComingSummaryReportDTO>();
                    // Only NumberOfRecords is set on this row; the other fields keep their
                    // defaults.
                    LateComingSummaryReportDTO objLateComingSummaryReportDTO = new LateComingSummaryReportDTO();
                    Int64 RecordCount = objGLL.TotalCountSqlSameSession(Hql, LoginDTO, false);
                    objLateComingSummaryReportDTO.NumberOfRecords = RecordCount;
                    lstLateComingSummaryReportDTO.Add(objLateComingSummaryReportDTO);
                    objGLL.Commit();
                    return lstLateComingSummaryReportDTO;
                }

            }
            catch (Exception objException)
            {
                throw objException;

            }
            finally
            {
                objCommonFunctionFrameDAL = null;
                objGenericFrameDAL = null;
                objCFC = null;

            }
        }
        /// <summary>
        /// Maps the field names the summary report filters on to the columns of its query. If the
        /// criteria are null, the query text comes back unchanged.
        /// </summary>
        public string ApplyEmployeeWiseLateComingSummaryReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCFC = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // The left column holds criteria field names and the right the column
                    // expression they apply to. Most use the datt, emp, ou and define aliases of
                    // the summary query. PeriodFrom and PeriodTo both map to datt.AttendanceDate,
                    // so the two bounds limit the same column.
                    string[,] CriteriaAttributes = new string[,]
             {
            {"EmployeeId","datt.EMPLOYEEID"},
             {"ShiftId","datt.SHIFTID"},
             {"DepartmentId","datt.DEPARTMENTID"},
            {"WorkTypeId","datt.WORKTYPEID"},
            {"PeriodFrom","datt.AttendanceDate"},
            {"PeriodTo","datt.AttendanceDate"},
           { "DayType","datt.DayType"},
          {"EmployeeTypeId","emp.EMPLOYEETYPEID"},
            {"StaffTypeId","emp.STAFFTYPEID"},
            {"LEAVEID","leave.LEAVEID"},
            { "DivisionId","ou.DIVISIONID"},
            {"BranchId","ou.BRANCHID"},
              {"PayGroupId","emp.PAYGROUPID"},
               {"CodeDefineId","define.CODEDEFINEID"},
               {"EntityId","define.EntityId"},
              {"UnitId","emp.UNITID"},
              {"CurrentOUId","emp.CurrentOUId"}
             };

                    // ApplyCriteria gets the name-to-column table together with the criteria and
                    // login, and its result is the new query text.
                    Hql = objCFC.ApplyCriteria(Hql, CriteriaAttributes, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objCFC = null;

            }
        }
        #endregion

        #region ApplyAttendanceRegisterUpdate
        /// <summary>
        /// Maps dotted property paths such as PayGroup.Id to columns qualified by the alias b. It
        /// fits only a query that defines that alias, and null criteria leave the text unchanged.
        /// </summary>
        public string ApplyAttendanceRegisterUpdate(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCFC = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaAttributes = new string[,]
   {
        { "EmployeeType.Id","b.EMPLOYEETYPEID"},
{ "PayGroup.Id","b.PAYGROUPID"},
{ "StaffType.Id","b.STAFFTYPEID"},
{ "Unit.Id","b.UNITID"},
{ "Religion.Id","b.RELIGIONID"},
{ "OurBranch.Id","b.OURBRANCHID"},
{ "Division.Id","b.DIVISIONID"},
{ "PayConfiguration.Id","b.PAYCONFIGURATIONID"},
{ "Shift.Id","b.SHIFTID"},
{ "Department.Id","b.DEPARTMENTID"}

  
   };

                    Hql = objCFC.ApplyCriteria(Hql, CriteriaAttributes, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objCFC = null;
            }
        }
        #endregion


        #region adjustmentnumberselect
        /// <summary>
        /// Searches attendance rows by adjustment number, employee code or employee name. It
        /// returns one page ordered by adjustment number and commits the session after the read.
        /// </summary>
        public List<DailyAttendanceDTO> AdjustmentNumberSelectlist(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL objGenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL objCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                objGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                string Adjustmentnumber = "";
                string EmployeeCode = "";
                string EmployeeName = "";
                // Left at -1 when the criteria give no biztransactiontypeid. Convert.ToInt32 is
                // used, so the value must be numeric text or a number.
                int biztransactiontypeid = -1;
                if (CriteriaDTO != null)
                {
                    // Unlike the summary report, every criteria section is scanned here. If a
                    // field appears more than once, the last one wins.
                    for (int SectionCount = 0; SectionCount < CriteriaDTO.SectionCriteriaList.Count; SectionCount++)
                    {
                        for (int SectionAttributeCount = 0; SectionAttributeCount < CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList.Count; SectionAttributeCount++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldName.ToLower() == "adjustmentnumber")
                            {
                                Adjustmentnumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldName.ToLower() == "employeecode")
                            {
                                EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldName.ToLower() == "employeename")
                            {
                                EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldName.ToLower() == "biztransactiontypeid")
                            {
                                biztransactiontypeid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[SectionCount].AttributesCriteriaList[SectionAttributeCount].FieldValue);
                            }
                        }
                    }
                }
                string Hql = "";
                // Joins each attendance row to its employee through EMPLOYEEID; a row without a
                // matching employee is not returned.
                Hql = "select a.ADJUSTMENTNUMBER as DailyAttendanceAdjustmentNumber,\r\n" +
                "a.ADJUSTMENTID as DailyAttendanceAdjustmentId,\r\n" +
                "b.EMPLOYEECODE as EmployeeCode,\r\n" +
                "b.EMPLOYEENAME as EmployeeName,\r\n" +
                "a.ATTENDANCEDATE as DailyAttendanceAttendanceDate\r\n" +
                "from TDAILYATTENDANCE a,MEMPLOYEE b \r\n" +
                "where 1=1\r\n" +
                "and a.EMPLOYEEID=b.EMPLOYEEID\r\n";

                string[] FieldName = { "biztransactiontypeid" };
                object[] FieldValue = { biztransactiontypeid };

                // The name list and the value list are given in matching order.
                Hql = objCommonFunctionFrameDAL.ChangedByNamedParam(Hql, FieldName, FieldValue);

                // The three terms are joined by OR, and quotes are doubled so a value such as
                // O'Neil stays inside its literal. An empty field is left out of the OR, and when
                // all three are empty every row that joins to an employee is returned.
                bool NoSearchText = string.IsNullOrEmpty(Adjustmentnumber) && string.IsNullOrEmpty(EmployeeCode) && string.IsNullOrEmpty(EmployeeName);
                // The 1=0 seed lets every search term begin with "or". For example,
                // AdjustmentNumber "A1" alone gives " and (1=0 or a.ADJUSTMENTNUMBER like'%A1%')
                // ".
                Hql += " and (" + (NoSearchText ? "1=1" : "1=0") +
                (string.IsNullOrEmpty(Adjustmentnumber) ? "" : " or a.ADJUSTMENTNUMBER like'%" + Adjustmentnumber.Replace("'", "''") + "%'") +
                (string.IsNullOrEmpty(EmployeeCode) ? "" : " or b.EMPLOYEECODE like '%" + EmployeeCode.Replace("'", "''") + "%'") +
                (string.IsNullOrEmpty(EmployeeName) ? "" : " or b.EMPLOYEENAME like '%" + EmployeeName.Replace("'", "''") + "%'") + ") ";

                // The fixed order by adjustment number keeps the page bounds FirstNumber and
                // MaxResult stable between calls.
                Hql += " order by a.ADJUSTMENTNUMBER";
                List<DailyAttendanceDTO> lstDailyAttendanceDTO = objGenericLazyLoadingFrameDAL.ExceuteSelectQuery<DailyAttendanceDTO>
                                               (Hql, LoginDTO, FirstNumber, MaxResult).ToList();

                // Commits the session that the select ran on before the list is returned.
                objGenericLazyLoadingFrameDAL.Commit();
                return lstDailyAttendanceDTO;
            }
            catch (Exception objException)
            {
                // The null check covers a failure inside the constructor call, before the DAL
                // variable is assigned.
                if (objGenericLazyLoadingFrameDAL != null)
                {
                    objGenericLazyLoadingFrameDAL.Rollback();
                }
                throw objException;
            }
            finally
            {
                objGenericLazyLoadingFrameDAL = null;

            }
        }

        /// <summary>
        /// Maps the three search fields to the a and b aliases used by the adjustment-number query,
        /// and returns the text unchanged when the criteria are null.
        /// </summary>
        public string ApplyAdjustmentNumberSelectlist(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL objCFC = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaAttributes = new string[,]
             {
             {"AdjustmentNumber","a.ADJUSTMENTNUMBER"},
             {"EmployeeCode","b.EMPLOYEECODE"},
             {"EmployeeName","b.EMPLOYEENAME"}
             };

                    Hql = objCFC.ApplyCriteria(Hql, CriteriaAttributes, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception objException)
            {
                throw objException;
            }
            finally
            {
                objCFC = null;

            }
        }
        #endregion
    }
}
