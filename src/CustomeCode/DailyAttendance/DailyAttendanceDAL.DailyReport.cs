/*
 * Builds and runs a daily attendance report in SQL Server, returning either one page of rows or
 * only the total count. GetDailyAttendanceReport reads its filter values from the first criteria
 * section and checks the date range or pay period. It then chooses SQL fragments for the selected
 * time measure and assembles one large query in which tokens such as :periodfrom, :hourreplace,
 * :innerreplace and :employeecount are swapped for text. For pay-period reports it first fills a
 * #temp table of periods, then runs the report on the same session so that table stays visible.
 * Returned rows get their minute columns turned into display times, while a count request comes
 * back as a single DTO holding only the total.
 */
using System;

using System.Linq;
using System.Collections.Generic;
using System.Data;


using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;

using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;


using Evrenia.PayrollDAL.DTO.DailyAttendance;

using NHibernate;
using NHibernate.Util;
using NHibernate.Connection;
using NHibernate.Dialect;
using NHibernate.Mapping;


namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        #region Functions
        /// <summary>
        /// FirstNumber and MaxResult only page the row query; the count path never reads them.
        /// CriteriaDTO may be null, but LoginDTO.UserCriteriaDTO is read on both paths that reach
        /// the database, so a null LoginDTO ends in a NullReferenceException there. The row block
        /// and the count block each append their own copy of the same filters from the same local
        /// values, so a change to one filter usually has to be made in both places.
        /// </summary>
        public List<DailyAttendanceReportDTO> GetDailyAttendanceReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // This instance is used only for FromEpoch while the period criteria are read. The
            // second CommonFunctionFrameDAL below handles named parameters and minute formatting.
            CommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL ObjGenericNhibernateDAL = new GenericNhibernateFrameDAL();
            // Held through ICommonFunctionFrameDAL and used for ChangedByNamedParam and
            // MinutesIntoTime, in both the row path and the count path.
            ICommonFunctionFrameDAL CommonFunctionDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            // This one object makes every database call in the method: the #temp statement, the
            // paged select and the count. In the pay-period case the count query also names #temp,
            // so all three calls depend on going through this same instance and its session.
            GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
            // Validation errors, conversion errors from the criteria values and database failures
            // all leave through the catch below. The finally block only clears local references.
            try
            {
                {
                    // Sql holds whichever statement is being built. In the pay-period branch it
                    // first holds the #temp statement and is then reassigned to the report query,
                    // and the count path reassigns it once more.
                    string Sql = "";
                    // Type selects a row filter and the ORDER BY. "0" keeps day types 1, 8, 5 and
                    // 4, "1" keeps arrivals after shift start, and "2" keeps departures before
                    // shift end. Empty or any other value adds no filter and uses the second
                    // ordering.
                    string Type = "";
                    // Empty means the absent-count subquery is not built, and :employeecount is
                    // replaced with nothing.
                    string AbsentDays = "";
                    // ExtraSql becomes the text for :employeecount in both the row query and the
                    // count query. It stays empty unless AbsentDays is set.
                    string ExtraSql = "";
                    // FromDate and ToDate stay empty when the criteria carry no periodfrom or
                    // periodto. The range checks below only compare them against the two
                    // open-ended markers.
                    string FromDate = "";
                    string ToDate = "";
                    string LateType = "";
                    string EarlyType = "";
                    // HourReplace, InnerReplace and OUterReplace receive the SQL fragments for
                    // :hourreplace, :innerreplace and :outerreplace. The choice depends on
                    // HourType and, for HourType "0", on IncludeGraceMinutes.
                    string HourReplace = "";
                    string InnerReplace = "";
                    string OUterReplace = "";
                    // HourType picks the measure behind the Time, NoofTimes and TotalMinutes
                    // columns: "0" late arrival and "1" early leaving, then the stored EXTRAHOURS,
                    // SHORTHOURS, WORKEDHOURS, OTHOURS and BUSHOURS columns for "2" to "6".
                    string HourType = "0";
                    // With "0", shift.graceminutes is subtracted before an arrival counts as late,
                    // both in HourReplace and in the "late" join and the LATEIN filter. The
                    // default "1" uses the raw difference from shift start.
                    string IncludeGraceMinutes = "1";
                    // Only the value "0" turns on the late.TotalMinutes filter, so the default
                    // leaves it off.
                    string LateArrivalDetailReports = "1";
                    // OUId may hold one id or a comma-separated list of numeric ids. Empty means
                    // no organization-unit filter is appended.
                    string OUId = "";
                    // IncludeShiftTime matters only when Type is "0". There the value "0" adds the
                    // limit on shift start by the current time of day.
                    string IncludeShiftTime = "1";
                    // ShiftType "1" keeps only employees whose SHIFTID is not -1. "0" and any
                    // other value add nothing.
                    string ShiftType = "0";
                    // PayPeriodId is read from the criteria only to test it for an empty value.
                    // The #temp rows come from passing the criteria to
                    // GetDailyAttendanceAnalysisPayPeriod.
                    string PayPeriodId = "-1";
                    // ReportType "0" builds the date-range query. Every other value builds the
                    // pay-period query, which joins #temp.
                    string ReportType = "0";
                    // ShortHours "0" adds the grace-adjusted short-hours filter, and only when
                    // ReportType is "0".
                    string ShortHours = "";
                    // When CriteriaDTO is null, every filter keeps the default set above.
                    // Otherwise SectionCriteriaList[0] has to exist. Field names are matched
                    // case-insensitively, and a field repeated later in the list overwrites the
                    // earlier value.
                    if (CriteriaDTO != null)
                    {
                        // Each entry is tested against every field name below, with no else
                        // between the tests. FieldName.ToLower() throws if an entry has a null
                        // FieldName, and an empty SectionCriteriaList fails at index 0.
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "type".ToLower())
                            {
                                Type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "absentdays".ToLower())
                            {
                                AbsentDays = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            // Both field names fill the same OUId, so when both appear the entry
                            // later in the list wins.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "ouid".ToLower() ||
                                CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "workingorganizationunit".ToLower())
                            {
                                OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            // The literal is already lower case, so the match stays
                            // case-insensitive like the others. A FieldValue that Convert.ToInt64
                            // cannot convert makes it throw before any SQL is built.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodfrom")
                            {
                                // Epoch values become "yyyy/MM/dd" strings, which are later pasted
                                // into the SQL as quoted literals. The checks below compare
                                // against this same format.
                                FromDate = ObjCommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }

                            // Parsed the same way as periodfrom, so a bad value here also throws
                            // before the query is built.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodto")
                            {
                                ToDate = ObjCommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }

                            // Only LateType "0" adds a LATEIN filter later. Any other value,
                            // including the empty default, adds none.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "latetype".ToLower())
                            {
                                LateType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            // Only EarlyType "0" adds the EARLYOUT filter. Other values leave
                            // early departures unfiltered.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "earlytype".ToLower())
                            {
                                EarlyType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "hourstype".ToLower())
                            {
                                HourType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "includegraceminutes".ToLower())
                            {
                                IncludeGraceMinutes = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            // The criteria name here is latearrivaldetailreport in the singular,
                            // while the local variable ends in Reports.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "latearrivaldetailreport".ToLower())
                            {
                                LateArrivalDetailReports = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "includeshifttime".ToLower())
                            {
                                IncludeShiftTime = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "shifttype".ToLower())
                            {
                                ShiftType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }

                            // The value is kept as text, and only its emptiness is tested below.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid".ToLower())
                            {
                                PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "reporttype".ToLower())
                            {
                                ReportType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "shorthours".ToLower())
                            {
                                ShortHours = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                    

                    // ReportType "0" filters by date range. Any other value filters by pay period
                    // through #temp. A date range must have both ends set: the framework's
                    // open-ended values 1899/01/01 and 9999/12/31 are refused.
                    if (ReportType == "0")
                    {
                        // Each end is tested on its own, and either one alone is enough to throw.
                        // These checks run only for ReportType "0", so pay-period reports accept
                        // any dates.
                        if (FromDate == "1899/01/01")
                        {
                            // Both missing ends raise the same NotFoundException with
                            // ExceptionMessages.UNID0198, before anything is sent to the database.
                            throw new NotFoundException(ExceptionMessages.UNID0198);
                        }
                        if (ToDate == "9999/12/31")
                        {
                            throw new NotFoundException(ExceptionMessages.UNID0198);
                        }
                    }
                    else
                    {
                        // PayPeriodId starts as "-1", so this check fails only when the criteria
                        // supply an empty value.
                        if (PayPeriodId == "")
                        {
                            // This exception is thrown before the #temp statement runs, so no
                            // temporary table exists yet when it propagates.
                            throw new NotFoundException("Please Select PayPeriod from Filter");
                        }
                    }



                    // This first chain of HourType tests fills only HourReplace. A second chain
                    // further down fills InnerReplace and OUterReplace for the same values.
                    if (HourType == "0")
                    {
                        if (IncludeGraceMinutes == "0")
                        {
                            // The Time column shows clock minutes as hours.minutes in one decimal.
                            // With integer minutes, INTIME 545 gives 545/60 = 9 plus 5/100, so the
                            // result is 9.05. With IncludeGraceMinutes "0", shift.graceminutes is
                            // taken off before testing whether the arrival was late.
                            HourReplace = "case when (datt.InTime-shift.StartTime)-shift.graceminutes > 0 then datt.INTIME/60 +    ";
                            // The minutes part is cast to numeric before being divided by 100, so
                            // 5 minutes becomes 0.05 and is not truncated to an integer 0.
                            HourReplace += "CAST(  cast((datt.INTIME-(datt.INTIME/60)*60) as numeric(18,2))  /100 as numeric(18,2)) else 0 end as Time, \r\n";
                        }
                        else
                        {
                            // Worked case with StartTime 540 (9:00), InTime 545 and graceminutes
                            // 10. Here (545-540) = 5 > 0, so Time is 9.05. In the grace branch
                            // above, (545-540)-10 = -5, so Time would be 0.
                            HourReplace = "case when (datt.InTime-shift.StartTime) > 0 then datt.INTIME/60 +    ";
                            HourReplace += "CAST(  cast((datt.INTIME-(datt.INTIME/60)*60) as numeric(18,2))  /100 as numeric(18,2)) else 0 end as Time, \r\n";
                        }
                    }
                    // Grace minutes play no part in early leaving, so IncludeGraceMinutes is not
                    // read in this branch.
                    if (HourType == "1")
                    {
                        // Early leaving shows only the minutes part of OutTime as a fraction.
                        // OutTime 1005 (16:45) gives 0.45. The result is non-zero only when the
                        // employee left before shift.EndTime.
                        HourReplace = "case when shift.EndTime-datt.OutTime >0  then CAST(  cast((datt.OutTime-(datt.OutTime/60)*60) as numeric(18,2))  /100 as numeric(18,2)) else 0 end as Time,\r\n";
                    }
                    //Extra hrs                                                                                                                                                                 
                    
                    if (HourType == "2")
                    {
                        // The hours and remainder minutes are joined as text with '.' and then
                        // converted to a decimal. For example, 150 minutes gives '2.30', which
                        // becomes 2.30.
                        HourReplace = "case when datt.EXTRAHOURS >0  then CONVERT(NUMERIC(18, 2),cast(  (datt.ExtraHours / 60)  AS varchar(10))+'.'+ RIGHT('0'+cast((datt.ExtraHours % 60) AS varchar(10) ),2)) else 0 end as Time,\r\n";
                    }
                    //Short hrs  
                    
                    if (HourType == "3")
                    {
                        // This uses the same text-join pattern as HourType "2", applied to
                        // SHORTHOURS. For example, 45 minutes gives '0.45' and 0.45, and 65
                        // minutes gives '1.05'.
                        HourReplace = "case when datt.SHORTHOURS >0  then CONVERT(NUMERIC(18, 2),cast(  (datt.SHORTHOURS / 60)  AS varchar(10))+'.'+ RIGHT('0'+cast((datt.SHORTHOURS % 60) AS varchar(10) ),2)) else 0 end as Time,\r\n";

                    }

                    if (HourType == "4")
                    {

                        // RIGHT('0'+...,2) pads a single-digit remainder, so 485 worked minutes
                        // gives '8.05' rather than '8.5'.
                        HourReplace = "case when datt.WORKEDHOURS >0  then CONVERT(NUMERIC(18, 2),cast(  (datt.WORKEDHOURS / 60)  AS varchar(10))+'.'+ RIGHT('0'+cast((datt.WORKEDHOURS % 60) AS varchar(10) ),2)) else 0 end as Time,\r\n";

                    }
                    if (HourType == "5")
                    {
                        // Time is shown as hours.minutes and not as decimal hours, so 90 OT
                        // minutes appear as 1.30 and not 1.5.
                        HourReplace = "case when datt.OTHOURS >0  then CONVERT(NUMERIC(18, 2),cast(  (datt.OTHOURS / 60)  AS varchar(10))+'.'+ RIGHT('0'+cast((datt.OTHOURS % 60) AS varchar(10) ),2)) else 0 end as Time,\r\n";

                    }
                    if (HourType == "6")
                    {
                        // Zero, negative and NULL BUSHOURS all fall to the ELSE and give 0, as in
                        // the other duration branches.
                        HourReplace = "case when datt.BUSHOURS >0  then CONVERT(NUMERIC(18, 2),cast(  (datt.BUSHOURS / 60)  AS varchar(10))+'.'+ RIGHT('0'+cast((datt.BUSHOURS % 60) AS varchar(10) ),2)) else 0 end as Time,\r\n";

                    }

                    // Each HourType from "0" to "6" sets both the HourReplace and the "late" join
                    // fragments. The main query refers to the alias late and ends a select item
                    // with ":hourreplace", so HourType has to be one of these values.
                    if (HourType == "0")
                    {
                        // In the grace variant the expression InTime minus StartTime minus
                        // graceminutes appears in the CASE, the SUM and the WHERE. All three
                        // copies must change together or the counts and totals drift apart.
                        if (IncludeGraceMinutes == "0")
                        {
                            // The derived table has one row per employee for the whole period.
                            // NoofTime counts the qualifying days and TotalMinutes adds up their
                            // minutes. It is a left join, so employees with no qualifying day get
                            // NULL, and the outer select turns that into 0 with isnull.
                            InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.InTime-shift.StartTime)-shift.graceminutes > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.InTime-shift.StartTime-shift.graceminutes) as TotalMinutes\r\n";
                        }
                        else
                        {
                            // Worked case without grace: days 5 and 20 minutes late give NoofTime
                            // 2 and TotalMinutes 25. With graceminutes 10, the WHERE in the grace
                            // variant of OUterReplace keeps only the 20-minute day, so the result
                            // is 1 and 10.
                            InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.InTime-shift.StartTime) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.InTime-shift.StartTime) as TotalMinutes\r\n";
                        }
                        // OUterReplace closes the subquery that InnerReplace opens, adding FROM,
                        // the date WHERE, GROUP BY EMPLOYEEID, the alias late and its ON clause.
                        // Both queries put :innerreplace directly before :outerreplace, so the two
                        // strings form valid SQL only as a pair.
                        if (IncludeGraceMinutes == "0")
                        {
                            // This WHERE clause keeps the same condition as the CASE in
                            // InnerReplace, so only days past grace are counted and summed.
                            OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.InTime-shift.StartTime-shift.graceminutes) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                        }
                        else
                        {
                            // Without grace, any InTime later than StartTime qualifies, even by a
                            // single minute.
                            OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.InTime-shift.StartTime) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";

                        }

                    }
                    if (HourType == "1")
                    {
                        // For early leaving, TotalMinutes adds shift.EndTime minus OutTime.
                        // Leaving at 1000 from a shift that ends at 1020 adds 20.
                        InnerReplace = "   left outer join (select  datt.employeeid, count (case when (shift.EndTime-datt.OutTime) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(shift.EndTime-datt.OutTime) as TotalMinutes\r\n";
                        // Neither fragment applies grace to early leaving. Only days with OutTime
                        // before EndTime are grouped.
                        OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (shift.EndTime-datt.OutTime) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                    }
                    if (HourType == "2")
                    {
                        // HourTypes "2" to "6" sum the stored minute column directly, and only
                        // days where that column is positive reach the GROUP BY.
                        InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.EXTRAHOURS) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.EXTRAHOURS) as TotalMinutes\r\n";
                        // MSHIFT stays in these fragments even though the tested column belongs to
                        // TDAILYATTENDANCE. Because it is a comma join, attendance rows without a
                        // matching SHIFTID are left out of the totals.
                        OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.EXTRAHOURS) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                    }
                    if (HourType == "3")
                    {
                        InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.SHORTHOURS) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.SHORTHOURS) as TotalMinutes\r\n";
                        OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.SHORTHOURS) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                    }
                    if (HourType == "4")
                    {
                        InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.WORKEDHOURS) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.WORKEDHOURS) as TotalMinutes\r\n";
                        OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.WORKEDHOURS) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                    }
                    if (HourType == "5")
                    {
                        InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.OTHOURS) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.OTHOURS) as TotalMinutes\r\n";
                        OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.OTHOURS) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                    }
                    if (HourType == "6")
                    {
                        InnerReplace = "   left outer join (select  datt.employeeid, count (case when (datt.BUSHOURS) > 0 then datt.ATTENDANCEDATE else 0 end) AS NoofTime,SUM(datt.BUSHOURS) as TotalMinutes\r\n";
                        OUterReplace = "from TDAILYATTENDANCE datt,MSHIFT shift where 1=1 and datt.SHIFTID =shift.SHIFTID and datt.ATTENDANCEDATE >=':periodfrom' and datt.ATTENDANCEDATE <=':periodto' and (datt.BUSHOURS) > 0 group by datt.EMPLOYEEID  ) late on (late.EMPLOYEEID =datt.employeeid)\r\n";
                    }
                    // In this select, DAYTYPE 0 and 6 count as one attendance day and 1, 5 and 7
                    // as half a day. AttendanceTime is SHIFTMINUTES/60 or half of it, so with
                    // integer minutes a 480-minute shift gives 8 and 4. TotalHrs adds attendance
                    // time, non-EL absent time for types 4 and 8, and EL leave time.
                    // TotalAttendanceHours adds OTHOURS/60, so a full day with 120 OT minutes
                    // gives 10. LeaveType shows TEXTDAYTYPE for day types 10 and 14.
                    if (ReportType == "0")
                    {
                        // The ...ForDuration columns put a midnight-crossing shift (StartTime >
                        // EndTime) on one continuous minute scale. An OutTime of 1200 (20:00) or
                        // less counts as the next day and gets 1440 added. Example: a 22:00–06:00
                        // shift with InTime 1320 and OutTime 360 gives 1320 and 1800, a span of
                        // 480 minutes. An InTime of 0 on such a shift becomes 1440.
                        Sql = "select \r\n" +
                        "   datt.DAILYATTENDANCEID AS DailyAttendanceId,\r\n" +
                        "   datt.ATTENDANCEDATE    AS DailyAttendanceAttendanceDate,\r\n"  +
                        "   datt.remarks as Remarks,\r\n" +
                        "   datt.EMPLOYEEID        AS EmployeeId,\r\n" +
                        "   emp.EMPLOYEECODE       AS EmployeeCode,\r\n" +
                        "   emp.EMPLOYEENAME       AS EmployeeName,\r\n" +
                        "   emp.FIRSTNAME          as Name,\r\n" +
                        "   emp.SEX                AS EmployeeSex,\r\n" +
                        "   CASE\r\n" +
                        "     WHEN emp.SEX IN ( 0 ) THEN 'M'\r\n" +
                        "     ELSE 'F'\r\n" +
                        "   END                    AS SexName,\r\n" +
                        "   emp.SORTORDER          AS SortOrder,\r\n" +
                        "   emp.DATEOFJOINING as DOJ,\r\n" +
                        "   CONVERT(VARCHAR(20), emp.DATEOFJOINING, 1) as StringDOJ,\r\n" +
                        "   CONVERT(VARCHAR(40), emp.DATEOFBIRTH, 1) as StringDOB,\r\n" +
                        "emp.FATHERNAME as FatherName,\r\n" +
                        "   datt.SHIFTID           AS ShiftId,\r\n" +
                        "   shift.STARTTIME        AS ShiftStartTime,\r\n" +
                        "   shift.ENDTIME          AS ShiftEndTime,\r\n" +
                        "   shift.SHIFTCODE        AS ShiftCode,\r\n" +
                        "   shift.SHIFTDESCRIPTION AS ShiftDescription,\r\n" +
                        "    pshift.SHIFTCODE        AS PreviousShiftCode,\r\n" +
                        "   pshift.SHIFTDESCRIPTION AS PreviousShiftDescription,\r\n" +
                        "   datt.PREVIOUSDAYTYPE AS PreviousDayType,\r\n" +
                        "   datt.DAYTYPE           AS DailyAttendanceDayType,\r\n" +
                        "   datt.TEXTDAYTYPE AS DailyAttendanceTextDayType,\r\n" +
                        "   CASE\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 0 ) THEN 'F'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 1 ) THEN 'HW-HA'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 2 ) THEN 'WOFF'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 3 ) THEN 'O'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 4 ) THEN 'L'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 5 ) THEN 'HW-HL'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 6 ) THEN 'CW'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 7 ) THEN 'COFF'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 8 ) THEN 'A'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 9 ) THEN 'H'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 10 ) THEN 'HL-HA'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 11 ) THEN 'CHW-HL'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 12 ) THEN 'CHW-HA'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 13 ) THEN 'RSND'\r\n" +
                        "     WHEN datt.DAYTYPE IN ( 14 ) THEN 'L'\r\n" +
                        "     ELSE ''\r\n" +
                        "   END                    AS DayType,\r\n" +
                        "   datt.LEAVEID           AS LeaveId,\r\n" +
                        "   leave.LEAVECODE        AS LeaveCode,\r\n" +
                        "   leave.LEAVENAME        AS LeaveName,\r\n" +
                        "case when datt.InTime-shift.StartTime > 0 then\r\n" +
                         "CONVERT(NUMERIC(18, 2), datt.INTIME / 60 + (datt.INTIME % 60) / 60.0) else 0 end as LateInTime,\r\n" +
                        
                        "cast(day ( datt.ATTENDANCEDATE ) as varchar) as Day,\r\n" +
                        "isnull(late.NoofTime,0) as NoofTimes,\r\n" +
                        " isnull(late.TotalMinutes,0) as TotalMinutes, \r\n" +
                        ":hourreplace \r\n" +

                        "   datt.INTIME            AS DailyAttendanceInTime,\r\n" +
                        "  case when datt.OUTTIME =datt.INTIME then 0 else datt.OUTTIME      end     AS DailyAttendanceOutTime,\r\n" +
                        "   CASE\r\n" +
                        "     WHEN shift.STARTTIME > shift.ENDTIME THEN\r\n" +
                        "       CASE\r\n" +
                        "         WHEN datt.INTIME = 0 THEN 1440\r\n" +
                        "         ELSE\r\n" +
                        "           CASE\r\n" +
                        "             WHEN datt.INTIME = datt.OUTTIME THEN\r\n" +
                        "               CASE\r\n" +
                        "                 WHEN datt.INTIME > 1200 THEN datt.INTIME\r\n" +
                        "                 ELSE datt.INTIME + 1440\r\n" +
                        "               END\r\n" +
                        "             ELSE datt.INTIME\r\n" +
                        "           END\r\n" +
                        "       END\r\n" +
                        "     ELSE datt.INTIME\r\n" +
                        "   END                    AS DailyAttendanceInTimeForDuration,\r\n" +
                        "   CASE\r\n" +
                        "     WHEN shift.STARTTIME > shift.ENDTIME THEN\r\n" +
                        "       CASE\r\n" +
                        "         WHEN datt.OUTTIME > 1200 THEN datt.OUTTIME\r\n" +
                        "         ELSE datt.OUTTIME + 1440\r\n" +
                        "       END\r\n" +
                        "     ELSE\r\n" +
                        "       CASE\r\n" +
                        "         WHEN datt.OUTTIME >= datt.INTIME THEN datt.OUTTIME\r\n" +
                        "         ELSE datt.OUTTIME + 1440\r\n" +
                        "       END\r\n" +
                        "   END                    AS DailyAttendanceOutTimeForDuration,\r\n" +
                        "   datt.WORKEDHOURS       AS DailyAttendanceWorkedHours,\r\n" +
                        "   datt.TOTALWORKEDHOURS AS TotalWorkedHrs, \r\n" +
                        "   datt.DEPARTMENTID      AS DepartmentId,\r\n" +
                        "   dept.DEPARTMENTCODE    AS DepartmentCode,\r\n" +
                        "   dept.DEPARTMENTNAME    AS DepartmentName,\r\n" +
                        "   datt.WORKTYPEID        AS WorkTypeId,\r\n" +
                        "   wktype.GCMCODE         AS WorkTypeCode,\r\n" +
                        "   wktype.GCMNAME         AS WorkTypeName,\r\n" +
                        "   ouunit.ORGANIZATIONUNITCODE         AS OUCode,\r\n" +
                        "   ouunit.ORGANIZATIONUNITNAME         AS OUName,\r\n" +
                        "   emp.employeetypeid        AS EmployeeTypeId,\r\n" +
                        "   emt.GCMCODE         AS EmployeeTypeCode,\r\n" +
                        "   emt.GCMNAME         AS EmployeeTypeName,\r\n" +
                        "   emp.SALARYGRADEID        AS SalaryGradeId,\r\n" +
                        "   grade.GCMCODE         AS SalaryGradeCode,\r\n" +
                        "   grade.GCMNAME         AS SalaryGradeName,\r\n" +
                        "   emp.DESIGNATIONID        AS DesignationId,\r\n" +
                        "   desg.GCMCODE         AS DesignationCode,\r\n" +
                        "   desg.GCMNAME         AS DesignationName,\r\n" +
                        "   ct.costcentercode         AS CostCenterCode,\r\n" +
                        "   ct.costcentername         AS CostCenterName,\r\n" +
                        "   rpt.EMPLOYEECODE       AS ReportEmployeeCode,\r\n" +
                        "   rpt.EMPLOYEENAME       AS ReportEmployeeName,\r\n" +
                         "emp.PRIMARYMOBILE + ',' + emp.SECONDARYMOBILE as EmployeeMobile,\r\n" +
                         "staff.gcmname as Batch,\r\n" +
                        "   emp.VILLAGEID          AS VillageId,\r\n" +
                        "   village.VILLAGECODE    AS VillageCode,\r\n" +
                        "   village.VILLAGENAME    AS VillageName,\r\n" +
                        "   datt.EARLYIN           AS DailyAttendanceEarlyIn,\r\n" +
                        "   datt.EARLYOUT          AS DailyAttendanceEarlyOut,\r\n" +
                        "   datt.SHORTHOURS        AS DailyAttendanceShortHours,\r\n" +
                        "   datt.EXTRAHOURS        AS DailyAttendanceExtraHours,\r\n" +
                        "   datt.OTHOURS           AS DailyAttendanceOtHours,\r\n" +
                        "   datt.OTFACTORHOURS     AS DailyAttendanceOtFactorHours,\r\n" +
                        "   datt.SHIFTMINS         AS DailyAttendanceShiftMins,\r\n" +
                        "   datt.BUSHOURS          AS DailyAttendanceBusHours,\r\n" +
                        "   datt.PERHOURS          AS DailyAttendancePerHours,\r\n" +
                        "   datt.LATEIN            AS DailyAttendanceLateIn,\r\n" +
                        "   datt.LATEOUT           AS DailyAttendanceLateOut,\r\n" +
                        "   location.LOCATIONNAME         AS DailyAttendanceLocation,\r\n" +
                        "   punch.GEOCODE          AS GeoCode,\r\n" +
                        "   punch.devicename as DeviceName,\r\n" +
                        "   datt.BreakTime as BreakTime,\r\n" +
                        "dept.DEPARTMENTHEADID as DepartmentHeadId,\r\n" +
                        "dpthead.employeecode as HeadDepartmentCode,\r\n" +
                        "dpthead.employeename as HeadDepartmentName,\r\n" +
                        "dpthead.PRIMARYEMAILID as HeadMailId,\r\n" +
                        "case when datt.DAYTYPE <>2 then \r\n" +
                        "shift.SHIFTMINUTES / 60 else 0 end as ShiftHrs ,\r\n" +
                        " case when datt.DAYTYPE IN(0,6) then 1\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then 0.5\r\n" +
                        "      else 0 end as AttendanceDays,\r\n" +
                        " case when datt.DAYTYPE IN(0,6) then shift.SHIFTMINUTES / 60 \r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2 \r\n" +
                        "      else 0 end as AttendanceTime, \r\n" +
                        " case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                        " case when datt.DAYTYPE IN(4,8) then 1\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then 0.5\r\n" +
                        "      else 0 end end as UnplannedAbsent,\r\n" +
                        " case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                        "   case when datt.DAYTYPE IN(4,8) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end \r\n" +
                        " End     as AbsentAttendanceTime,\r\n" +
                        " isnull((\r\n" +
                        " case when leave.LEAVECODE  in( 'EL') then  \r\n" +
                        " case when datt.DAYTYPE IN(4) then 1\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then 0.5\r\n" +
                        "      else 0 end end),0) as AnnualLeave,\r\n" +
                        " isnull((case when leave.LEAVECODE  in( 'EL') then\r\n" +
                        "   case when datt.DAYTYPE IN(4) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end \r\n" +
                        " End),0)     as AnnualLeaveTime,\r\n" +
                        " (case when datt.DAYTYPE IN(0,6) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end) + \r\n" +
                        " isnull((case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                        "   case when datt.DAYTYPE IN(4,8) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end \r\n" +
                        " End),0)  + \r\n" +
                        " isnull((case when leave.LEAVECODE  in( 'EL') then \r\n" +
                        "   case when datt.DAYTYPE IN(4) then shift.SHIFTMINUTES / 60 \r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end \r\n" +
                        " End),0) as TotalHrs,\r\n" +
                        " datt.OTHOURS /60 as OTHours,\r\n" +
                        " (case when datt.DAYTYPE IN(0,6) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end) + \r\n" +
                        " isnull((case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                        "   case when datt.DAYTYPE IN(4,8) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end \r\n" +
                        " End),0)  + \r\n" +
                        " isnull((case when leave.LEAVECODE  in( 'EL') then \r\n" +
                        "   case when datt.DAYTYPE IN(4) then shift.SHIFTMINUTES / 60\r\n" +
                        "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                        "      else 0 end \r\n" +
                        " End),0) +\r\n" +
                        " datt.OTHOURS /60 as TotalAttendanceHours\r\n" +
                        " ,datt.TEXTDAYTYPE as TextDayType,\r\n" +
                        "case when datt.InTime-shift.StartTime-shift.GRACEMINUTES > 0 then\r\n" +
                        "datt.InTime-shift.StartTime-shift.GRACEMINUTES     else 0 end as ShiftGraceBasedLateInTime,\r\n" +
                        "case when datt.SHORTHOURS - shift.GRACEMINUTES >0 then\r\n" +
                        "datt.SHORTHOURS - shift.GRACEMINUTES  else 0 end as ShiftGraceBasedShortMin,\r\n" +
                        "CASE WHEN datt.InTime-shift.StartTime-shift.GRACEMINUTES  <=5 then ''\r\n" +
                        "when datt.InTime-shift.StartTime-shift.GRACEMINUTES between 5 and 30 then 'Late'\r\n" +
                        "when datt.InTime-shift.StartTime-shift.GRACEMINUTES between 30 and 60 then 'Permission'\r\n" +
                        "end as GraceMinName,\r\n" +
                        "seg.GCMCode as SegmentCode,\r\n" +
                        "seg.GCMName as SegmentName,\r\n" +
                        "addr.ADDRESSID as EmpAddressId,\r\n" +
                        "addr.ADDRESSLINE1 as EmpAddressLine1,\r\n" +
                        "addr.ADDRESSLINE2 as EmpAddressLine2,\r\n" +
                        "addr.ADDRESSLINE3 as EmpAddressLine3,\r\n" +
                        "addr.ADDRESSLINE4 as EmpAddressLine4,\r\n" +
                        "addr.CITYID as EmpCityId,\r\n" +
                        "city.CITYName as EmpCityName,\r\n" +
                        "addr.ZIPCODE as EmpZipCode,\r\n" +
                        "unit.GCMID as UnitId,\r\n" +
                        "unit.GCMCODE as UnitCode,\r\n" +
                        "unit.GCMNAME as UnitName,\r\n" +
                        "emp.TEMPORARYCARDNUMBER as TemporaryCardNo,\r\n" +
                        "post.POSTINGNUMBER as PostingNumber,\r\n" +
                        "pb.PARTYBRANCHCODE as PostingPartyBranchCode,\r\n" +
                        "pb.PARTYBRANCHNAME as PostingPartyBranchName,\r\n" +
                        "datt.MMDETAILID as MMDetailId,\r\n" +
                        "payconf.PAYCONFIGURATIONCODE as PayConfigCode,\r\n" +
                        "payconf.PAYCONFIGURATIONNAME as PayConfigName,\r\n" +
                        "case when datt.DAYTYPE in (10,14) then datt.TEXTDAYTYPE else leave.LEAVECODE end as LeaveType\r\n" +
                        "from   TDAILYATTENDANCE datt\r\n" +
                        ":innerreplace\r\n" +
                        ":outerreplace\r\n" +
                        "   LEFT OUTER JOIN (SELECT a.EMPLOYEEID,\r\n" +
                        "                           a.ATTENDANCEDATE,\r\n" +
                        "                           a.GEOCODE,\r\n" +
                        "                           md.devicename as DeviceName\r\n" +
                        "                    FROM   Tpunch a,\r\n" +
                        "                           (SELECT EMPLOYEEID,\r\n" +
                        "                                   ATTENDANCEDATE,\r\n" +
                        "                                   Min(CASE\r\n" +
                        "                                         WHEN PUNCHSTATUS = 0 THEN PUNCHTIME\r\n" +
                        "                                       END)     INTIME,\r\n" +
                        "                                   Min(punchid) AS Punchid\r\n" +
                        "                            FROM   TPUNCH\r\n" +
                        "                            WHERE  ATTENDANCEDATE >= ':periodfrom'\r\n" +
                        "                                   AND ATTENDANCEDATE <= ':periodto'\r\n" +
                        "                            GROUP  BY EMPLOYEEID,\r\n" +
                        "                                      ATTENDANCEDATE)sub,\r\n" +
                        "                   mdevice md\r\n" +
                        "                    WHERE  a.PUNCHID = sub.Punchid   and md.deviceid=a.deviceid) punch\r\n" +
                        "     ON( datt.employeeid = punch.employeeid\r\n" +
                        "         AND datt.ATTENDANCEDATE = punch.ATTENDANCEDATE )\r\n" +
                        "left outer join  TPOSTINGPOSITION post on(datt.POSTINGPOSITIONID = post.POSTINGPOSITIONID)\r\n" +
                        "left outer join MPARTYBRANCH pb on(pb.PARTYBRANCHID = post.PARTYBRANCHID),\r\n" +
                        "   MEMPLOYEE emp\r\n" +
                        "left outer join MGCM seg on(seg.gcmid=emp.segmentid)\r\n" +
                        "LEFT outer join MADDRESS addr on(emp.PRESENTADDRESSID= addr.ADDRESSID)\r\n" +
                        "LEFT outer join MCITY city on(addr.cityid= city.cityid)\r\n" +
                        "LEFT outer join MGCM unit on(unit.gcmid= emp.Unitid)\r\n" +
                        "LEFT outer join MPAYCONFIGURATION payconf on(emp.PAYCONFIGURATIONID= payconf.PAYCONFIGURATIONID),\r\n" +
                        "   MSHIFT shift,\r\n" +
                        "   MGCM wktype,\r\n" +
                        "   MDEPARTMENT dept,\r\n" +
                        "   MLEAVE leave,\r\n" +
                        "   MVILLAGE village\r\n" +
                        "  , MGCM grade,\r\n" +
                        "   MGCM desg,\r\n" +
                        "   MGCM staff,\r\n" +
                        "   MGCM emt,\r\n" +
                        "mcostcenter ct,\r\n" +
                        "memployee rpt,\r\n" +
                        "   MCODEDEFINE define \r\n" +
                        "   ,MLOCATION location,mshift pshift,memployee dpthead   \r\n" +
                        "   ,tmmdetail detail,TMMHEAD head  \r\n" +
                        "  ,MORGANIZATIONUNIT ouunit \r\n" +
                        " where  1 = 1\r\n" +
                        "   AND 1 = 1\r\n" +
                        "   AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n" +
                        "   AND datt.SHIFTID = shift.SHIFTID\r\n" +
                        "   AND datt.WORKTYPEID = wktype.GCMID\r\n" +
                        "   AND datt.LEAVEID = leave.LEAVEID\r\n" +
                        "   AND emp.VILLAGEID = village.VILLAGEID\r\n" +
                        "   AND emp.SALARYGRADEID = grade.GCMID\r\n" +
                        "   AND emp.DESIGNATIONID = desg.GCMID\r\n" +
                        "   AND emp.stafftypeid = staff.GCMID\r\n" +
                        "   AND emp.employeetypeid  = emt.GCMID\r\n" +
                        "   AND emp.CODEDEFINEID = define.CODEDEFINEID\r\n" +
                        "   and emp.LOCATIONID=location.LOCATIONID\r\n" +
                        "   AND datt.PREVIOUSSHIFTID = pshift.SHIFTID\r\n" +
                        "   AND emp.COSTCENTERID = ct.COSTCENTERID\r\n" +
                        "   AND emp.REPORTINGTOEMPLOYEEID = rpt.EMPLOYEEID\r\n" +
                        "   and datt.MMDETAILID=detail.DOCUMENTDETAILID\r\n" +
                        "   and head.DOCUMENTID=detail.DOCUMENTID \r\n" +
                        "   and emp.PUNCHTYPE<>0\r\n" +
                        "      :employeecount\r\n" +
                        "   AND datt.DEPARTMENTID = dept.DEPARTMENTID\r\n" +
                        "   and dpthead.employeeid=dept.DEPARTMENTHEADID\r\n" +
                        "    and EMP.WORKOUID=ouunit.OUID \r\n" +

                        "and   (emp.employeestatus in (0)  or (( convert( date,emp.DATEOFRESIGNATION)>=':periodfrom' \r\n" +
                        "and  convert( date,emp.DATEOFRESIGNATION)<=':periodto') or  convert( date,emp.DATEOFRESIGNATION)>=':periodto'))\r\n";

                    }
                    else
                    {
                        // The pay-period branch first fills #temp with the periods chosen by the
                        // user criteria. The report query then keeps attendance dates that fall
                        // within any FROMDATE–TODATE row in #temp.
                        Sql = "select\r\n" +
                        "P.Payperiodid as PayPeriodId,\r\n" +
                        "p.PAYPERIODCODE as PayPeriodCode,\r\n" +
                        "P.FROMDATE as FromDate,\r\n" +
                        "p.TODATE as ToDate\r\n" +
                        "into #temp\r\n" +
                        "from MPAYPERIOD p\r\n" +
                        "where 1=1\r\n";
                        // The filter is applied twice: first with the screen's criteria, then with
                        // the user's own criteria from LoginDTO.
                        Sql = GetDailyAttendanceAnalysisPayPeriod(Sql, CriteriaDTO, LoginDTO);
                        // The second call receives the string returned by the first, so both sets
                        // of criteria shape the same #temp statement.
                        Sql = GetDailyAttendanceAnalysisPayPeriod(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        // The pay-period rows go into the local temp table #temp. SQL Server shows
                        // a # table only to the session that created it, so the report query that
                        // joins "#temp temp" must run on this same session. That is why
                        // ExceuteSelectQuerySameSession is used further down.
                        GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(Sql, LoginDTO);
                        // This select has fewer columns than the date-range one. It has no
                        // address, posting, punch, cost-center, reporting-employee,
                        // organization-unit or pay-configuration fields and no TotalWorkedHrs, and
                        // DayType 14 falls to the empty label. Rows are bounded by the FROMDATE
                        // and TODATE of each #temp row, so a day inside two overlapping periods
                        // appears once per matching period.
                        Sql = "select \r\n" +
                    "   datt.DAILYATTENDANCEID AS DailyAttendanceId,\r\n" +
                    "   datt.ATTENDANCEDATE    AS DailyAttendanceAttendanceDate,\r\n" +
                    "   datt.remarks as Remarks,\r\n" +
                    "   datt.EMPLOYEEID        AS EmployeeId,\r\n" +
                    "   emp.EMPLOYEECODE       AS EmployeeCode,\r\n" +
                    "   emp.EMPLOYEENAME       AS EmployeeName,\r\n" +
                    "   emp.SEX                AS EmployeeSex,\r\n" +
                    "   CASE\r\n" +
                    "     WHEN emp.SEX IN ( 0 ) THEN 'M'\r\n" +
                    "     ELSE 'F'\r\n" +
                    "   END                    AS SexName,\r\n" +
                    "   emp.SORTORDER          AS SortOrder,\r\n" +
                    "   emp.DATEOFJOINING as DOJ,\r\n" +
                    "   datt.SHIFTID           AS ShiftId,\r\n" +
                    "   shift.STARTTIME        AS ShiftStartTime,\r\n" +
                    "   shift.ENDTIME          AS ShiftEndTime,\r\n" +
                    "   shift.SHIFTCODE        AS ShiftCode,\r\n" +
                    "   shift.SHIFTDESCRIPTION AS ShiftDescription,\r\n" +
                    "    pshift.SHIFTCODE        AS PreviousShiftCode,\r\n" +
                    "   pshift.SHIFTDESCRIPTION AS PreviousShiftDescription,\r\n" +
                    "   datt.PREVIOUSDAYTYPE AS PreviousDayType,\r\n" +
                    "   datt.DAYTYPE           AS DailyAttendanceDayType,\r\n" +
                    "   datt.TEXTDAYTYPE AS DailyAttendanceTextDayType,\r\n" +
                    "   CASE\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 0 ) THEN 'F'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 1 ) THEN 'HW-HA'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 2 ) THEN 'WOFF'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 3 ) THEN 'O'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 4 ) THEN 'L'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 5 ) THEN 'HW-HL'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 6 ) THEN 'CW'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 7 ) THEN 'COFF'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 8 ) THEN 'A'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 9 ) THEN 'H'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 10 ) THEN 'HL-HA'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 11 ) THEN 'CHW-HL'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 12 ) THEN 'CHW-HA'\r\n" +
                    "     WHEN datt.DAYTYPE IN ( 13 ) THEN 'RSND'\r\n" +
                    "     ELSE ''\r\n" +
                    "   END                    AS DayType,\r\n" +
                    "   datt.LEAVEID           AS LeaveId,\r\n" +
                    "   leave.LEAVECODE        AS LeaveCode,\r\n" +
                    "   leave.LEAVENAME        AS LeaveName,\r\n" +
                    "case when datt.InTime-shift.StartTime > 0 then\r\n" +
                     "CONVERT(NUMERIC(18, 2), datt.INTIME / 60 + (datt.INTIME % 60) / 60.0) else 0 end as LateInTime,\r\n" +
                    
                    "cast(day ( datt.ATTENDANCEDATE ) as varchar) as Day,\r\n" +
                    "isnull(late.NoofTime,0) as NoofTimes,\r\n" +
                    " isnull(late.TotalMinutes,0) as TotalMinutes, \r\n" +
                    ":hourreplace \r\n" +

                    "   datt.INTIME            AS DailyAttendanceInTime,\r\n" +
                    "  case when datt.OUTTIME =datt.INTIME then 0 else datt.OUTTIME      end     AS DailyAttendanceOutTime,\r\n" +
                    "   CASE\r\n" +
                    "     WHEN shift.STARTTIME > shift.ENDTIME THEN\r\n" +
                    "       CASE\r\n" +
                    "         WHEN datt.INTIME = 0 THEN 1440\r\n" +
                    "         ELSE\r\n" +
                    "           CASE\r\n" +
                    "             WHEN datt.INTIME = datt.OUTTIME THEN\r\n" +
                    "               CASE\r\n" +
                    "                 WHEN datt.INTIME > 1200 THEN datt.INTIME\r\n" +
                    "                 ELSE datt.INTIME + 1440\r\n" +
                    "               END\r\n" +
                    "             ELSE datt.INTIME\r\n" +
                    "           END\r\n" +
                    "       END\r\n" +
                    "     ELSE datt.INTIME\r\n" +
                    "   END                    AS DailyAttendanceInTimeForDuration,\r\n" +
                    "   CASE\r\n" +
                    "     WHEN shift.STARTTIME > shift.ENDTIME THEN\r\n" +
                    "       CASE\r\n" +
                    "         WHEN datt.OUTTIME > 1200 THEN datt.OUTTIME\r\n" +
                    "         ELSE datt.OUTTIME + 1440\r\n" +
                    "       END\r\n" +
                    "     ELSE\r\n" +
                    "       CASE\r\n" +
                    "         WHEN datt.OUTTIME >= datt.INTIME THEN datt.OUTTIME\r\n" +
                    "         ELSE datt.OUTTIME + 1440\r\n" +
                    "       END\r\n" +
                    "   END                    AS DailyAttendanceOutTimeForDuration,\r\n" +
                    "   datt.WORKEDHOURS       AS DailyAttendanceWorkedHours,\r\n" +
                    "   datt.DEPARTMENTID      AS DepartmentId,\r\n" +
                    "   dept.DEPARTMENTCODE    AS DepartmentCode,\r\n" +
                    "   dept.DEPARTMENTNAME    AS DepartmentName,\r\n" +
                    "   datt.WORKTYPEID        AS WorkTypeId,\r\n" +
                    "   wktype.GCMCODE         AS WorkTypeCode,\r\n" +
                    "   wktype.GCMNAME         AS WorkTypeName,\r\n" +
                    "   emp.employeetypeid        AS EmployeeTypeId,\r\n" +
                    "   emt.GCMCODE         AS EmployeeTypeCode,\r\n" +
                    "   emt.GCMNAME         AS EmployeeTypeName,\r\n" +
                    "   emp.SALARYGRADEID        AS SalaryGradeId,\r\n" +
                    "   grade.GCMCODE         AS SalaryGradeCode,\r\n" +
                    "   grade.GCMNAME         AS SalaryGradeName,\r\n" +
                    "   emp.DESIGNATIONID        AS DesignationId,\r\n" +
                    "   desg.GCMCODE         AS DesignationCode,\r\n" +
                    "   desg.GCMNAME         AS DesignationName,\r\n" +
                     "staff.gcmname as Batch,\r\n" +
                    "   emp.VILLAGEID          AS VillageId,\r\n" +
                    "   village.VILLAGECODE    AS VillageCode,\r\n" +
                    "   village.VILLAGENAME    AS VillageName,\r\n" +
                    "   datt.EARLYIN           AS DailyAttendanceEarlyIn,\r\n" +
                    "   datt.EARLYOUT          AS DailyAttendanceEarlyOut,\r\n" +
                    "   datt.SHORTHOURS        AS DailyAttendanceShortHours,\r\n" +
                    "   datt.EXTRAHOURS        AS DailyAttendanceExtraHours,\r\n" +
                    "   datt.OTHOURS           AS DailyAttendanceOtHours,\r\n" +
                    "   datt.OTFACTORHOURS     AS DailyAttendanceOtFactorHours,\r\n" +
                    "   datt.SHIFTMINS         AS DailyAttendanceShiftMins,\r\n" +
                    "   datt.BUSHOURS          AS DailyAttendanceBusHours,\r\n" +
                    "   datt.PERHOURS          AS DailyAttendancePerHours,\r\n" +
                    "   datt.LATEIN            AS DailyAttendanceLateIn,\r\n" +
                    "   datt.LATEOUT           AS DailyAttendanceLateOut,\r\n" +
                    "   location.LOCATIONNAME         AS DailyAttendanceLocation,\r\n" +
                    "   datt.BreakTime as BreakTime,\r\n" +
                    "dept.DEPARTMENTHEADID as DepartmentHeadId,\r\n" +
                    "dpthead.employeecode as HeadDepartmentCode,\r\n" +
                    "dpthead.employeename as HeadDepartmentName,\r\n" +
                    "dpthead.PRIMARYEMAILID as HeadMailId,\r\n" +
                    "case when datt.DAYTYPE <>2 then \r\n" +
                    "shift.SHIFTMINUTES / 60 else 0 end as ShiftHrs ,\r\n" +
                    " case when datt.DAYTYPE IN(0,6) then 1\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then 0.5\r\n" +
                    "      else 0 end as AttendanceDays,\r\n" +
                    " case when datt.DAYTYPE IN(0,6) then shift.SHIFTMINUTES / 60 \r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2 \r\n" +
                    "      else 0 end as AttendanceTime, \r\n" +
                    " case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                    " case when datt.DAYTYPE IN(4,8) then 1\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then 0.5\r\n" +
                    "      else 0 end end as UnplannedAbsent,\r\n" +
                    " case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                    "   case when datt.DAYTYPE IN(4,8) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end \r\n" +
                    " End     as AbsentAttendanceTime,\r\n" +
                    " isnull((\r\n" +
                    " case when leave.LEAVECODE  in( 'EL') then  \r\n" +
                    " case when datt.DAYTYPE IN(4) then 1\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then 0.5\r\n" +
                    "      else 0 end end),0) as AnnualLeave,\r\n" +
                    " isnull((case when leave.LEAVECODE  in( 'EL') then\r\n" +
                    "   case when datt.DAYTYPE IN(4) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end \r\n" +
                    " End),0)     as AnnualLeaveTime,\r\n" +
                    " (case when datt.DAYTYPE IN(0,6) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end) + \r\n" +
                    " isnull((case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                    "   case when datt.DAYTYPE IN(4,8) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end \r\n" +
                    " End),0)  + \r\n" +
                    " isnull((case when leave.LEAVECODE  in( 'EL') then \r\n" +
                    "   case when datt.DAYTYPE IN(4) then shift.SHIFTMINUTES / 60 \r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end \r\n" +
                    " End),0) as TotalHrs,\r\n" +
                    " datt.OTHOURS /60 as OTHours,\r\n" +
                    " (case when datt.DAYTYPE IN(0,6) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end) + \r\n" +
                    " isnull((case when leave.LEAVECODE NOt in( 'EL') then \r\n" +
                    "   case when datt.DAYTYPE IN(4,8) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end \r\n" +
                    " End),0)  + \r\n" +
                    " isnull((case when leave.LEAVECODE  in( 'EL') then \r\n" +
                    "   case when datt.DAYTYPE IN(4) then shift.SHIFTMINUTES / 60\r\n" +
                    "      when datt.DAYTYPE IN(1,5,7) then (shift.SHIFTMINUTES / 60)/2\r\n" +
                    "      else 0 end \r\n" +
                    " End),0) +\r\n" +
                    " datt.OTHOURS /60 as TotalAttendanceHours\r\n" +
                    " ,datt.TEXTDAYTYPE as TextDayType,\r\n" +
                    "case when datt.InTime-shift.StartTime-shift.GRACEMINUTES > 0 then\r\n" +
                    "datt.InTime-shift.StartTime-shift.GRACEMINUTES     else 0 end as ShiftGraceBasedLateInTime,\r\n" +
                    "case when datt.SHORTHOURS - shift.GRACEMINUTES >0 then\r\n" +
                    "datt.SHORTHOURS - shift.GRACEMINUTES  else 0 end as ShiftGraceBasedShortMin,\r\n" +
                    "CASE WHEN datt.InTime-shift.StartTime-shift.GRACEMINUTES  <=5 then ''\r\n" +
                    "when datt.InTime-shift.StartTime-shift.GRACEMINUTES between 5 and 30 then 'Late'\r\n" +
                    "when datt.InTime-shift.StartTime-shift.GRACEMINUTES between 30 and 60 then 'Permission'\r\n" +
                    "end as GraceMinName\r\n" +
                    "from   TDAILYATTENDANCE datt\r\n" +
                    ":innerreplace\r\n" +
                    ":outerreplace\r\n" +
                    "   ,MEMPLOYEE emp,\r\n" +
                    "   MSHIFT shift,\r\n" +
                    "   MGCM wktype,\r\n" +
                    "   MDEPARTMENT dept,\r\n" +
                    "   MLEAVE leave,\r\n" +
                    "   MVILLAGE village\r\n" +
                    "  , MGCM grade,\r\n" +
                    "   MGCM desg,\r\n" +
                    "   MGCM staff,\r\n" +
                    "   MGCM emt,\r\n" +
                    "   MCODEDEFINE define \r\n" +
                    "   ,MLOCATION location,mshift pshift,memployee dpthead,#temp temp   \r\n" +
                    " where  1 = 1\r\n" +
                    "   AND 1 = 1\r\n" +
                    "   AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n" +
                    "   AND datt.SHIFTID = shift.SHIFTID\r\n" +
                    "   AND datt.WORKTYPEID = wktype.GCMID\r\n" +
                    "   AND datt.LEAVEID = leave.LEAVEID\r\n" +
                    "   AND emp.VILLAGEID = village.VILLAGEID\r\n" +
                    "   AND emp.SALARYGRADEID = grade.GCMID\r\n" +
                    "   AND emp.DESIGNATIONID = desg.GCMID\r\n" +
                    "   AND emp.stafftypeid = staff.GCMID\r\n" +
                    "   AND emp.employeetypeid  = emt.GCMID\r\n" +
                    "   AND emp.CODEDEFINEID = define.CODEDEFINEID\r\n" +
                    "   and emp.LOCATIONID=location.LOCATIONID\r\n" +
                    "   AND datt.PREVIOUSSHIFTID = pshift.SHIFTID\r\n" +
                    "and temp.FROMDATE <=datt.ATTENDANCEDATE \r\n" +
                    "and temp.TODATE  >=datt.ATTENDANCEDATE \r\n" +
                    "   and emp.PUNCHTYPE<>0\r\n" +
                    "      :employeecount\r\n" +
                    "   AND datt.DEPARTMENTID = dept.DEPARTMENTID\r\n" +
                    "   and dpthead.employeeid=dept.DEPARTMENTHEADID\r\n" +
                    "and   (emp.employeestatus in (0)  or (( convert( date,emp.DATEOFRESIGNATION)>=temp.fromdate \r\n" +
                    "and  convert( date,emp.DATEOFRESIGNATION)<=temp.todate) or  convert( date,emp.DATEOFRESIGNATION)>=temp.todate))\r\n";

                    }

                    // Type "0" keeps absent, leave and half days (day types 1, 8, 5, 4). If
                    // IncludeShiftTime is "0", it also keeps only shifts that have already started
                    // today. For example, at 14:30 the limit is 870 minutes.
                    if (Type == "0")
                    {
                       // Each appended condition starts with "and", which depends on both queries
                       // ending with an open WHERE clause and no ORDER BY yet.
                       Sql = Sql + "and datt.DayType in(1,8,5,4)\r\n";
                        if (IncludeShiftTime == "0")
                        {
                            // GETDATE() reads the database server's clock when the query runs, not
                            // the application's clock.
                            Sql = Sql + "and shift.STARTTIME<=datepart(minute,GETDATE())+  datepart(HOUR,GETDATE())*60\r\n";
                        }
                    }
                    if (Type == "1")
                    {
                        // Late here means any InTime after StartTime. Grace minutes are not
                        // considered, whatever IncludeGraceMinutes says.
                        Sql = Sql + "and (datt.InTime-shift.StartTime) > 0 \r\n";
                    }

                    if (Type == "2")
                    {
                        Sql = Sql + "and (shift.EndTime-datt.OutTime) > 0 \r\n";
                        // Type "2" keeps a row only when OutTime is before shift end and the
                        // stored EARLYOUT is also positive.
                        Sql = Sql + "and datt.EARLYOUT > 0 \r\n";
                    }


                    if (LateType == "0")
                    {
                        if (IncludeGraceMinutes == "0")
                        {
                           // Worked case: LATEIN 12 with graceminutes 10 gives 2 > 0, so the row
                           // is kept. With graceminutes 15 the result is -3 and the row is
                           // dropped.
                           Sql = Sql + "and (datt.LATEIN - shift.graceminutes ) > 0\r\n";
                        }
                        else
                        {
                            // Without grace, any positive stored LATEIN keeps the row.
                            Sql = Sql + "and (datt.LATEIN ) > 0\r\n";
                        }
                    }
                    if (EarlyType == "0")
                    {
                        // The stored EARLYOUT column is tested here, not the shift-based
                        // difference that Type "2" uses.
                        Sql = Sql + "and (datt.EARLYOUT) > 0\r\n";
                    }
                    if (LateArrivalDetailReports == "0")
                    {
                       // NULL <> 0 is not true in SQL, so this filter also drops employees with no
                       // row in the "late" join.
                       Sql = Sql + "and late.TotalMinutes <>0\r\n";                        
                    }

                    // Worked case: an OUId of "3, 7" becomes "and datt.OUId IN(3,7)". A trailing
                    // comma leaves an empty part, and Convert.ToInt64 throws on it.
                    if (OUId != "")
                    {
                        // Each comma-separated part of OUId must parse as an Int64, or
                        // Convert.ToInt64 throws. The list is rebuilt from the parsed numbers. No
                        // line break follows the closing parenthesis, so the next appended clause
                        // starts on the same line.
                        Sql = Sql + "and datt.OUId IN(" + string.Join(",", OUId.Split(',').Select(OUIdPart => Convert.ToInt64(OUIdPart.Trim()))) + ")";
                    }
                    if (ShiftType == "1")
                    {
                        // Tests the employee master's SHIFTID, not the shift recorded on the
                        // attendance row.
                        Sql = Sql + "and emp.SHIFTID<>-1\r\n";
                    }
                    else
                    {

                    }

                    if (ReportType == "0")
                    {
                        if (ShortHours == "0")
                        {
                            // Worked case: SHORTHOURS 25 with graceminutes 10 gives 15 > 0, so the
                            // row is kept. With 8 short minutes it is dropped.
                            Sql = Sql + "and datt.SHORTHOURS-shift.GRACEMINUTES > 0\r\n";
                        }
                    }

                    // The two calls apply the screen criteria first and the user's own criteria
                    // second, and each returned string replaces Sql. They run before the token
                    // replacements, so any :periodfrom or :periodto in the returned text is still
                    // filled in below.
                    Sql = GetDailyAttendanceAnalysisReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = GetDailyAttendanceAnalysisReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Keeps employees whose count of absent days (DayType 8) in the period equals
                    // AbsentDays exactly. A value that is not numeric makes Convert.ToInt32 throw.
                    if (AbsentDays != "")
                    {
                        // Worked case: an AbsentDays of "3" produces "having Count(*)=3", which
                        // keeps only employees with exactly three DayType 8 rows between the two
                        // dates.
                        ExtraSql = " and  datt.employeeid in(select daily.EmployeeId from tDailyAttendance daily "
                            + "where daily.ATTENDANCEDATE >=':periodfrom' and daily.ATTENDANCEDATE <=':periodto' and daily.DayType in(8) group by daily.EMPLOYEEID "
                            + "having Count(*)=" + Convert.ToInt32(AbsentDays) + ")";
                    }

                    // Replace :employeecount before :periodfrom and :periodto, because ExtraSql
                    // itself contains ':periodfrom' and ':periodto'. If this ran after the date
                    // replacements, those two tokens inside the absent-days subquery would stay
                    // unreplaced.
                    Sql = Sql.Replace(":employeecount", ExtraSql);

                    // String.Replace swaps every occurrence, including those in the punch subquery
                    // and the date-range resignation test. The pay-period query's resignation test
                    // uses the temp columns instead of these tokens.
                    Sql = Sql.Replace(":periodfrom", FromDate);
                    Sql = Sql.Replace(":periodto", ToDate);
                    // Each HourReplace value ends with a comma because :hourreplace sits between
                    // two items of the select list.
                    Sql = Sql.Replace(":hourreplace", HourReplace);
                    Sql = Sql.Replace(":innerreplace", InnerReplace);
                    // OUterReplace still contains ':periodfrom' and ':periodto' when it is
                    // inserted here, after those tokens were replaced. Those copies are still
                    // present when ChangedByNamedParam runs with periodfrom and periodto in its
                    // name list.
                    Sql = Sql.Replace(":outerreplace", OUterReplace);

                    

                    // ORDER BY goes last, after every appended WHERE condition, because SQL does
                    // not allow conditions after it.
                    if (Type == "0")
                    {
                        // Type "0" groups its output by department and then by date. Every other
                        // Type orders by date first.
                        Sql = Sql + "order by\r\n";
                        Sql = Sql + "dept.departmentName,datt.AttendanceDate\r\n";
                    }

                    else
                    {
                        Sql = Sql + "order by\r\n";
                        Sql = Sql + "datt.AttendanceDate,dept.departmentName,datt.Location,emp.SortOrder\r\n";
                    }
                    // The two arrays pair by position: FieldNameArr[i] goes with ValueArr[i]. Any
                    // added name needs its value at the same index in the other array.
                    string[] FieldNameArr = { "periodfrom", "periodto", "ouid", "includeshifttime", "includegraceminutes", "shifttype", "reporttype" };
                    // The values are the parsed strings, with dates in the same yyyy/MM/dd form
                    // used for the direct token replacements.
                    object[] ValueArr = { FromDate, ToDate, OUId, IncludeShiftTime, IncludeGraceMinutes, ShiftType, ReportType };
                    // The named parameters are substituted twice with the same arrays.
                    Sql = CommonFunctionDAL.ChangedByNamedParam(Sql, FieldNameArr, ValueArr);
                    Sql = CommonFunctionDAL.ChangedByNamedParam(Sql, FieldNameArr, ValueArr);

                    // When Count is false, the method returns the page of rows from FirstNumber,
                    // at most MaxResult rows. When it is true, it returns a single DTO that holds
                    // only NumberOfRecords.
                    if (!Count)
                    {
                        List<DailyAttendanceReportDTO> DailyAttendanceReportDTOList = new List<DailyAttendanceReportDTO>();
                        // FirstNumber and MaxResult go to the executor for paging, and the SQL
                        // text itself has no row limit. This same-session call is what lets the
                        // pay-period query find #temp.
                        DailyAttendanceReportDTOList = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<DailyAttendanceReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);

                       
                        /// Time format
                        for (int j = 0; j < DailyAttendanceReportDTOList.Count; j++)
                        {
                            
                            // Turns the minute-based columns into clock-time text for display. The
                            // raw minute values stay on the DTO.
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalInTime = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceInTime));
                            // The SQL sets DailyAttendanceOutTime to 0 when OUTTIME equals INTIME,
                            // so such a day shows the formatting of 0 minutes here and not a copy
                            // of the in time.
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalOutTime = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceOutTime));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalEarlyIn = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceEarlyIn));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalEarlyOut = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceEarlyOut));
                            // Durations such as OT, extra, bus and permission minutes go through
                            // the same MinutesIntoTime helper as times of day. For example, 90
                            // minutes is passed as 90.
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalOtHours = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceOtHours));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalExtraHours = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceExtraHours));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalLateIn = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceLateIn));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalLateOut = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceLateOut));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalBusHours = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceBusHours));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalPerHours = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendancePerHours));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalLateOut = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceLateOut));
                            // Shift start and end are minutes after midnight, and they are
                            // formatted with the same helper as the attendance times.
                            DailyAttendanceReportDTOList[j].ShiftCalEndTime = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].ShiftEndTime));
                            DailyAttendanceReportDTOList[j].ShiftCalStartTime = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].ShiftStartTime));
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalWorkedHours = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceWorkedHours));
                            // The duration text comes from WorkedHours, so it always matches
                            // DailyAttendanceCalWorkedHours.
                            DailyAttendanceReportDTOList[j].DailyAttendanceCallDuration = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].DailyAttendanceWorkedHours));
                            // Only the date-range select returns TotalWorkedHrs. The pay-period
                            // select has no such column.
                            DailyAttendanceReportDTOList[j].DailyAttendanceCalTotalWorkedHrs = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceReportDTOList[j].TotalWorkedHrs));

                            // Time arrives in hours.minutes form from HourReplace, not as decimal
                            // hours.
                            decimal TimeValue = Convert.ToDecimal(DailyAttendanceReportDTOList[j].Time);
                            // The hours.minutes value is turned back into minutes. For example,
                            // 9.05 gives 9*60 + 5 = 545, and 2.30 gives 150. An early-leaving
                            // value of 0.45 gives 45.
                            DailyAttendanceReportDTOList[j].CallTime = CommonFunctionDAL.MinutesIntoTime(Convert.ToInt32(Math.Truncate(TimeValue) * 60 + Math.Round((TimeValue - Math.Truncate(TimeValue)) * 100)));

                        }

                        return DailyAttendanceReportDTOList;
                    }
                    else
                    {
                        // The count query joins fewer tables than the row query. Its filters are
                        // appended after the named-parameter substitution, and it has no ORDER BY.
                        Sql = "   select count(datt.EMPLOYEEID) AS EmployeeId\r\n" +
                        "  from   \r\n" +
                        "   TDAILYATTENDANCE datt\r\n" +
                        ":innerreplace\r\n" +
                        ":outerreplace\r\n" +
                        ",MEMPLOYEE emp\r\n" +
                        "   ,tmmdetail detail,TMMHEAD head,  MCODEDEFINE define,   \r\n" +
                        "   MSHIFT shift" + (ReportType == "0" ? "" : ",#temp temp") + "\r\n" +
                        " where  1 = 1\r\n" +
                        "   AND 1 = 1\r\n" +
                        "   AND datt.EMPLOYEEID = emp.EMPLOYEEID\r\n" +
                        "   AND datt.SHIFTID = shift.SHIFTID\r\n" +
                        "   and datt.MMDETAILID=detail.DOCUMENTDETAILID\r\n" +
                        "   and head.DOCUMENTID=detail.DOCUMENTID \r\n" +
                        "   and emp.CODEDEFINEID=define.CODEDEFINEID \r\n" +

                        "   and emp.PUNCHTYPE<>0\r\n" +
                        "      :employeecount\r\n";
                        // Employees who are active (status 0), or who resigned on or after the
                        // period start, are kept.
                        Sql = Sql + "and   (emp.employeestatus in (0)  or (( convert( date,emp.DATEOFRESIGNATION)>=':periodfrom' \r\n" +
                            "and  convert( date,emp.DATEOFRESIGNATION)<=':periodto') or  convert( date,emp.DATEOFRESIGNATION)>=':periodto'))\r\n";
                        // The pay-period report type keeps, as its row query does, the days and
                        // resignations within the periods in #temp.
                        if (ReportType != "0")
                        {
                            Sql = Sql.Replace("':periodfrom'", "temp.fromdate").Replace("':periodto'", "temp.todate") + "and temp.FROMDATE <=datt.ATTENDANCEDATE \r\nand temp.TODATE  >=datt.ATTENDANCEDATE \r\n";
                        }
                        // As in the row query, the screen criteria are applied before the user
                        // criteria, and both run before the token replacements.
                        Sql = GetDailyAttendanceAnalysisReport(Sql, CriteriaDTO, LoginDTO);
                        Sql = GetDailyAttendanceAnalysisReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                        // This must also run before the date replacements below, for the same
                        // reason: ExtraSql carries its own ':periodfrom' and ':periodto' tokens.
                        Sql = Sql.Replace(":employeecount", ExtraSql);


                        Sql = Sql.Replace(":periodfrom", FromDate);
                        Sql = Sql.Replace(":periodto", ToDate);
                        Sql = Sql.Replace(":hourreplace", HourReplace);
                        Sql = Sql.Replace(":innerreplace", InnerReplace);
                        Sql = Sql.Replace(":outerreplace", OUterReplace);
                        // The count query's name list includes latetype, which the row query's
                        // list lacks, and ChangedByNamedParam runs only once here.
                        FieldNameArr = new string[] { "periodfrom", "periodto", "ouid", "includeshifttime", "includegraceminutes", "shifttype", "reporttype","latetype" };
                        ValueArr = new object[] { FromDate, ToDate, OUId, IncludeShiftTime, IncludeGraceMinutes, ShiftType, ReportType,LateType };
                        Sql = CommonFunctionDAL.ChangedByNamedParam(Sql, FieldNameArr, ValueArr);

                        // These conditions refer to datt, shift and late, all provided by the
                        // count query's FROM list and the inserted fragments. That lets the row
                        // query's filter text be reused unchanged.
                        if (Type == "0")
                        {
                         Sql = Sql + "and datt.DayType in(1,8,5,4)\r\n";

                            if (IncludeShiftTime == "0")
                            {
                                // GETDATE() is evaluated when this count query runs, separately
                                // from any earlier row query.
                                Sql = Sql + "and shift.STARTTIME<=datepart(minute,GETDATE())+  datepart(HOUR,GETDATE())*60\r\n";
                            }
                        }
                        if (Type == "1")
                        {
                            Sql = Sql + "and (datt.InTime-shift.StartTime) > 0 \r\n";
                        }

                        // In the count query, Type "2" appends only the shift-end test.
                        if (Type == "2")
                        {
                            Sql = Sql + "and (shift.EndTime-datt.OutTime) > 0 \r\n";
                        }

                        if (LateType == "0")
                        {
                            if (IncludeGraceMinutes == "0")
                            {
                                Sql = Sql + "and (datt.LATEIN - shift.graceminutes ) > 0\r\n";

                            }
                            else
                            {
                                Sql = Sql + "and (datt.LATEIN ) > 0\r\n";
                            }
                        }
                        if (EarlyType == "0")
                        {
                            Sql = Sql + "and (datt.EARLYOUT) > 0\r\n";
                        }

                        if (LateArrivalDetailReports == "0")
                        {
                            Sql = Sql + "and late.TotalMinutes <>0\r\n";
                        }

                        // The same parsing rules apply as in the row query, so a trailing comma or
                        // a non-numeric part throws here too.
                        if (OUId != "")
                        {
                            Sql = Sql + "and datt.OUId IN(" + string.Join(",", OUId.Split(',').Select(OUIdPart => Convert.ToInt64(OUIdPart.Trim()))) + ")";
                        }
                        if (ShiftType == "1")
                        {
                            Sql = Sql + "and emp.SHIFTID<>-1\r\n";
                        }
                        else
                        {

                        }
                        if (ReportType == "0")
                        {
                            if (ShortHours == "0")
                            {
                                Sql = Sql + "and datt.SHORTHOURS-shift.GRACEMINUTES > 0\r\n";
                            }
                        }


                        // The list always holds exactly one element: the count DTO.
                        List<DailyAttendanceReportDTO> DailyAttendanceReportDTOList = new List<DailyAttendanceReportDTO>();
                        // The count is returned in a single placeholder DTO, so callers read
                        // NumberOfRecords from element 0.
                        Int32 NoOfRecords = GenericNhibernateLazyLoadingFrameDAL.TotalCountSql(Sql, LoginDTO, true);

                        // Only NumberOfRecords is set; every other field keeps the DTO's default.
                        DailyAttendanceReportDTO CountDTO = new DailyAttendanceReportDTO();
                        CountDTO.NumberOfRecords = NoOfRecords;
                        DailyAttendanceReportDTOList.Add(CountDTO);

                        return DailyAttendanceReportDTOList;
                    }
                }
            }
            catch (Exception Ex)
            {
                // The caught exception is thrown again, so callers receive validation errors and
                // database errors alike.
                throw Ex;
            }
            finally
            {
                // Runs on both a normal return and a throw, and clears only the local helper
                // references.
                ObjCommonFunctionFrameDAL = null;
                ObjGenericNhibernateDAL = null;
                CommonFunctionDAL = null;
            }
        }
        #endregion
    }
}
