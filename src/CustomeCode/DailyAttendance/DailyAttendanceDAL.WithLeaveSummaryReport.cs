/*
 * Builds a monthly attendance grid per employee, with one column per day of month, joined to a
 * per-employee leave summary, and returns either one page of rows or a row count.
 * GetDailyAttendanceWithLeaveSummaryReport reads its settings from the criteria. It runs a first
 * SQL statement that fills the session temp table #templeave with opening, allotted, taken and
 * balance figures for each employee and each leave of LEAVETYPE 1. It then builds the attendance
 * query that left-joins that table, and GetApplyDailyAttendanceWithLeaveSummaryReport maps
 * criteria fields onto that query's columns. Both statements must run on one lazy-loading session,
 * since #templeave exists only there, and that session is committed on success and rolled back on
 * failure.
 */
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.DTO.Login;
    using Evrenia.FrameworkDAL.GenericClassDAL;

    using Evrenia.PayrollDAL.DTO.DailyAttendance;

    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Returns one DTO per employee and leave summary row, paged by FirstNumber and MaxResult,
        /// or, when Count is true, a single DTO holding the row count. CriteriaDTO must not be
        /// null: it supplies the OU list, the hour type and the period dates, and a null value
        /// raises NotFoundException before any session is opened. The period dates feed the leave
        /// summary through placeholders and the attendance date range through the criteria mapping.
        /// </summary>
        public List<DailyAttendanceWithLeaveSummaryDTO> GetDailyAttendanceWithLeaveSummaryReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Stays null until the session is created, so the catch block can tell whether there
            // is anything to roll back.
            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
            // Provides the epoch conversion, the named placeholder substitution and the minutes
            // formatting used further down.
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL ILeavecutsFrameDAL = new GenericNhibernateFrameDAL();

            try
            {

                // Defaults to 0 when the criteria carry no hourtype field, which selects the
                // WORKEDHOURS column below.
                string HourType = "0";
                string PIHourReplace = "";
                string Hourreplace = "";
                string totalreplace = "";
                string periodfromdate = "";
                string periodtodate = "";
                string OUId = "";
                if (CriteriaDTO != null)
                {
                    // Scans every attribute of every section. Field names are compared in lower
                    // case, so any casing matches, and when a field occurs more than once the last
                    // occurrence wins.
                    for (int SacNo = 0; SacNo < CriteriaDTO.SectionCriteriaList.Count; SacNo++)
                    {
                        for (int attrno = 0; attrno < CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList.Count; attrno++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "ouid")
                            {
                                // Kept as text because it may hold a comma-separated list of ids,
                                // which is cleaned up after the loop.
                                OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "hourtype")
                            {
                                // Kept as text here and checked against "0" to "6" only after the
                                // leave query has run.
                                HourType = Convert.ToString(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "hourreplace")
                            {
                                Hourreplace = Convert.ToString(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "pihourreplace")
                            {
                                PIHourReplace = Convert.ToString(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "totalreplace")
                            {
                                totalreplace = Convert.ToString(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "periodfromdate")
                            {
                                // The criterion holds an epoch number. FromEpoch turns it into a
                                // date, written as two-digit day, three-letter month and
                                // four-digit year with the invariant culture so the month name
                                // does not depend on the server culture. The text is later placed
                                // inside quotes in the leave SQL.
                                periodfromdate = ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture); ;
                            }
                            if (CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldName.ToLower() == "periodtodate")
                            {
                                // Same conversion and format for the end of the period, used as an
                                // inclusive upper bound on LEAVEDATE.
                                periodtodate = ICommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[SacNo].AttributesCriteriaList[attrno].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                else
                {
                    // A request without criteria cannot carry the period or hour type, so it is
                    // rejected here. No session exists yet, so the catch block performs no
                    // rollback.
                    throw new NotFoundException(Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0159);
                }
                if (!string.IsNullOrEmpty(OUId))
                {
                    // Trims each comma-separated part and drops any part that does not parse as a
                    // long, so " 12, abc ,34" becomes "12,34". If no part parses, the result is an
                    // empty string, which later falls back to the login's work OU.
                    OUId = string.Join(",", OUId.Split(',').Select(Id => Id.Trim()).Where(Id => long.TryParse(Id, out long ParsedId)));
                }
                // Opened only after the criteria are read. The temp table statement, the report
                // query and the commit or rollback all go through this one instance.
                GenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // In the leave query, ApprovalPending is the MAX of an OUTER APPLY count of the
                // employee's detail rows in the period whose TLEAVE status is 0 and whose leave
                // has LEAVETYPE 1. It therefore counts across all such leaves, not only the row's
                // own leave. The period sums only see TLEAVE rows with status 0 or 1 inside the OU
                // list, while the opening subquery joins by employee, leave and date alone.
                string Hql = "";
                // Written with SELECT INTO to #templeave. MLEAVE is joined on 1=1, so every
                // employee is paired with every leave, and the WHERE clause keeps LEAVETYPE 1 and
                // BASICON other than 4. In the period, class -1399999898 sums into AllotedLeave
                // and the two other classes into TakenLeave. Opening adds earlier first-class days
                // and subtracts the rest. Example: opening 2, allotted 3, taken 1 gives
                // LeaveBalance 2+3-1=4; since 2-3 is not above zero, Balance is 3-1=2.
                Hql = " select \r\n" +
                                "         emp.EMPLOYEEID                                          AS EmployeeId,\r\n" +
                                "         Isnull(Max(opening.opening), 0)                         AS Opening,\r\n" +
                                "         Sum(CASE\r\n" +
                                "               WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n" +
                                "               ELSE 0\r\n" +
                                "             END)                                              AllotedLeave,\r\n" +
                                "         Sum(CASE\r\n" +
                                "               WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n" +
                                "               ELSE 0\r\n" +
                                "             END)                                              TakenLeave,\r\n" +
                                "         Isnull(Max(opening.opening), 0) + Sum(CASE\r\n" +
                                "                                                 WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n" +
                                "                                                 ELSE 0\r\n" +
                                "                                               END) - Sum(CASE\r\n" +
                                "                                                            WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n" +
                                "                                                            ELSE 0\r\n" +
                                "                                                          END) LeaveBalance,\r\n" +
                                "         case when (Isnull(Max(opening.opening), 0)-  Sum(CASE\r\n" +
                                "               WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n" +
                                "               ELSE 0\r\n" +
                                "             END))>0.0 then (Isnull(Max(opening.opening), 0)-  Sum(CASE\r\n" +
                                "               WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n" +
                                "               ELSE 0\r\n" +
                                "             END)) else (Sum(CASE\r\n" +
                                "               WHEN C.BIZTRANSACTIONCLASSID = -1399999898 THEN B.NUMBEROFDAYS\r\n" +
                                "               ELSE 0\r\n" +
                                "             END) - Sum(CASE\r\n" +
                                "               WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS\r\n" +
                                "               ELSE 0\r\n" +
                                "             END)) end as Balance,\r\n" +
                                "         E.LeaveCode                                           AS LeaveCode,\r\n" +
                                "         E.LEAVENAME                                           AS LeaveName,\r\n" +
                                "         E.LEAVETYPE                                           AS LeaveType,\r\n" +
                                "         E.LEAVEID                                             AS LeaveId,\r\n" +
                                "         MAX( vv.con)                                          AS ApprovalPending \r\n"+
                                "         into #templeave\r\n" +
                                "         FROM   MEMPLOYEE emp\r\n" +
                                "                 Left outer join  MLEAVE E on (  1=1)\r\n" +
                                "                LEFT OUTER JOIN TLEAVEDETAIL B\r\n" +
                                "                  ON (E.LEAVEID=B.LEAVETYPEID AND emp.employeeid = b.employeeid  AND B.LEAVEDATE >= ':periodfromdate'       AND B.LEAVEDATE <= ':periodtodate' )\r\n" +
                                "                LEFT OUTER JOIN TLEAVE A\r\n" +
                                "                  ON ( A.LEAVEID = B.LEAVEID  AND a.STATUS IN ( 0, 1 ) AND A.OUId IN(:ouid ))\r\n" +
                                "                OUTER apply (SELECT Sum(CASE\r\n" +
                                "                                          WHEN MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID = -1399999898 THEN TLEAVEDETAIL.NUMBEROFDAYS\r\n" +
                                "                                          ELSE -1 * TLEAVEDETAIL.NUMBEROFDAYS\r\n" +
                                "                                        END) opening\r\n" +
                                "                             FROM   TLEAVEDETAIL,\r\n" +
                                "                                    TLEAVE,\r\n" +
                                "                                    MBIZTRANSACTIONTYPE\r\n" +
                                "                             WHERE  EMPLOYEEID = emp.EMPLOYEEID\r\n" +
                                "                                    AND LEAVETYPEID = e.LEAVEID\r\n" +
                                "                                    AND TLEAVEDETAIL.LEAVEDATE < ':periodfromdate'\r\n" +
                                "                                    AND TLEAVEDETAIL.LEAVEID = TLEAVE.LEAVEID\r\n" +
                                "                                    AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID\r\n" +
                                "                                    AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 )) opening\r\n" +
                                "                Left outer join  MBIZTRANSACTIONTYPE C on (  A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID   AND C.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 ))\r\n"+
                    "                outer apply(select count(*) con from TLEAVEDETAIL lvdtl,TLEAVE  lv,MLEAVE mleave \r\n" +
                    "               where lvdtl.EMPLOYEEID=emp.EMPLOYEEID and lv.LEAVEID=lvdtl.LEAVEID  and lv.STATUS=0 and lvdtl.LEAVEDATE >= ':periodfromdate' \r\n" +
                                       "                   AND lvdtl.LEAVEDATE <= ':periodtodate'  \r\n" +
                                       "                   and  mleave.LEAVETYPE=1 and mleave.LEAVEID=lvdtl.LEAVETYPEID) vv \r\n"+
                                "         WHERE  1 = 1\r\n" +
                        "               -- AND emp.WORKOUID IN( -1500000000 )\r\n" +
                        "             -- and emp.EMPLOYEEid=-1799999695\r\n" +
                    "           and emp.BASICON <> 4 \r\n" +
                        "              and e.LEAVETYPE=1\r\n" +
                                "         GROUP  BY emp.EMPLOYEEID,\r\n" +
                                "         E.LeaveCode,\r\n" +
                                "         E.LEAVENAME,\r\n" +
                                "         E.LEAVETYPE,\r\n" +
                                "         E.LEAVEID \r\n";

                // The three placeholders in the leave SQL are replaced by name. The date
                // placeholders already sit inside quotes in the SQL, so the values are spliced in
                // as text rather than bound as parameters.
                string[] Paramname = new string[] { "periodfromdate", "periodtodate", "ouid" };
                // With an empty OU list the login's work OU is used, so a criterion of only "abc"
                // yields the user's own OU.
                object[] Paramvalue = new object[] { periodfromdate, periodtodate, OUId == "" ? LoginDTO.WorkOUId.ToString() : OUId };
                Hql = ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, Paramname, Paramvalue);
                // Runs the SELECT INTO. #templeave lives only on this database session, so the
                // report query below has to run through the same instance afterwards.
                GenericNhibernateLazyLoadingFrameDAL.ExceuteQuery(Hql, LoginDTO, null);


                PIHourReplace = "cast (da.pihours as Int)";
                // Only hour types 0 to 6 are accepted, and anything else throws. The leave temp
                // table has already been built at this point, so the catch block then rolls the
                // session back.
                if (HourType == "" || !new[] { "0", "1", "2", "3", "4", "5", "6" }.Contains(HourType))
                {
                    throw new NotFoundException("Supply Criteria for fetching report");
                }
                // Picks the attendance column shown in each day cell, cast to an integer: 0
                // WORKEDHOURS, 1 BusHours, 2 PerHours, 3 OTHours, 4 OTFactorHours, 5 ExtraHours, 6
                // ShortHours.
                if (HourType == "0")
                {
                    Hourreplace = "cast (da.WORKEDHOURS as Int)";
                }
                if (HourType == "1")
                {
                    Hourreplace = "cast (da.BusHours as Int)";
                }
                if (HourType == "2")
                {
                    Hourreplace = "cast (da.PerHours as Int)";
                }
                if (HourType == "3")
                {
                    Hourreplace = "cast (da.OTHours as Int)";
                }
                if (HourType == "4")
                {
                    Hourreplace = " cast ( da.OTFactorHours  as Int) ";
                }
                if (HourType == "5")
                {
                    Hourreplace = "cast (da.ExtraHours as Int)";
                }
                if (HourType == "6")
                {
                    Hourreplace = "cast (da.ShortHours as Int)";
                }
                // Picks the matching sum for the Total column, converted to decimal with 0.0 when
                // the sum is null. For HourType 3, the day cells show cast(da.OTHours as Int) and
                // Total sums da.othours.
                if (HourType == "0")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.WORKEDHOURS ),0.0))"; }
                if (HourType == "1")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.BUSHOURS ),0.0))"; }
                if (HourType == "2")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.PERHOURS ),0.0))"; }
                if (HourType == "3")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.othours ),0.0))"; }
                if (HourType == "4")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.OTFactorHours ),0.0))"; }
                if (HourType == "5")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.ExtraHours ),0.0))"; }
                if (HourType == "6")
                { totalreplace = "CONVERT (decimal,isnull(SUM(da.ShortHours ),0.0))"; }

                // DateTally rows are matched to TDAILYATTENDANCE on the same date and grouped per
                // employee. Each DayOfDateN column holds the first three letters of the weekday of
                // day N, and each DATEN column holds the chosen hours for day N. Columns are keyed
                // on day of month only. Employees need Employeestatus 0 and Status 1, and id -1 is
                // excluded. The left join to #templeave gives one row per employee and leave
                // summary row.
                Hql = "Select\r\nemployee.employeeid,\r\nemployee.EMPLOYEECODE as EmployeeCode,\r\nemployee.EMPLOYEENAME as EmployeeName,\r\ncase when employee.sex=0 then 'M' else 'F' end as Sex,\r\nemployee.ESINUMBER as EmployeeESINumber,\r\nemployee.PFNUMBER as EmployeePFNumber,\r\nemployee.PFJOINDATE as PFJoinDate,\r\nemployee.DATEOFBIRTH as EmployeeDateOfBirth,\r\nemployee.DESIGNATIONID as DesignationId,\r\ndesigcm.GCMCODE as DesignationCode,\r\ndesigcm.GCMName as DesignationName,\r\nemployee.FATHERNAME as EmployeeFatherName,\r\nemployee.DEPARTMENTID as DepartmentId,\r\ndept.DEPARTMENTCODE as DepartmentCode,\r\ndept.DEPARTMENTNAME as DepartmentName,\r\nmax(case day(datetally.D) when 1 then left(datename(dw,datetally.D),3) end) as DayOfDate1,\r\nmax(case day(datetally.D) when 2 then left(datename(dw,datetally.D),3) end) as DayOfDate2,\r\nmax(case day(datetally.D) when 3 then left(datename(dw,datetally.D),3) end) as DayOfDate3,\r\nmax(case day(datetally.D) when 4 then left(datename(dw,datetally.D),3) end) as DayOfDate4,\r\nmax(case day(datetally.D) when 5 then left(datename(dw,datetally.D),3) end) as DayOfDate5,\r\nmax(case day(datetally.D) when 6 then left(datename(dw,datetally.D),3) end) as DayOfDate6,\r\nmax(case day(datetally.D) when 7 then left(datename(dw,datetally.D),3) end) as DayOfDate7,\r\nmax(case day(datetally.D) when 8 then left(datename(dw,datetally.D),3) end) as DayOfDate8,\r\nmax(case day(datetally.D) when 9 then left(datename(dw,datetally.D),3) end) as DayOfDate9,\r\nmax(case day(datetally.D) when 10 then left(datename(dw,datetally.D),3)end) as DayOfDate10,\r\nmax(case day(datetally.D) when 11 then left(datename(dw,datetally.D),3)end) as DayOfDate11,\r\nmax(case day(datetally.D) when 12 then left(datename(dw,datetally.D),3)end) as DayOfDate12,\r\nmax(case day(datetally.D) when 13 then left(datename(dw,datetally.D),3)end) as DayOfDate13,\r\nmax(case day(datetally.D) when 14 then left(datename(dw,datetally.D),3)end) as DayOfDate14,\r\nmax(case day(datetally.D) when 15 then left(datename(dw,datetally.D),3)end) as DayOfDate15,\r\nmax(case day(datetally.D) when 16 then left(datename(dw,datetally.D),3)end) as DayOfDate16,\r\nmax(case day(datetally.D) when 17 then left(datename(dw,datetally.D),3)end) as DayOfDate17,\r\nmax(case day(datetally.D) when 18 then left(datename(dw,datetally.D),3)end) as DayOfDate18,\r\nmax(case day(datetally.D) when 19 then left(datename(dw,datetally.D),3)end) as DayOfDate19,\r\nmax(case day(datetally.D) when 20 then left(datename(dw,datetally.D),3)end) as DayOfDate20,\r\nmax(case day(datetally.D) when 21 then left(datename(dw,datetally.D),3)end) as DayOfDate21,\r\nmax(case day(datetally.D) when 22 then left(datename(dw,datetally.D),3)end) as DayOfDate22,\r\nmax(case day(datetally.D) when 23 then left(datename(dw,datetally.D),3)end) as DayOfDate23,\r\nmax(case day(datetally.D) when 24 then left(datename(dw,datetally.D),3)end) as DayOfDate24,\r\nmax(case day(datetally.D) when 25 then left(datename(dw,datetally.D),3)end) as DayOfDate25,\r\nmax(case day(datetally.D) when 26 then left(datename(dw,datetally.D),3)end) as DayOfDate26,\r\nmax(case day(datetally.D) when 27 then left(datename(dw,datetally.D),3)end) as DayOfDate27,\r\nmax(case day(datetally.D) when 28 then left(datename(dw,datetally.D),3)end) as DayOfDate28,\r\nmax(case day(datetally.D) when 29 then left(datename(dw,datetally.D),3)end) as DayOfDate29,\r\nmax(case day(datetally.D) when 30 then left(datename(dw,datetally.D),3)end) as DayOfDate30,\r\nmax(case day(datetally.D) when 31 then left(datename(dw,datetally.D),3)end) as DayOfDate31,\r\nmax(case day(da.ATTENDANCEDATE) when 1 then :hourreplace  end) as DATE1,\r\nmax(case day(da.ATTENDANCEDATE) when 2 then :hourreplace  end) as DATE2,\r\nmax(case day(da.ATTENDANCEDATE) when 3 then :hourreplace  end) as DATE3,\r\nmax(case day(da.ATTENDANCEDATE) when 4 then :hourreplace  end) as DATE4,\r\nmax(case day(da.ATTENDANCEDATE) when 5 then :hourreplace  end) as DATE5,\r\nmax(case day(da.ATTENDANCEDATE) when 6 then :hourreplace  end) as DATE6,\r\nmax(case day(da.ATTENDANCEDATE) when 7 then :hourreplace  end) as DATE7,\r\nmax(case day(da.ATTENDANCEDATE) when 8 then :hourreplace  end) as DATE8,\r\nmax(case day(da.ATTENDANCEDATE) when 9 then :hourreplace  end) as DATE9,\r\nmax(case day(da.ATTENDANCEDATE) when 10 then :hourreplace  end) as DATE10,\r\nmax(case day(da.ATTENDANCEDATE) when 11 then :hourreplace  end) as DATE11,\r\nmax(case day(da.ATTENDANCEDATE) when 12 then :hourreplace  end) as DATE12,\r\nmax(case day(da.ATTENDANCEDATE) when 13 then :hourreplace  end) as DATE13,\r\nmax(case day(da.ATTENDANCEDATE) when 14 then :hourreplace  end) as DATE14,\r\nmax(case day(da.ATTENDANCEDATE) when 15 then :hourreplace  end) as DATE15,\r\nmax(case day(da.ATTENDANCEDATE) when 16 then :hourreplace  end) as DATE16,\r\nmax(case day(da.ATTENDANCEDATE) when 17 then :hourreplace  end) as DATE17,\r\nmax(case day(da.ATTENDANCEDATE) when 18 then :hourreplace  end) as DATE18,\r\nmax(case day(da.ATTENDANCEDATE) when 19 then :hourreplace  end) as DATE19,\r\nmax(case day(da.ATTENDANCEDATE) when 20 then :hourreplace  end) as DATE20,\r\nmax(case day(da.ATTENDANCEDATE) when 21 then :hourreplace  end) as DATE21,\r\nmax(case day(da.ATTENDANCEDATE) when 22 then :hourreplace  end) as DATE22,\r\nmax(case day(da.ATTENDANCEDATE) when 23 then :hourreplace  end) as DATE23,\r\nmax(case day(da.ATTENDANCEDATE) when 24 then :hourreplace  end) as DATE24,\r\nmax(case day(da.ATTENDANCEDATE) when 25 then :hourreplace  end) as DATE25,\r\nmax(case day(da.ATTENDANCEDATE) when 26 then :hourreplace  end) as DATE26,\r\nmax(case day(da.ATTENDANCEDATE) when 27 then :hourreplace  end) as DATE27,\r\nmax(case day(da.ATTENDANCEDATE) when 28 then :hourreplace  end) as DATE28,\r\nmax(case day(da.ATTENDANCEDATE) when 29 then :hourreplace  end) as DATE29,\r\nmax(case day(da.ATTENDANCEDATE) when 30 then :hourreplace  end) as DATE30,\r\nmax(case day(da.ATTENDANCEDATE) when 31 then :hourreplace  end) as DATE31,\r\n:totalreplace as Total,\r\n    SUM(da.othours) as TotalOTHours,\r\n    sum(da.OTFactorHours ) as TotalOTFactorHours,\r\n--Leave Details\r\ntempleave.Opening as Opening,\r\ntempleave.AllotedLeave as AllotedLeave,\r\ntempleave.TakenLeave as TakenLeave,\r\ntempleave.LeaveBalance as LeaveBalance,\r\ntempleave.Balance as Balance,\r\ntempleave.LeaveCode as LeaveCode,\r\ntempleave.LEAVENAME as LeaveName,\r\ntempleave.LeaveType as LeaveType\r\nfrom\r\nDateTally  datetally\r\nleft outer join TDAILYATTENDANCE Da  on(Da.ATTENDANCEDATE  between datetally.D and datetally.D)\r\nleft outer join MLEAVE leave on( da.LEAVEID=leave.LEAVEID)\r\nleft outer join mEmployee employee on(da.EmployeeId =employee.EMPLOYEEID )\r\nleft outer join #templeave templeave on(templeave.EmployeeId =employee.EMPLOYEEID ),\r\nMGCM desigcm,MDEPARTMENT dept,mshift shift ,MORGANIZATIONUNIT ou\r\nwhere  \r\n1=1\r\nand employee.DESIGNATIONID=desigcm.GCMID\r\nand employee.DEPARTMENTID=dept.DEPARTMENTID\r\nand da.SHIFTID =shift.shiftid\r\nand employee.employeeid<>-1\r\nand datetally.D>=Da.ATTENDANCEDATE\r\nand datetally.D<=Da.ATTENDANCEDATE\r\nand employee.Employeestatus=0 \r\nand employee.WORKOUID=ou.OUID \r\nand  employee.Status=1\r\n";
                // The OU filter is appended as literal text, from the cleaned OU list or from the
                // login's work OU when the list is empty. It has to come before the criteria and
                // the GROUP BY added below.
                if (OUId == "")
                {
                    Hql += "and Da.OUId IN(" + LoginDTO.WorkOUId.ToString() + ")";
                }
                else
                {
                    Hql += "and Da.OUId IN(" + OUId + ")";
                }

                // Request criteria are applied first, then the user's own criteria from the login,
                // both with the same column mapping. The GROUP BY is appended only afterwards, so
                // whatever ApplyCriteria adds lands before it.
                Hql = GetApplyDailyAttendanceWithLeaveSummaryReport(Hql, CriteriaDTO, LoginDTO);
                Hql = GetApplyDailyAttendanceWithLeaveSummaryReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // Replaces :hourreplace and :totalreplace with the SQL fragments chosen above. The
                // substitution must be textual, since these values are column expressions rather
                // than data.
                Paramname = new string[] { "hourreplace", "hourtype", "totalreplace", "pihourreplace", "ouid" };
                Paramvalue = new object[] { Hourreplace, HourType, totalreplace, PIHourReplace, OUId };
                Hql = ICommonFunctionFrameDAL.ChangedByNamedParam(Hql, Paramname, Paramvalue);
                // Groups by every non-aggregated employee, designation, department and #templeave
                // column, so each result row is one employee paired with one leave summary row.
                Hql += " group by \r\n";
                Hql += "employee.employeeid,employee.EMPLOYEECODE, employee.EMPLOYEENAME,employee.ESINUMBER,employee.PFNUMBER ,employee.DATEOFBIRTH,employee.DESIGNATIONID ,desigcm.GCMCODE ,desigcm.GCMName,employee.FATHERNAME ,employee.DEPARTMENTID ,dept.DEPARTMENTCODE ,dept.DEPARTMENTNAME,employee.SORTORDER,templeave.AllotedLeave ,templeave.TakenLeave ,templeave.LeaveBalance,templeave.Balance ,templeave.LeaveCode ,templeave.LEAVENAME ,templeave.LeaveType,employee.sex,templeave.Opening,employee.PFJOINDATE\r\n";
                Hql += " order by \r\n";
                // Sorting by EMPLOYEECODE fixes the order in which the pages below are cut.
                Hql += "employee.EMPLOYEECODE\r\n";
                // Count selects between fetching one page of rows and counting them. Both paths
                // commit the session before returning.
                if (!Count)
                {
                    // Runs on the same session so #templeave is still visible. FirstNumber and
                    // MaxResult select the page.
                    List<DailyAttendanceWithLeaveSummaryDTO> DailyAttendanceWithLeaveSummaryReportList = GenericNhibernateLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<DailyAttendanceWithLeaveSummaryDTO>(Hql, LoginDTO, FirstNumber, MaxResult, null);
                    // For each row, the integer hours of days 1 to 31 and the Total go through
                    // MinutesIntoTime, and the results are stored in the matching CallDATE and
                    // CallTotal properties.
                    for (int DateNo = 0; DateNo < DailyAttendanceWithLeaveSummaryReportList.Count; DateNo++)
                    {
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE1 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE1));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE2 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE2));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE3 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE3));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE4 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE4));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE5 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE5));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE6 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE6));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE7 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE7));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE8 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE8));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE9 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE9));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE10 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE10));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE11 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE11));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE12 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE12));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE13 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE13));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE14 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE14));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE15 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE15));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE16 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE16));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE17 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE17));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE18 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE18));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE19 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE19));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE20 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE20));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE21 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE21));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE22 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE22));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE23 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE23));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE24 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE24));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE25 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE25));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE26 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE26));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE27 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE27));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE28 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE28));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE29 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE29));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE30 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE30));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallDATE31 = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].DATE31));
                        DailyAttendanceWithLeaveSummaryReportList[DateNo].CallTotal = ICommonFunctionFrameDAL.MinutesIntoTime(Convert.ToInt32(DailyAttendanceWithLeaveSummaryReportList[DateNo].Total));
                    }
                    // Commits only after every row's formatted values are filled in, then returns
                    // the list.
                    GenericNhibernateLazyLoadingFrameDAL.Commit();
                    return DailyAttendanceWithLeaveSummaryReportList;
                }
                else
                {
                    // With Count set, a single DTO is returned whose NumberOfRecords counts the rows
                    // of the report query, which reads the #templeave table that the query above has
                    // filled.
                    List<DailyAttendanceWithLeaveSummaryDTO> DailyAttendanceWithLeaveSummaryReportList = new List<DailyAttendanceWithLeaveSummaryDTO>();
                    DailyAttendanceWithLeaveSummaryDTO DailyAttendanceWithLeaveSummaryReportDTO = new DailyAttendanceWithLeaveSummaryDTO();
                    // Counted on the same session for the same reason as the page query, since the
                    // SQL reads #templeave.
                    int Count1 = GenericNhibernateLazyLoadingFrameDAL.TotalCountSqlSameSession(Hql, LoginDTO, false);
                    DailyAttendanceWithLeaveSummaryReportDTO.NumberOfRecords = Count1;
                    DailyAttendanceWithLeaveSummaryReportList.Add(DailyAttendanceWithLeaveSummaryReportDTO);
                    GenericNhibernateLazyLoadingFrameDAL.Commit();
                    return DailyAttendanceWithLeaveSummaryReportList;
                }
            }
            catch (Exception Ex)
            {
                // Rolls back only when the session was created. Failures while reading the
                // criteria happen before that and have nothing to undo.
                if (GenericNhibernateLazyLoadingFrameDAL != null)
                {
                    GenericNhibernateLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                // Drops the references. The session has already been committed or rolled back on
                // every path that reaches here.
                GenericNhibernateLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
                ILeavecutsFrameDAL = null;
            }
        }
        /// <summary>
        /// Passes the attendance query through ApplyCriteria together with a table that pairs each
        /// criteria field name with the SQL column it filters. A null CriteriaDTO returns the query
        /// unchanged, so a login without user criteria adds nothing. The columns use the attendance
        /// query's aliases employee, ou and datetally, so this mapping fits only that query.
        /// </summary>
        public string GetApplyDailyAttendanceWithLeaveSummaryReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a field name with its column. Both period dates map to
                    // datetally.d, and DevisionId maps to ou.DIVISIONID, which is why the report
                    // query joins MORGANIZATIONUNIT as ou.
                    string[,] CriteriaArr = new string[,]
                    {
                        {"EmployeeId", "employee.EMPLOYEEID"}, {"DepartmentId", "employee.DEPARTMENTID"},
                        {"WorkTypeId", "employee.WORKTYPEID"},
                        {"StaffTypeId", "employee.STAFFTYPEID"}, {"DevisionId", "ou.DIVISIONID"},
                        {"EmployeeTypeId", "employee.EMPLOYEETYPEID"}, {"DesignationId", "employee.DESIGNATIONID"},
                        {"PeriodFromDate", "datetally.d"}, {"PeriodToDate", "datetally.d"}
                    };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, CriteriaArr, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception Ex)
            {
                // Any failure from ApplyCriteria is passed on to the caller. This method opens no
                // session, so there is nothing to roll back here.
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
    }
}
