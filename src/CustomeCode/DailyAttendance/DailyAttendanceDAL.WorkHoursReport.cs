/*
 * Produces a monthly work-hours report from daily attendance rows, with one row per employee whose
 * Status is 1 and day-of-month columns 1 to 31 for a chosen hour measure, punch times and several
 * totals. GetDailyAttendanceWorkHoursReport reads its settings from the criteria and maps the hour
 * type to fixed SQL expressions. It then builds a grouped SELECT INTO #TempWork whose WHERE clause
 * is extended by an organisational-unit filter, which ToNumericIdList reduces to numeric ids, and
 * by GetApplyDailyAttendanceWorkHoursReport. A second SELECT on #TempWork adds converted Call
 * columns and returns either one serialized page or a row count. Both statements must run in that
 * order through one GenericNhibernateLazyLoadingFrameDAL instance, which commits after the read
 * and rolls back on any exception.
 */
using System;
using System.Collections.Generic;
using System.Web;


namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    using NHibernate;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.DTO;
    using Evrenia.FrameworkDAL.DTO.Event;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.PayrollDAL.DTO.DailyAttendance;
    using System.Linq;
    using Evrenia.PayrollDAL.CustomeCode.DailyAttendance;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.GenericClassDAL;
   
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;








    public partial class DailyAttendanceDAL :     IDailyAttendanceDAL
    {






        #region "Daily Attendance Method"


     
        #region "DAL Report"





        /// <summary>
        /// Builds the monthly attendance report for the employees that pass the criteria, one row
        /// per employee with 31 day columns. It reads "ouid", "hourtype", "hourreplace",
        /// "pihourreplace" and "totalreplace" from CriteriaDTO, and "hourtype" is required.
        /// CriteriaDTO and LoginDTO must not be null. With Count false, it returns the page
        /// starting at FirstNumber of at most MaxResult rows, serialized. With Count true, it
        /// returns the number of rows.
        /// </summary>
        public string GetDailyAttendanceWorkHoursReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            // Starts as null and is assigned only after every criteria check has passed, so the
            // catch block can tell whether a session exists to roll back. A failure while parsing
            // criteria leaves it null, and Rollback is skipped.
            IGenericLazyLoadingFrameDAL qIGenericLazyLoadingFrameDAL = null;
            // Supplies ChangedByNamedParam for the named-token substitution and SerializeJosn for
            // the page result. It does not depend on the database session, so it is created up
            // front, before any validation.
            ICommonFunctionFrameDAL qICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL qIGenericFrameDAL = new GenericNhibernateFrameDAL();
            
            // Everything from criteria parsing to the final Commit runs inside this try. Any
            // exception, including the NotFoundException thrown for missing criteria, passes
            // through the catch, which rolls back only when a session exists and then rethrows.
            try
            {

                 // An empty string means "not supplied". The hour-type check below and the ouid
                 // check before the IN filter both test for exactly "", so a value that converts
                 // to "" counts as missing.
                 string strHourType = "";
                 string strStatus = "";
                 string strQuery = "";
                 // Ends up as one of seven fixed cast expressions. It appears in every DATEn,
                 // CallDATEn and TotalCalculatedOTn column, so changing its mapping changes all of
                 // those columns at once.
                 string HourReplace = "";
                 string strOuId = "";
                 // After validation it appears in the PIDATEn and CallPIn columns of the first
                 // statement. It is used nowhere else in the query.
                 string PiHourReplace = "";
                 // Ends up as a SUM expression and is used exactly once, as the Total column that
                 // the second statement turns into CallTotal.
                 string TotalReplace = "";
                // A null CriteriaDTO goes to the else branch and throws. No default report exists
                // without criteria, because the hour type is mandatory.
                if (CriteriaDTO != null)
                {
                    // Walks every section and every attribute in it. The same field name may
                    // appear several times, and because each match simply assigns, the last
                    // occurrence wins, in section order and then attribute order. Example:
                    // hourtype "1" in section 0 and "3" in section 2 leave strHourType = "3".
                    for (int intCounter = 0; intCounter < CriteriaDTO.SectionCriteriaList.Count; ++intCounter)
                    {
                        // Each attribute must have a non-null FieldName, since ToLower is called
                        // on it directly. Names are compared after lowering, so "HOURTYPE" and
                        // "HourType" both match "hourtype".
                        for (int intCounterinner = 0; intCounterinner < CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList.Count; ++intCounterinner)
                        {
                              // The ouid value is kept as raw text here. It is reduced to numeric
                              // ids only when the IN filter is appended, so quotes, spaces or
                              // non-numeric parts sent by the caller are tolerated at this point.
                              if (CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldName.ToLower() == "ouid")
                                {
                                    strOuId = Convert.ToString(CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldValue);
                                }

                            // hourtype is the only required field. Its text must later equal one
                            // of "0" to "6" exactly, so values such as "03", " 3" or "3.0" are
                            // read here but refused by the whitelist check.
                            if (CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldName.ToLower() == "hourtype")
                            {
                                strHourType =
                                    Convert.ToString(
                                        CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldValue);
                            }
                            // "hourreplace" is read here, but the ladder below overwrites it and
                            // any other hour type is refused.
                            if (CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldName.ToLower() == "hourreplace")
                            {
                                HourReplace =
                                    Convert.ToString(
                                        CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldName.ToLower() == "pihourreplace")
                            {
                                PiHourReplace =
                                    Convert.ToString(
                                        CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldValue);
                            }

                            // "totalreplace" is likewise overwritten by the ladder further down.
                            if (CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldName.ToLower() == "totalreplace")
                            {
                                TotalReplace =
                                    Convert.ToString(
                                        CriteriaDTO.SectionCriteriaList[intCounter].AttributesCriteriaList[intCounterinner].FieldValue);
                            }
                        }
                    }
                }
                else
                {
                    // Reached only for a null CriteriaDTO. The message comes from
                    // ExceptionMessages and differs from the text used when the hour type is
                    // missing or unknown.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }
                   
                    // Fixes the per-day pihours value to the pihours column cast to int, for every
                    // hour type and whatever the criteria held. The PIDATEn, CallPIn and, through
                    // PIDATEn, CallPIDATEn columns all derive from this one expression.
                    PiHourReplace = "cast (da.pihours as Int)";
                // Catches both a criteria list without any hourtype attribute and one whose value
                // converted to an empty string. The check comes before the two ladders, so they
                // only ever see a non-empty value.
                if (strHourType == "")
                {
                    // Uses the same exception type and message as the unknown-hour-type case
                    // below, so a missing hour type and an invalid one reach the caller as the
                    // same error.
                    throw new NotFoundException("Supply Criteria for fetching report");
                }
               
              
                // Each hour type picks one daily-attendance column, cast to int, as the per-day
                // value: "0" WORKEDHOURS, "1" BusHours, "2" PerHours, "3" OTHours, "4"
                // OTFactorHours, "5" ExtraHours, "6" ShortHours. The cast truncates a decimal
                // toward zero, so 90.7 becomes 90. The CallDATEn formula later divides this value
                // by 60 and takes the remainder to build an H:MM text.
                if (strHourType == "0")
                {
                    HourReplace = "cast (da.WORKEDHOURS as Int)";
                }
                if (strHourType == "1")
                {
                    HourReplace = "cast (da.BusHours as Int)";
                }
                if (strHourType == "2")
                {
                    HourReplace = "cast (da.PerHours as Int)";
                }
                if (strHourType == "3")
                {
                    // OTHours is also the column that the TotalOTPIn and GTTotalOTPI columns use,
                    // whatever the hour type. Only with hour type "3" does the per-day DATEn value
                    // coincide with the OTHours part of those sums.
                    HourReplace = "cast (da.OTHours as Int)";
                }

                if (strHourType == "4")
                {
                    // The extra spaces around this expression are carried into the query text and
                    // have no effect on the SQL.
                    HourReplace = " cast ( da.OTFactorHours  as Int) ";
                }

                if (strHourType == "5")
                {
                    HourReplace = "cast (da.ExtraHours as Int)";
                }
                if (strHourType == "6")
                {
                    HourReplace = "cast (da.ShortHours as Int)";
                }

                // TotalReplace follows the same hour-type mapping but sums the raw column over the
                // employee's grouped rows. It turns an all-NULL sum into 0.0 and converts the
                // result to decimal. Example: hour type "3" with daily othours of 30, NULL and 45
                // gives SUM 75, so Total is 75.
                if (strHourType == "0")
                {
                    // The SUM runs on the uncast column, so fractions are added before the
                    // conversion to decimal, which has no scale here and rounds to a whole number.
                    // Example: 30.4 + 30.4 sums to 60.8 and becomes 61, while the per-day casts
                    // give 30 and 30.
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.WORKEDHOURS ),0.0))";
                }
                if (strHourType == "1")
                {
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.BUSHOURS ),0.0))";
                }
                if (strHourType == "2")
                {
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.PERHOURS ),0.0))";
                }
                if (strHourType == "3")
                {
                    // For "3", Total matches the plain TotalOTHours sum except that NULL becomes 0
                    // and the value is rounded to a whole decimal.
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.othours ),0.0))";
                }

                if (strHourType == "4")
                {
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.OTFactorHours ),0.0))";
                }

                if (strHourType == "5")
                {
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.ExtraHours ),0.0))";
                }
                if (strHourType == "6")
                {
                    TotalReplace = "CONVERT (decimal,isnull(SUM(da.ShortHours ),0.0))";
                }
                // Final gate on the hour type: only the exact strings "0" to "6" pass. Example:
                // "7" matches no branch in either ladder, leaving HourReplace and TotalReplace
                // with whatever the criteria supplied, and is refused here before any query is
                // built.
                if (!new[] { "0", "1", "2", "3", "4", "5", "6" }.Contains(strHourType))
                {
                    throw new NotFoundException("Supply Criteria for fetching report");
                }



                // Created only after every criteria check has passed, so a rejected request never
                // reaches it. The same instance must serve both the SELECT INTO #TempWork and
                // the read from it below.
                qIGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The first statement aggregates daily attendance per employee into #TempWork.
                // Each DateTally row D is joined to TDAILYATTENDANCE rows whose ATTENDANCEDATE
                // equals D, then to leave, employee, designation, department, shift and
                // organisational-unit rows. The WHERE clause compares employee and da columns
                // directly, so only dates with an attendance row for an employee with Status 1, an
                // id other than -1 and matching lookup rows survive. The text ends after the last
                // WHERE condition, so each later "and ..." extends that clause.
                strQuery = @"Select
employee.employeeid,
employee.EMPLOYEECODE as EmployeeCode,
employee.EMPLOYEENAME as EmployeeName,
employee.ESINUMBER as EmployeeESINumber,
employee.PFNUMBER as EmployeePFNumber,
employee.DATEOFBIRTH as EmployeeDateOfBirth,
employee.DESIGNATIONID as DesignationId,
desigcm.GCMCODE as DesignationCode,
desigcm.GCMName as DesignationName,
employee.FATHERNAME as EmployeeFatherName,
employee.DEPARTMENTID as DepartmentId,
dept.DEPARTMENTCODE as DepartmentCode,
dept.DEPARTMENTNAME as DepartmentName,
max(shift.SHIFTMINUTES ) as ShiftMinutes,
max(shift.GRACEMINUTES) as GraceMinutes,
max(shift.BREAKMINUTES)  as BreakMinutes,
count (da.ATTENDANCEDATE) as TotalWorkedDays,
max(da.INTIME) as Intime,
max(da.OUTTIME) as OutTime,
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
max(case day(da.ATTENDANCEDATE) when 1 then :hourreplace  end) as DATE1,
max(case day(da.ATTENDANCEDATE) when 2 then :hourreplace  end) as DATE2,
max(case day(da.ATTENDANCEDATE) when 3 then :hourreplace  end) as DATE3,
max(case day(da.ATTENDANCEDATE) when 4 then :hourreplace  end) as DATE4,
max(case day(da.ATTENDANCEDATE) when 5 then :hourreplace  end) as DATE5,
max(case day(da.ATTENDANCEDATE) when 6 then :hourreplace  end) as DATE6,
max(case day(da.ATTENDANCEDATE) when 7 then :hourreplace  end) as DATE7,
max(case day(da.ATTENDANCEDATE) when 8 then :hourreplace  end) as DATE8,
max(case day(da.ATTENDANCEDATE) when 9 then :hourreplace  end) as DATE9,
max(case day(da.ATTENDANCEDATE) when 10 then :hourreplace  end) as DATE10,
max(case day(da.ATTENDANCEDATE) when 11 then :hourreplace  end) as DATE11,
max(case day(da.ATTENDANCEDATE) when 12 then :hourreplace  end) as DATE12,
max(case day(da.ATTENDANCEDATE) when 13 then :hourreplace  end) as DATE13,
max(case day(da.ATTENDANCEDATE) when 14 then :hourreplace  end) as DATE14,
max(case day(da.ATTENDANCEDATE) when 15 then :hourreplace  end) as DATE15,
max(case day(da.ATTENDANCEDATE) when 16 then :hourreplace  end) as DATE16,
max(case day(da.ATTENDANCEDATE) when 17 then :hourreplace  end) as DATE17,
max(case day(da.ATTENDANCEDATE) when 18 then :hourreplace  end) as DATE18,
max(case day(da.ATTENDANCEDATE) when 19 then :hourreplace  end) as DATE19,
max(case day(da.ATTENDANCEDATE) when 20 then :hourreplace  end) as DATE20,
max(case day(da.ATTENDANCEDATE) when 21 then :hourreplace  end) as DATE21,
max(case day(da.ATTENDANCEDATE) when 22 then :hourreplace  end) as DATE22,
max(case day(da.ATTENDANCEDATE) when 23 then :hourreplace  end) as DATE23,
max(case day(da.ATTENDANCEDATE) when 24 then :hourreplace  end) as DATE24,
max(case day(da.ATTENDANCEDATE) when 25 then :hourreplace  end) as DATE25,
max(case day(da.ATTENDANCEDATE) when 26 then :hourreplace  end) as DATE26,
max(case day(da.ATTENDANCEDATE) when 27 then :hourreplace  end) as DATE27,
max(case day(da.ATTENDANCEDATE) when 28 then :hourreplace  end) as DATE28,
max(case day(da.ATTENDANCEDATE) when 29 then :hourreplace  end) as DATE29,
max(case day(da.ATTENDANCEDATE) when 30 then :hourreplace  end) as DATE30,
max(case day(da.ATTENDANCEDATE) when 31 then :hourreplace  end) as DATE31,
max(case day(da.ATTENDANCEDATE) when 1 then cast (da.INTIME  as Int)  end) as INTime1,
 max(case day(da.ATTENDANCEDATE) when 2 then cast (da.intime as Int)  end) as INTime2,
 max(case day(da.ATTENDANCEDATE) when 3 then cast (da.intime as Int)  end) as INTime3,
 max(case day(da.ATTENDANCEDATE) when 4 then cast (da.intime as Int)  end) as INTime4,
 max(case day(da.ATTENDANCEDATE) when 5 then cast (da.intime as Int)  end) as INTime5,
 max(case day(da.ATTENDANCEDATE) when 6 then cast (da.intime as Int)  end) as INTime6,
 max(case day(da.ATTENDANCEDATE) when 7 then cast (da.intime as Int)  end) as INTime7,
 max(case day(da.ATTENDANCEDATE) when 8 then cast (da.intime as Int)  end) as INTime8,
 max(case day(da.ATTENDANCEDATE) when 9 then cast (da.intime as Int)  end) as INTime9,
 max(case day(da.ATTENDANCEDATE) when 10 then cast (da.intime as Int)  end) as INTime10,
 max(case day(da.ATTENDANCEDATE) when 11 then cast (da.intime as Int)  end) as INTime11,
 max(case day(da.ATTENDANCEDATE) when 12 then cast (da.intime as Int)  end) as INTime12,
 max(case day(da.ATTENDANCEDATE) when 13 then cast (da.intime as Int)  end) as INTime13,
 max(case day(da.ATTENDANCEDATE) when 14 then cast (da.intime as Int)  end) as INTime14,
 max(case day(da.ATTENDANCEDATE) when 15 then cast (da.intime as Int)  end) as INTime15,
 max(case day(da.ATTENDANCEDATE) when 16 then cast (da.intime as Int)  end) as INTime16,
 max(case day(da.ATTENDANCEDATE) when 17 then cast (da.intime as Int)  end) as INTime17,
 max(case day(da.ATTENDANCEDATE) when 18 then cast (da.intime as Int)  end) as INTime18,
 max(case day(da.ATTENDANCEDATE) when 19 then cast (da.intime as Int)  end) as INTime19,
 max(case day(da.ATTENDANCEDATE) when 20 then cast (da.intime as Int)  end) as INTime20,
 max(case day(da.ATTENDANCEDATE) when 21 then cast (da.intime as Int)  end) as INTime21,
 max(case day(da.ATTENDANCEDATE) when 22 then cast (da.intime as Int)  end) as INTime22,
 max(case day(da.ATTENDANCEDATE) when 23 then cast (da.intime as Int)  end) as INTime23,
 max(case day(da.ATTENDANCEDATE) when 24 then cast (da.intime as Int)  end) as INTime24,
 max(case day(da.ATTENDANCEDATE) when 25 then cast (da.intime as Int)  end) as INTime25,
 max(case day(da.ATTENDANCEDATE) when 26 then cast (da.intime as Int)  end) as INTime26,
 max(case day(da.ATTENDANCEDATE) when 27 then cast (da.intime as Int)  end) as INTime27,
 max(case day(da.ATTENDANCEDATE) when 28 then cast (da.intime as Int)  end) as INTime28,
 max(case day(da.ATTENDANCEDATE) when 29 then cast (da.intime as Int)  end) as INTime29,
  max(case day(da.ATTENDANCEDATE) when 30 then cast (da.intime as Int)  end) as INTime30,
  max(case day(da.ATTENDANCEDATE) when 31 then cast (da.intime as Int)  end) as INTime31,
 max(case day(da.ATTENDANCEDATE) when 1 then cast (da.outtime  as Int)  end) as OUTTime1,
 max(case day(da.ATTENDANCEDATE) when 2 then cast (da.outtime as Int)  end) as OUTTime2,
 max(case day(da.ATTENDANCEDATE) when 3 then cast (da.outtime as Int)  end) as OUTTime3,
 max(case day(da.ATTENDANCEDATE) when 4 then cast (da.outtime as Int)  end) as OUTTime4,
 max(case day(da.ATTENDANCEDATE) when 5 then cast (da.outtime as Int)  end) as OUTTime5,
 max(case day(da.ATTENDANCEDATE) when 6 then cast (da.outtime as Int)  end) as OUTTime6,
 max(case day(da.ATTENDANCEDATE) when 7 then cast (da.outtime as Int)  end) as OUTTime7,
  max(case day(da.ATTENDANCEDATE) when 8 then cast (da.outtime as Int)  end) as OUTTime8,
 max(case day(da.ATTENDANCEDATE) when 9 then cast (da.outtime as Int)  end) as OUTTime9,
 max(case day(da.ATTENDANCEDATE) when 10 then cast (da.outtime as Int)  end) as OUTTime10,
 max(case day(da.ATTENDANCEDATE) when 11 then cast (da.outtime as Int)  end) as OUTTime11,
 max(case day(da.ATTENDANCEDATE) when 12 then cast (da.outtime as Int)  end) as OUTTime12,
 max(case day(da.ATTENDANCEDATE) when 13 then cast (da.outtime as Int)  end) as OUTTime13,
 max(case day(da.ATTENDANCEDATE) when 14 then cast (da.outtime as Int)  end) as OUTTime14,
  max(case day(da.ATTENDANCEDATE) when 15 then cast (da.outtime as Int)  end) as OUTTime15,
  max(case day(da.ATTENDANCEDATE) when 16 then cast (da.outtime as Int)  end) as OUTTime16,
  max(case day(da.ATTENDANCEDATE) when 17 then cast (da.outtime as Int)  end) as OUTTime17,
 max(case day(da.ATTENDANCEDATE) when 18 then cast (da.outtime as Int)  end) as OUTTime18,
 max(case day(da.ATTENDANCEDATE) when 19 then cast (da.outtime as Int)  end) as OUTTime19,
 max(case day(da.ATTENDANCEDATE) when 20 then cast (da.outtime as Int)  end) as OUTTime20,
 max(case day(da.ATTENDANCEDATE) when 21 then cast (da.outtime as Int)  end) as OUTTime21,
 max(case day(da.ATTENDANCEDATE) when 22 then cast (da.outtime as Int)  end) as OUTTime22,
 max(case day(da.ATTENDANCEDATE) when 23 then cast (da.outtime as Int)  end) as OUTTime23,
  max(case day(da.ATTENDANCEDATE) when 24 then cast (da.outtime as Int)  end) as OUTTime24,
  max(case day(da.ATTENDANCEDATE) when 25 then cast (da.outtime as Int)  end) as OUTTime25,
  max(case day(da.ATTENDANCEDATE) when 26 then cast (da.outtime as Int)  end) as OUTTime26,
  max(case day(da.ATTENDANCEDATE) when 27 then cast (da.outtime as Int)  end) as OUTTime27,
 max(case day(da.ATTENDANCEDATE) when 28 then cast (da.outtime as Int)  end) as OUTTime28,
  max(case day(da.ATTENDANCEDATE) when 29 then cast (da.outtime as Int)  end) as OUTTime29,
 max(case day(da.ATTENDANCEDATE) when 30 then cast (da.outtime as Int)  end) as OUTTime30,
  max(case day(da.ATTENDANCEDATE) when 31 then cast (da.outtime as Int)  end) as OUTTime31,
case when max(case day(da.ATTENDANCEDATE) when 1 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 1 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 1 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 1 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 1 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 1 then :hourreplace end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 1 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 1 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 1 then da.TEXTDAYTYPE  end) 
end   as CallDATE1,
case when max(case day(da.ATTENDANCEDATE) when 2 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 2 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 2 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 2 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 2 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 2 then :hourreplace end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 2 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 2 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 2 then da.TEXTDAYTYPE  end) 
end   as CallDATE2,
case when max(case day(da.ATTENDANCEDATE) when 3 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 3 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 3 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 3 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 3 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 3 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 3 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
when 3 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 3 then da.TEXTDAYTYPE  end) 
end   as CallDATE3,
case when max(case day(da.ATTENDANCEDATE) when 4 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 4 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 4 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 4 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 4 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 4 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 4 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
  when 4 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 4 then da.TEXTDAYTYPE  end) 
end   as CallDATE4,
 case when max(case day(da.ATTENDANCEDATE) when 5 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 5 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 5 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 5 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 5 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 5 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 5 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 5 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 5 then da.TEXTDAYTYPE  end) 
 end   as CallDATE5,

case when max(case day(da.ATTENDANCEDATE) when 6 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 6 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 6 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 6 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 6 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 6 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 6 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 6 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 6 then da.TEXTDAYTYPE  end) 
 end   as CallDATE6,
 case when max(case day(da.ATTENDANCEDATE) when 7 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 7 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 7 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 7 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 7 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 7 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 7 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 7 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 7 then da.TEXTDAYTYPE  end) 
 end   as CallDATE7,

 case when max(case day(da.ATTENDANCEDATE) when 8 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 8 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 8 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 8 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 8 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 8 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 8 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 8 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 8 then da.TEXTDAYTYPE  end) 
 end   as CallDATE8,
 case when max(case day(da.ATTENDANCEDATE) when 9 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 9 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 9 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 9 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 9 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 9 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 9 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 9 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 9 then da.TEXTDAYTYPE  end) 
 end   as CallDATE9,
 case when max(case day(da.ATTENDANCEDATE) when 10 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 10 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 10 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 10 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 10 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 10 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 10 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 10 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 10 then da.TEXTDAYTYPE  end) 
 end   as CallDATE10,

 case when max(case day(da.ATTENDANCEDATE) when 11 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 11 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 11 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 11 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 11 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 11 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 11 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 11 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 11 then da.TEXTDAYTYPE  end) 
 end   as CallDATE11,
case when max(case day(da.ATTENDANCEDATE) when 12 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 12 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 12 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 12 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 12 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 12 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 12 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 12 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 12 then da.TEXTDAYTYPE  end) 
end   as CallDATE12,
case when max(case day(da.ATTENDANCEDATE) when 13 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 13 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 13 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 13 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 13 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 13 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 13 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 13 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 13 then da.TEXTDAYTYPE  end) 
end   as CallDATE13,
 case when max(case day(da.ATTENDANCEDATE) when 14 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 14 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 14 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 14 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 14 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 14 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 14 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 14 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 14 then da.TEXTDAYTYPE  end) 
end   as CallDATE14,
case when max(case day(da.ATTENDANCEDATE) when 15 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 15 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 15 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 15 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 15 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 15 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 15 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 15 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 15 then da.TEXTDAYTYPE  end) 
end   as CallDATE15,
 case when max(case day(da.ATTENDANCEDATE) when 16 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 16 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 16 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 16 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 16 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 16 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 16 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 16 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 16 then da.TEXTDAYTYPE  end) 
end   as CallDATE16,
 case when max(case day(da.ATTENDANCEDATE) when 17 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 17 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 17 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 17 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 17 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 17 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 17 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 17 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 17 then da.TEXTDAYTYPE  end) 
end   as CallDATE17,
 case when max(case day(da.ATTENDANCEDATE) when 18 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 18 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 18 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 18 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 18 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 18 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 18 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 18 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 18 then da.TEXTDAYTYPE  end) 
 end   as CallDATE18,
 case when max(case day(da.ATTENDANCEDATE) when 19 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 19 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 19 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 19 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 19 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 19 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 19 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 19 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 19 then da.TEXTDAYTYPE  end) 
 end   as CallDATE19,
 case when max(case day(da.ATTENDANCEDATE) when 20 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 20 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 20 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 20 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 20 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 20 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 20 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 20 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 20 then da.TEXTDAYTYPE  end) 
 end   as CallDATE20,
 case when max(case day(da.ATTENDANCEDATE) when 21 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 21 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 21 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 21 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 21 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 21 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 21 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 21 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 21 then da.TEXTDAYTYPE  end) 
 end   as CallDATE21,
 case when max(case day(da.ATTENDANCEDATE) when 22 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 22 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 22 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 22 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 22 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 22 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 22 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 22 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 22 then da.TEXTDAYTYPE  end) 
 end   as CallDATE22,
 case when max(case day(da.ATTENDANCEDATE) when 23 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 23 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 23 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 23 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 23 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 23 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 23 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 23 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 23 then da.TEXTDAYTYPE  end) 
 end   as CallDATE23,
case when max(case day(da.ATTENDANCEDATE) when 24 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 24 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 24 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 24 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 24 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 24 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 24 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 24 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 24 then da.TEXTDAYTYPE  end) 
end   as CallDATE24,
case when max(case day(da.ATTENDANCEDATE) when 25 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 25 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 25 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 25 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 25 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 25 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 25 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 25 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 25 then da.TEXTDAYTYPE  end) 
end   as CallDATE25,
case when max(case day(da.ATTENDANCEDATE) when 26 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 26 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 26 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 26 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 26 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 26 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 26 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 26 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 26 then da.TEXTDAYTYPE  end) 
end   as CallDATE26,
case when max(case day(da.ATTENDANCEDATE) when 27 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 27 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 27 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 27 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 27 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 27 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 27 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 27 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 27 then da.TEXTDAYTYPE  end) 
end   as CallDATE27,
 case when max(case day(da.ATTENDANCEDATE) when 28 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 28 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 28 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 28 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 28 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 28 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 28 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 28 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 28 then da.TEXTDAYTYPE  end) 
 end   as CallDATE28,
 case when max(case day(da.ATTENDANCEDATE) when 29 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 29 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 29 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 29 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 29 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 29 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 29 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 29 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
 when 29 then da.TEXTDAYTYPE  end) 
end   as CallDATE29,

case when max(case day(da.ATTENDANCEDATE) when 30 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 30 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 30 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 30 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 30 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
when 30 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 30 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 30 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 30 then da.TEXTDAYTYPE  end) 
end   as CallDATE30,
 case when max(case day(da.ATTENDANCEDATE) when 31 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 31 then :hourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 31 then :hourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 31 then :hourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 31 then :hourreplace   end)%60))/60 as varchar) +':'+case when  cast( max(case day(da.ATTENDANCEDATE)
 when 31 then :hourreplace   end)%60 as int)<10 then '0'+cast( max(case day(da.ATTENDANCEDATE)
 when 31 then :hourreplace   end)%60 as varchar) Else  cast( max(case day(da.ATTENDANCEDATE)
 when 31 then :hourreplace   end)%60 as varchar)end end else  max(case day(da.ATTENDANCEDATE) 
when 31 then da.TEXTDAYTYPE  end) 
 end   as CallDATE31,

max(case day(da.ATTENDANCEDATE) when 1 then :pihourreplace  end) as PIDATE1,
max(case day(da.ATTENDANCEDATE) when 2 then :pihourreplace  end) as PIDATE2,
max(case day(da.ATTENDANCEDATE) when 3 then :pihourreplace  end) as PIDATE3,
max(case day(da.ATTENDANCEDATE) when 4 then :pihourreplace  end) as PIDATE4,
max(case day(da.ATTENDANCEDATE) when 5 then :pihourreplace  end) as PIDATE5,
max(case day(da.ATTENDANCEDATE) when 6 then :pihourreplace  end) as PIDATE6,
max(case day(da.ATTENDANCEDATE) when 7 then :pihourreplace  end) as PIDATE7,
max(case day(da.ATTENDANCEDATE) when 8 then :pihourreplace  end) as PIDATE8,
max(case day(da.ATTENDANCEDATE) when 9 then :pihourreplace  end) as PIDATE9,
max(case day(da.ATTENDANCEDATE) when 10 then :pihourreplace  end) as PIDATE10,
max(case day(da.ATTENDANCEDATE) when 11 then :pihourreplace  end) as PIDATE11,
max(case day(da.ATTENDANCEDATE) when 12 then :pihourreplace  end) as PIDATE12,
max(case day(da.ATTENDANCEDATE) when 13 then :pihourreplace  end) as PIDATE13,
max(case day(da.ATTENDANCEDATE) when 14 then :pihourreplace  end) as PIDATE14,
max(case day(da.ATTENDANCEDATE) when 15 then :pihourreplace  end) as PIDATE15,
max(case day(da.ATTENDANCEDATE) when 16 then :pihourreplace  end) as PIDATE16,
max(case day(da.ATTENDANCEDATE) when 17 then :pihourreplace  end) as PIDATE17,
max(case day(da.ATTENDANCEDATE) when 18 then :pihourreplace  end) as PIDATE18,
max(case day(da.ATTENDANCEDATE) when 19 then :pihourreplace  end) as PIDATE19,
max(case day(da.ATTENDANCEDATE) when 20 then :pihourreplace  end) as PIDATE20,
max(case day(da.ATTENDANCEDATE) when 21 then :pihourreplace  end) as PIDATE21,
max(case day(da.ATTENDANCEDATE) when 22 then :pihourreplace  end) as PIDATE22,
max(case day(da.ATTENDANCEDATE) when 23 then :pihourreplace  end) as PIDATE23,
max(case day(da.ATTENDANCEDATE) when 24 then :pihourreplace  end) as PIDATE24,
max(case day(da.ATTENDANCEDATE) when 25 then :pihourreplace  end) as PIDATE25,
max(case day(da.ATTENDANCEDATE) when 26 then :pihourreplace  end) as PIDATE26,
max(case day(da.ATTENDANCEDATE) when 27 then :pihourreplace  end) as PIDATE27,
max(case day(da.ATTENDANCEDATE) when 28 then :pihourreplace  end) as PIDATE28,
max(case day(da.ATTENDANCEDATE) when 29 then :pihourreplace  end) as PIDATE29,
max(case day(da.ATTENDANCEDATE) when 30 then :pihourreplace  end) as PIDATE30,
max(case day(da.ATTENDANCEDATE) when 31 then :pihourreplace  end) as PIDATE31,
case when max(case day(da.ATTENDANCEDATE) when 1 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 1 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 1 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 1 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 1 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 1 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 1 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI1,
case when max(case day(da.ATTENDANCEDATE) when 2 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 2 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 2 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 2 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 2 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 2 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 2 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI2,
case when max(case day(da.ATTENDANCEDATE) when 3 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 3 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 3 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 3 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 3 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 3 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 3 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI3,
case when max(case day(da.ATTENDANCEDATE) when 4 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 4 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 4 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 4 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 4 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 4 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 4 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI4,
case when max(case day(da.ATTENDANCEDATE) when 5 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 5 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 5 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 5 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 5 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 5 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 5 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI5,
case when max(case day(da.ATTENDANCEDATE) when 6 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 6 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 6 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 6 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 6 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 6 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 6 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI6,
case when max(case day(da.ATTENDANCEDATE) when 7 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 7 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 7 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 7 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 7 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 7 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 7 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI7,
case when max(case day(da.ATTENDANCEDATE) when 8 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 8 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 8 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 8 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 8 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 8 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 8 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI8,
case when max(case day(da.ATTENDANCEDATE) when 9 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 9 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 9 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 9 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 9 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 9 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 9 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI9,
case when max(case day(da.ATTENDANCEDATE) when 10 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 10 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 10 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 10 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 10 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 10 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 10 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI10,
case when max(case day(da.ATTENDANCEDATE) when 11 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 11 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 11 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 11 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 11 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 11 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 11 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI11,
case when max(case day(da.ATTENDANCEDATE) when 12 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 12 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 12 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 12 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 12 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 12 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 12 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI12,
case when max(case day(da.ATTENDANCEDATE) when 13 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 13 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 13 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 13 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 13 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 13 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 13 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI13,
case when max(case day(da.ATTENDANCEDATE) when 14 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 14 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 14 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 14 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 14 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 14 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 14 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI14,
case when max(case day(da.ATTENDANCEDATE) when 15 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 15 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 15 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 15 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 15 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 15 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 15 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI15,
 case when max(case day(da.ATTENDANCEDATE) when 16 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 16 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 16 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 16 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 16 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 16 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 16 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI16,
 case when max(case day(da.ATTENDANCEDATE) when 17 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 17 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 17 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 17 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 17 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 17 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 17 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI17,
 case when max(case day(da.ATTENDANCEDATE) when 18 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 18 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 18 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 18 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 18 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 18 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 18 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI18,
 case when max(case day(da.ATTENDANCEDATE) when 19 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 19 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 19 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 19 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 19 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 19 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 19 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI19,
 case when max(case day(da.ATTENDANCEDATE) when 20 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 20 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 20 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 20 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 20 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 20 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 20 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI20,
case when max(case day(da.ATTENDANCEDATE) when 21 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 21 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 21 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 21 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 21 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 21 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 21 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI21,
case when max(case day(da.ATTENDANCEDATE) when 22 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 22 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 22 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 22 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 22 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 22 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 22 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI22,
case when max(case day(da.ATTENDANCEDATE) when 23 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 23 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 23 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 23 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 23 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 23 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 23 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI23,
 case when max(case day(da.ATTENDANCEDATE) when 24 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 24 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 24 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 24 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 24 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 24 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 24 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI24,

case when max(case day(da.ATTENDANCEDATE) when 25 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 25 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 25 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 25 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 25 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 25 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 25 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI25,
case when max(case day(da.ATTENDANCEDATE) when 26 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 26 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 26 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 26 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 26 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 26 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 26 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI26,
case when max(case day(da.ATTENDANCEDATE) when 27 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
when 27 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
when 27 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
when 27 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
when 27 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
when 27 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
when 27 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI27,
 case when max(case day(da.ATTENDANCEDATE) when 28 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 28 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 28 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 28 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 28 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 28 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 28 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI28,
 case when max(case day(da.ATTENDANCEDATE) when 29 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 29 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 29 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 29 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 29 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 29 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 29 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
end   as CallPI29,
 case when max(case day(da.ATTENDANCEDATE) when 30 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 30 then :pihourreplace   end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 30 then :pihourreplace   end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 30 then :pihourreplace   end) -(   max(case day(da.ATTENDANCEDATE) 
 when 30 then :pihourreplace   end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 30 then :pihourreplace   end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 30 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI30,
 case when max(case day(da.ATTENDANCEDATE) when 31 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end)='PP' then case when max(case day(da.ATTENDANCEDATE) 
 when 31 then :pihourreplace    end)%60=0 then  cast(max(case day(da.ATTENDANCEDATE) 
 when 31 then :pihourreplace    end)/60  As varchar)+':00' else cast(( max(case day(da.ATTENDANCEDATE) 
 when 31 then :pihourreplace    end) -(   max(case day(da.ATTENDANCEDATE) 
 when 31 then :pihourreplace  end)%60))/60 as varchar) +':'+cast( max(case day(da.ATTENDANCEDATE) 
 when 31 then :pihourreplace  end)%60 as varchar) end else  max(case day(da.ATTENDANCEDATE) 
 when 31 then dbo.cdaytype(da.DAYTYPE,Leave.leavecode) end) 
 end   as CallPI31,


 sum(da.pihours ) as TotalPIHours,
sum(da.WorkedHours ) as TotalWorkedHours,
sum(da.BUSHOURS ) as TotalBusHours,
SUM(da.PERHOURS )as TotalPerHours,
SUM(da.othours) as TotalOTHours,
sum(da.OTFactorHours ) as TotalOTFactorHours,
SUM(da.ExtraHours )as TotalExtraHours,
SUM(da.ShortHours) as TotalShortHours,
:totalreplace as Total,
 count (da.ATTENDANCEDATE) as TotalDays,
CONVERT (decimal,isnull(SUM(da.othours ),0.0))+CONVERT(decimal,isnull(SUM(da.pihours ),0.0)) as GTTotalOTPI,
sum (case when leave.LEAVECODE ='LOP' then 1 else 0 end) as TotalLOPLeave,
max(case day(da.ATTENDANCEDATE) when 1 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 1 then cast (isnull(da.pihours,0) as Int)  end)  as TotalOTPI1,
 max(case day(da.ATTENDANCEDATE) when 2 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 2 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI2,
 max(case day(da.ATTENDANCEDATE) when 3 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 3 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI3,
 max(case day(da.ATTENDANCEDATE) when 4 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 4 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI4,
 max(case day(da.ATTENDANCEDATE) when 5 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 5 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI5,
 max(case day(da.ATTENDANCEDATE) when 6 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 6 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI6,
 max(case day(da.ATTENDANCEDATE) when 7 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 7 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI7,
 max(case day(da.ATTENDANCEDATE) when 8 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 8 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI8,
 max(case day(da.ATTENDANCEDATE) when 9 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 9 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI9,
 max(case day(da.ATTENDANCEDATE) when 10 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 10 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI10,
 max(case day(da.ATTENDANCEDATE) when 11 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 11 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI11,
 max(case day(da.ATTENDANCEDATE) when 12 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 12 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI12,
 max(case day(da.ATTENDANCEDATE) when 13 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 13 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI13,
 max(case day(da.ATTENDANCEDATE) when 14 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 14 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI14,
 max(case day(da.ATTENDANCEDATE) when 15 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 15 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI15,
 max(case day(da.ATTENDANCEDATE) when 16 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 16 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI16,
 max(case day(da.ATTENDANCEDATE) when 17 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 17 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI17,
 max(case day(da.ATTENDANCEDATE) when 18 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 18 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI18,
 max(case day(da.ATTENDANCEDATE) when 19 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 19 then cast (isnull(da.pihours,0) as Int)  end)as TotalOTPI19,
 max(case day(da.ATTENDANCEDATE) when 20 then cast (da.OTHours as Int)  end)+max(case day(da.ATTENDANCEDATE) when 20 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI20,
 max(case day(da.ATTENDANCEDATE) when 21 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 21 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI21,
 max(case day(da.ATTENDANCEDATE) when 22 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 22 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI22,
 max(case day(da.ATTENDANCEDATE) when 23 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 23 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI23,
 max(case day(da.ATTENDANCEDATE) when 24 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 24 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI24,
 max(case day(da.ATTENDANCEDATE) when 25 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 25 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI25,
 max(case day(da.ATTENDANCEDATE) when 26 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 26 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI26,
 max(case day(da.ATTENDANCEDATE) when 27 then cast (da.OTHours as Int)  end) +max(case day(da.ATTENDANCEDATE) when 27 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI27,
 max(case day(da.ATTENDANCEDATE) when 28 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 28 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI28,
 max(case day(da.ATTENDANCEDATE) when 29 then cast (da.OTHours as Int)  end)+  max(case day(da.ATTENDANCEDATE) when 29 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI29,
 max(case day(da.ATTENDANCEDATE) when 30 then cast (da.OTHours as Int)  end) + max(case day(da.ATTENDANCEDATE) when 30 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI30,
 max(case day(da.ATTENDANCEDATE) when 31 then cast (da.OTHours as Int)  end)+ max(case day(da.ATTENDANCEDATE) when 31 then cast (isnull(da.pihours,0) as Int)  end) as TotalOTPI31,

max(case day(da.ATTENDANCEDATE) when 1 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 1 then cast (isnull(:hourreplace,0) as Int)  end)  as TotalCalculatedOT1,
 max(case day(da.ATTENDANCEDATE) when 2 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 2 then cast (isnull(:hourreplace,0) as Int)  end) as  TotalCalculatedOT2,
 max(case day(da.ATTENDANCEDATE) when 3 then 0 end)+max(case day(da.ATTENDANCEDATE) when 3 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT3,
 max(case day(da.ATTENDANCEDATE) when 4 then 0 end)+max(case day(da.ATTENDANCEDATE) when 4 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT4,
 max(case day(da.ATTENDANCEDATE) when 5 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 5 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT5,
 max(case day(da.ATTENDANCEDATE) when 6 then 0 end)+max(case day(da.ATTENDANCEDATE) when 6 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT6,
 max(case day(da.ATTENDANCEDATE) when 7 then 0 end)+max(case day(da.ATTENDANCEDATE) when 7 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT7,
 max(case day(da.ATTENDANCEDATE) when 8 then 0 end)+max(case day(da.ATTENDANCEDATE) when 8 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT8,
 max(case day(da.ATTENDANCEDATE) when 9 then 0 end)+max(case day(da.ATTENDANCEDATE) when 9 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT9,
 max(case day(da.ATTENDANCEDATE) when 10 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 10 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT10,
 max(case day(da.ATTENDANCEDATE) when 11 then 0 end)+max(case day(da.ATTENDANCEDATE) when 11 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT11,
 max(case day(da.ATTENDANCEDATE) when 12 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 12 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT12,
 max(case day(da.ATTENDANCEDATE) when 13 then 0 end)+max(case day(da.ATTENDANCEDATE) when 13 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT13,
 max(case day(da.ATTENDANCEDATE) when 14 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 14 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT14,
 max(case day(da.ATTENDANCEDATE) when 15 then 0 end)+max(case day(da.ATTENDANCEDATE) when 15 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT15,
 max(case day(da.ATTENDANCEDATE) when 16 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 16 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT16,
 max(case day(da.ATTENDANCEDATE) when 17 then 0 end)+max(case day(da.ATTENDANCEDATE) when 17 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT17,
 max(case day(da.ATTENDANCEDATE) when 18 then 0 end)+max(case day(da.ATTENDANCEDATE) when 18 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT18,
 max(case day(da.ATTENDANCEDATE) when 19 then 0 end)+max(case day(da.ATTENDANCEDATE) when 19 then cast (isnull(:hourreplace,0) as Int)  end)as TotalCalculatedOT19,
 max(case day(da.ATTENDANCEDATE) when 20 then 0 end)+max(case day(da.ATTENDANCEDATE) when 20 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT20,
 max(case day(da.ATTENDANCEDATE) when 21 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 21 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT21,
 max(case day(da.ATTENDANCEDATE) when 22 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 22 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT22,
 max(case day(da.ATTENDANCEDATE) when 23 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 23 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT23,
 max(case day(da.ATTENDANCEDATE) when 24 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 24 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT24,
 max(case day(da.ATTENDANCEDATE) when 25 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 25 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT25,
 max(case day(da.ATTENDANCEDATE) when 26 then 0 end)+max(case day(da.ATTENDANCEDATE) when 26 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT26,
 max(case day(da.ATTENDANCEDATE) when 27 then 0 end)+max(case day(da.ATTENDANCEDATE) when 27 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT27,
 max(case day(da.ATTENDANCEDATE) when 28 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 28 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT28,
 max(case day(da.ATTENDANCEDATE) when 29 then 0 end)+  max(case day(da.ATTENDANCEDATE) when 29 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT29,
 max(case day(da.ATTENDANCEDATE) when 30 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 30 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT30,
 max(case day(da.ATTENDANCEDATE) when 31 then 0 end)+ max(case day(da.ATTENDANCEDATE) when 31 then cast (isnull(:hourreplace,0) as Int)  end) as TotalCalculatedOT31
into #TempWork
from
DateTally datetally
left outer join TDAILYATTENDANCE Da  on(Da.ATTENDANCEDATE between datetally.D and datetally.D)
left outer join MLEAVE leave on( da.LEAVEID=leave.LEAVEID)
left outer join mEmployee employee on(da.EmployeeId =employee.EMPLOYEEID ),
MGCM desigcm,MDEPARTMENT dept,MSHIFT shift
,MORGANIZATIONUNIT ou
where  
1=1
and employee.DESIGNATIONID=desigcm.GCMID
and employee.DEPARTMENTID=dept.DEPARTMENTID
and employee.employeeid<>-1
and datetally.D>=Da.ATTENDANCEDATE
and datetally.D<=Da.ATTENDANCEDATE
and employee.SHIFTID =shift .SHIFTID 
and employee.WORKOUID=ou.OUID
and  employee.Status=1
";
 
                // An empty ouid leaves the query without a unit filter. Any other value adds an IN
                // filter on the attendance row's OUId, not on the employee's WORKOUID used in the
                // join.
                if (strOuId == "")
                {
                }
                    else
                {
                    // The criteria text is not placed in the query as it stands; ToNumericIdList
                    // keeps only the parts that parse as whole numbers. Example: ouid "3, '8',x"
                    // gives "and Da.OUId IN(3,8)". "x" alone gives "IN(NULL)", which matches no
                    // row, so the report comes back empty rather than unfiltered. The query text
                    // ends in a newline, so the appended "and" starts on its own line.
                    strQuery = strQuery + "and Da.OUId IN(" + ToNumericIdList(strOuId) + ")";
                }
              // GetApplyDailyAttendanceWorkHoursReport receives the query and returns a string
              // that replaces strQuery, and this first pass uses the request's criteria. It runs
              // while the text still ends in the WHERE part, because GROUP BY and ORDER BY are
              // appended only afterward.
              strQuery=	GetApplyDailyAttendanceWorkHoursReport(strQuery ,CriteriaDTO,  LoginDTO);
              // The second pass feeds the output of the first back in, this time with the login's
              // UserCriteriaDTO, so whatever both passes contribute accumulates in one query.
              // LoginDTO is dereferenced here without a check.
              strQuery=	GetApplyDailyAttendanceWorkHoursReport(strQuery ,LoginDTO.UserCriteriaDTO,  LoginDTO);
                

                // The names and the values below are matched by position, so both arrays must keep
                // the same order and length, five entries each. "hourreplace" pairs with
                // HourReplace, "pihourreplace" with PiHourReplace, and so on. The names are
                // written without the colon that precedes them in the query.
                string[] strVariableName = new string[] { "hourreplace"
                                       ,"hourtype"
                                       ,"totalreplace"
                                       ,"pihourreplace","ouid"};
                // By this point HourReplace, TotalReplace and PiHourReplace hold only the fixed
                // expressions chosen in code. strHourType is one of "0" to "6", and strOuId is
                // still the raw criteria text.
                object[] strVariableValue = new object[] { HourReplace
                                        ,strHourType
                                        ,TotalReplace
                                        ,PiHourReplace,
                                        strOuId
                                       };

                // ChangedByNamedParam receives the query, with its :hourreplace, :pihourreplace
                // and :totalreplace tokens, together with the names and values, and its result
                // becomes the query. The tokens sit where the SELECT expects an expression, as in
                // "when 1 then :hourreplace end". That position matches the expression strings
                // held in the values.
                strQuery = qICommonFunctionFrameDAL.ChangedByNamedParam(strQuery, strVariableName, strVariableValue);
                // Grouping by employee identity, designation and department, plus SORTORDER, gives
                // one row per employee over all matched dates. Every per-day column is a MAX over
                // that employee's rows restricted to one day of the month, which is how rows
                // become columns. Example: rows on the 3rd and 4th fill DATE3 and DATE4, and DATE5
                // stays NULL. Rows from different months with the same day number land in one
                // column, and MAX keeps the larger value.
                strQuery = strQuery + @" group by 
employee.employeeid,employee.EMPLOYEECODE, employee.EMPLOYEENAME,employee.ESINUMBER,employee.PFNUMBER ,employee.DATEOFBIRTH,employee.DESIGNATIONID ,desigcm.GCMCODE ,desigcm.GCMName,employee.FATHERNAME ,employee.DEPARTMENTID ,dept.DEPARTMENTCODE ,dept.DEPARTMENTNAME,employee.SORTORDER
";

                // SQL requires ORDER BY to follow GROUP BY, so it is appended last. It sorts the
                // grouped rows by employee code as they are inserted into #TempWork.
                strQuery = strQuery + @" order by 
employee.EMPLOYEECODE
";
                // Executes the SELECT INTO, which creates #TempWork in this DAL's session with one
                // row per employee. It runs for both Count and non-count calls and must come
                // before the read. If the grouped query fails, the exception reaches the catch and
                // the session is rolled back. ExceuteQuery is given null as its third argument.
                qIGenericLazyLoadingFrameDAL.ExceuteQuery(strQuery, LoginDTO, null);
                // The second statement rebuilds strQuery from scratch. It starts as "Select *",
                // which brings back every #TempWork column, including DayOfDate1 to DayOfDate31.
                // DayOfDaten holds the first three letters of the weekday name of tally date n,
                // written by datename in the session's language.
                strQuery = "Select " + System.Environment.NewLine;
                // The "*" must stay first in the select list, because every column added after it
                // begins with a comma. Moving a derived column ahead of it would leave a leading
                // comma and invalid SQL.
                strQuery = strQuery + "*" + System.Environment.NewLine;
            // The CalllDATEn aliases, with three l's, are new columns. They are distinct from the
            // CallDATEn columns that * already brings from #TempWork. Both names reach the result,
            // so renaming one to the other would produce a duplicate column name. Every alias in
            // this list is a column name handed to the typed select from #TempWork, so it must stay
            // in step with DailyAttendanceWorkedHoursReportDTO.
            strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE1) CalllDATE1" + System.Environment.NewLine;	
// The CallDATEn text columns that "*" returns were built in the first statement. When cdaytype for
// day n returns 'PP', the day's hour value v is shown as hours and zero-padded minutes; otherwise
// the day's TEXTDAYTYPE is shown. Example: v = 485 gives 485 % 60 = 5 and (485 - 5) / 60 = 8, so
// "8:05"; v = 480 gives "8:00". The CalllDATEn columns added here pass DATEn through
// MINUTESTODURATION.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE2) CalllDATE2" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE3) CalllDATE3" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE4) CalllDATE4" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE5) CalllDATE5" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE6) CalllDATE6" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE7) CalllDATE7" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE8) CalllDATE8" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE9) CalllDATE9" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE10) CalllDATE10" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE11) CalllDATE11" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE12) CalllDATE12" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE13) CalllDATE13" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE14) CalllDATE14" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE15) CalllDATE15" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE16) CalllDATE16" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE17) CalllDATE17" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE18) CalllDATE18" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE19) CalllDATE19" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE20) CalllDATE20" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE21) CalllDATE21" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE22) CalllDATE22" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE23) CalllDATE23" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE24) CalllDATE24" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE25) CalllDATE25" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE26) CalllDATE26" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE27) CalllDATE27" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE28) CalllDATE28" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE29) CalllDATE29" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE30) CalllDATE30" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(DATE31) CalllDATE31" + System.Environment.NewLine;	
// CallPIDATEn passes the day's PIDATEn value through MINUTESTODURATION. The CallPIn columns from
// "*" format the same pihours value in SQL, like CallDATEn but without zero-padding the minutes.
// On days other than 'PP' they show the cdaytype result instead of TEXTDAYTYPE. Example: 485 gives
// "8:5" in CallPIn, and 480 gives "8:00".
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE1) CallPIDATE1" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE2) CallPIDATE2" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE3) CallPIDATE3" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE4) CallPIDATE4" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE5) CallPIDATE5" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE6) CallPIDATE6" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE7) CallPIDATE7" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE8) CallPIDATE8" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE9) CallPIDATE9" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE10) CallPIDATE10" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE11) CallPIDATE11" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE12) CallPIDATE12" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE13) CallPIDATE13" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE14) CallPIDATE14" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE15) CallPIDATE15" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE16) CallPIDATE16" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE17) CallPIDATE17" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE18) CallPIDATE18" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE19) CallPIDATE19" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE20) CallPIDATE20" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE21) CallPIDATE21" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE22) CallPIDATE22" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE23) CallPIDATE23" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE24) CallPIDATE24" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE25) CallPIDATE25" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE26) CallPIDATE26" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE27) CallPIDATE27" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE28) CallPIDATE28" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE29) CallPIDATE29" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE30) CallPIDATE30" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(PIDATE31) CallPIDATE31" + System.Environment.NewLine; 

	
// TotalOTPIn adds the day's OTHours to its pihours. The pihours term is wrapped in isnull, so a
// missing pihours counts as 0, but a NULL OTHours still makes the sum NULL. Example: OTHours 60
// and pihours NULL give 60; OTHours NULL and pihours 30 give NULL. Each value reaches
// MINUTESTODURATION as CallTotalOTPIn.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI1) CallTotalOTPI1" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI2) CallTotalOTPI2" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI3) CallTotalOTPI3" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI4) CallTotalOTPI4" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI5) CallTotalOTPI5" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI6) CallTotalOTPI6" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI7) CallTotalOTPI7" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI8) CallTotalOTPI8" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI9) CallTotalOTPI9" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI10) CallTotalOTPI10" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI11) CallTotalOTPI11" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI12) CallTotalOTPI12" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI13) CallTotalOTPI13" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI14) CallTotalOTPI14" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI15) CallTotalOTPI15" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI16) CallTotalOTPI16" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI17) CallTotalOTPI17" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI18) CallTotalOTPI18" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI19) CallTotalOTPI19" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI20) CallTotalOTPI20" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI21) CallTotalOTPI21" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI22) CallTotalOTPI22" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI23) CallTotalOTPI23" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI24) CallTotalOTPI24" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI25) CallTotalOTPI25" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI26) CallTotalOTPI26" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI27) CallTotalOTPI27" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI28) CallTotalOTPI28" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI29) CallTotalOTPI29" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI30) CallTotalOTPI30" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTPI31) CallTotalOTPI31" + System.Environment.NewLine;	
// GTTotalOTPI is the decimal sum of all othours plus all pihours for the employee. Each sum
// defaults to 0 when it has no values, so unlike the per-day TotalOTPIn it is never NULL. Example:
// othours 60 and 30 with all pihours NULL give 90 + 0 = 90.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(GTTotalOTPI) CallGTTotalOTPI" + System.Environment.NewLine;	

// INTimen is the day's INTIME cast to int in the first statement, and NULL on days without an
// attendance row. MINUTESTODURATION receives that int.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime1) CallINTime1" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime2) CallINTime2" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime3) CallINTime3" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime4) CallINTime4" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime5) CallINTime5" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime6) CallINTime6" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime7) CallINTime7" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime8) CallINTime8" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime9) CallINTime9" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime10) CallINTime10" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime11) CallINTime11" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime12) CallINTime12" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime13) CallINTime13" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime14) CallINTime14" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime15) CallINTime15" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime16) CallINTime16" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime17) CallINTime17" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime18) CallINTime18" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime19) CallINTime19" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime20) CallINTime20" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime21) CallINTime21" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime22) CallINTime22" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime23) CallINTime23" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime24) CallINTime24" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime25) CallINTime25" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime26) CallINTime26" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime27) CallINTime27" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime28) CallINTime28" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime29) CallINTime29" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime30) CallINTime30" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(INTime31) CallINTime31" + System.Environment.NewLine; 
// OUTTimen is keyed on the same day of month as INTimen. A day therefore appears in both lists,
// or, lacking an attendance row, is NULL in both.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime1) CallOUTTime1" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime2) CallOUTTime2" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime3) CallOUTTime3" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime4) CallOUTTime4" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime5) CallOUTTime5" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime6) CallOUTTime6" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime7) CallOUTTime7" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime8) CallOUTTime8" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime9) CallOUTTime9" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime10) CallOUTTime10" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime11) CallOUTTime11" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime12) CallOUTTime12" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime13) CallOUTTime13" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime14) CallOUTTime14" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime15) CallOUTTime15" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime16) CallOUTTime16" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime17) CallOUTTime17" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime18) CallOUTTime18" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime19) CallOUTTime19" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime20) CallOUTTime20" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime21) CallOUTTime21" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime22) CallOUTTime22" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime23) CallOUTTime23" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime24) CallOUTTime24" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime25) CallOUTTime25" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime26) CallOUTTime26" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime27) CallOUTTime27" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime28) CallOUTTime28" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime29) CallOUTTime29" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime30) CallOUTTime30" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OUTTime31) CallOUTTime31" + System.Environment.NewLine; 

			
// TotalCalculatedOTn is 0 plus the day's hour value wrapped in isnull. The "then 0" term is 0 only
// when the employee has a row on day n and NULL otherwise. A day with a row but a NULL hour value
// therefore yields 0, and a day without a row yields NULL. Example: hour type "3" with OTHours
// NULL on the 7th gives 0, and no row on the 8th gives NULL.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT1) CallTotalCalculatedOT1" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT2) CallTotalCalculatedOT2" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT3) CallTotalCalculatedOT3" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT4) CallTotalCalculatedOT4" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT5) CallTotalCalculatedOT5" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT6) CallTotalCalculatedOT6" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT7) CallTotalCalculatedOT7" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT8) CallTotalCalculatedOT8" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT9) CallTotalCalculatedOT9" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT10) CallTotalCalculatedOT10" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT11) CallTotalCalculatedOT11" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT12) CallTotalCalculatedOT12" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT13) CallTotalCalculatedOT13" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT14) CallTotalCalculatedOT14" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT15) CallTotalCalculatedOT15" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT16) CallTotalCalculatedOT16" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT17) CallTotalCalculatedOT17" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT18) CallTotalCalculatedOT18" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT19) CallTotalCalculatedOT19" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT20) CallTotalCalculatedOT20" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT21) CallTotalCalculatedOT21" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT22) CallTotalCalculatedOT22" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT23) CallTotalCalculatedOT23" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT24) CallTotalCalculatedOT24" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT25) CallTotalCalculatedOT25" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT26) CallTotalCalculatedOT26" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT27) CallTotalCalculatedOT27" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT28) CallTotalCalculatedOT28" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT29) CallTotalCalculatedOT29" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT30) CallTotalCalculatedOT30" + System.Environment.NewLine; 
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalCalculatedOT31) CallTotalCalculatedOT31" + System.Environment.NewLine; 

	
// These Total sums in #TempWork are plain SUMs of the raw columns with no isnull. An employee
// whose values in a column are all NULL gets NULL there, and that NULL is what MINUTESTODURATION
// receives.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalWorkedHours) CallTotalWorkedHours" + System.Environment.NewLine;
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalPerHours) CallTotalPerHours" + System.Environment.NewLine;
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTHours) CallTotalOTHours" + System.Environment.NewLine;
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalBusHours) CallTotalBusHours" + System.Environment.NewLine;
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalExtraHours) CallTotalExtraHours" + System.Environment.NewLine;
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalShortHours) CallTotalShortHours" + System.Environment.NewLine;
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalOTFactorHours) CallTotalOTFactorHours" + System.Environment.NewLine;
// Total is the hour-type sum chosen by TotalReplace. It is already a whole decimal with NULL
// mapped to 0, so CallTotal always receives a number.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(Total) CallTotal" + System.Environment.NewLine;
// TotalPIHours is the plain sum of pihours. It does not depend on the hour type, so it is the same
// whichever type the request chose.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(TotalPIHours) CallTotalPIHours" + System.Environment.NewLine;	
// ShiftMinutes, GraceMinutes and BreakMinutes are MAX values over the shift rows joined through
// employee.SHIFTID, so they reflect the employee's assigned shift rather than any attendance row.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(ShiftMinutes) CallShiftMinutes" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(GraceMinutes) CallGraceMinutes" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(BreakMinutes) CallBreakMinutes" + System.Environment.NewLine;	
// InTime and OutTime here refer to the Intime and OutTime columns of #TempWork, the largest INTIME
// and OUTTIME over all of the employee's rows. InTime matches the alias Intime only because column
// names compare without regard to case under the usual SQL Server collations.
strQuery = strQuery + ",[dbo].MINUTESTODURATION(InTime) CallInTime" + System.Environment.NewLine;	
strQuery = strQuery + ",[dbo].MINUTESTODURATION(OutTime) CallOutTime" + System.Environment.NewLine;	


                // The same temp table that the SELECT INTO above created. It is visible only in that session.
                strQuery = strQuery + "from " + System.Environment.NewLine;
                // No WHERE or ORDER BY is added to this read. Paging and counting are applied to
                // this text by the DAL methods called below.
                strQuery = strQuery + "#TempWork " + System.Environment.NewLine;


                // Set only on the page branch; the count branch returns its own string directly.
                string strReturn = "";
                // Count mode builds #TempWork and runs the first statement, then counts the rows
                // of the select below and returns the number as a string. The non-count
                // branch returns one page of report rows, serialized.
                if (!Count)
                {
                    // FirstNumber and MaxResult page the rows read from #TempWork. This must use
                    // the same-session variant on the same DAL object that ran the SELECT INTO. A fresh
                    // session would not see the temp table and the statement would fail.
                    List<DailyAttendanceWorkedHoursReportDTO> DailyAttendanceWorkedHoursReportDTOList = qIGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<DailyAttendanceWorkedHoursReportDTO>(strQuery, LoginDTO, FirstNumber, MaxResult, null); ;
                    // SerializeJosn turns the typed list, at most MaxResult rows starting at
                    // FirstNumber, into the string the method returns.
                    strReturn = qICommonFunctionFrameDAL.SerializeJosn(DailyAttendanceWorkedHoursReportDTOList);
                    // Commit follows the read and precedes the return, so the session that owns
                    // #TempWork stays open until both statements are done. If serialization
                    // throws, Commit is skipped and the catch rolls back.
                    qIGenericLazyLoadingFrameDAL.Commit();
                    return strReturn;
                }
                else
                {
                    // Count1 is the number of rows of the select on #TempWork, returned as a
                    // string.
                    int Count1 = qIGenericLazyLoadingFrameDAL.TotalCountSqlSameSession(strQuery, LoginDTO, false);
                    // The count path commits the same way. The count covers the full result of the
                    // second select and ignores FirstNumber and MaxResult. Example: 250 employees
                    // in #TempWork return "250" whatever page was requested.
                    qIGenericLazyLoadingFrameDAL.Commit();
                    return Count1.ToString();

                }

            }
            catch (Exception ex)
            {
                // Null here means the failure happened before the DAL was created, for example
                // null criteria or a missing or unknown hour type, so no session exists to roll
                // back.
                if (qIGenericLazyLoadingFrameDAL != null)
                {
                    // Rolls back whatever the session did, including the SELECT INTO, before the
                    // exception leaves the method.
                    qIGenericLazyLoadingFrameDAL.Rollback();
                }
                // The caught exception is rethrown, so callers see its original type, for example
                // NotFoundException for missing criteria.
                throw ex;
            }
            finally
            {
                // Runs on every exit, after Commit on success or Rollback on failure, and only
                // clears the local references.
                qIGenericLazyLoadingFrameDAL = null;
                qICommonFunctionFrameDAL = null;
                qIGenericFrameDAL = null;
            }

        }

        /// <summary>
        /// Reduces a comma-separated id list from the criteria to numeric text for the OUId IN
        /// filter. Nothing from the input reaches the result except the digits and sign that
        /// long.ToString writes back.
        /// </summary>
        private static string ToNumericIdList(string idList)
        {
            // Keeps the ids in input order, duplicates included, so "5,5" gives "5,5"; repeated
            // values inside IN match the same rows.
            List<string> ids = new List<string>();
            // Splitting on commas alone means an input such as "3;4" is a single part that fails
            // to parse and is dropped.
            foreach (string part in idList.Split(','))
            {
                long id;
                // Whitespace is trimmed first and single quotes second, so "' 7'" becomes " 7",
                // which TryParse still accepts, and "'12'" becomes 12. Parts that are empty,
                // non-numeric, fractional like "1.5", or too large for a long like
                // "99999999999999999999" fail and are skipped.
                if (long.TryParse(part.Trim().Trim('\''), out id))
                {
                    // Writing back id.ToString() normalises each number, so "007" becomes "7" and
                    // "+4" becomes "4"; a leading minus is kept, as in "-3".
                    ids.Add(id.ToString());
                }
            }
            // When no part parses, the result is "NULL", giving "IN(NULL)", which matches no row
            // in SQL; an empty "IN()" would be a syntax error. Example: "abc" gives "NULL", and so
            // does "," because it splits into two empty parts.
            return ids.Count > 0 ? string.Join(",", ids) : "NULL";
        }



        #endregion "DAL Report"



        #endregion "DailyAttendance Method"





    }




}
