/*
 * Recomputes columns of the daily attendance table and builds a report that compares daily and
 * monthly attendance. Each part composes SQL text and runs it through the NHibernate-based DAL.
 * The overtime update and the expression-based break-time update load a formula record, turn it
 * into a SQL expression and write it into one TDAILYATTENDANCE column for rows that match the date
 * and filter conditions. The punch-based break-time update pairs punches into in/out intervals in
 * a temp table, then derives break minutes from the day's punch span, the paired intervals and
 * time-slip durations. The report reads its criteria, passes ids through ToSafeIdList and fills
 * placeholders in one of two query texts; it returns either a page of formatted rows or a single
 * row carrying a count. The update methods commit after their statements run, and on error they
 * roll back and rethrow.
 */
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;

using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Event;
using System.Data.SqlClient;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Criteria;
using NHibernate;
using NHibernate.Transform;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Data.Common;


namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
	public partial class DailyAttendanceDAL: IDailyAttendanceDAL
    {
		/// <summary>
		/// Sets OTHOURS on TDAILYATTENDANCE rows dated from FromDate through ToDate, both
		/// inclusive, that join to a shift and an employee and pass the filter's employee, shift,
		/// OU and department conditions. The new value comes from the formula record
		/// OTExpressionFormulaId. A formula id of -1 makes the method return before any database
		/// work, so nothing is opened, committed or rolled back. Filter fields equal to -1 add no
		/// condition.
		/// </summary>
		private void UpdateOTHours(DateTime FromDate,DateTime ToDate,
            DailyAttendanceFilterDTO DailyAttendanceFilterDTO,
            int OTExpressionFormulaId,
            LoginDTO LoginDTO)
		{
            // Stays null until the formula branch runs, so the catch block can tell whether there
            // is anything to roll back.
            IGenericLazyLoadingFrameDAL genericNhibernateLazyLoadingFrameDAL = null;
            string strSQL = "";
            string strReplacePart = "";
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            string strExpressionFormula = "";
            string sqlFunction = "";
            try
            {
                // The invariant culture makes these two-digit day, three-letter English month,
                // four-digit year strings regardless of the server culture; they are pasted into
                // the SQL as quoted literals.
                string sFromDate = FromDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                string sToDate = ToDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                // Returning here leaves OTHOURS untouched on every row.
                if (OTExpressionFormulaId== -1) //From Attributes
                {
                    return;
                }
                else
                {
                    // Created only after the -1 check, so the early return needs no cleanup. The
                    // same instance loads the formula, runs the update and commits.
                    genericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                    // Get loads the formula by id. The branches below read FormulaType,
                    // Expression, DataType and FunctionName from it.
                    Evrenia.FrameworkDAL.Poco.Formula.Formula formula= genericNhibernateLazyLoadingFrameDAL.Get<Evrenia.FrameworkDAL.Poco.Formula.Formula>(OTExpressionFormulaId, LoginDTO);
                    // FormulaType 0 is a stored expression whose braces become parentheses so it
                    // can run as SQL. Type 1 calls a named SQL function, with an empty-string
                    // default for text results (DataType 1) and zero otherwise. Any other type
                    // keeps the column's current value.
                    if (formula.FormulaType == 0)//Expression
                    {
                        // For example, a stored expression {X}*2 becomes (X)*2 and then
                        // ISNULL((X)*2,0), so a NULL result writes 0 instead of NULL.
                        strExpressionFormula= formula.Expression;
                        strExpressionFormula = strExpressionFormula.Replace("{", "(");
                        strExpressionFormula = strExpressionFormula.Replace("}", ")");
                        sqlFunction = "ISNULL(" + strExpressionFormula + ",0)" + Environment.NewLine;
                    }
                    else if (formula.FormulaType == 1)//SQLFuntion
                    {
                        // FunctionName is inserted unchanged as SQL text into the SET clause. Only
                        // the ISNULL default depends on DataType.
                        if (formula.DataType==1)
                            sqlFunction = "ISNULL(" + formula.FunctionName + ",'')" + Environment.NewLine;
                        else
                            sqlFunction = "ISNULL(" + formula.FunctionName + ",0)" + Environment.NewLine;
                    }
                    else
                    {
                        // Assigning the column to itself rewrites the matching rows with their
                        // current value.
                        strExpressionFormula = "OTHOURS";
                        sqlFunction = strExpressionFormula;
                    }
                }
                // Both date bounds are inclusive. Each fragment starts with 'and' so it can follow
                // the fixed 'where 1=1' in the statement.
                strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.ATTENDANCEDATE>='" + sFromDate + "'" + Environment.NewLine;
                strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.ATTENDANCEDATE<='" + sToDate + "'" + Environment.NewLine;

                // A filter field of -1 means no restriction. Any other value adds an equality test
                // on the daily row or on the joined employee row.
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + Environment.NewLine;
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + Environment.NewLine;
                }
                // OU and department are tested on MEMPLOYEE (the employee's work OU and
                // department), not on the attendance row.
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    strReplacePart = strReplacePart + " and   MEMPLOYEE.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + Environment.NewLine;
                }

                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strReplacePart = strReplacePart + " and   MEMPLOYEE.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + Environment.NewLine;
                }

                strSQL = "";
                // MSHIFT and MEMPLOYEE in the FROM list are joined to TDAILYATTENDANCE in the
                // WHERE clause. Only rows with a matching shift and employee are updated, and the
                // columns of all three tables are in scope for both the filter and the formula
                // SQL.
                strSQL = @"update TDAILYATTENDANCE 
set 
OTHOURS=:expression
from
MSHIFT , MEMPLOYEE 
where 1=1
and  TDAILYATTENDANCE.SHIFTID=MSHIFT.SHIFTID
and  TDAILYATTENDANCE.EMPLOYEEID=MEMPLOYEE.EMPLOYEEID
 :replacefields 
";
                // Names and values pair by position: :replacefields takes the filter text and
                // :expression takes the SQL built from the formula.
                string[] str1 = new string[] { "replacefields", "expression" };
                object[] objobj = new object[] { strReplacePart, sqlFunction };
                strSQL = commonFunctionFrameDAL.ChangedByNamedParam(strSQL, str1, objobj);
                // Commit is reached only after the update succeeds. Any exception goes to the
                // catch block instead.
                genericNhibernateLazyLoadingFrameDAL.ExceuteQuery(strSQL, LoginDTO);
                genericNhibernateLazyLoadingFrameDAL.Commit();
            }
            catch (Exception ex)
            {
                // The null test covers failures that happen before the DAL exists. The exception
                // is rethrown after rollback, so callers still see it.
                if (genericNhibernateLazyLoadingFrameDAL != null)
                {
                    genericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
		}

        /// <summary>
        /// Computes BREAKTIME from raw punches in two statements. The first numbers punch-based
        /// punches per employee and attendance date and pairs them into in/out intervals in #Temp.
        /// The second sets BREAKTIME on each matching TDAILYATTENDANCE row to the day's
        /// first-to-last punch span minus the paired worked minutes, plus any time-slip duration.
        /// OuId arrives as its own argument and is used in place of the filter's OuId.
        /// </summary>
        private void UpdateBreakTimeHours(int OuId,DateTime FromDate,DateTime ToDate,
            DailyAttendanceFilterDTO DailyAttendanceFilterDTO,
            int BreakTimeExpressionFormulaId,
            LoginDTO LoginDTO)
        {
            // Created only after the filter text is built. Until then the catch block has nothing
            // to roll back.
            IGenericLazyLoadingFrameDAL genericNhibernateLazyLoadingFrameDAL = null;
            string strSQL = "";
            
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            string strReplacePart = "";
            try
            {
                string sFromDate = FromDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                string sToDate = ToDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                // The aliases a and b are TPUNCH and MEMPLOYEE inside the CTE, where this fragment
                // is placed. The inclusive date bounds apply to the punch row's attendance date.
                strReplacePart = strReplacePart + " and   a.ATTENDANCEDATE>='" + sFromDate + "'" + Environment.NewLine;
                strReplacePart = strReplacePart + " and   a.ATTENDANCEDATE<='" + sToDate + "'" + Environment.NewLine;

                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strReplacePart = strReplacePart + " and   a.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + Environment.NewLine;
                }
                // An OuId of -1 adds no OU condition. -2100000000 selects every employee whose
                // WorkOUID is not -1, and any other value selects that single OU.
                if (OuId != -1)
                {
                    if (OuId == -2100000000)
                    {
                        strReplacePart = strReplacePart + " and   b.WorkOUID<>-1" + Environment.NewLine;
                    }
                    else
                    {
                        strReplacePart = strReplacePart + " and   b.WorkOUID=" + OuId.ToString() + Environment.NewLine;
                    }
                    
                }

                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strReplacePart = strReplacePart + " and   b.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + Environment.NewLine;
                }
                genericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                strSQL = "";
                // Row_number numbers the punches 1, 2, 3 and so on per employee and date in punch
                // order, and each odd row joins the next row as its out punch. With punches at
                // 09:00, 13:00, 13:45 and 18:00, #Temp holds row 1 (240 minutes) and row 3 (255
                // minutes). With an odd number of punches, the last in punch has no partner, so
                // its OUTTIME and WorkedHrs are NULL.
                strSQL = @"WITH cte
   AS (SELECT Row_number() OVER(partition BY a.attendancedate, a.employeeid ORDER BY a.employeeid, a.attendancedate,a.PUNCHDATE,a.punchtime) SLno,
              a.EMPLOYEEID,
              a.ATTENDANCEDATE,
             DATEADD(MINUTE,PUNCHTIME, PUNCHDATE) as PUNCHTIME
       FROM   TPUNCH a,MEMPLOYEE b 
       WHERE  1 = 1
             AND a.PUNCHTYPE = 0--Punch Based
             AND a.EMPLOYEEID=b.EMPLOYEEID
            :breaktimereplace
      )
SELECT a.EMPLOYEEID,
       a.ATTENDANCEDATE,
       a.SLno,
       a.PUNCHTIME                    AS INTIME,
       Max(b.punchtime)               OUTTIME,
      DATEDIFF(minute, a.PUNCHTIME, Max(b.punchtime)) WorkedHrs
INTO   #Temp
FROM   Cte a
       LEFT OUTER JOIN cte b
         ON( a.employeeid = b.employeeid
             AND a.ATTENDANCEDATE = b.ATTENDANCEDATE
             AND a.SLno + 1 = b.SLno )
WHERE  a.SLno%2 = 1
GROUP  BY a.EMPLOYEEID,
          a.ATTENDANCEDATE,
          a.SLno,
          a.PUNCHTIME
";
                // :breaktimereplace is the only placeholder and sits inside the CTE. The filters
                // therefore limit which punches are paired and so which employee-days #Temp holds.
                string[] str1 = new string[] { "breaktimereplace" };
                object[] objobj = new object[] { strReplacePart};
                strSQL = commonFunctionFrameDAL.ChangedByNamedParam(strSQL, str1, objobj);
                // This statement creates #Temp. A local temporary table is visible only to the
                // session that created it, so the next statement must run afterwards through this
                // same DAL instance.
                genericNhibernateLazyLoadingFrameDAL.ExceuteQuery(strSQL, LoginDTO);

                // For each employee and date in #temp, TotalHours is the minutes from the first to
                // the last TPUNCH row of that day, read without the punch-type test. WorkedHrs
                // sums the paired intervals, and permission sums the TTIMESLIP durations. With the
                // punches above, 540 - 495 gives 45 minutes, and a 30-minute time slip makes it
                // 75. Negative results become 0. When every interval is NULL, as with a single
                // punch, the sum is NULL, the comparison is unknown and BreakTime is 0.
                strSQL = @"UPDATE TDAILYATTENDANCE SET BREAKTIME=vv.BreakTime
from 
 (
SELECT a.employeeid,
       c.EMPLOYEECODE,
       c.EMPLOYEENAME,
       a.attendancedate,
      Max(vv.TotalHours)         TotalHours,
       Sum(Isnull(a.WorkedHrs, 0))         WorkedHrs,
       Max(Isnull(permission.DURATION, 0)) PermissionHours,
       CASE
        WHEN Max(permission.DURATION) IS NULL THEN
           CASE
             WHEN Max(vv.TotalHours) - Sum(a.WorkedHrs) >= 0 THEN Max(vv.TotalHours) - Sum(a.WorkedHrs)
             ELSE 0
           END
         ELSE
           CASE
             WHEN Max(vv.TotalHours) - Sum(a.WorkedHrs) + Max(permission.DURATION) >= 0 THEN Max(vv.TotalHours) - Sum(a.WorkedHrs) + Max(permission.DURATION)
             ELSE 0
           END
       END                                 AS BreakTime
FROM   #temp a
       OUTER apply (SELECT Sum(DURATION) DURATION
                    FROM   TTIMESLIP
                    WHERE  TIMESLIPDATE = a.ATTENDANCEDATE
                           AND EMPLOYEEID = a.employeeid)permission
       CROSS apply (SELECT MIN(dateadd(minute,punchtime,punchdate)) INTIME,
                            max(dateadd(minute,punchtime,punchdate)) OUTTIME,
                            DATEDIFF(minute,MIN(dateadd(minute,punchtime,punchdate)),max(dateadd(minute,punchtime,punchdate))) as TotalHours
                    FROM   TPUNCH
                    WHERE  ATTENDANCEDATE = a.Attendancedate
                           AND EMployeeid = a.employeeid)vv,
       MEMPLOYEE c
WHERE  a.employeeid = c.EMPLOYEEID
GROUP  BY a.employeeid,
          c.EMPLOYEECODE,
          c.EMPLOYEENAME,
          a.attendancedate
)vv
 WHERE 1=1
and TDAILYATTENDANCE.EMPLOYEEID=vv.EMPLOYEEID
and TDAILYATTENDANCE.ATTENDANCEDATE=vv.ATTENDANCEDATE
";

                // Rows whose employee and date are absent from the derived table keep their
                // current BREAKTIME. Commit follows only once both statements have run.
                genericNhibernateLazyLoadingFrameDAL.ExceuteQuery(strSQL, LoginDTO);
                genericNhibernateLazyLoadingFrameDAL.Commit();
            }
            catch (Exception ex)
            {
                if (genericNhibernateLazyLoadingFrameDAL != null)
                {
                    genericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateOTHours but writes BREAKTIME, and the filter can also
        /// restrict MEMPLOYEE.PAYCONFIGURATIONID. A formula id of -1 returns before any database
        /// work. Otherwise the formula's expression or function becomes the new value of matching
        /// rows, or BREAKTIME itself for other formula types.
        /// </summary>
        private void UpdateBreakTimeHoursExpressionBased(DateTime FromDate, DateTime ToDate,
            DailyAttendanceFilterDTO DailyAttendanceFilterDTO,
            int BreakTimeExpressionFormulaId,
            LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genericNhibernateLazyLoadingFrameDAL = null;
            string strSQL = "";
            string strReplacePart = "";
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            string strExpressionFormula = "";
            string sqlFunction = "";
            try
            {
                string sFromDate = FromDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                string sToDate = ToDate.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture);
                if (BreakTimeExpressionFormulaId == -1) //From Attributes
                {
                    return;
                }

                genericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                Evrenia.FrameworkDAL.Poco.Formula.Formula formula = genericNhibernateLazyLoadingFrameDAL.Get<Evrenia.FrameworkDAL.Poco.Formula.Formula>(BreakTimeExpressionFormulaId, LoginDTO);
                // Uses the same formula-type rules as UpdateOTHours.
                if (formula.FormulaType == 0)//Expression
                {
                    strExpressionFormula = formula.Expression;
                    strExpressionFormula = strExpressionFormula.Replace("{", "(");
                    strExpressionFormula = strExpressionFormula.Replace("}", ")");
                    sqlFunction = "ISNULL(" + strExpressionFormula + ",0)" + Environment.NewLine;
                }
                else if (formula.FormulaType == 1)//SQLFuntion
                {
                    if (formula.DataType == 1)
                        sqlFunction = "ISNULL(" + formula.FunctionName + ",'')" + Environment.NewLine;
                    else
                        sqlFunction = "ISNULL(" + formula.FunctionName + ",0)" + Environment.NewLine;
                }
                else
                {
                    // Writing BREAKTIME to itself leaves values unchanged for formula types other
                    // than 0 and 1.
                    strExpressionFormula = "BREAKTIME";
                    sqlFunction = strExpressionFormula;
                }


                strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.ATTENDANCEDATE>='" + sFromDate + "'" + Environment.NewLine;
                strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.ATTENDANCEDATE<='" + sToDate + "'" + Environment.NewLine;

                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + Environment.NewLine;
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strReplacePart = strReplacePart + " and   TDAILYATTENDANCE.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + Environment.NewLine;
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    strReplacePart = strReplacePart + " and   MEMPLOYEE.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + Environment.NewLine;
                }

                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strReplacePart = strReplacePart + " and   MEMPLOYEE.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + Environment.NewLine;
                }
                // PayConfigurationId is the one filter here that UpdateOTHours lacks. A value of
                // -1 skips it.
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strReplacePart = strReplacePart + " and   MEMPLOYEE.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId.ToString() + Environment.NewLine;
                }

                strSQL = "";
                // Only the target column and the PAYCONFIGURATIONID filter differ from the
                // overtime update, so formula SQL sees the same TDAILYATTENDANCE, MSHIFT and
                // MEMPLOYEE columns.
                strSQL = @"update TDAILYATTENDANCE 
set 
BREAKTIME=:expression
from
MSHIFT , MEMPLOYEE 
where 1=1
and  TDAILYATTENDANCE.SHIFTID=MSHIFT.SHIFTID
and  TDAILYATTENDANCE.EMPLOYEEID=MEMPLOYEE.EMPLOYEEID
 :replacefields 
";
                string[] str1 = new string[] { "replacefields", "expression" };
                object[] objobj = new object[] { strReplacePart, sqlFunction };
                // The filter text fills :replacefields and the formula SQL fills :expression,
                // paired by position.
                strSQL = commonFunctionFrameDAL.ChangedByNamedParam(strSQL, str1, objobj);
                genericNhibernateLazyLoadingFrameDAL.ExceuteQuery(strSQL, LoginDTO);
                genericNhibernateLazyLoadingFrameDAL.Commit();
            }
            catch (Exception ex)
            {
                if (genericNhibernateLazyLoadingFrameDAL != null)
                {
                    genericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
        }

        /// <summary>
        /// Returns one row per active employee and per pay period lying inside the requested range.
        /// Each row compares daily attendance, overtime and time-slip sums over the whole range
        /// with that period's monthly attendance record. With Count false, FirstNumber and
        /// MaxResult are passed on for paging. With Count true, the list holds one DTO whose
        /// NumberOfRecords is the row count.
        /// </summary>
        public List<DailyVSMonthlyComparisonDTO> GetDailyVsMonthlyComparisonReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL genericNhibernateLazyLoadingFrameDAL = null;
            IGenericFrameDAL genericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                String sSQLWhereClause = "";
                string periodfromdate = "";
                string ouid = "";
                string periodtodate = "";
                string employeeid = "";
                string departmentid = "";
                string sDailyattendancereplace = "";
                string sOvertimeOuReplace = "";
                string sTimeslipOuReplace = "";
                string sTimeslipEmployeeReplace = "";
                string sOvertimeEmployeeReplace = "";
                string sSQLReportValidation = "";
                // A null criteria object is rejected before any field is read. Only the first
                // section's attribute list is examined.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                // Field names are compared case-insensitively through ToLower. A repeated ouid,
                // employeeid or departmentid appends another IN condition to each fragment, while
                // a repeated date keeps the last value.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        // FieldValue is an epoch number converted by FromEpoch and written as
                        // yyyy/MM/dd with the invariant culture, for use inside the quoted date
                        // literals.
                        periodtodate = commonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        periodfromdate = commonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        // The ouid value restricts the overtime header, the time slips and the
                        // employee's work OU. It adds nothing to the daily-attendance subquery.
                        ouid = ToSafeIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        sOvertimeOuReplace = sOvertimeOuReplace + " and  ot.ouid in(" + ouid + ")";
                        sTimeslipOuReplace = sTimeslipOuReplace + " and  ttimeslip.ouid in(" + ouid + ")";
                        sSQLWhereClause = sSQLWhereClause + " and  b.workouid in(" + ouid + ")";
                    }
                    
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {
                        // Employee ids restrict the employee list and all three aggregate
                        // subqueries, each through its own alias.
                        employeeid = ToSafeIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        sSQLWhereClause = sSQLWhereClause + " and  b.employeeid in(" + employeeid + ")";
                        sTimeslipEmployeeReplace = sTimeslipEmployeeReplace + " and  ttimeslip.employeeid in(" + employeeid + ")";
                        sOvertimeEmployeeReplace = sOvertimeEmployeeReplace + " and  OTD.EMPLOYEEID in(" + employeeid + ")";
                        sDailyattendancereplace = sDailyattendancereplace + " and  e.employeeid in(" + employeeid + ")";
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "departmentid".ToLower())
                    {
                        // Department ids filter the joined department row and the daily-attendance
                        // rows through e.departmentid.
                        departmentid = ToSafeIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        sSQLWhereClause = sSQLWhereClause + " and  c.departmentid in(" + departmentid + ")";
                        sDailyattendancereplace = sDailyattendancereplace + " and  e.departmentid in(" + departmentid + ")";
                    }
                }
                // Both period bounds are required. A missing one throws before the lazy-loading
                // DAL is created, so the catch block has nothing to roll back.
                if (periodfromdate== "" || periodtodate == "")
                {
                    throw new NotFoundException(ExceptionMessages.UNID0154);
                }

                genericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // The detail query counts tdailyattendance day types. Daytype 0 adds 1 worked day
                // and daytype 1 adds 0.5. Types 0, 1, 5 and 6 each add 1 present day. Type 4 adds
                // 1 leave day and type 5 adds 0.5. For days of types 0, 0, 1 and 5, workeddays is
                // 2.5, PresentDays is 4 and Leavedays is 0.5. Time slips with status 0 or 1 add
                // type 0 durations to personal and type 1 durations to official.
                if (Count == false)
                {
                    // Joining mEmployee to mpayperiod ON 1=1 pairs every employee with every pay
                    // period. The WHERE clause then keeps periods whose FROMDATE and TODATE fall
                    // inside the range, and employees with status 1 and employeestatus 0. A range
                    // spanning two whole pay periods yields two rows per employee. Both rows carry
                    // the same range-wide daily, overtime and time-slip sums, but each has its own
                    // tmonthlyattendance row. A period that only partly overlaps the range is left
                    // out.
                    sSQLReportValidation = @"select 
b.Employeeid as EmployeeId,
b.employeeCode as EmployeeCode,
b.employeeName as EmployeeName,
c.departmentcode as DepartmentCode,
c.departmentname as DepartmentName,
e.workedhours as WorkedHours,
 e.workeddays as WorkedDays,
 e.compoff as CompOff,
 e.compwork as CompWork,
 e.absentdays as AbsentDays,
 e.holidays as Holidays,
 e.Leavedays as LeaveDays,
 e.woff as Woff,
 e.others as Others,
 e.PresentDays as PresentDays,
f.duration                OtHours,
ts.personal as Personal,
ts.official as Official,
m.ABSENT as MAbsent,
 m.HOLIDAYS as MHolidays,
 m.LEAVEDAYS as MLeaveDays,
 m.WEEKLYOFF as MWeekOff,
 m.COMPOFF as MCompOff,
 m.COMPWORK as MCompWork,
 m.WORKEDDAYS as MWorkedDays,
 m.PRESENTDAYS as MPresentDays,
m.workedhours             MWorkedHours,
m.personalpermissionhours MPersonal,
m.officialpermissionhours MOfficial,
m.othours                 MOTHours
from   
mpayperiod a
LEFT OUTER JOIN mEmployee b
  ON ( 1 = 1 )
LEFT OUTER JOIN mdepartment c
  ON ( b.departmentid = c.departmentid )
LEFT OUTER JOIN (SELECT employeeid,
                        Sum(e.workedhours) workedhours,
                        sum(case e.daytype when 0 then 1 when 1 then 0.5 else 0 end) workeddays,
                        SUM(case when e.daytype = 0 then 1 when e.daytype=1 then 1 when e.daytype=5 then 1 when e.daytype=6 then 1 else 0 end ) PresentDays ,
						  sum(case when e.daytype = 2 then 1 else 0 end) woff,
						  sum(case when e.daytype = 3 then 1 else 0 end) others,
						  sum(case e.daytype when 4 then 1 when 5 then 0.5 else 0 end) Leavedays,
						  sum(case when e.daytype = 6 then 1 else 0 end) compwork,
						  sum(case when e.daytype = 7 then 1 else 0 end) compoff,
						  sum(case when e.daytype = 8 then 1 else 0 end) absentdays,
						  sum(case when e.daytype = 9 then 1 else 0 end) holidays
                 FROM   tdailyattendance e
                 WHERE  attendancedate BETWEEN ':periodfromdate' AND ':periodtodate'
                 :dailyattendancereplace
                 GROUP  BY employeeid) e
  ON ( b.employeeid = e.employeeid )
LEFT OUTER JOIN (SELECT otd.employeeid,
                        Sum(otd.duration) duration
                 FROM   TOVERTIME OT,
                        TOVERTIMEDETAIL OTD
                 WHERE  OT.OVERTIMEID = OTD.OVERTIMEID
                        :overtimeoureplace
                        :overtimeemployeereplace
                AND ot.forthedate BETWEEN ':periodfromdate' AND ':periodtodate'
         GROUP  BY OTD.EMPLOYEEID) f
  ON ( b.employeeid = f.Employeeid )
LEFT OUTER JOIN (SELECT employeeid,
                        Sum(CASE type
                             WHEN 0 THEN duration
                              ELSE 0
                            END) personal,
                        Sum(CASE type
                              WHEN 1 THEN duration
                              ELSE 0
                            END) official
                 FROM   ttimeslip
                 WHERE  attendancedate BETWEEN ':periodfromdate' AND ':periodtodate'
                        AND status IN ( 0, 1 )
                        :timeslipoureplace
                        :timeslipemployeereplace
                 GROUP  BY employeeid) TS
  ON ( ts.employeeid = b.employeeid )
LEFT OUTER JOIN tmonthlyattendance m
  ON ( b.employeeid = m.employeeid
       AND a.payperiodid = m.payperiodid )
where  1=1
and a.FROMDATE >=':periodfromdate'
and a.TODATE <=':periodtodate'
and b.status=1
and b.employeestatus=0
     :replacefilter
order  by c.departmentcode,b.employeeCode 
";
                }
                else
                {
                    // The count query selects only what it needs to count rows, with the same
                    // pay-period date test and employee status filters as the detail query.
                    sSQLReportValidation = @"select 
count(*)
from   
mpayperiod a
LEFT OUTER JOIN mEmployee b
  ON ( 1 = 1 )
LEFT OUTER JOIN mdepartment c
  ON ( b.departmentid = c.departmentid )
LEFT OUTER JOIN (SELECT employeeid,
                        Sum(e.workedhours) workedhours
                 FROM   tdailyattendance e
                 WHERE  attendancedate BETWEEN ':periodfromdate' AND ':periodtodate'
                 :dailyattendancereplace
                 GROUP  BY employeeid) e
  ON ( b.employeeid = e.employeeid )
LEFT OUTER JOIN (SELECT otd.employeeid,
                        Sum(otd.duration) duration
                 FROM   TOVERTIME OT,
                        TOVERTIMEDETAIL OTD
                 WHERE  OT.OVERTIMEID = OTD.OVERTIMEID
                        :overtimeoureplace
                        :overtimeemployeereplace
                AND ot.forthedate BETWEEN ':periodfromdate' AND ':periodtodate'
         GROUP  BY OTD.EMPLOYEEID) f
  ON ( b.employeeid = f.Employeeid )
LEFT OUTER JOIN (SELECT employeeid,
                        Sum(CASE type
                             WHEN 0 THEN duration
                              ELSE 0
                            END) personal,
                        Sum(CASE type
                              WHEN 1 THEN duration
                              ELSE 0
                            END) official
                 FROM   ttimeslip
                 WHERE  attendancedate BETWEEN ':periodfromdate' AND ':periodtodate'
                        AND status IN ( 0, 1 )
                        :timeslipoureplace
                        :timeslipemployeereplace
                 GROUP  BY employeeid) TS
  ON ( ts.employeeid = b.employeeid )
LEFT OUTER JOIN tmonthlyattendance m
  ON ( b.employeeid = m.employeeid
       AND a.payperiodid = m.payperiodid )
where  1=1
and a.FROMDATE >=':periodfromdate'
and a.TODATE <=':periodtodate'
and b.status=1
and b.employeestatus=0
     :replacefilter
";
                }
                // Names pair with values by position. Every occurrence of the period names in the
                // query texts is already written inside quotes, so the date strings carry no
                // quotes of their own.
                string[] str1 = new string[] { "periodtodate", "periodfromdate", "replacefilter", "dailyattendancereplace","overtimeoureplace", "timeslipoureplace",
                    "timeslipemployeereplace","overtimeemployeereplace"};
                object[] objobj = new object[] { periodtodate, periodfromdate, sSQLWhereClause,
                    sDailyattendancereplace,sOvertimeOuReplace,sTimeslipOuReplace,sTimeslipEmployeeReplace,
                    sOvertimeEmployeeReplace};
                sSQLReportValidation = commonFunctionFrameDAL.ChangedByNamedParam(sSQLReportValidation, str1, objobj);

                if (!Count)
                {
                    List<DailyVSMonthlyComparisonDTO> pListResult = null;
                    // FirstNumber and MaxResult go to the select for paging. The row order comes
                    // from the query's sort on department code, then employee code.
                    pListResult = genericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuery<DailyVSMonthlyComparisonDTO>(sSQLReportValidation, LoginDTO, FirstNumber, MaxResult);
                    for (int i = 0; i < pListResult.Count; i++)
                    {
                        // Each numeric field, the day counts included, goes through
                        // Convert.ToInt32 and then MinutesIntoTime to fill its Call-prefixed
                        // counterpart.
                        pListResult[i].CallWorkedHours = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].WorkedHours));
                        pListResult[i].CallOtHours = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].OtHours));
                        pListResult[i].CallPersonal = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].Personal));
                        pListResult[i].CallWorkedDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].WorkedDays));
                        pListResult[i].CallCompOff = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].CompOff));
                        pListResult[i].CallCompWork = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].CompWork));
                        pListResult[i].CallAbsentDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].AbsentDays));
                        pListResult[i].CallHolidays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].Holidays));
                        pListResult[i].CallLeaveDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].LeaveDays));
                        pListResult[i].CallWoff = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].Woff));
                        pListResult[i].CallOthers = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].Others));
                        pListResult[i].CallPresentDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].PresentDays));
                        pListResult[i].CallMWorkedHours = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MWorkedHours));
                        pListResult[i].CallMPersonal = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MPersonal));
                        pListResult[i].CallMOfficial = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MOfficial));
                        pListResult[i].CallMOTHours = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MOTHours));
                        pListResult[i].CallOfficial = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].Official));
                        pListResult[i].CallMAbsent = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MAbsent));
                        pListResult[i].CallMHolidays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MHolidays));
                        pListResult[i].CallMLeaveDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MLeaveDays));
                        pListResult[i].CallMWeekOff = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MWeekOff));
                        pListResult[i].CallMCompOff = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MCompOff));
                        pListResult[i].CallMCompWork = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MCompWork));
                        pListResult[i].CallMWorkedDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MWorkedDays));
                        pListResult[i].CallMPresentDays = commonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(pListResult[i].MPresentDays));
                    }
                    // Commit runs only on the detail path, after every row has been formatted.
                    genericNhibernateLazyLoadingFrameDAL.Commit();
                    return pListResult;

                }
                else
                {
                    List<DailyVSMonthlyComparisonDTO> pListResult = new List<DailyVSMonthlyComparisonDTO>();
                    DailyVSMonthlyComparisonDTO CountDTO = new DailyVSMonthlyComparisonDTO();
                    // The count runs through genericFrameDAL rather than the lazy-loading DAL. The
                    // single returned DTO carries only NumberOfRecords.
                    int countdata = genericFrameDAL.TotalCountSql(sSQLReportValidation, LoginDTO, false);
                    CountDTO.NumberOfRecords = countdata;
                    pListResult.Add(CountDTO);
                    return pListResult;
                }
            }
            catch (Exception ex)
            {
                // Rolls back only when the lazy-loading DAL was created, then rethrows to the
                // caller.
                if (genericNhibernateLazyLoadingFrameDAL != null)
                {
                    genericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // The locals are cleared on every exit, after the return value or the exception
                // has already been determined.
                commonFunctionFrameDAL = null;
                genericNhibernateLazyLoadingFrameDAL = null;
                genericFrameDAL = null;
            }
        }

        /// <summary>
        /// Rebuilds a comma-separated id list from the parts that parse as 64-bit integers after
        /// trimming, and drops the rest. For example, " 12, x,+7 ,-3" gives "12,7,-3". Null or
        /// empty input, or input with no parsable part, gives an empty string.
        /// </summary>
        private static string ToSafeIdList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "";
            }
            List<string> ids = new List<string>();
            foreach (string part in value.Split(','))
            {
                long id;
                if (long.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    ids.Add(id.ToString(CultureInfo.InvariantCulture));
                }
            }
            return string.Join(",", ids);
        }
	}
}
