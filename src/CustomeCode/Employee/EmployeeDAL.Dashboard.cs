/*
 * Builds an employee dashboard by running a set of SQL reports and gathering their rows into one
 * EmployeesDashboardDTO. The shift reports scan every criteria section for an OU id and epoch
 * period dates, turn the dates into date strings, and hand them with the login's work OU to
 * ChangedByNamedParam to fill the query's named placeholders. GetEmployeeDashboard calls the
 * breakdown methods of EmployeeDAL in a fixed sequence, attaches each non-empty result, and then
 * counts approved, rejected and pending workflow items for the logged-in user. The workflow detail
 * report runs three statements on one lazy-loading session, because each statement reads a
 * temporary table that the one before it created, and it commits only after the last one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using Evrenia.FrameworkDAL.Config.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using NHibernate;
using Evrenia.FrameworkDAL.DTO;
using System.Data.SqlClient;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Counts, for each current shift, the attendance rows in the period with an in-time and
        /// DAYTYPE 0, split by sex, using the non-session generic DAL. If a period date is missing,
        /// the report falls back to today's date, and the OU filter always comes from the login.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.Employee.AttendanceShiftSummaryDTO> GetAttendanceShiftSumamry(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL genericDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                string strsql = "";
                string strOUId = "";
                string periodfromdate = "";
                string periodtodate = "";
                // When CriteriaDTO is null, all three strings stay empty, so the fallback branch
                // below uses today for both dates. Every section and attribute is visited, so if a
                // field name appears more than once, the last match wins.
                if (CriteriaDTO != default(CriteriaDTO))
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Names are lowered before comparing, so "OUId" and "ouid" both match.
                            // A null FieldName would throw here. The OU id read here does not
                            // reach the query, whose ouid placeholder is filled from
                            // LoginDTO.WorkOUId.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid".ToLower())
                            {
                                strOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            // FieldValue must convert to Int64 epoch seconds, or Convert throws.
                            // The resulting date is written as yyyy/MM/dd with the invariant
                            // culture, so the output does not depend on the server's locale.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                periodfromdate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                periodtodate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }



                // COUNT(a.employeeid) counts attendance rows, not distinct employees. Sex 0 goes
                // to MaleCount and 1 to FemaleCount, so three rows with sex 0, 1 and 2 give
                // NoofEmployee 3, MaleCount 1 and FemaleCount 1. The join to MSHIFT p drops rows
                // whose PREVIOUSSHIFTID has no shift row. FromDate and ToDate echo back the
                // substituted date strings.
                strsql = @"select 
    c.SHIFTID as ShiftId,
    c.SHIFTCODE as ShiftCode,
    c.SHIFTDESCRIPTION as ShiftDescription,
    COUNT(a.employeeid) as NoofEmployee,
    sum(case when b.sex =0 then 1 else 0 end) as MaleCount,
    sum(case when b.sex =1 then 1 else 0 end) as FemaleCount,
    ':periodfromdate' as FromDate,
    ':periodtodate' as ToDate
 from TDAILYATTENDANCE a,MEMPLOYEE b,MSHIFT c,MSHIFT p
 where 1=1
    and a.EMPLOYEEID =b.EMPLOYEEID 
    and a.SHIFTID =c.SHIFTID 
    and a.PREVIOUSSHIFTID =p.SHIFTID 
    and a.INTIME >0
    and a.DAYTYPE =0
  and a.ouid in (:ouid)
 and a.ATTENDANCEDATE >=':periodfromdate'
 and a.ATTENDANCEDATE <=':periodtodate'
group by c.SHIFTID,c.SHIFTCODE,c.SHIFTDESCRIPTION
";
                // Both dates are needed for the range. If only periodfromdate was supplied, it is
                // discarded and both bounds become today, so the report covers a single day.
                if (periodfromdate == "" || periodtodate == "")
                {
                    string[] array = { "periodfromdate", "periodtodate", "ouid" };
                    // The fallback writes dates as dd-MMM-yyyy, while criteria dates use
                    // yyyy/MM/dd, so the literal compared with ATTENDANCEDATE differs in format
                    // between the two branches.
                    object[] array1= { System.DateTime.Now.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture), System.DateTime.Now.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture), LoginDTO.WorkOUId };

                    // The names array and the values array are matched by position, so their order
                    // must stay aligned with each other.
                    strsql = CommonFunction.ChangedByNamedParam(strsql, array, array1);
                }
                else
                {
                    string[] array = { "periodfromdate", "periodtodate", "ouid" };
                    object[] array1 = { periodfromdate, periodtodate, LoginDTO.WorkOUId };

                    strsql = CommonFunction.ChangedByNamedParam(strsql, array, array1);
                }



                // The column aliases in the query must match the properties of
                // AttendanceShiftSummaryDTO so the rows can map onto it.
                List<Evrenia.PayrollDAL.DTO.Employee.AttendanceShiftSummaryDTO> AttendanceShiftSummaryDTO = (genericDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.Employee.AttendanceShiftSummaryDTO>(strsql, LoginDTO));

                return AttendanceShiftSummaryDTO;


            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                genericDAL = null;
                CommonFunction = null;

            }
        }
        /// <summary>
        /// Lists the daily attendance rows in the period where an employee's shift differs from the
        /// previous shift, with employee, shift, department, work type, designation and location
        /// details for display.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.Employee.DailyAttedanceShiftChangedEmployeeDetailDTO> GetDailyAttedanceShiftChangedEmployeeDetail(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL genericDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                string strsql = "";
                string strOUId = "";
                string periodfromdate = "";
                string periodtodate = "";
                // Criteria are read the same way as in the shift summary: all sections are
                // scanned, the last match wins, and epoch values become yyyy/MM/dd strings.
                if (CriteriaDTO != default(CriteriaDTO))
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid".ToLower())
                            {
                                strOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                periodfromdate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                periodtodate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                // All joins are inner joins, so a row is left out if its work type, designation,
                // location, department or either shift is missing. Only employees with status 1
                // and PUNCHTYPE other than 0 are included. A PREVIOUSSHIFTID of -1 is excluded
                // explicitly. DAYTYPE values 0 to 13 map to short labels and any other value gives
                // an empty string. Sex 0 becomes 'M' and every other value becomes 'F'.
                strsql = @"select
datt.DAILYATTENDANCEID AS DailyAttendanceId,
 datt.ATTENDANCEDATE    AS DailyAttendanceAttendanceDate,
 datt.remarks as DailyAttendanceRemarks,
 datt.EMPLOYEEID        AS EmployeeId,
 emp.EMPLOYEECODE       AS EmployeeCode,
 emp.EMPLOYEENAME       AS EmployeeName,
 emp.SEX                AS EmployeeSex,
 CASE
   WHEN emp.SEX IN ( 0 ) THEN 'M'
   ELSE 'F'
 END                    AS SexName,
 emp.SORTORDER          AS SortOrder,
 datt.SHIFTID           AS ShiftId,
 shift.SHIFTCODE        AS ShiftCode,
 shift.SHIFTDESCRIPTION AS ShiftDescription,
 pshift.SHIFTCODE        AS PreviousShiftCode,
 pshift.SHIFTDESCRIPTION AS PreviousShiftDescription,
 datt.DAYTYPE           AS DailyAttendanceDayType,
 datt.TEXTDAYTYPE           AS DailyAttendanceTextDayType,
 CASE
   WHEN datt.DAYTYPE IN ( 0 ) THEN 'F'
   WHEN datt.DAYTYPE IN ( 1 ) THEN 'HW-HA'
   WHEN datt.DAYTYPE IN ( 2 ) THEN 'WOFF'
   WHEN datt.DAYTYPE IN ( 3 ) THEN 'O'
   WHEN datt.DAYTYPE IN ( 4 ) THEN 'L'
   WHEN datt.DAYTYPE IN ( 5 ) THEN 'HW-HL'
   WHEN datt.DAYTYPE IN ( 6 ) THEN 'CW'
   WHEN datt.DAYTYPE IN ( 7 ) THEN 'COFF'
   WHEN datt.DAYTYPE IN ( 8 ) THEN 'A'
   WHEN datt.DAYTYPE IN ( 9 ) THEN 'H'
   WHEN datt.DAYTYPE IN ( 10 ) THEN 'HL-HA'
   WHEN datt.DAYTYPE IN ( 11 ) THEN 'CHW-HL'
   WHEN datt.DAYTYPE IN ( 12 ) THEN 'CHW-HA'
   WHEN datt.DAYTYPE IN ( 13 ) THEN 'RSND'
   ELSE ''
 END                    AS DayType,
 datt.INTIME            AS DailyAttendanceInTime,
 datt.OUTTIME           AS DailyAttendanceOutTime,
 datt.WORKEDHOURS       AS DailyAttendanceWorkedHours,
 datt.DEPARTMENTID      AS DepartmentId,
 dept.DEPARTMENTCODE    AS DepartmentCode,
 dept.DEPARTMENTNAME    AS DepartmentName,
 datt.WORKTYPEID        AS WorkTypeId,
 wktype.GCMCODE         AS WorkTypeCode,
 wktype.GCMNAME         AS WorkTypeName,
 emp.DESIGNATIONID        AS DesignationId,
 desg.GCMCODE         AS DesignationCode,
 desg.GCMNAME         AS DesignationName,
 location.LOCATIONNAME         AS DailyAttendanceLocation
from   TDAILYATTENDANCE datt,
     MEMPLOYEE emp,
   MSHIFT shift,
   MGCM wktype,
   MDEPARTMENT dept,
   MGCM desg,
  MLOCATION location,
  mshift pshift
 where  1 = 1
   AND 1 = 1
   AND datt.EMPLOYEEID = emp.EMPLOYEEID
   AND datt.SHIFTID = shift.SHIFTID
   AND datt.WORKTYPEID = wktype.GCMID
  AND emp.DESIGNATIONID = desg.GCMID
   and emp.LOCATIONID=location.LOCATIONID
   AND datt.PREVIOUSSHIFTID = pshift.SHIFTID
   and emp.status=1
   and emp.PUNCHTYPE<>0
   AND datt.DEPARTMENTID = dept.DEPARTMENTID
   and datt.PREVIOUSSHIFTID <>datt.SHIFTID 
and datt.PREVIOUSSHIFTID<>-1
  and datt.ouid in (:ouid)
 and datt.ATTENDANCEDATE >=':periodfromdate'
 and datt.ATTENDANCEDATE <=':periodtodate'
";

                // Either date missing makes both bounds today's date in dd-MMM-yyyy form, and ouid
                // always comes from LoginDTO.WorkOUId.
                if (periodfromdate == "" || periodtodate == "")
                {
                    string[] array = { "periodfromdate", "periodtodate", "ouid" };
                    object[] array1 = { System.DateTime.Now.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture), System.DateTime.Now.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture), LoginDTO.WorkOUId };

                    strsql = CommonFunction.ChangedByNamedParam(strsql, array, array1);
                }
                else
                {
                    string[] array = { "periodfromdate", "periodtodate", "ouid" };
                    object[] array1 = { periodfromdate, periodtodate, LoginDTO.WorkOUId };

                    strsql = CommonFunction.ChangedByNamedParam(strsql, array, array1);
                }
                // Rows map by alias onto DailyAttedanceShiftChangedEmployeeDetailDTO. Without an
                // ORDER BY in the query, row order is whatever the database returns.
                List<Evrenia.PayrollDAL.DTO.Employee.DailyAttedanceShiftChangedEmployeeDetailDTO> DailyShiftDTO = (genericDAL.ExceuteSelectQuery<Evrenia.PayrollDAL.DTO.Employee.DailyAttedanceShiftChangedEmployeeDetailDTO>(strsql, LoginDTO));

                return DailyShiftDTO;


            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                genericDAL = null;
                CommonFunction = null;

            }
        }

        /// <summary>
        /// Assembles the dashboard by calling each breakdown method in turn with the same criteria
        /// and login, then adds workflow status counts for the current user. An exception from any
        /// step propagates, so no partial dashboard is returned.
        /// </summary>
        public Evrenia.PayrollDAL.DTO.Employee.EmployeesDashboardDTO GetEmployeeDashboard(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericFrameDAL genericDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL genericSessionDAL = null;

            string strsql = "";
            try
            {
                List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesDTO> BreakUpEmployeesDTO = new List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesDTO>();
                List<Evrenia.PayrollDAL.DTO.Employee.DepartmentWiseBreakUpDTO> DepartmentWiseBreakUpDTO = new List<Evrenia.PayrollDAL.DTO.Employee.DepartmentWiseBreakUpDTO>();
                List<Evrenia.PayrollDAL.DTO.Employee.DesignationWiseBreakUpDTO> DesignationWiseBreakUpDTO = new List<Evrenia.PayrollDAL.DTO.Employee.DesignationWiseBreakUpDTO>();

                List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesYearDTO> BreakUpEmployeesYearDTO = new List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesYearDTO>();
                List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesHeadCountDTO> BreakUpEmployeesHeadCountDTO = new List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesHeadCountDTO>();

                List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesAttendanceSummaryDTO> BreakUpEmployeesAttendanceSummaryDTO = new List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesAttendanceSummaryDTO>();
                List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesAbsentismDTO> BreakUpEmployeesAbsentismDTO = new List<Evrenia.PayrollDAL.DTO.Employee.BreakUpEmployeesAbsentismDTO>();




                List<Evrenia.PayrollDAL.DTO.Employee.EmployeePayCostDTO> EmployeePayCostDTO = new List<Evrenia.PayrollDAL.DTO.Employee.EmployeePayCostDTO>();
                List<Evrenia.PayrollDAL.DTO.Employee.EmployeeYearlySalaryCostDTO> EmployeeYearlySalaryCostDTO = new List<Evrenia.PayrollDAL.DTO.Employee.EmployeeYearlySalaryCostDTO>();

                List<Evrenia.PayrollDAL.DTO.Employee.EmployeeHierarchyDTO> EmployeeHierarchyDTO = new List<Evrenia.PayrollDAL.DTO.Employee.EmployeeHierarchyDTO>();

                List<Evrenia.PayrollDAL.DTO.Employee.AttendanceShiftSummaryDTO> AttendanceShiftSummaryDTO = new List<Evrenia.PayrollDAL.DTO.Employee.AttendanceShiftSummaryDTO>();
                List<Evrenia.PayrollDAL.DTO.Employee.DailyAttedanceShiftChangedEmployeeDetailDTO> DailyAttedanceShiftChangedEmployeeDetailDTO = new List<Evrenia.PayrollDAL.DTO.Employee.DailyAttedanceShiftChangedEmployeeDetailDTO>();

                Evrenia.PayrollDAL.DTO.Employee.EmployeesDashboardDTO EmployeesDashboardDTO = new DTO.Employee.EmployeesDashboardDTO();
                List<Evrenia.PayrollDAL.DTO.Employee.WorkflowPendingAndEntityDetailDTO> WorkflowPendingAndEntityDetailDTO = new List<Evrenia.PayrollDAL.DTO.Employee.WorkflowPendingAndEntityDetailDTO>();
                // Each call is expected to return a list, not null, because .Count is read
                // straight away. A property is assigned only when its list has rows, so an empty
                // result leaves that property at whatever the DTO's constructor set.
                BreakUpEmployeesDTO = GetBreakUpEmployees(CriteriaDTO, LoginDTO);
                if (BreakUpEmployeesDTO.Count != 0)
                {
                    EmployeesDashboardDTO.BreakUpEmployeesDTOs = BreakUpEmployeesDTO;
                }

                DepartmentWiseBreakUpDTO = GetDepartmentWiseBreakUpEmployees(CriteriaDTO, LoginDTO);
                if (DepartmentWiseBreakUpDTO.Count != 0)
                {
                    EmployeesDashboardDTO.DepartmentWiseBreakUpDTOs = DepartmentWiseBreakUpDTO;
                }
                DesignationWiseBreakUpDTO = GetDesignationWiseBreakUpEmployees(CriteriaDTO, LoginDTO);
                if (DesignationWiseBreakUpDTO.Count != 0)
                {
                    EmployeesDashboardDTO.DesignationWiseBreakUpDTOs = DesignationWiseBreakUpDTO;
                }

                BreakUpEmployeesYearDTO = GetBreakUpEmployeesByYear(CriteriaDTO, LoginDTO);
                if (BreakUpEmployeesYearDTO.Count != 0)
                {
                    EmployeesDashboardDTO.BreakUpEmployeesYearDTOs = BreakUpEmployeesYearDTO;
                }
                BreakUpEmployeesHeadCountDTO = GetBreakUpEmployeesHeadCount(CriteriaDTO, LoginDTO);
                if (BreakUpEmployeesHeadCountDTO.Count != 0)
                {
                    EmployeesDashboardDTO.BreakUpEmployeesHeadCountDTOs = BreakUpEmployeesHeadCountDTO;
                }


                BreakUpEmployeesAttendanceSummaryDTO = GetBreakUpEmployeesAttendanceSummary(CriteriaDTO, LoginDTO);
                if (BreakUpEmployeesAttendanceSummaryDTO.Count != 0)
                {
                    EmployeesDashboardDTO.BreakUpEmployeesAttendanceSummaryDTOs = BreakUpEmployeesAttendanceSummaryDTO;
                }


                BreakUpEmployeesAbsentismDTO = GetBreakUpEmployeesAbsentism(CriteriaDTO, LoginDTO);
                if (BreakUpEmployeesAbsentismDTO.Count != 0)
                {
                    EmployeesDashboardDTO.BreakUpEmployeesAbsentismDTOs = BreakUpEmployeesAbsentismDTO;
                }



                EmployeePayCostDTO = GetEmployeesPayCost(CriteriaDTO, LoginDTO);
                if (EmployeePayCostDTO.Count != 0)
                {
                    EmployeesDashboardDTO.EmployeePayCostDTOs = EmployeePayCostDTO;
                }
                EmployeeYearlySalaryCostDTO = GetEmployeesYearlySalaryCost(CriteriaDTO, LoginDTO);
                if (EmployeeYearlySalaryCostDTO.Count != 0)
                {
                    EmployeesDashboardDTO.EmployeeYearlySalaryCostDTOs = EmployeeYearlySalaryCostDTO;
                }
                EmployeeHierarchyDTO = GetEmployeeHierarchyDashboard(CriteriaDTO, LoginDTO);
                if (EmployeeHierarchyDTO.Count != 0)
                {
                    EmployeesDashboardDTO.EmployeeHierarchyDTOs = EmployeeHierarchyDTO;
                }
                // This step opens and commits its own lazy-loading session, separate from the
                // session opened further down for the workflow counts.
                WorkflowPendingAndEntityDetailDTO = GetWorkflowPendingAndEntityDetails(CriteriaDTO, LoginDTO);
                if (WorkflowPendingAndEntityDetailDTO.Count != 0)
                {
                    EmployeesDashboardDTO.WorkflowPendingAndEntityDetailDTOs = WorkflowPendingAndEntityDetailDTO;
                }
                // The two shift reports run last among the breakdowns. Each creates its own
                // generic DAL instance inside the call.
                AttendanceShiftSummaryDTO = GetAttendanceShiftSumamry(CriteriaDTO, LoginDTO);
                if (AttendanceShiftSummaryDTO.Count != 0)
                {
                    EmployeesDashboardDTO.AttendanceShiftSummaryDTOs = AttendanceShiftSummaryDTO;
                }
                DailyAttedanceShiftChangedEmployeeDetailDTO = GetDailyAttedanceShiftChangedEmployeeDetail(CriteriaDTO, LoginDTO);
                if (DailyAttedanceShiftChangedEmployeeDetailDTO.Count != 0)
                {
                    EmployeesDashboardDTO.DailyAttedanceShiftChangedEmployeeDetailDTOs = DailyAttedanceShiftChangedEmployeeDetailDTO;
                }
                // The session is opened only after all the breakdowns have finished. The user
                // lookup and the ACTIVITI count query both run on it before Commit.
                genericSessionDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false,false);

                // The function is called with the user code and the database name. Each row is
                // counted into one of three sums according to its LEVELWISESTATUS text. The
                // :userocde placeholder is spelled the same way in the Replace below, and the two
                // must stay identical for the substitution to happen.
                strsql = @" select 
sum(case when LEVELWISESTATUS='Approved' then 1 else 0 end) as ApprovedCount,
sum(case when LEVELWISESTATUS='Rejected' then 1 else 0 end) as RejectedCount,
sum (case when LEVELWISESTATUS='PENDING' then 1 else 0 end) as PendingCount
FROM FNPENDINGAPPROVAL(':userocde', ':databasename','NONE',-1) 
";
                Evrenia.FrameworkDAL.Poco.User.User ObjUser = default(Evrenia.FrameworkDAL.Poco.User.User);
                // The user is loaded by LoginDTO.UserId. If Get returns null, reading ObjUser.Code
                // below throws.
                ObjUser = genericSessionDAL.Get<Evrenia.FrameworkDAL.Poco.User.User>(LoginDTO.UserId, LoginDTO);
                // A null code becomes an empty string, and each single quote is doubled so the
                // value stays inside its quoted SQL literal.
                strsql = strsql.Replace(":userocde", (ObjUser.Code ?? "").Replace("'", "''"));
               
                // The database name is quoted in the same way as the user code. Here it comes from
                // the login, not from the criteria.
                strsql = strsql.Replace(":databasename", (LoginDTO.DatabaseName ?? "").Replace("'", "''"));
                // The result list is assigned without a row-count check, unlike the breakdown
                // properties above.
                EmployeesDashboardDTO.WorkflowCountDTOs = genericSessionDAL.ExceuteSelectQueryForActiviti<Evrenia.FrameworkDAL.DTO.Workflow.WorkflowCountDTO>(strsql, LoginDTO);
                // Commit comes after the select. If the query throws, execution goes to the catch
                // and Commit is not reached.
                genericSessionDAL.Commit();
                return EmployeesDashboardDTO;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                genericDAL = null;
                CommonFunction = null;
                genericSessionDAL = null;
                strsql = null;
            }
        }
        /// <summary>
        /// Summarises pending-approval workflow items for this database by type, with approved,
        /// pending and rejected counts and a total. It works in three steps on one session: fill
        /// #tt from the function, join it with ACT_HISTORY_PIVOT into #tempworkflow with the OU
        /// filter applied, then group #tempworkflow by type.
        /// </summary>
        public List<Evrenia.PayrollDAL.DTO.Employee.WorkflowPendingAndEntityDetailDTO> GetWorkflowPendingAndEntityDetails(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL genericSessionDAL = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {


                string strsql = "";
                string strDatabaseName = "";
                string periodfromdate = "";
                string periodtodate = "";
                // Only the first criteria section is scanned, so a non-null CriteriaDTO with an
                // empty SectionCriteriaList throws an index error. A databasename value read here
                // does not reach the query, whose placeholder is filled from
                // LoginDTO.DatabaseName.
                if (CriteriaDTO != default(CriteriaDTO))
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "databasename".ToLower())
                        {
                            strDatabaseName = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            periodfromdate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            periodtodate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        
                    }
                }

                // All three statements must run on this one session, because SQL Server local
                // temporary tables such as #tt and #tempworkflow exist only for the connection
                // that created them.
                genericSessionDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                       
                // The ACTIVITI.. prefix reads the function from that database while the session
                // stays on its own connection. SELECT INTO creates #tt, so a second run on the
                // same connection would fail if #tt were still present.
                strsql = @"select * into #tt from ACTIVITI..FNPENDINGAPPROVAL('NONE', ':databasename','NONE',-1) A
";

                // This one names-and-values pair is reused for both substitutions below. Names and
                // values are matched by position.
                string[] array = { "databasename", "periodfromdate", "periodtodate" };
                object[] array1 = { LoginDTO.DatabaseName, periodfromdate, periodtodate };

                // The ORDER BY is appended before substitution, so ChangedByNamedParam receives
                // the complete statement.
                strsql = strsql + @"order by a.slno
";
                strsql = CommonFunction.ChangedByNamedParam(strsql, array, array1); 
               
                // ExceuteQuery only runs the statement, and its effect is the #tt table that the
                // next statement reads.
                genericSessionDAL.ExceuteQuery(strsql, LoginDTO);

                // Rows whose ACTIONDATEANDTIME year is 1899 count as having no action. They get an
                // empty display text and a fixed 1899 date in APPROVEDREJECTDATETIME. Other rows
                // are shown as CONVERT style 6 (day, month abbreviation, two-digit year) with the
                // spaces changed to dashes, followed by style 108 cut to five characters, which
                // gives hours and minutes.
                strsql = @"select A.PROC_INST_ID_,A.OBJECTID,A.DOCUMENTNUMBER,A.STATUS,A.LEVELWISESTATUS,A.ASSIGNEE,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '' else  Replace(CONVERT (VARCHAR(20), A.ACTIONDATEANDTIME, 6), ' ', '-') + ' ' + CONVERT(VARCHAR(5),A.ACTIONDATEANDTIME, 108)  end as ACTIONDATEANDTIME,b.DISPLAYVALUE as DisplayValue
,CASE WHEN YEAR(A.ACTIONDATEANDTIME)=1899 then '01-Jan-1899' else  A.ACTIONDATEANDTIME  end as APPROVEDREJECTDATETIME
,b.ModifiedByUserId as ModifiedByUserId
,b.ModifiedByUserCode as ModifiedByUserCode
,b.ModifiedByUserName as ModifiedByUserName
,b.ModifiedOnDateTime as ModifiedOnDateTime
,b.BizTransactionTypeId as BizTransactionTypeId
,b.BIZTransactionTypeName as BIZTransactionTypeName
,b.WORKOUID as WORKOUID
,a.type as Type
into #tempworkflow
from #tt A,
ACTIVITI..ACT_HISTORY_PIVOT b
 
where 1=1
and a.proc_INST_ID_=b.PROC_INST_ID_
";
                
                   // Criteria are added to this statement's WHERE clause before the ORDER BY is
                   // appended, so the filter must be applied at this point and not after.
                   strsql = ApplyWorkflowPendingAndEntityDetails(strsql, CriteriaDTO, LoginDTO);
               
                // Ordering by slno must come after every WHERE condition, because anything
                // appended after ORDER BY would make the statement invalid.
                strsql = strsql + @"order by a.slno
";
                strsql = CommonFunction.ChangedByNamedParam(strsql, array, array1); 
               
                // This creates #tempworkflow from #tt in the same session. The aggregate below
                // reads only this table.
                genericSessionDAL.ExceuteQuery(strsql, LoginDTO);
              
                // Each row goes into at most one of the three status sums, based on its upper-case
                // LEVELWISESTATUS. Total counts every row with a non-null objectid, so for one
                // type with statuses APPROVED, PENDING and OTHER it gives Approved 1, Pending 1,
                // Rejected 0 and Total 3.
                strsql = @"select 
sum(case when a.LEVELWISESTATUS ='APPROVED'then 1 else 0 end) as Approved, 
 sum(case when a.LEVELWISESTATUS ='PENDING'then 1 else 0 end) as Pending, 
 sum(case when a.LEVELWISESTATUS ='REJECTED'then 1 else 0 end) as Rejected, 
 COUNT(a.objectid) as Total, 
 a.type as Type 
from 
#tempworkflow a
where 1=1
";

                strsql = strsql + @"group by a.type 
";


                // The SameSession variant is used because #tempworkflow is visible only on the
                // connection that created it.
                List<Evrenia.PayrollDAL.DTO.Employee.WorkflowPendingAndEntityDetailDTO> WorkflowPendingAndEntityDetailDTO = (genericSessionDAL.ExceuteSelectQuerySameSession<Evrenia.PayrollDAL.DTO.Employee.WorkflowPendingAndEntityDetailDTO>(strsql, LoginDTO));

                // The commit runs after the final select, so all three statements run within the
                // same session before it.
                genericSessionDAL.Commit();
                return WorkflowPendingAndEntityDetailDTO;
            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {

                genericSessionDAL = null;
                CommonFunction=null;
            }
        }
        /// <summary>
        /// Adds the criteria filter for the workflow detail query, where the criteria field OUId
        /// maps to column b.WORKOUID. When CriteriaDTO is null, the SQL is returned unchanged.
        /// </summary>
        private string ApplyWorkflowPendingAndEntityDetails(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {


                // Each pair maps a criteria field name to the SQL column it filters. Adding a
                // filterable field means adding a pair here.
                string[,] FieldName = new string[,] {{"OUId","b.WORKOUID"} };


                // With no criteria, ApplyCriteria is skipped, so no OU condition is added and rows
                // from every WORKOUID are kept.
                if (CriteriaDTO != default(CriteriaDTO))
                {
                    Sql = CommonFunction.ApplyCriteria(Sql, FieldName, CriteriaDTO, LoginDTO);
                }


                return Sql;


            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                CommonFunction = null;


            }
        }
        /// <summary>
        /// Same as ApplyWorkflowPendingAndEntityDetails, except that the OUId criterion maps to
        /// column b.OUId. The query passed in must therefore alias as b a source that has an OUId
        /// column.
        /// </summary>
        private string ApplyWorkflowPendingAndEntityDetailsFinal(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {


                // Only the column differs from the sibling method. The criteria field name OUId
                // stays the same.
                string[,] FieldName = new string[,] { { "OUId", "b.OUId" } };


                if (CriteriaDTO != default(CriteriaDTO))
                {
                    Sql = CommonFunction.ApplyCriteria(Sql, FieldName, CriteriaDTO, LoginDTO);
                }


                return Sql;


            }
            catch (Exception ee)
            {
                throw ee;
            }
            finally
            {
                CommonFunction = null;


            }
        }


    }
}
