/*
 * Reads daily attendance rows either for one shift or for one employee by building query text,
 * narrowing it with date criteria and running it through the generic NHibernate data layer. The
 * shift method runs an HQL query for recorded attendance, then a second one for employees of that
 * shift who have no attendance row, and appends the second list to the first. The employee method
 * runs a native SQL query that also derives a colour status from counts of leave, time slip and
 * adjustment records. It can also run an error log for a date range and attach the entries to each
 * row. Each query passes through an Apply helper twice, first with the request criteria and then
 * with the user criteria on the login, before named parameters are filled in. The helper must map
 * criteria fields onto the alias used by the query it is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;

using Evrenia.FrameworkDAL;
using System.Data.Common;
using Evrenia.FrameworkBLL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;

using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;
using Evrenia.FrameworkDAL.CustomCode;


using Evrenia.FrameworkDAL.CustomCode.GenericClass;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;



using Evrenia.MMDAL;
using Evrenia.LogisticsDAL;
using Evrenia.AccountsDAL;

using System.Net.Mail;
using System.Data.OleDb;
using System.Security.Cryptography;
using Evrenia.PayrollDAL.DTO.DailyAttendance;
namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {
        /// <summary>
        /// Returns the attendance rows for the given shift, followed by rows for employees on that
        /// shift who have no attendance row in it. The first query keeps only rows whose shift is
        /// also the employee's current shift. Date criteria narrow only the first query. The second
        /// query's subquery checks for an attendance row in the shift on any date, so an employee
        /// with any earlier row is not added, even when the period has none.
        /// </summary>
        public List<DailyAttendanceDTO> GetDailyAttendanceDetail(int ShiftId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                String Hql = " ";
                // The where clause joins attendance, employee and work type as inner matches, so
                // an attendance row without a matching employee or work type record is dropped.
                Hql = "Select \r\n   dailyatt.Id as DailyAttendanceId,\r\n   dailyatt.AttendanceDate as DailyAttendanceAttendanceDate,\r\n   employee.Id as EmployeeId,\r\n   employee.Code as EmployeeCode,\r\n   employee.Name as EmployeeName,\r\n   dailyatt.Shift.Id as ShiftId,\r\n   dailyatt.Shift.Code as ShiftCode,\r\n   dailyatt.Shift.Description as ShiftDescription,\r\n   dailyatt.DayType as DailyAttendanceDayType,\r\n   dailyatt.Leave.Id as LeaveId,\r\n   dailyatt.Leave.Code as LeaveCode,\r\n   dailyatt.Leave.Name as LeaveName,\r\n   dailyatt.InTime as DailyAttendanceInTime,\r\n   dailyatt.OutTime as DailyAttendanceOutTime,\r\n   dailyatt.WorkedHours as DailyAttendanceWorkedHours,\r\n   dailyatt.EarlyIn as DailyAttendanceEarlyIn,\r\n   dailyatt.EarlyOut as DailyAttendanceEarlyOut,\r\n   dailyatt.ShortHours as DailyAttendanceShortHours,\r\n   dailyatt.ExtraHours as DailyAttendanceExtraHours,\r\n   dailyatt.OtHours as DailyAttendanceOtHours,\r\n   dailyatt.OtFactorHours as DailyAttendanceOtFactorHours,\r\n   dailyatt.Remarks as DailyAttendanceRemarks,\r\n   dailyatt.ShiftMins as DailyAttendanceShiftMins,\r\n   dailyatt.BusHours as DailyAttendanceBusHours,\r\n   dailyatt.PerHours as DailyAttendancePerHours,\r\n   dailyatt.Department.Id as DepartmentId,\r\n   dailyatt.Department.Code as DepartmentCode,\r\n   dailyatt.Department.Name as DepartmentName,\r\n   dailyatt.WorkType.Id as WorkTypeId,\r\n   worktype.Code as WorkTypeCode,\r\n   worktype.Name as WorkTypeName, \r\n   dailyatt.Location as DailyAttendanceLocation,\r\n   dailyatt.LateIn as DailyAttendanceLateIn,\r\n   dailyatt.LateOut as DailyAttendanceLateOut\r\n from  \r\n     DailyAttendance dailyatt,Employee employee,Gcm worktype  \r\n where  \r\n    dailyatt.Employee.Id=employee.Id \r\n  and dailyatt.WorkType.Id=worktype.Id \r\n  and dailyatt.Shift.Id=employee.Shift.Id \r\n  and dailyatt.Shift.Id=:shiftid  \r\n";
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                               
                // The same name and value arrays serve both queries, because each uses :shiftid;
                // the second query uses it twice.
                String[] paramNameArray = new String[] { "shiftid" };
                Object[] objParamValueArray = new Object[] { ShiftId };

                // Request criteria are applied first, then the user's own criteria from the login.
                // Each call leaves the query unchanged for a null criteria object, so either may
                // be absent.
                Hql = ApplyDailyDetail(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyDailyDetail(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                // Named parameters are resolved only after both criteria passes, so
                // ChangedByNamedParam receives the final query text.
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, paramNameArray, objParamValueArray);
                List<DailyAttendanceDTO> DailyAttendanceDTOs = GenericNhibernateFrameDAL.GetDistinctFieldsFromEachTableQuery<DailyAttendanceDTO>(Hql, LoginDTO, -1, -1, null);
                // Employees assigned to the shift with no attendance row in it. No criteria are
                // applied here, so the date period does not narrow this list, and its rows carry
                // only employee, department, work type code, location and shift fields.
                Hql = "select\r\nemployee.Id as EmployeeId, \r\nemployee.Code as EmployeeCode, \r\nemployee.Name as EmployeeName, \r\nemployee.Department.Id as DepartmentId, \r\nemployee.Department.Code as DepartmentCode, \r\nemployee.Department.Name as DepartmentName, \r\nemployee.WorkType.Code as WorkTypeCode, \r\nemployee.Location.Code as DailyAttendanceLocation, \r\nemployee.Shift.Id as ShiftId, \r\nemployee.Shift.Code as ShiftCode, \r\nemployee.Shift.Description as ShiftDescription \r\n from  \r\n    Employee employee  \r\n where  \r\n    employee.Id not in(Select distinct dailyatt.Employee.Id from DailyAttendance dailyatt where 1=1 and dailyatt.Shift.Id=:shiftid) and employee.Shift.Id=:shiftid";
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, paramNameArray, objParamValueArray);
                // Uses the same generic call and DTO type as the first query, so the two lists can
                // be merged directly.
                List<DailyAttendanceDTO> DailyAttendanceDTOsNA = GenericNhibernateFrameDAL.GetDistinctFieldsFromEachTableQuery<DailyAttendanceDTO>(Hql, LoginDTO, -1, -1, null);

                // Rows without attendance are appended after the recorded ones. An employee cannot
                // appear in both lists, because the subquery excludes every employee with a row in
                // the shift and the first query requires that shift to be the employee's own.
                for (int i = 0; i < DailyAttendanceDTOsNA.Count; i++)
                {

                    { DailyAttendanceDTOs.Add(DailyAttendanceDTOsNA[i]); }
                }
                return DailyAttendanceDTOs;

            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
                GenericNhibernateFrameDAL = null;
            }
        }

        /// <summary>
        /// Adds period criteria to an HQL query whose attendance alias is dailyatt. Only
        /// PeriodFromDate is mapped, onto dailyatt.AttendanceDate, and a null criteria object
        /// returns the query unchanged.
        /// </summary>
        public String ApplyDailyDetail(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the query column it filters. The
                    // column text must match the alias in the query passed in.
                    String[,] arrFromSubClass = {{"PeriodFromDate","dailyatt.AttendanceDate"}};

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, arrFromSubClass, CriteriaDTO, LoginDTO);
                }

                return Hql;


            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Returns one employee's attendance rows in date order, with a colour status per row. When
        /// the criteria set witherrorlog to 0, the method also runs the error log for the period
        /// and attaches the matching entries to each row.
        /// </summary>
        public List<DailyAttendanceDTO> GetDailyAttendanceEmployeeDetail(int EmployeeId, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericFrameDAL GenericNhibernateFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL commonFunctionFrameDAL = new CommonFunctionFrameDAL();

            IGenericLazyLoadingFrameDAL GenericNhibernateLazyLoadingFrameDAL = null;
            // Stays null unless the error log branch runs.
            List<DailyAttendanceErrorLogDTO> DailyAttendanceErrorLogDTOs = null;


            IGenericLazyLoadingFrameDAL WrkFlowGenericNhibernateLazyLoadingFrameDAL = null;
            try
            {
                // Defaults to 1, so the error log is skipped unless a criteria field named
                // witherrorlog, in any case, sets it to 0. Any value other than 0 also skips it.
                int WithErrorLog = 1;
                string FromDate = "";
                string ToDate = "";

                if (CriteriaDTO != null)
                {
                    // Scans every section and attribute, comparing field names case-insensitively.
                    // If a name appears more than once, the last value wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "witherrorlog")
                            {
                                // FieldValue must convert to an integer, otherwise Convert.ToInt32
                                // throws and the whole call fails.
                                WithErrorLog = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                // The "dd-MMM-yyyy" format takes its month abbreviation from the
                                // invariant culture. The empty string set above means the date was
                                // not given.
                                FromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // Same conversion as the from date. Both strings are used only by the
                            // error log branch.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                ToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }

                // ColorId in the query below is 0 when the employee has no leave, time slip or
                // adjustment for the date, or has any of them with status 3. Otherwise it is 2
                // when each kind has a status 1 record or none in other statuses, and 1 in all
                // other cases. Example: one status 1 leave and nothing else gives applev 1, so the
                // first test fails; applev > 0, OthTime 0 and othadj 0 then pass, giving 2. A lone
                // time slip with status 2 instead gives OthTime 1 and apptime 0, so the result is
                // 1.
                String Hql = " ";
                // This is native SQL, despite the variable name, so table and column names are
                // used directly and ExceuteSelectQuery runs it. Every lookup table is joined in
                // the WHERE clause, so an attendance row without a matching location, designation,
                // shift, leave, department, reason, half-day leave or work type record is left
                // out. Each COUNT(*) apply always yields one row, while ADJ may yield none, hence
                // its ISNULL. The Planned shift columns come from the employee's current shift,
                // whereas ShiftId comes from the attendance row.
                Hql = @" SELECT dailyatten0_.dailyattendanceid AS DailyAttendanceId,
               dailyatten0_.attendancedate    AS DailyAttendanceAttendanceDate,
               dailyatten0_.employeeid        AS EmployeeId,
               employee2_.employeecode        AS EmployeeCode,
               employee2_.employeename        AS EmployeeName,
               dailyatten0_.shiftid           AS ShiftId,
               shift4_.shiftcode              AS ShiftCode,
               shift4_.shiftdescription       AS ShiftDescription,
               dailyatten0_.daytype           AS DailyAttendanceDayType,
               dailyatten0_.leaveid           AS LeaveId,
               leave6_.leavecode              AS LeaveCode,
               leave6_.leavename              AS LeaveName,
               dailyatten0_.intime            AS DailyAttendanceInTime,
               dailyatten0_.outtime           AS DailyAttendanceOutTime,
               dailyatten0_.workedhours       AS DailyAttendanceWorkedHours,
               dailyatten0_.earlyin           AS DailyAttendanceEarlyIn,
               dailyatten0_.earlyout          AS DailyAttendanceEarlyOut,
               dailyatten0_.shorthours        AS DailyAttendanceShortHours,
               dailyatten0_.extrahours        AS DailyAttendanceExtraHours,
               dailyatten0_.othours           AS DailyAttendanceOtHours,
               CAST(dailyatten0_.otfactorhours  as DOUBLE PRECISION)   AS DailyAttendanceOtFactorHours,
               dailyatten0_.remarks           AS DailyAttendanceRemarks,
               dailyatten0_.shiftmins         AS DailyAttendanceShiftMins,
               dailyatten0_.bushours          AS DailyAttendanceBusHours,
               dailyatten0_.perhours          AS DailyAttendancePerHours,
               dailyatten0_.departmentid      AS DepartmentId,
               department8_.departmentcode    AS DepartmentCode,
               department8_.departmentname    AS DepartmentName,
               dailyatten0_.worktypeid        AS WorkTypeId,
               gcm1_.gcmcode                  AS WorkTypeCode,
               gcm1_.gcmname                  AS WorkTypeName,
               location11_.locationname       AS DailyAttendanceLocation,
               dailyatten0_.latein            AS DailyAttendanceLateIn,
               dailyatten0_.lateout           AS DailyAttendanceLateOut,
               dailyatten0_.reasonid          AS ReasonId,
               reason12_.reasoncode           AS ReasonCode,
               reason12_.reasonname           AS ReasonName,
               dailyatten0_.ismanualintime    AS DailyAttendanceIsManualInTime,
               dailyatten0_.ismanualouttime   AS DailyAttendanceIsManualOutTime,
               dailyatten0_.ismanualdaytype   AS DailyAttendanceIsManualDayType,
               dailyatten0_.version           AS DailyAttendanceVersion,
               dailyatten0_.previousdaytype   AS DailyAttendancePreviousDayType,
               dailyatten0_.firsthalfleaveid  AS FirstHalfLeaveId,
               leave14_.leavecode             AS FirstHalfLeaveCode,
               leave14_.leavename             AS FirstHalfLeaveName,
               dailyatten0_.secondhalfleaveid AS SecondHalfLeaveId,
               leave16_.leavecode             AS SecondHalfLeaveCode,
               leave16_.leavename             AS SecondHalfLeaveName,
               dailyatten0_.TEXTDAYTYPE        as TextDayType,

               CASE WHEN                
              ( 
              
				  (
				   (ISNULL(applev.Number,0) =0 AND  ISNULL(rejlev.Number,0) =0 AND  ISNULL(othlev.Number,0) =0)
				   AND
					(ISNULL(apptime.Number,0)=0 AND  ISNULL(rejtime.Number,0)=0 AND  ISNULL(OthTime.Number,0)=0)
					AND 
					 (ISNULL(appadj.Number,0)=0 AND  ISNULL(rejadj.Number,0)=0 AND  ISNULL(othadj.Number,0) =0)
				   )
                 OR
                 
                 (
                 (ISNULL(rejlev.Number,0)>0 OR  ISNULL(rejtime.Number,0) >0 OR  ISNULL(rejadj.Number,0) >0)
                 )
                 
             
               )
               then 0 --Red 
               
                else 
                  CASE WHEN    (ISNULL(applev.Number,0) >0  OR ( ISNULL(othlev.Number,0)=0 ))
                     then   
                          CASE WHEN  (   ISNULL(apptime.Number,0) >0  OR( ISNULL(OthTime.Number,0)=0 ))
                         then  
                             CASE WHEN   ( ISNULL(appadj.Number,0) >0  OR( ISNULL(othadj.Number,0)=0 ))
                             then 2 
                             else 1 
                             end                            
                         else 1
                       end
                     else 1
                   end
                end as ColorId,
                employee2_.DESIGNATIONID       as DesignationId,
                gcm2_.gcmcode                  AS DesignationCode,
                gcm2_.gcmname                  AS DesignationName

            
               ,ISNULL(ADJ.ADJUSTMENTNUMBER,'') AS AdjustmentNumber
               ,shift4_.BREAKMINUTES            as BreakTime
             
               ,empshift.ShiftId  as PlannedShiftId
               ,empshift.ShiftCode  as PlannedShiftCode
               ,empshift.ShiftDescription  as PlannedShiftDescription
             



        FROM   tdailyattendance dailyatten0_

                outer apply(Select top(1)a.ADJUSTMENTNUMBER from Tadjustment a,TadjustmentDetail b where a.adjustmentid=b.adjustmentid and b.EmployeeId=dailyatten0_.EmployeeId  and b.attendancedate=dailyatten0_.attendancedate)adj 

                 outer apply(select COUNT(*) Number from TLEAVE a,TLEAVEDETAIL b,MBIZTRANSACTIONTYPE  c  where a.LEAVEID=b.LEAVEID and a.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID
               and BiztransactionclassId=-1399999955--LEAVE REQUEST
               and b.EMPLOYEEID=dailyatten0_.EMPLOYEEID and b.LEAVEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS=1) applev
               
                 outer apply(select COUNT(*) Number from TLEAVE a,TLEAVEDETAIL b,MBIZTRANSACTIONTYPE  c  where a.LEAVEID=b.LEAVEID and a.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID
                 and BiztransactionclassId=-1399999955--LEAVE REQUEST
                and b.EMPLOYEEID=dailyatten0_.EMPLOYEEID and b.LEAVEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS=3) rejlev
                
                  outer apply(select COUNT(*)Number from TLEAVE a,TLEAVEDETAIL b,MBIZTRANSACTIONTYPE  c  where a.LEAVEID=b.LEAVEID and a.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID
                 and BiztransactionclassId=-1399999955--LEAVE REQUEST
                and b.EMPLOYEEID=dailyatten0_.EMPLOYEEID and b.LEAVEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS not in (1,3)) othlev
                
                 outer apply(select COUNT(*)Number from TTIMESLIP a where   1=1
                and a.EMPLOYEEID=dailyatten0_.EMPLOYEEID and a.ATTENDANCEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS =1) apptime
                
                  outer apply(select COUNT(*)Number from TTIMESLIP a where   1=1
                and a.EMPLOYEEID=dailyatten0_.EMPLOYEEID and a.ATTENDANCEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS =3) rejtime
               
                   outer apply(select COUNT(*)Number from TTIMESLIP a where   1=1
                and a.EMPLOYEEID=dailyatten0_.EMPLOYEEID and a.ATTENDANCEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS not in (1,3)) OthTime
               
               
                 outer apply(select COUNT(*)Number from TADJUSTMENT a,TADJUSTMENTDETAIL b where  a.ADJUSTMENTID=b.ADJUSTMENTID
                and b.EMPLOYEEID=dailyatten0_.EMPLOYEEID and b.ATTENDANCEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS =1) appadj
                
                    outer apply(select COUNT(*)Number from TADJUSTMENT a,TADJUSTMENTDETAIL b where  a.ADJUSTMENTID=b.ADJUSTMENTID
                and b.EMPLOYEEID=dailyatten0_.EMPLOYEEID and b.ATTENDANCEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS =3) rejadj
                
                    outer apply(select COUNT(*)Number from TADJUSTMENT a,TADJUSTMENTDETAIL b where  a.ADJUSTMENTID=b.ADJUSTMENTID
                and b.EMPLOYEEID=dailyatten0_.EMPLOYEEID and b.ATTENDANCEDATE=dailyatten0_.ATTENDANCEDATE and a.STATUS not in (1,3)) othadj,

               memployee employee2_,
               mlocation location11_,
               mshift shift4_,
               mleave leave6_,
               mdepartment department8_,
               mreason reason12_,
               mleave leave14_,
               mleave leave16_,
               mgcm gcm1_,
               mgcm gcm2_

                   
            
               ,MSHIFT empshift
               
        WHERE  dailyatten0_.employeeid = employee2_.employeeid
               AND employee2_.locationid = location11_.locationid
               AND employee2_.DESIGNATIONID = gcm2_.gcmid
               AND dailyatten0_.shiftid = shift4_.shiftid
               AND dailyatten0_.leaveid = leave6_.leaveid
               AND dailyatten0_.departmentid = department8_.departmentid
               AND dailyatten0_.reasonid = reason12_.reasonid
               AND dailyatten0_.firsthalfleaveid = leave14_.leaveid
               AND dailyatten0_.secondhalfleaveid = leave16_.leaveid
               AND dailyatten0_.employeeid =:employeeid
               AND dailyatten0_.worktypeid = gcm1_.gcmid

 
           
              and  employee2_.ShiftId=empshift.ShiftId
";
                                                                                                                                                                                                                                                                                                                                                                                                  
                                                                                                                                                                                                                                                                                                                                                                                                  
                                                                                                                                                                                                                                                                                                                                                                                                  
                // The only named parameter is :employeeid, and the same arrays are reused for the
                // employee query further down.
                String[] paramNameArray = new String[] { "employeeid" };
                Object[] objParamValueArray = new Object[] { EmployeeId };
                
                // Uses the SQL variant of the criteria helper because this query uses the
                // dailyatten0_ alias. The request criteria are applied, then the login's user
                // criteria, and a null set is skipped.
                Hql = ApplyDailyEmployeeDetailSql(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyDailyEmployeeDetailSql(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, paramNameArray, objParamValueArray);

                // ORDER BY is appended only after criteria and parameters have been applied, so
                // nothing added to the query text lands after it.
                Hql += " order by \r\n";

                Hql += "  dailyatten0_.attendancedate  \r\n";


                List<DailyAttendanceDTO> DailyAttendanceDTOs = GenericNhibernateFrameDAL.ExceuteSelectQuery<DailyAttendanceDTO>(Hql, LoginDTO, -1, -1, null);

                // Both period dates are required. A separate lazy-loading data layer then runs the
                // error log for this employee, reads the entries back through the same instance
                // and commits only after the read.
                if (WithErrorLog == 0)
                {
                    if (FromDate == "" || ToDate == "")
                    {
                        // Thrown before any error log work starts, so RunErrorLog is never called
                        // when either date is missing.
                        throw new MethodNotAllowedException("From Date and To Date must be given for errorlog..");
                    }
                    WrkFlowGenericNhibernateLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                    RunErrorLog(FromDate, ToDate, LoginDTO, WrkFlowGenericNhibernateLazyLoadingFrameDAL, EmployeeId);

                    // The returned object is cast to a list of error log DTOs, which the loop
                    // below filters per row.
                    DailyAttendanceErrorLogDTOs = (List<DailyAttendanceErrorLogDTO>)GetErorLogFromTemp(WrkFlowGenericNhibernateLazyLoadingFrameDAL,"", LoginDTO);
                    
                
                    WrkFlowGenericNhibernateLazyLoadingFrameDAL.Commit();

                    // Each attendance row receives the error log entries for the same employee and
                    // date. DateTime equality compares the full value, so a time part on either
                    // side prevents a match. When entries exist, the first one supplies the row's
                    // ErrorLogId, ErrorLogCode and ErrorLogName.
                    for (int i=0;i< DailyAttendanceDTOs.Count; i++)
                    {
                        DailyAttendanceDTOs[i].DailyAttendanceErrorLogDTOs = DailyAttendanceErrorLogDTOs.FindAll(DTO => DTO.EmployeeId == DailyAttendanceDTOs[i].EmployeeId && DTO.AttendanceDate== DailyAttendanceDTOs[i].DailyAttendanceAttendanceDate);

                        if (DailyAttendanceDTOs[i].DailyAttendanceErrorLogDTOs.Count > 0)
                        {                        
                            DailyAttendanceDTOs[i].ErrorLogId=DailyAttendanceDTOs[i].DailyAttendanceErrorLogDTOs[0].ErrorLogId;
                            DailyAttendanceDTOs[i].ErrorLogCode = DailyAttendanceDTOs[i].DailyAttendanceErrorLogDTOs[0].ErrorLogCode;
                            DailyAttendanceDTOs[i].ErrorLogName = DailyAttendanceDTOs[i].DailyAttendanceErrorLogDTOs[0].ErrorLogName;
                        }
                    }
                }
                
                // Header query for the same employee. Unlike the attendance query, it takes work
                // type and location through the employee rather than through the attendance row.
                Hql = "select\r\nemployee.Id as EmployeeId, \r\nemployee.Code as EmployeeCode, \r\nemployee.Name as EmployeeName, \r\nemployee.Department.Id as DepartmentId, \r\nemployee.Department.Code as DepartmentCode, \r\nemployee.Department.Name as DepartmentName, \r\nemployee.WorkType.Id as WorkTypeId, \r\nemployee.WorkType.Code as WorkTypeCode, \r\nemployee.WorkType.Name as WorkTypeName, \r\nemployee.Location.Name as DailyAttendanceLocation, \r\nemployee.Shift.Id as ShiftId, \r\nemployee.Shift.Code as ShiftCode, \r\nemployee.Shift.Description as ShiftDescription \r\n from  \r\n    Employee employee  \r\n where  \r\n     employee.Id=:employeeid";

                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, paramNameArray, objParamValueArray);

                List<DailyAttendanceDTO> DailyAttendanceDTOsMain = GenericNhibernateFrameDAL.GetDistinctFieldsFromEachTableQuery<DailyAttendanceDTO>(Hql, LoginDTO, -1, -1, null);

                // Both dates default to now, so when neither period field is found the difference
                // is zero and DaysToAdd ends as 1.
                DateTime StartDt = DateTime.Now;
                DateTime EndDt = DateTime.Now;
                int DaysToAdd =0;

                // Only the first section is read here, and names are matched case-sensitively,
                // unlike the scan above. CriteriaDTO must therefore be non-null and have at least
                // one section when this point is reached.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {                    
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName == "PeriodFromDate")
                    {
                        long epochDtTmFrmDt = Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        StartDt = commonFunctionFrameDAL.FromEpoch(epochDtTmFrmDt);                        
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName == "PeriodToDate")
                    {
                        long epochDtTmToDt = Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        EndDt = commonFunctionFrameDAL.FromEpoch(epochDtTmToDt);
                    }
                }
                
    // Example: PeriodFromDate on the 1st and PeriodToDate on the 7th at the same time of day give
    // 6 days, so DaysToAdd becomes 7, counting both ends. Convert.ToInt32 rounds a fractional day
    // count to the nearest whole number.
    TimeSpan Difference = EndDt- StartDt;
                DaysToAdd = Convert.ToInt32(Difference.TotalDays);
                DaysToAdd = DaysToAdd + 1;


                List<DailyAttendanceDTO> ListDailyAttendanceDTOs = new List<DailyAttendanceDTO>();

                DailyAttendanceDTO NewDTO = new DailyAttendanceDTO();

                // Both paths return the attendance list, so an employee with no rows in the period
                // gets an empty list.
                if (DailyAttendanceDTOs.Count > 0)
                {
                    return DailyAttendanceDTOs;
                }

                return DailyAttendanceDTOs;
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
                GenericNhibernateFrameDAL = null;
                commonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Adds both period bounds to an HQL query using the dailyatt alias, each mapped onto
        /// dailyatt.AttendanceDate. A null criteria object returns the query unchanged.
        /// GetDailyAttendanceEmployeeDetail calls the SQL variant instead, because its query uses
        /// dailyatten0_.
        /// </summary>
        public String ApplyDailyEmployeeDetail(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // PeriodFromDate and PeriodToDate point at the same column. ApplyCriteria
                    // decides how each becomes a bound on it.
                    String[,] arrFromSubClass = {{"PeriodFromDate","dailyatt.AttendanceDate"},
                    {"PeriodToDate","dailyatt.AttendanceDate"}};

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, arrFromSubClass, CriteriaDTO, LoginDTO);
                }

                return Hql;


            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Maps the same two period fields onto the native SQL column dailyatten0_.attendancedate,
        /// matching the alias in GetDailyAttendanceEmployeeDetail's query. A null criteria object
        /// returns the query unchanged.
        /// </summary>
        public String ApplyDailyEmployeeDetailSql(String Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] arrFromSubClass = {{"PeriodFromDate","dailyatten0_.attendancedate"},
                    {"PeriodToDate","dailyatten0_.attendancedate"}};

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, arrFromSubClass, CriteriaDTO, LoginDTO);
                }

                return Hql;


            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }
           
    }
}
