/*
 * Recalculates the derived fields of TDAILYATTENDANCE rows (worked, short, extra and OT minutes,
 * late and early minutes, business and personal hours, half-day leave ids, day type and text day
 * type) for the rows picked by a DailyAttendanceFilterDTO. Each step builds WHERE fragments from
 * the filter, splices them into a SQL text through named placeholders, runs it on a fresh
 * GenericNhibernateLazyLoadingFrameDAL and commits. The steps run in a fixed order because later
 * ones read columns written by earlier ones: worked hours and flexi shift choice come first, then
 * time slip and leave hours, half-day leave ids, day type, late and early minutes, cut-offs and
 * short or extra hours. Then come the per-OU OT batch, the post-processing procedures and the
 * break-time and OT methods. The OU list loaded at the start and strAttendanceDate are shared
 * across all these steps.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.PayrollDAL.CustomeCode.DailyAttendance;
using Evrenia.PayrollDAL.CustomeCode.OULevelSetting;


namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
    public partial class DailyAttendanceDAL : IDailyAttendanceDAL
    {


        #region "Update Daily Attendance for Same and across day shift"
        /// <summary>

        /// UpdateDailyattendanceforSameAndAcrossDate
        /// </summary>
        public void UpdateDailyattendanceforSameAndAcrossDate(DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO)
        {


            // Starts null and is replaced by a new instance at the start of nearly every step.
            // Temp tables (#...) made in a step are read only through the same instance before its
            // Commit, because SQL Server local temp tables are visible only to the session that
            // created them.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IOULevelSettingDAL OULevelSettingDAL = new OULevelSettingDAL();

            // Both formula ids stay -1 until the OU loops copy them from the matching OU level
            // setting. The value left here after the first loop is the one passed to
            // UpdateBreakTimeHours further down.
            int ot_ExpressionFormulaId = -1;
            int breakTime_ExpressionFormulaId = -1;
            // Filled once at the start with active organization units and reused by both OU loops
            // near the end. The first of those loops may narrow it to the login OU.
            List<Evrenia.AdminDAL.DTO.OrganizationUnit.OrganizationUnitDTO> OrganizationUnitDTOs = null;
            try
            {

                String strWhere = "";
                String strIWhere = "";
                // Holds the formatted filter date and is not cleared between steps. Later steps
                // that do not set it, such as the PROCAFTERTDAILYATTENDANCE call, get the value
                // and format (yyyy/MM/dd or dd-MMM-yyyy) from the last step that did.
                string strAttendanceDate = "";
                string strquery = "";
                string strLeaveWhere = "";
                #region "OU Wise Updation"
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // Reads every OU with STATUS 1 except OUID -1, in OUID order. The column aliases
                // match the property names of OrganizationUnitDTO so ExceuteSelectQuery can map
                // them.
                strquery = "select OUID as OrganizationUnitId,ORGANIZATIONUNITCODE as OrganizationUnitCode, ORGANIZATIONUNITNAME as OrganizationUnitName from MORGANIZATIONUNIT where OUID<>-1 and STATUS=1 order by OUID";
                OrganizationUnitDTOs = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<Evrenia.AdminDAL.DTO.OrganizationUnit.OrganizationUnitDTO>(strquery, LoginDTO);
                // The read is committed before any update runs, so the OU list is fixed for the
                // rest of the method.
                GenericLazyLoadingFrameDAL.Commit();

                #endregion

                #region "Same day hours"

                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // An AttendanceDate of 0 means no date filter. Otherwise the epoch value is turned
                // into a date by FromEpoch and written with the invariant culture, so the
                // yyyy/MM/dd text does not depend on the server's regional settings.
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    // Every fragment starts with " and" and ends with a line break, so fragments
                    // can be chained in any number after the fixed conditions of the query.
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                // For EmployeeId, ShiftId, OuId, DepartmentId and PayConfigurationId, -1 means "no
                // restriction" and adds nothing to the WHERE text.
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    // OuId -2100000000 does not pick one OU; it widens the filter to every
                    // employee whose WorkOUID is not -1.
                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                { 
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";

                }

                strquery = "";
                #region "Punch Based"
                // Punch-based rows (PUNCHTYPE 1): INTIME and OUTTIME are minutes in a day, and a
                // negative span is wrapped by adding 1440. For example, IN 1320 and OUT 360 give
                // -960 + 1440 = 480. With SHIFTMINUTES 480 and BREAKMINUTES 60 the threshold is
                // 240 + 60 = 300, so WORKEDHOURS becomes 480 - 60 = 420. OTHOURS is 0 when
                // emp.OTTYPE is 0, and otherwise the wrapped span minus SHIFTMINUTES when the span
                // is larger.
                strquery = @"  Update 
Tdailyattendance  
set    
Tdailyattendance.WORKEDHOURS=case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then  case when   1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)>=(shift.SHIFTMINUTES/2+shift.BREAKMINUTES) then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)-shift.BREAKMINUTES else 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end else case when  (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)>=(shift.SHIFTMINUTES/2+shift.BREAKMINUTES) then    (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)-shift.BREAKMINUTES else   (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end end,  
Tdailyattendance.EARLYIN=case when(shift.starttime-Tdailyattendance.INTIME)>0 then  (shift.starttime-Tdailyattendance.INTIME) else 0 end , 
Tdailyattendance.EARLYOUT=case when(shift.ENDTIME-Tdailyattendance.OUTTIME)>0 then  (shift.ENDTIME-Tdailyattendance.OUTTIME) else 0 end , 
Tdailyattendance.SHORTHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))>0 then  (shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.EXTRAHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))<0 then  abs(shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.SHIFTMINS=shift.SHIFTMINUTES, 
Tdailyattendance.LATEIN=case when (shift.STARTTIME- Tdailyattendance.INTIME)<0 then ABS(shift.STARTTIME- Tdailyattendance.INTIME)else 0 end, 
Tdailyattendance.LATEOUT= CASE WHEN  TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME>=0 THEN TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME ELSE 0 END , 
Tdailyattendance.OTHOURS=case when emp.OTTYPE=0 then 0 else  case when ((case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)>shift.SHIFTMINUTES) then ((case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)-shift.SHIFTMINUTES ) else 0  end end 
From 
Memployee emp,MSHIFT shift 
where 
Tdailyattendance.EMPLOYEEID=emp.employeeid  
and Tdailyattendance.shiftid=shift.shiftid 
and emp.PUNCHTYPE  in (1)
 :replacefields 
--and Tdailyattendance.employeeid=-1499999975
";
                // The single placeholder :replacefields receives the whole filter text, so the
                // caller's conditions are appended after the fixed joins and the PUNCHTYPE
                // condition.
                object[] strarval = new Object[1] { strWhere };
                string[] strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);

                // The update changes only rows that have a matching MSHIFT row through shiftid, so
                // rows whose shift has no MSHIFT row are left as they were.
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                #endregion
                #region "Same date attendance With punch"

                strWhere = "";
                strIWhere = "";
                // This step needs its own instance because #TPUNCHFORSAMEANDACROSS is created here
                // and read by the update below before the Commit.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                    // strIWhere filters TPUNCH rows through alias a in the temp-table query and in
                    // the inner pairing query. strWhere filters the outer update through
                    // Tdailyattendance and emp.
                    strIWhere += " and   a.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                    // Unlike strWhere, the employee id is written here as a quoted string literal.
                    // SQL Server converts it when it compares it with the numeric column.
                    strIWhere += " and   a.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";

                }
                strquery = "";
                // Numbers each employee's punches for one attendance date by punch date, then
                // punch time. SLNo is what lets the pairing below look only at out-punches that
                // come later than a given in-punch.
                strquery = @"select  ROW_NUMBER() over (partition by a.Employeeid,a.ATTENDANCEDATE order by a.ATTENDANCEDATE, a.punchdate,a.punchtime )SLNo,a.* into #TPUNCHFORSAMEANDACROSS from TPUNCH a where 1=1 :innerreplace";
                // A plain Replace fills :innerreplace here. The same placeholder name is filled
                // again through ChangedByNamedParam in the update text further down.
                strquery = strquery.Replace(":innerreplace", strIWhere);

                //Execute this query in the same lazy session as the update below
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // PUNCHTYPE 4 rows get WORKEDHOURS from summed punch pairs. Each in-punch
                // (PUNCHSTATUS 0) is paired with the lowest PUNCHID among later out-punches
                // (PUNCHSTATUS 1) of the same employee and date, and in-punches with no out-punch
                // are dropped. For example, pairs 540→720 and 780→1080 give 180 + 300 = 480
                // minutes. OTHOURS is that sum minus SHIFTMINUTES when the sum is larger. The
                // other columns still come from INTIME and OUTTIME.
                strquery = @"  Update 
Tdailyattendance  
set    
Tdailyattendance.WORKEDHOURS= case when  sub.WorkedHrs>= (shift.SHIFTMINUTES/2+shift.BREAKMINUTES)  then  sub.WorkedHrs else  sub.WorkedHrs end  , 
Tdailyattendance.EARLYIN=case when(shift.starttime-Tdailyattendance.INTIME)>0 then  (shift.starttime-Tdailyattendance.INTIME) else 0 end , 
Tdailyattendance.EARLYOUT=case when(shift.ENDTIME-Tdailyattendance.OUTTIME)>0 then  (shift.ENDTIME-Tdailyattendance.OUTTIME) else 0 end , 
Tdailyattendance.SHORTHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))>0 then  (shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.EXTRAHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))<0 then  abs(shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.SHIFTMINS=shift.SHIFTMINUTES, 
Tdailyattendance.LATEIN=case when (shift.STARTTIME- Tdailyattendance.INTIME)<0 then ABS(shift.STARTTIME- Tdailyattendance.INTIME)else 0 end, 
Tdailyattendance.LATEOUT= CASE WHEN  TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME>=0 THEN TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME ELSE 0 END , 
Tdailyattendance.OTHOURS=case when (sub.WorkedHrs>shift.SHIFTMINUTES) then (sub.WorkedHrs-shift.SHIFTMINUTES ) else 0  end 
From 
MSHIFT shift,Memployee emp
,(select 
inpunch.EMPLOYEEID,inpunch.ATTENDANCEDATE,sum(outpunch.PUNCHTIME-inpunch.PUNCHTIME) WorkedHrs
from 
TPUNCH inpunch,TPUNCH outpunch,
(
select 
a.EMPLOYEEID,a.ATTENDANCEDATE,a.PUNCHID as InPunchId,MIN(b.Punchid) OutPunchId
from
#TPUNCHFORSAMEANDACROSS a
left outer join #TPUNCHFORSAMEANDACROSS b on(a.EMPLOYEEID=b.EMPLOYEEID and a.ATTENDANCEDATE=b.ATTENDANCEDATE and b.PUNCHSTATUS=1 and a.SLNO<b.SLNO),Memployee emp
where a.PUNCHSTATUS=0
and a.employeeid=emp.employeeid
and emp.PUNCHTYPE in(4)
:innerreplace
and b.punchid is not null
group by a.EMPLOYEEID,a.ATTENDANCEDATE,a.PUNCHID
)c
where inpunch.PUNCHID=c.InPunchId
and outpunch.PUNCHID=c.OutPunchId
group by inpunch.EMPLOYEEID,inpunch.ATTENDANCEDATE)sub 
where 
Tdailyattendance.EMPLOYEEID=emp.employeeid  
and Tdailyattendance.shiftid=shift.shiftid 
and emp.PUNCHTYPE in(4)
and sub.employeeid=emp.employeeid
 :replacefields 
--and Tdailyattendance.employeeid=-1499999975
";
                // Two placeholders are filled: :replacefields with the outer filter and
                // :innerreplace with the punch filter used inside the pairing subquery.
                strarval = new Object[2] { strWhere, strIWhere };
                strarfields = new string[2] { "replacefields", "innerreplace" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                GenericLazyLoadingFrameDAL.Commit();


                #endregion
                #region "Same attendance with punch"

                strWhere = "";
                strIWhere = "";
                // This step handles PUNCHTYPE 5 rows, where a pair of punches may span two
                // attendance dates.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                    // In this step strIWhere gets only the employee condition. The inner pairing
                    // therefore looks across all of the employee's dates, and the date limit comes
                    // from matching sub.InDate with the daily row under strWhere.
                    strIWhere += " and   a.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";

                }

                strquery = "";
                // Pairs are found by PUNCHID order alone, without an attendance-date match.
                // Minutes come from DATEDIFF between full datetimes built as PUNCHDATE plus
                // PUNCHTIME, so an in-punch at 1320 on one day and an out-punch at 360 the next
                // day give 480. The break is taken off only when the sum reaches half the shift
                // plus the break minutes.
                strquery = @"  Update 
Tdailyattendance  
set    
Tdailyattendance.WORKEDHOURS= case when  sub.WorkedHrs>= (shift.SHIFTMINUTES/2+shift.BREAKMINUTES)  then  sub.WorkedHrs-shift.BREAKMINUTES else  sub.WorkedHrs end  , 
Tdailyattendance.EARLYIN=case when(shift.starttime-Tdailyattendance.INTIME)>0 then  (shift.starttime-Tdailyattendance.INTIME) else 0 end , 
Tdailyattendance.EARLYOUT=case when(shift.ENDTIME-Tdailyattendance.OUTTIME)>0 then  (shift.ENDTIME-Tdailyattendance.OUTTIME) else 0 end , 
Tdailyattendance.SHORTHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))>0 then  (shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.EXTRAHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))<0 then  abs(shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.SHIFTMINS=shift.SHIFTMINUTES, 
Tdailyattendance.LATEIN=case when (shift.STARTTIME- Tdailyattendance.INTIME)<0 then ABS(shift.STARTTIME- Tdailyattendance.INTIME)else 0 end, 
Tdailyattendance.LATEOUT= CASE WHEN  TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME>=0 THEN TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME ELSE 0 END , 
Tdailyattendance.OTHOURS=case when (sub.WorkedHrs>shift.SHIFTMINUTES) then (sub.WorkedHrs-shift.SHIFTMINUTES ) else 0  end 
From 
MSHIFT shift,Memployee emp
,(select 
inpunch.EMPLOYEEID,min(inpunch.ATTENDANCEDATE) as InDate ,MAX(outpunch.ATTENDANCEDATE) as OutDate , 
sum(DATEDIFF(minute,(DATEADD(minute,inpunch.PUNCHTIME,inpunch.PUNCHDATE)),(DATEADD(minute,outpunch.PUNCHTIME,outpunch.PUNCHDATE))))  WorkedHrs
from 
TPUNCH inpunch,TPUNCH outpunch,
(
select 
a.EMPLOYEEID,a.PUNCHID as InPunchId,MIN(b.Punchid) OutPunchId
from
TPUNCH a
left outer join TPUNCH b on(a.EMPLOYEEID=b.EMPLOYEEID and b.PUNCHSTATUS=1 and a.PUNCHID<b.PUNCHID),Memployee emp
where a.PUNCHSTATUS=0
and a.employeeid=emp.employeeid
and emp.PUNCHTYPE in(5)
:innerreplace
and b.punchid is not null
group by a.EMPLOYEEID,a.PUNCHID
)c
where inpunch.PUNCHID=c.InPunchId
and outpunch.PUNCHID=c.OutPunchId
group by inpunch.EMPLOYEEID,inpunch.ATTENDANCEDATE)sub 
where 
Tdailyattendance.EMPLOYEEID=emp.employeeid  
and Tdailyattendance.shiftid=shift.shiftid 
and emp.PUNCHTYPE in(5)
and sub.employeeid=emp.employeeid
and sub.InDate=Tdailyattendance.attendancedate
 :replacefields 
--and Tdailyattendance.employeeid=-1499999975
";
                strarval = new Object[2] { strWhere, strIWhere };
                strarfields = new string[2] { "replacefields", "innerreplace" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                GenericLazyLoadingFrameDAL.Commit();


                #endregion
                #endregion
                #region "Flexi Hours"
                // The flexi filters use alias a (TPUNCH) and b (MEMPLOYEE) in strIWhere, because
                // the shift-choice queries use those aliases. strWhere keeps the Tdailyattendance
                // and emp aliases of the recalculation updates.
                strWhere = "";
                strIWhere = "";
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                    strIWhere += " and   a.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                    strIWhere += " and   a.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                        strIWhere += " and   b.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                        strIWhere += " and   b.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                    strIWhere += " and   b.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                #region "Punch"
                // The four statements up to the Commit share this instance because #temp, #Temp2
                // and #temp3 build on one another.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                strquery = "";
                // For employees whose shift pattern has PATTERNTYPE 5, takes the earliest in-punch
                // (PUNCHTYPE 0, PUNCHSTATUS 0) per employee and date. A time slip start replaces
                // it when all in-punches fall on one punch date and the slip starts no later. One
                // row is produced for each shift in the employee's pattern, with that shift's
                // start as a datetime on the attendance date.
                strquery = @"SELECT a.EMPLOYEEID,
a.ATTENDANCEDATE,
 Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when punch.MinPunchdate=punch.MaxPunchdate then  case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end else  a.PUNCHTIME   end    end )                             PunchTime,
 Dateadd(minute, Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when punch.MinPunchdate=punch.MaxPunchdate then  case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end else a.PunchTime end    end ), max(PUNCHDATE)) AS ActualPunchTime,
f.SHIFTId, 
DATEADD(minute,  f.STARTTIME   ,ATTENDANCEDATE)  as ShiftStartTime, 
f.SHIFTMINUTES,f.STARTTIME as StartTime
--drop table #temp
INTO   #temp
FROM   TPUNCH a
outer apply (select top(1) EMPLOYEEID,TIMESLIPSTARTTIME from TTIMESLIP where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=CASt(A.ATTENDANCEDATE AS DATE) )VV
cross apply (select Min(PUNCHDATE)MinPunchdate,Max(PUNCHDATE)MaxPunchdate from TPUNCH where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=CASt(A.ATTENDANCEDATE AS DATE)   AND PUNCHTYPE=0 )punch, 
       MEMPLOYEE b,
       MSHIFTPATTERNDETAIL c,
       MSHIFTPATTERN d,
       MSHIFTPATTERNDAYS e,
        MSHIFTPATTERNDAYS shiftdays, 
       MSHIFT f
WHERE  a.EMPLOYEEID = b.EMPLOYEEID
       AND b.SHIFTPATTERNDETAILID = c.SHIFTPATTERNDETAILID     
       AND d.PATTERNTYPE = 5---Flexi Pattern   
       AND d.SHIFTPATTERNID = e.SHIFTPATTERNID
       and e.SHIFTPATTERNDAYSID=c.SHIFTPATTERNDAYSID 
       and e.SHIFTPATTERNID=shiftdays.SHIFTPATTERNID 
       AND shiftdays.SHIFTID = f.SHIFTID
      -- AND a.EMPLOYEEID = -1500000000
       --AND PUNCHDATE = '2015-05-12'
       AND a.PUNCHTYPE=0
       AND a.PUNCHSTATUS = 0--in Punch Only 
       :replacefields  
     --  and a.employeeid=-1399960648 and a.punchdate='2015-08-10 00:00:00.000'
GROUP  BY a.ATTENDANCEDATE,
          a.EMPLOYEEID,
          f.SHIFTID,
          f.SHIFTId,
          f.STARTTIME,
          f.ENDTIME,
          f.SHIFTMINUTES
";
                // strIWhere, not strWhere, fills :replacefields here, because this query has no
                // Tdailyattendance or emp alias.
                strarval = new Object[1] { strIWhere };
                strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                // FirstDiff is the absolute gap in minutes between the actual first punch and each
                // candidate shift start. For example, a punch at 530 against shifts starting at
                // 480 and 540 gives 50 and 10.
                strquery = @"SELECT attendancedate,Shiftid,Employeeid,StartTime,Abs(Datediff(minute, ActualPunchTime, ShiftstartTime)) AS FirstDiff  
--drop table temp2  
INTO   #Temp2  
FROM   #Temp  
";

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // Keeps only the candidates with the smallest gap per employee and date. When gaps
                // tie, ROW_NUMBER orders them by shift StartTime, so RowID 1 is the
                // earliest-starting shift among the nearest.
                strquery = @"SELECT 
  ROW_NUMBER() OVER ( partition by a.employeeid,a.attendancedate  ORDER BY a.StartTime) AS RowID,
  a.*
    --drop table #temp3
  into #temp3
FROM   #temp2 a,
       (SELECT Min(firstdiff) firstdiff,
               Employeeid,
               attendancedate
        FROM   #temp2
        GROUP  BY Employeeid,
                  attendancedate) sub
WHERE  a.firstdiff = sub.firstdiff
       AND a.Employeeid = sub.Employeeid
       AND a.attendancedate = sub.attendancedate     
      -- and a. employeeid=-1399961310 and a.punchdate='2015-06-01 00:00:00.000'
";
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                // Writes the chosen shift only into daily rows whose SHIFTID is still -1, so a
                // shift already on the row is kept.
                strquery = @"update TDAILYATTENDANCE set 
SHIFTID=sub.shiftid
from
(Select * from #temp3 where rowid=1  )sub 
where TDAILYATTENDANCE.employeeid=sub.employeeid
and TDAILYATTENDANCE.ATTENDANCEDATE=sub.ATTENDANCEDATE and TDAILYATTENDANCE.SHIFTID=-1
";

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();


                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                strquery = "";
                // Recalculates early, late, short, extra and OT minutes for daily rows whose shift
                // belongs to a PATTERNTYPE 5 pattern, using the shift picked above. WORKEDHOURS is
                // not set here, and OTHOURS does not check emp.OTTYPE.
                strquery = @"  Update 
Tdailyattendance  
set    
Tdailyattendance.EARLYIN=case when(shift.starttime-Tdailyattendance.INTIME)>0 then  (shift.starttime-Tdailyattendance.INTIME) else 0 end , 
Tdailyattendance.EARLYOUT=case when(shift.ENDTIME-Tdailyattendance.OUTTIME)>0 then  (shift.ENDTIME-Tdailyattendance.OUTTIME) else 0 end , 
Tdailyattendance.SHORTHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))>0 then  (shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.EXTRAHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))<0 then  abs(shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.SHIFTMINS=shift.SHIFTMINUTES, 
Tdailyattendance.LATEIN=case when (shift.STARTTIME- Tdailyattendance.INTIME)<0 then ABS(shift.STARTTIME- Tdailyattendance.INTIME)else 0 end, 
Tdailyattendance.LATEOUT= CASE WHEN  TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME>=0 THEN TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME ELSE 0 END , 
Tdailyattendance.OTHOURS=case when ((case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)>shift.SHIFTMINUTES) then ((case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)-shift.SHIFTMINUTES ) else 0  end 
From 
Memployee emp,MSHIFT shift,MSHIFTPATTERN d,MSHIFTPATTERNDAYS e 
where 
Tdailyattendance.EMPLOYEEID=emp.employeeid  
AND d.SHIFTPATTERNID = e.SHIFTPATTERNID
and d.PATTERNTYPE = 5---Flexi Pattern  
and shift.shiftid=e.shiftid 
and Tdailyattendance.shiftid=shift.shiftid 
 :replacefields 
--and Tdailyattendance.employeeid=-1499999975
";
                // strWhere is used here because this update joins Tdailyattendance and emp.
                strarval = new Object[1] { strWhere };
                strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Punch out"
                // This second flexi pass picks a shift from the out-punch, for days on which the
                // employee has no in-punch at all.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // The inpunch count keeps only employee dates with zero in-punches (PUNCHTYPE 0,
                // PUNCHSTATUS 0). Each candidate shift's end is placed on the next day when
                // ENDTIME is earlier than STARTTIME. For example, a shift from 1320 to 360 ends at
                // 360 on the day after the attendance date. The time-slip lookup matches on the
                // punch date rather than the attendance date.
                strquery = @"SELECT a.EMPLOYEEID,
a.ATTENDANCEDATE,
Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end    end )                             PunchTime,
Dateadd(minute, Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end    end ), max(PUNCHDATE)) AS ActualPunchTime,
f.SHIFTId, 
DATEADD(minute,  f.ENDTIME   ,case when f.ENDTIME>=f.STARTTIME then   ATTENDANCEDATE else  dateadd(day,1,ATTENDANCEDATE) end)  as ShiftEndTime, 
f.SHIFTMINUTES,f.ENDTIME as EndTime
--drop table #temp
INTO   #temp
FROM   TPUNCH a
outer apply (select top(1) EMPLOYEEID,TIMESLIPSTARTTIME from TTIMESLIP where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=CASt(A.PUNCHDATE AS DATE) )VV
outer apply (select count(PUNCHID) TotalInPunch from TPUNCH WHERE ATTENDANCEDATE=a.ATTENDANCEDATE and PUNCHTYPE=0 and PUNCHSTATUS=0 and EMPLOYEEID=A.EMPLOYEEID  )inpunch,
       MEMPLOYEE b,
       MSHIFTPATTERNDETAIL c,
       MSHIFTPATTERN d,
       MSHIFTPATTERNDAYS e,
        MSHIFTPATTERNDAYS shiftdays, 
       MSHIFT f
WHERE  a.EMPLOYEEID = b.EMPLOYEEID
       AND b.SHIFTPATTERNDETAILID = c.SHIFTPATTERNDETAILID     
       AND d.PATTERNTYPE = 5---Flexi Pattern   
       AND d.SHIFTPATTERNID = e.SHIFTPATTERNID
       and e.SHIFTPATTERNDAYSID=c.SHIFTPATTERNDAYSID 
       and e.SHIFTPATTERNID=shiftdays.SHIFTPATTERNID 
       AND shiftdays.SHIFTID = f.SHIFTID
       AND ISNULL(inpunch.TotalInPunch,0)=0 
      -- AND a.EMPLOYEEID = -1500000000
       --AND PUNCHDATE = '2015-05-12'
       AND a.PUNCHTYPE=0
       AND a.PUNCHSTATUS = 1--OUT Punch Only 
       :replacefields  
     --  and a.employeeid=-1399960648 and a.punchdate='2015-08-10 00:00:00.000'
GROUP  BY a.ATTENDANCEDATE,
          a.EMPLOYEEID,
          f.SHIFTID,
          f.SHIFTId,
          f.STARTTIME,
          f.ENDTIME,
          f.SHIFTMINUTES
";
                strarval = new Object[1] { strIWhere };
                strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                // Same nearest-match scoring as the in-punch pass, measured against the shift end.
                // Ties are ordered by EndTime.
                strquery = @"SELECT attendancedate,Shiftid,Employeeid,EndTime,Abs(Datediff(minute, ActualPunchTime, ShiftEndTime)) AS FirstDiff  
--drop table temp2  
INTO   #Temp2  
FROM   #Temp  
";

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                strquery = @"SELECT 
  ROW_NUMBER() OVER ( partition by a.employeeid,a.attendancedate  ORDER BY a.EndTime) AS RowID,
  a.*
    --drop table #temp3
  into #temp3
FROM   #temp2 a,
       (SELECT Min(firstdiff) firstdiff,
               Employeeid,
               attendancedate
        FROM   #temp2
        GROUP  BY Employeeid,
                  attendancedate) sub
WHERE  a.firstdiff = sub.firstdiff
       AND a.Employeeid = sub.Employeeid
       AND a.attendancedate = sub.attendancedate     
      -- and a. employeeid=-1399961310 and a.punchdate='2015-06-01 00:00:00.000'
";
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                // This update has no SHIFTID = -1 condition, so the chosen shift is written to
                // every matching row of that employee and date, whatever shift it held.
                strquery = @"update TDAILYATTENDANCE set 
SHIFTID=sub.shiftid
from
(Select * from #temp3 where rowid=1  )sub 
where TDAILYATTENDANCE.employeeid=sub.employeeid
and TDAILYATTENDANCE.ATTENDANCEDATE=sub.ATTENDANCEDATE
";

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                strquery = "";
                // Same recalculation as after the in-punch pass, so rows whose shift was just set
                // by the out-punch get matching early, late, short, extra and OT minutes.
                strquery = @"  Update 
Tdailyattendance  
set    
Tdailyattendance.EARLYIN=case when(shift.starttime-Tdailyattendance.INTIME)>0 then  (shift.starttime-Tdailyattendance.INTIME) else 0 end , 
Tdailyattendance.EARLYOUT=case when(shift.ENDTIME-Tdailyattendance.OUTTIME)>0 then  (shift.ENDTIME-Tdailyattendance.OUTTIME) else 0 end , 
Tdailyattendance.SHORTHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))>0 then  (shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.EXTRAHOURS=case when(shift.SHIFTMINUTES- (case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end))<0 then  abs(shift.SHIFTMINUTES-(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)) else 0 end , 
Tdailyattendance.SHIFTMINS=shift.SHIFTMINUTES, 
Tdailyattendance.LATEIN=case when (shift.STARTTIME- Tdailyattendance.INTIME)<0 then ABS(shift.STARTTIME- Tdailyattendance.INTIME)else 0 end, 
Tdailyattendance.LATEOUT= CASE WHEN  TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME>=0 THEN TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME ELSE 0 END , 
Tdailyattendance.OTHOURS=case when ((case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)>shift.SHIFTMINUTES) then ((case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)-shift.SHIFTMINUTES ) else 0  end 
From 
Memployee emp,MSHIFT shift,MSHIFTPATTERN d,MSHIFTPATTERNDAYS e 
where 
Tdailyattendance.EMPLOYEEID=emp.employeeid  
AND d.SHIFTPATTERNID = e.SHIFTPATTERNID
and d.PATTERNTYPE = 5---Flexi Pattern  
and shift.shiftid=e.shiftid 
and Tdailyattendance.shiftid=shift.shiftid 
 :replacefields 
--and Tdailyattendance.employeeid=-1499999975
";
                strarval = new Object[1] { strWhere };
                strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion
                #endregion

                #region "Business"

                #region "Time slip hours"
                // From here on the date is written as dd-MMM-yyyy with the invariant culture. That
                // keeps English month abbreviations whatever the server culture is.
                strIWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strIWhere += " and  TDAILYATTENDANCE.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    // The employee and shift conditions point at the EMP alias. The update joins
                    // MEMPLOYEE as EMP after the time-slip subquery.
                    strIWhere += " and   EMP.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strIWhere += " and   EMP.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strIWhere += " and   EMP.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strIWhere += " and   EMP.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }
                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strIWhere += " and   EMP.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strIWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }
                strquery = "";
                // The field names and values are matched by position. :attedancedate receives the
                // formatted date and :innerreplace the filter text.
                strarfields = new string[3] { "attedancedate", "innerreplace", "ouid" };
                strarval = new Object[3] { strAttendanceDate, strIWhere, LoginDTO.WorkOUId };
                // Sums approved time slips (STATUS 1) per employee, date and MMDETAILID: TYPE 0
                // durations go to BUSHOURS and TYPE 1 to PERHOURS. A slip counts only when the day
                // has no punch times (INTIME and OUTTIME both 0) or when the slip starts before
                // INTIME. For example, with INTIME 600, a 60-minute TYPE 0 slip from 540 adds 60,
                // while the same slip from 660 adds nothing.
                strquery = @"UPDATE 
TDAILYATTENDANCE 
SET
BUSHOURS=SUB.BUSHOURS,
PERHOURS=SUB.PERHOURS
FROM
(SELECT TTIMESLIP.EMPLOYEEID,
       TTIMESLIP.ATTENDANCEDATE,TTIMESLIP.MMDETAILID,
       SUM(Isnull(CASE
                WHEN TTIMESLIP.TYPE = 0 THEN TTIMESLIP.DURATION--OFFICAL
              END, 0)) AS BUSHOURS,
       SUM(Isnull(CASE
                WHEN TTIMESLIP.TYPE = 1 THEN TTIMESLIP.DURATION--PERSONAL
              END, 0)) AS PERHOURS
FROM   TTIMESLIP,TDAILYATTENDANCE  WHERE (':attedancedate'='' OR TTIMESLIP.ATTENDANCEDATE=':attedancedate') AND TTIMESLIP.STATUS=1
 AND TTIMESLIP.ATTENDANCEDATE = TDAILYATTENDANCE.ATTENDANCEDATE  AND TTIMESLIP.EMPLOYEEID = TDAILYATTENDANCE.EMPLOYEEID
 AND ( ( TDAILYATTENDANCE.INTIME = 0 AND TDAILYATTENDANCE.OUTTIME = 0 ) OR ( TTIMESLIP.FROMTIME < TDAILYATTENDANCE.INTIME ) )
 group by TTIMESLIP.EMPLOYEEID,TTIMESLIP.ATTENDANCEDATE,TTIMESLIP.MMDETAILID )SUB,MEMPLOYEE EMP
WHERE TDAILYATTENDANCE.EMPLOYEEID=SUB.EMPLOYEEID
AND   TDAILYATTENDANCE.ATTENDANCEDATE=SUB.ATTENDANCEDATE
--AND   TDAILYATTENDANCE.MMDETAILID=SUB.MMDETAILID
 :innerreplace
AND   TDAILYATTENDANCE.EMPLOYEEID=EMP.EMPLOYEEID
";
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Leave business hours"
                // The leave filters use alias A, which is MEMPLOYEE in the update below, except
                // for the date, which is matched on TDAILYATTENDANCE.
                strIWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strIWhere += " and  TDAILYATTENDANCE.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strIWhere += " and   A.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strIWhere += " and   A.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strIWhere += " and   A.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strIWhere += " and   A.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }
                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strIWhere += " and   A.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strIWhere += " and   A.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }
                strquery = "";
                // Runs once for each leave day type 0, 1 and 2 (full, first half, second half).
                // Each run adds that portion of shift minutes of working-day leave (LEAVETYPE 0)
                // to BUSHOURS. A half that crosses midnight wraps: start 1320, first-half end 60
                // gives -1260 + 1440 = 180. When both half-leave ids are working-day leave, the
                // whole SHIFTMINUTES is added instead, once: the second-half run adds nothing.
                for (int intDayType = 0; intDayType < 3; intDayType++)
                {
                    // :daytype is filled with the loop counter, so each run picks only leave
                    // detail rows of that day type. FH and SH join the row's first-half and
                    // second-half leave ids to MLEAVE, so only rows whose half ids exist in MLEAVE
                    // are updated. The sum adds to the existing BUSHOURS, so the time slip step
                    // must run first.
                    strquery = @"UPDATE TDAILYATTENDANCE
SET    BUSHOURS =BUSHOURS+CASE WHEN ((FH.LEAVETYPE=0  and FH.LEAVEID<>-1)  AND (SH.LEAVETYPE=0 and SH.LEAVEID<>-1)) THEN CASE SUB.DAYTYPE WHEN 'SH' THEN 0 ELSE B.SHIFTMINUTES END ELSE CASE SUB.DAYTYPE
                    WHEN 'FULLDAY' THEN B.SHIFTMINUTES
                    WHEN 'FH' THEN CASE WHEN  B.FIRSTHALFENDTIME - B.STARTTIME<0 THEN B.FIRSTHALFENDTIME - B.STARTTIME+1440 ELSE  B.FIRSTHALFENDTIME - B.STARTTIME END
                    ELSE CASE WHEN B.ENDTIME - B.SECONDHALFSTARTTIME<0 THEN B.ENDTIME - B.SECONDHALFSTARTTIME+1440 ELSE B.ENDTIME - B.SECONDHALFSTARTTIME END
                  END END
FROM   MEMPLOYEE A,
       MSHIFT B,
       (SELECT B.EMPLOYEEID,
               B.LEAVEDATE,
               B.MMDETAILID,
               CASE B.DAYTYPE
                 WHEN 0 THEN 'FULLDAY'
                 WHEN 1 THEN 'FH'
                 ELSE 'SH'
               END AS DAYTYPE
        FROM   TLEAVE A,
               TLEAVEDETAIL B,
               MBIZTRANSACTIONTYPE C,
               MLEAVE D
        WHERE  A.LEAVEID = B.LEAVEID
               AND A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID
               AND C.BIZTRANSACTIONCLASSID = -1399999955--LEAVEREQUEST
               AND B.LEAVETYPEID = D.LEAVEID
               AND D.LEAVETYPE in( 0)--Only Working Day Leave PER HOURS TO UPDATE..As Per Kumar Sir Paid Leave should not update on 20 Aug 2022 for Redmine [DEVUSER - Task #36330] 
               AND B.DAYTYPE=:daytype
               AND A.STATUS=1
       )SUB,MLEAVE FH, MLEAVE SH
WHERE  TDAILYATTENDANCE.EMPLOYEEID = SUB.EMPLOYEEID
       AND TDAILYATTENDANCE.ATTENDANCEDATE = SUB.LEAVEDATE
       AND TDAILYATTENDANCE.EMPLOYEEID = A.EMPLOYEEID
      -- AND TDAILYATTENDANCE.MMDETAILID= SUB.MMDETAILID
       AND TDAILYATTENDANCE.FIRSTHALFLEAVEID=FH.LEAVEID AND TDAILYATTENDANCE.SECONDHALFLEAVEID=SH.LEAVEID
      :innerreplace
       AND TDAILYATTENDANCE.SHIFTID = B.SHIFTID AND (':attedancedate'='' OR TDAILYATTENDANCE.ATTENDANCEDATE=':attedancedate')
";
                    strarfields = new string[4] { "attedancedate", "innerreplace", "ouid", "daytype" };
                    // The counter is passed as an int, so :daytype becomes 0, 1 or 2 in the SQL
                    // text.
                    strarval = new Object[4] { strAttendanceDate, strIWhere, LoginDTO.WorkOUId, intDayType };
                    strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                    GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                }
                // One Commit covers all three runs of the loop.
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Business punch worked hours"
                // Both filter strings get the same conditions here through TDAILYATTENDANCE and
                // emp, written again in yyyy/MM/dd format.
                strWhere = "";
                strIWhere = "";
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   TDAILYATTENDANCE.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                    strIWhere += " and   TDAILYATTENDANCE.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   TDAILYATTENDANCE.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                    strIWhere += " and   TDAILYATTENDANCE.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {

                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                        strIWhere += " and   emp.WorkOUID<>-1 \r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                        strIWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                    strIWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                    strIWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Builds #PUNCH with the first and last punch of each employee and date as full
                // datetimes. When an adjustment detail row exists for that employee and date, its
                // INTIME on PUNCHINDATE and OUTTIME on PUNCHOUTDATE are used instead. Because
                // ADJUSTMENTDETAILID is in the GROUP BY, each adjustment row makes its own #PUNCH
                // row.
                strquery = @"select
                a.EMPLOYEEID,a.ATTENDANCEDATE,
                case when b.ADJUSTMENTDETAILID is null then MIn(DATEADD(minute, a.punchtime, a.punchdate))else  MIn(DATEADD(minute, b.INTIME,cast(B.PUNCHINDATE as datetime)))   end Inpunch,
                case when b.ADJUSTMENTDETAILID is null then MAX(DATEADD(minute, a.punchtime, a.punchdate))else  max(DATEADD(minute, b.OUTTIME,cast(B.PUNCHOUTDATE as datetime))) end OutPunch
                into #PUNCH
                from
                TPUNCH a
                outer apply(select* from Tadjustmentdetail b where a.employeeid= b.employeeid and a.attendancedate= b.attendancedate)b
                where 1=1
                --and a.EMPLOYEEID=-1499999997
                and a.ATTENDANCEDATE >= ':fromattendancedate'
                and a.ATTENDANCEDATE <= ':toattendancedate'
                and a.EMPLOYEEID=case when :employeeid=-1 then a.EMPLOYEEID else :employeeid end
                group by a.EMPLOYEEID, a.ATTENDANCEDATE, b.ADJUSTMENTDETAILID";
                // The from and to bounds get the same date, so the range covers that one day. When
                // no date was given, both placeholders get whatever strAttendanceDate holds.
                strquery = strquery.Replace(":fromattendancedate", strAttendanceDate);
                strquery = strquery.Replace(":toattendancedate", strAttendanceDate);
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    // With no employee filter, :employeeid becomes -1, and the CASE then compares
                    // EMPLOYEEID with itself, which matches every employee.
                    strquery = strquery.Replace(":employeeid", DailyAttendanceFilterDTO.EmployeeId.ToString());

                }
                else
                {
                    strquery = strquery.Replace(":employeeid", "-1");

                }


                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // #MSHIFT copies MSHIFT and moves shift times onto a single minute line for the
                // attendance date. PUNCHTOATTENDANCETYPE 0 pushes an end earlier than its start to
                // the next day (shift 1320–360 becomes 1320–1800). Type 1 adds 1440 to both times
                // and type 2 subtracts 1440. #punch2 then keeps raw punches when WORKTIMEMETHOD is
                // 0. Otherwise it clamps the in-punch up to the shift start and the out-punch down
                // to the shift end.
                strquery = @"
             SELECT * into #MSHIFT FROM MSHIFT where 1=1

             UPDATE  #MSHIFT SET ENDTIME=CASE WHEN ENDTIME<STARTTIME THEN ENDTIME+1440 ELSE ENDTIME END where PUNCHTOATTENDANCETYPE=0--Current Day
             UPDATE  #MSHIFT SET STARTTIME=STARTTIME+1440,ENDTIME=ENDTIME+1440 where PUNCHTOATTENDANCETYPE=1--Previous Day
             UPDATE  #MSHIFT SET STARTTIME=STARTTIME-1440,ENDTIME=ENDTIME-1440 where PUNCHTOATTENDANCETYPE=2--Next Day

             select
             TDAILYATTENDANCE.DAILYATTENDANCEID,TDAILYATTENDANCE.EMPLOYEEID,
             case when shift.WORKTIMEMETHOD=0 --punch based
             then
              b.Inpunch
             else 
              case when b.Inpunch<DATEADD(MINUTE, shift.STARTTIME, b.attendancedate) then  DATEADD(MINUTE, shift.STARTTIME, b.attendancedate)  else b.Inpunch end


             end  as INTIME,

              case when shift.WORKTIMEMETHOD= 0--punch based
             then
              b.OutPunch
             else 
              case when b.OutPunch>DATEADD(MINUTE, shift.ENDTIME, b.attendancedate) then  DATEADD(MINUTE, shift.ENDTIME, b.attendancedate)  else b.OutPunch end


             end  as Outtime

             into #punch2
             from
             TDAILYATTENDANCE,#PUNCH b,MEMPLOYEE emp,#MSHIFT shift
             where 1=1
             and TDAILYATTENDANCE.ATTENDANCEDATE= b.ATTENDANCEDATE
             and TDAILYATTENDANCE.EMPLOYEEID= b.EMPLOYEEID
             and TDAILYATTENDANCE.EMPLOYEEID= emp.EMPLOYEEID           
             and TDAILYATTENDANCE.SHIFTID= shift.SHIFTID
             :replacefields";

                strarval = new Object[1] { strWhere };
                strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // WORKEDHOURS is the minutes between the clamped in and out times, minus
                // BREAKMINUTES when it reaches half the shift plus the break, and 0 when negative.
                // For example, punches 520 and 1100 on a 540–1080 shift clamp to 540 minutes, and
                // with a 60-minute break on a 480-minute shift, 540 ≥ 300, so 480 is stored.
                strquery = @"Update
        Tdailyattendance
        set
        Tdailyattendance.WORKEDHOURS=case when DATEDIFF(minute, b.INTIME, b.Outtime)>=(shift.SHIFTMINUTES/2+shift.BREAKMINUTES) then DATEDIFF(minute, b.INTIME, b.Outtime) -shift.BREAKMINUTES else case when DATEDIFF(minute, b.INTIME, b.Outtime)<0 then 0 else DATEDIFF(minute, b.INTIME, b.Outtime) end end


         from  #punch2 b ,#MSHIFT shift
         WHERE Tdailyattendance.DAILYATTENDANCEID=b.DAILYATTENDANCEID
         and Tdailyattendance.SHIFTID=shift.SHIFTID";
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                // This Commit ends the instance that owns #PUNCH, #MSHIFT and #punch2.
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Firsthalf and second half leaveid"
                strIWhere = "";
                strWhere = "";

                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   TDAILYATTENDANCE.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   EMP.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";

                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                strquery = "";
                // Clears both half-day leave ids on rows with ISMANUALDAYTYPE 1, so a leave that
                // no longer applies does not leave an old id behind before the two updates below
                // set them again.
                strquery = @"  UPDATE TDAILYATTENDANCE
SET    FIRSTHALFLEAVEID = -1, SECONDHALFLEAVEID=-1
        from MEMPLOYEE emp
WHERE  1=1
        AND TDAILYATTENDANCE.EMPLOYEEID=emp.EMPLOYEEID AND ISMANUALDAYTYPE=1
       :replacefields
";
                // A plain Replace fills the placeholder because this text has only :replacefields.
                strquery = strquery.Replace(":replacefields", strWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                strIWhere = "";
                strWhere = "";
                // The first-half and second-half updates share this instance and are committed
                // together after both run.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                #region "firsthalf leave"

                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    // Leave filters point at the leave detail alias B and at EMP inside the
                    // subquery, so they limit which leave rows are read.
                    strIWhere += " and   B.LEAVEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strIWhere += " and   EMP.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    // Only the shift condition goes into strWhere, because it applies to the outer
                    // TDAILYATTENDANCE row rather than to the leave subquery.
                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strIWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strIWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strIWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strIWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";

                }
                strarfields = new string[3] { "replacefields", "innerreplace", "ouid" };
                strarval = new Object[3] { strWhere, strIWhere, LoginDTO.WorkOUId };
                strquery = "";
                // Sets FIRSTHALFLEAVEID from approved leave detail rows (a.Status 1) with DAYTYPE
                // 1 on the same employee and date. If several leave types match one day, the
                // UPDATE...FROM takes one of them and the choice is not defined.
                strquery = @"  UPDATE TDAILYATTENDANCE
SET    FIRSTHALFLEAVEID = SUB.LEAVETYPEID
FROM  (SELECT B.EMPLOYEEID,
             b.LEAVETYPEID,
             b.MMDETAILID,
             B.LEAVEDATE,
             c.LEAVECODE,
            c.LEAVENAME,
            Sum(b.NUMBEROFDAYS) AS NUMBEROFDAYS,
           c.LEAVETYPE
   FROM   tLEAVE A,
         tLEAVEdETAIL B,
        MbiztransactionType biztype,
       MLEAVE c,
      MEMPLOYEE EMP
 WHERE  A.LEAVEID = B.LEAVEID
       AND A.BIZTRANSACTIONTYPEID = biztype.BIZTRANSACTIONTYPEID
       AND b.LEAVETYPEID = c.LeaveId
       AND b.EMPLOYEEID = EMP.EMPLOYEEID
       AND biztype.BIZTRANSACTIONCLASSID = -1399999955
       AND a.Status = 1
       AND b.DAYTYPE = 1--First half
       :innerreplace 
       GROUP  BY B.EMPLOYEEID,
         b.LEAVETYPEID,
         B.LEAVEDATE,
         c.LEAVECODE,
        c.LEAVENAME,
        c.LEAVETYPE,b.MMDETAILID) SUB
        WHERE  1 = 1
       AND TDAILYATTENDANCE.EMPLOYEEID = SUB.EMPLOYEEID
       --AND TDAILYATTENDANCE.MMDETAILID = SUB.MMDETAILID
       AND TDAILYATTENDANCE.ATTENDANCEDATE = SUB.LEAVEDATE AND ISMANUALDAYTYPE=1
       :replacefields
";
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                #endregion

                #region "second half leave"
                strquery = "";
                // Same as the first-half update but for DAYTYPE 2 rows, writing SECONDHALFLEAVEID.
                strquery = @"  UPDATE TDAILYATTENDANCE
SET    SECONDHALFLEAVEID = SUB.LEAVETYPEID
FROM  (SELECT B.EMPLOYEEID,
             b.LEAVETYPEID,
             b.MMDETAILID,
            B.LEAVEDATE,
             c.LEAVECODE,
            c.LEAVENAME,
            Sum(b.NUMBEROFDAYS) AS NUMBEROFDAYS,
           c.LEAVETYPE
   FROM   tLEAVE A,
         tLEAVEdETAIL B,
        MbiztransactionType biztype,
       MLEAVE c,
      MEMPLOYEE EMP
 WHERE  A.LEAVEID = B.LEAVEID
       AND A.BIZTRANSACTIONTYPEID = biztype.BIZTRANSACTIONTYPEID
       AND b.LEAVETYPEID = c.LeaveId
       AND b.EMPLOYEEID = EMP.EMPLOYEEID
       AND biztype.BIZTRANSACTIONCLASSID = -1399999955
       AND a.Status = 1
       AND b.DAYTYPE = 2--Second half
       :innerreplace 
       GROUP  BY B.EMPLOYEEID,
         b.LEAVETYPEID,
         B.LEAVEDATE,
         c.LEAVECODE,
        c.LEAVENAME,
        c.LEAVETYPE,b.MMDETAILID) SUB
        WHERE  1 = 1
       AND TDAILYATTENDANCE.EMPLOYEEID = SUB.EMPLOYEEID
       --AND TDAILYATTENDANCE.MMDETAILID = SUB.MMDETAILID
       AND TDAILYATTENDANCE.ATTENDANCEDATE = SUB.LEAVEDATE AND ISMANUALDAYTYPE=1
       :replacefields
";
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                #endregion

                // One Commit covers the first-half and second-half updates together.
                GenericLazyLoadingFrameDAL.Commit();


                strIWhere = "";
                strWhere = "";
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   TDAILYATTENDANCE.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   EMP.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                strquery = "";
                // When both half ids are set, DAYTYPE is derived from the pair of MLEAVE.LEAVETYPE
                // values and LEAVEID is reset to -1. Both 1 gives 14; 1 and 2 gives 10; 0 and 1
                // gives 5; 0 and 2 gives 1; both 0 gives 0; any other pair gives 8. The order of
                // the halves does not matter. For example, a first half of type 2 and a second
                // half of type 0 gives 1.
                strquery = @" UPDATE TDAILYATTENDANCE
SET    DAYTYPE = CASE WHEN (FIRSTHALF.LEAVETYPE=1 AND SECONDHALF.LEAVETYPE=1) THEN 14 else  CASE WHEN ( (FIRSTHALF.LEAVETYPE=1 AND SECONDHALF.LEAVETYPE=2) or  (FIRSTHALF.LEAVETYPE=2 AND SECONDHALF.LEAVETYPE=1)) then 10 else  CASE WHEN ( (FIRSTHALF.LEAVETYPE=0 AND SECONDHALF.LEAVETYPE=1) or  (FIRSTHALF.LEAVETYPE=1 AND SECONDHALF.LEAVETYPE=0)) then 5 else CASE WHEN ( (FIRSTHALF.LEAVETYPE=0 AND SECONDHALF.LEAVETYPE=2) or  (FIRSTHALF.LEAVETYPE=2 AND SECONDHALF.LEAVETYPE=0)) then 1 else  CASE WHEN ( (FIRSTHALF.LEAVETYPE=0 AND SECONDHALF.LEAVETYPE=0)) then 0 else 8 end end  end  end  end ,
       LEAVEID = -1
        from MEMPLOYEE emp,MLEAVE FIRSTHALF ,MLEAVE SECONDHALF 
WHERE  1=1
        AND TDAILYATTENDANCE.EMPLOYEEID=emp.EMPLOYEEID
        AND FIRSTHALFLEAVEID <> -1
        AND SECONDHALFLEAVEID <> -1 AND ISMANUALDAYTYPE=1
        AND FIRSTHALFLEAVEID=FIRSTHALF.LEAVEID
        AND SECONDHALFLEAVEID=SECONDHALF.LEAVEID
       :replacefields
";
                // Rows with ISMANUALDAYTYPE 0 are left alone here, as in the other day-type
                // updates.
                strquery = strquery.Replace(":replacefields", strWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();


                #endregion

                #region "Half Absent"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and  a.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   d.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   d.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                strquery = "";
                // For PUNCHTYPE 1 or 4 rows already at DAYTYPE 5 or 10, the total of WORKEDHOURS +
                // PERHOURS + BUSHOURS picks the half-day code. Below HALFDAYMINUTES it gives 10,
                // otherwise 5. Rows at or above FULLDAYMINUTES are not touched. For example, with
                // half 240 and full 480, a total of 200 gives 10, 300 gives 5 and 500 leaves the
                // row as it was. The join to MOULEVELSETTING keeps only employees whose work OU
                // has a setting row.
                strquery = @"     UPDATE TDAILYATTENDANCE
SET    DAYTYPE = sub.DayType
FROM   (SELECT a.DAILYATTENDANCEID,
               a.WORKEDHOURS + a.PERHOURS + a.BUSHOURS AS TotalHours,
               b.HALFDAYMINUTES,
               CASE
                 WHEN ( a.WORKEDHOURS + a.PERHOURS + a.BUSHOURS ) < b.HALFDAYMINUTES THEN 10
                 ELSE 5
               END                                     AS DayType
        FROM   TDAILYATTENDANCE a,
               MSHIFT b,
               MOULEVELSETTING c,
               MEMPLOYEE d
        WHERE  a.SHIFTID = b.SHIFTID      
               AND b.FULLDAYMINUTES > 0
               AND b.HALFDAYMINUTES > 0
               AND a.EMPLOYEEID = d.EMPLOYEEID       
               AND d.PUNCHTYPE IN ( 1,4 )
               AND c.OUID = d.WORKOUID
               AND a.DAYTYPe IN( 5, 10 )--5.HALFLEAVE 10 Half Leave Half Absent
               AND ( a.WORKEDHOURS + a.PERHOURS + a.BUSHOURS ) < b.FULLDAYMINUTES
               :innerreplace
               )sub
WHERE  1 = 1 
      AND TDAILYATTENDANCE.DAILYATTENDANCEID = sub.DAILYATTENDANCEID 
";

                // Only :innerreplace appears in this query text. The other two pairs are passed
                // along in the same shape as in the neighbouring steps.
                strarval = new Object[3] { strAttendanceDate, strWhere, LoginDTO.WorkOUId };
                strarfields = new string[3] { "attedancedate", "innerreplace", "ouid" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();

                #endregion

                #region "Absent"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and  a.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   d.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   d.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                strquery = "";
                // For PUNCHTYPE 1 rows, the day type comes from the total hours plus the shift
                // GRACEMINUTES. Below HALFDAYMINUTES it gives 8, unless PREVIOUSDAYTYPE is 2 or 9,
                // which is kept. Below FULLDAYMINUTES it gives 1; when PREVIOUSDAYTYPE is 6 and a
                // leave is set, leave type 1 gives 10 and type 2 gives 11. Otherwise it gives 6
                // when PREVIOUSDAYTYPE is 6, else 0. With grace 10, half 240 and full 480, a total
                // of 235 becomes 245 and gives 1. LEAVEID takes ABSENTLEAVEID only for new types 1
                // or 8 and only if it was -1.
                strquery = @" UPDATE TDAILYATTENDANCE
 SET    DAYTYPE =case when TDAILYATTENDANCE.ISMANUALDAYTYPE=0 then TDAILYATTENDANCE.DAYTYPE else  SUB.DAYTYPE end,
 LeaveId=case when TDAILYATTENDANCE.ISMANUALDAYTYPE=0 then TDAILYATTENDANCE.LEAVEID   else   case when SUB.DAYTYPE in(1,8) then CASE WHEN TDAILYATTENDANCE.LEAVEID=-1 THEN  sub.ABSENTLEAVEID ELSE  TDAILYATTENDANCE.LEAVEID END else TDAILYATTENDANCE.LEAVEID end end
FROM   (SELECT a.DAILYATTENDANCEID,
               b.FULLDAYMINUTES,
               b.HALFDAYMINUTES,
               a.INTIME,
               a.OUTTIME,
               b.ENDTIME,
               C.ABSENTLEAVEID,
               a.WORKEDHOURS+a.PERHOURS+a.BUSHOURS AS Duration,
               CASE
                 WHEN ( 
                           a.WORKEDHOURS+a.PERHOURS+a.BUSHOURS+b.GRACEMINUTES ) < b.HALFDAYMINUTES THEN CASE WHEN  a.PREVIOUSDAYTYPE NOT in(2,9) THEN 8 ELSE a.PREVIOUSDAYTYPE END--Absent
                 ELSE
                   CASE
                     WHEN ( a.WORKEDHOURS+a.PERHOURS+a.BUSHOURS+b.GRACEMINUTES ) >= b.HALFDAYMINUTES
                          AND (a.WORKEDHOURS+a.PERHOURS+a.BUSHOURS+b.GRACEMINUTES ) < b.FULLDAYMINUTES THEN case when a.PREVIOUSDAYTYPE in(6) then case when a.leaveid=-1 then 1 else  case LEVTYPE.LEAVETYPE WHEN 1 THEN 10 WHEN 2 THEN 11 ELSE 1 END end else  1 end --Half day 
                     ELSE case when a.PREVIOUSDAYTYPE in(6)  then 6 else 0 end --full day 
                   END
               END AS DayType
        FROM   TDAILYATTENDANCE a,
               MSHIFT b,
               MOULEVELSETTING c,
               MEMPLOYEE d, MLEAVE LEVTYPE
        WHERE  a.SHIFTID = b.SHIFTID
               --AND a.ATTENDANCEDATE = ':attedancedate'
               and b.FULLDAYMINUTES>0 and b.HALFDAYMINUTES>0
               and a.EMPLOYEEID=d.EMPLOYEEID
               and a.LEAVEID=LEVTYPE.LEAVEID
               :innerreplace
               and (a.DAYTYPE in(0,2,6,9,8)  or LEVTYPE.LEAVETYPE=0) --Full day ,Week off,Holiday Compensatory working
               and d.PUNCHTYPE  in (1)
               and c.OUID=case when :ouid=-2100000000 then c.ouid else :ouid end
               AND case when ':attedancedate'=cast(getdate() as date) then  case when Datediff(MINUTE, CAST(getdate() as DATE), Getdate())-b.endtime<0 then 0 else case when b.endtime>b.starttime then 1 else 0  end  end  else case when ':attedancedate'> cast(getdate() as date) then 0 else 1   end  end =1)SUB
WHERE  SUB.DAILYATTENDANCEID = TDAILYATTENDANCE.DAILYATTENDANCEID 
";

                strarval = new Object[3] { strAttendanceDate, strWhere, LoginDTO.WorkOUId };
                strarfields = new string[3] { "attedancedate", "innerreplace", "ouid" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Book Hours"

                strWhere = "";
                strIWhere = "";
                strLeaveWhere = "";
                // A new instance holds all the temp tables of this step (#punchlogic, #TTIMESLIP,
                // #temptimeslipIn and Out, #tleavedetail, #latein, #earlyout, #MSHIFT) until the
                // Commit at the end.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and  b.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                    // strIWhere bounds time slips by date from both sides with the same value,
                    // giving a one-day range. strLeaveWhere does the same for leave dates.
                    strIWhere += " and   a.ATTENDANCEDATE>='" + strAttendanceDate + "'\r\n";
                    strIWhere += " and   a.ATTENDANCEDATE<='" + strAttendanceDate + "'\r\n";
                    strLeaveWhere += " and   a.LeaveDate>='" + strAttendanceDate + "'\r\n";
                    strLeaveWhere += " and   a.LeaveDate<='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   d.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   d.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                strquery = "";
                // #punchlogic is built in the same way as #PUNCH in the business punch step, with
                // an adjustment detail replacing raw punches when present. It is rebuilt here
                // because that earlier temp table belonged to an instance that has already been
                // committed.
                strquery = @"select
                a.EMPLOYEEID,a.ATTENDANCEDATE,
                case when b.ADJUSTMENTDETAILID is null then MIn(DATEADD(minute, a.punchtime, a.punchdate))else  MIn(DATEADD(minute, b.INTIME,cast(B.PUNCHINDATE as datetime)))   end Inpunch,
                case when b.ADJUSTMENTDETAILID is null then MAX(DATEADD(minute, a.punchtime, a.punchdate))else  max(DATEADD(minute, b.OUTTIME,cast(B.PUNCHOUTDATE as datetime)))  end OutPunch
                into #punchlogic
                from
                TPUNCH a
                outer apply(select* from Tadjustmentdetail b where a.employeeid= b.employeeid and a.attendancedate= b.attendancedate)b
                where 1=1
                --and a.EMPLOYEEID=-1499999997
                and a.ATTENDANCEDATE >= ':fromattendancedate'
                and a.ATTENDANCEDATE <= ':toattendancedate'
                and a.EMPLOYEEID=case when :employeeid=-1 then a.EMPLOYEEID else :employeeid end
                group by a.EMPLOYEEID, a.ATTENDANCEDATE, b.ADJUSTMENTDETAILID";

                strquery = strquery.Replace(":fromattendancedate", strAttendanceDate);
                strquery = strquery.Replace(":toattendancedate", strAttendanceDate);
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strquery = strquery.Replace(":employeeid", DailyAttendanceFilterDTO.EmployeeId.ToString());

                }
                else
                {
                    strquery = strquery.Replace(":employeeid", "-1");

                }


                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);


                // #TTIMESLIP copies the day's slips and moves FROMTIME and TOTIME onto the shift's
                // minute line using the same PUNCHTOATTENDANCETYPE rules as #MSHIFT. For example,
                // on a type 0 shift from 1320 to 360, a slip at 120 is outside 1320–1439, and
                // because the end is before the start it becomes 1560.
                strquery = @"select * into  #TTIMESLIP from TTIMESLIP where 1=1 and ATTENDANCEDATE>=':fromattendancedate' and Attendancedate<=':toattendancedate'   

              update 
               #ttimeslip
              set
                        FROMTIME=SUB.CalcFromTime,
                        Totime=SUB.CalcToTime
                        from 
                        (

                        select a.timeslipid , a.FROMTIME,a.totime,
                        case c.PUNCHTOATTENDANCETYPE
                        when 0  then case when a.FROMTIME between c.STARTTIME and 1439 then a.FROMTIME Else CASE WHEN C.ENDTIME<C.STARTTIME THEN  a.FROMTIME+1440 ELSE  a.FROMTIME END end
                        when 1  then case when a.FROMTIME between c.STARTTIME and 1439 then a.FROMTIME+1440 Else a.FROMTIME end
                        when 2  then case when a.FROMTIME between c.STARTTIME and 1439 then a.FROMTIME-1440 Else a.FROMTIME end
 
                        END CalcFromTime,
                        case c.PUNCHTOATTENDANCETYPE
                        when 0  then case when a.TOTIME between c.STARTTIME and 1439 then a.TOTIME Else CASE WHEN C.ENDTIME<C.STARTTIME THEN  a.TOTIME+1440 ELSE  a.TOTIME END end
                        when 1  then case when a.TOTIME between c.STARTTIME and 1439 then a.TOTIME+1440 Else a.TOTIME end
                        when 2  then case when a.TOTIME between c.STARTTIME and 1439 then a.TOTIME-1440 Else a.TOTIME end
 
 
                        END CalcToTime

                        from #ttimeslip a, TDAILYATTENDANCE b,MSHIFT c 


                        where 1=1
                        and a.ATTENDANCEDATE=b.ATTENDANCEDATE 
                        and a.EMPLOYEEID=b.EMPLOYEEID
                        and b.SHIFTID=c.SHIFTID
                        ) SUB 
               WHERE 1=1
                 AND #ttimeslip.timeslipid=SUB.timeslipid
        
           ";
                strquery = strquery.Replace(":fromattendancedate", strAttendanceDate);
                strquery = strquery.Replace(":toattendancedate", strAttendanceDate);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // Collects approved slips that start at or before the in-punch, numbered per
                // employee from the latest start down.
                strquery = @"   SELECT a.TIMESLIPID,
  Row_number() OVER(partition BY a.EMPLOYEEID ORDER BY a.employeeid, a.TIMESLIPSTARTTIME desc)   StartTimeSlno,b.DailyAttendanceId
  into #temptimeslipIn
FROM   #TTIMESLIP a, TDAILYATTENDANCE b,#punchlogic punch
  WHERE 1=1
 AND a.STATUS = 1  
 and a.ATTENDANCEDATE=b.ATTENDANCEDATE
 and a.EMPLOYEEID=b.EMPLOYEEID
 and dateadd(minute,a.TIMESLIPSTARTTIME,a.ATTENDANCEDATE)<=punch.Inpunch
 and a.EMPLOYEEID =punch.employeeid
 and a.ATTENDANCEDATE=punch.ATTENDANCEDATE
:temptimeslipreplace
";
                strquery = strquery.Replace(":temptimeslipreplace", strIWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // Collects approved slips that end at or after the out-punch, numbered per
                // employee from the latest end down.
                strquery = @"   SELECT a.TIMESLIPID,
  Row_number() OVER(partition BY a.EMPLOYEEID ORDER BY a.employeeid, a.TIMESLIPENDTIME desc)   EndTimeSLno,b.DailyAttendanceId
  into #temptimeslipOut
FROM   #TTIMESLIP a, TDAILYATTENDANCE b,#punchlogic punch
  WHERE 1=1
 AND a.STATUS = 1  
 and a.ATTENDANCEDATE=b.ATTENDANCEDATE
 and a.EMPLOYEEID=b.EMPLOYEEID
  and  dateadd(minute,a.TIMESLIPENDTIME,a.ATTENDANCEDATE)>=punch.OutPunch
 and a.EMPLOYEEID =punch.employeeid
 and a.ATTENDANCEDATE=punch.ATTENDANCEDATE
:temptimeslipreplace
";
                strquery = strquery.Replace(":temptimeslipreplace", strIWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // Lists the day types of approved leave on each employee date. It is grouped so
                // that repeated leave detail rows with the same day type count once.
                strquery = @" select 
 a.EMPLOYEEID,a.LEAVEDATE as Attendancedate,a.DAYTYPE into #tleavedetail 
 from 
 TLEAVEDETAIL a, TLEAVE b ,MBIZTRANSACTIONTYPE c
 where a.LEAVEID=b.LEAVEID
 and  b.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID
 and c.BIZTRANSACTIONCLASSID=-1399999955--Leave App
:leavereplace
 and b.STATUS=1
group by  a.EMPLOYEEID,a.LEAVEDATE  ,a.DAYTYPE  
";
                strquery = strquery.Replace(":leavereplace", strLeaveWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // #latein gets, per employee and date, the earliest start among slips that cover
                // the in-punch. The shift start is used instead when a leave of day type 0 or 1
                // falls on that date. The latest end of those slips is kept as well.
                strquery = @"select 
  a.EmployeeId,a.AttendanceDate, Min(case when aa.daytype in(0,1) then d.startTime else   a.TimeSlipStartTime end)TimeSlipStartTime,Max(a.TimeSlipEndTime) TimeSlipEndTime  into #latein
 from
  #TTIMESLIP a ,#temptimeslipIn b,Tdailyattendance c outer apply (select aa.daytype from  #tleavedetail aa where aa.Attendancedate=c.attendancedate and aa.employeeid=c.employeeid) aa ,Mshift d 
 where a.TIMESLIPID=b.timeslipid
 and b.dailyattendanceid=c.dailyattendanceId
 and c.shiftid=d.SHIFTID
group by a.EmployeeId,a.AttendanceDate,d.startTime
";
                strquery = strquery.Replace(":temptimeslipreplace", strIWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // #earlyout gets the latest end among slips that cover the out-punch. The shift
                // end is used instead when a leave of day type 0 or 2 falls on that date.
                strquery = @"select 
  a.EmployeeId,a.AttendanceDate, Min(a.TimeSlipStartTime)TimeSlipStartTime,Max( case when aa.daytype in(0,2) then d.Endtime else  a.TimeSlipEndTime end) TimeSlipEndTime  into #earlyout
 from
 #TTIMESLIP a ,#temptimeslipOut b,Tdailyattendance c outer apply (select aa.daytype from  #tleavedetail aa where aa.Attendancedate=c.attendancedate and aa.employeeid=c.employeeid) aa ,Mshift d 
 where a.TIMESLIPID=b.timeslipid
 and b.dailyattendanceid=c.dailyattendanceId
 and c.shiftid=d.SHIFTID
group by a.EmployeeId,a.AttendanceDate,d.Endtime
";
                strquery = strquery.Replace(":temptimeslipreplace", strIWhere);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                // Clears EARLYIN and EARLYOUT on rows with no punch times. Then, for PUNCHTYPE 1
                // or 3 rows with a #punchlogic entry, it recomputes LATEIN, EARLYOUT, LATEOUT and
                // EARLYIN from the normalized #MSHIFT times. Without leave or slip, LATEIN is the
                // in-punch minus the shift start, and it is 0 while within the shift plus employee
                // GRACEMINUTES. With start 540 and grace 5 + 5, an in-punch at 555 gives 15 and
                // one at 548 gives 0.
                strquery = @"


         update 
        b 
        set 
        EARLYIN=0, EARLYOUT=0
        from 
        Tdailyattendance b, MEMPLOYEE D
        where 1=1
        and b.INTIME=0
        and b.OUTTIME=0
        and b.EMPLOYEEID=D.EMPLOYEEID
        :innerreplace



        SELECT * into #MSHIFT FROM MSHIFT where 1=1
             UPDATE  #MSHIFT SET ENDTIME=CASE WHEN ENDTIME<STARTTIME THEN ENDTIME+1440 ELSE ENDTIME END where PUNCHTOATTENDANCETYPE=0--Current Day
             UPDATE  #MSHIFT SET STARTTIME=STARTTIME+1440,ENDTIME=ENDTIME+1440 where PUNCHTOATTENDANCETYPE=1--Previous Day
             UPDATE  #MSHIFT SET STARTTIME=STARTTIME-1440,ENDTIME=ENDTIME-1440 where PUNCHTOATTENDANCETYPE=2--Next Day


       update  
        TDAILYATTENDANCE 
        set  LATEIN=sub.LATEIN, 
        EARLYOUT =sub.EARLYOUT, 
        LATEOUT =sub.LATEOUT, 
        EARLYIN =sub.EARLYIN
         from
         (
 
       SELECT b.EMPLOYEEID,
           timeslip.TIMESLIPSTARTTIME,
           timeslip.TIMESLIPENDTIME,
           C.STARTTIME,
           C.ENDTIME,
           B.INTIME,
           B.OUTTIME,
           b.DAILYATTENDANCEID,
        CASE
          WHEN leave.Employeeid IS NULL
               AND timeslip.Employeeid IS NULL THEN
            CASE
              WHEN punch.Inpunch > Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN
                CASE
                  WHEN DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch) <= c.GRACEMINUTES+d.GRACEMINUTES THEN 0
                  ELSE DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)
                END
              ELSE 0
            END 
          ELSE
            CASE
              WHEN timeslip.Employeeid IS NOT NULL THEN
                CASE
                  WHEN Dateadd(minute,timesliplatein.TIMESLIPSTARTTIME,punch.attendancedate) = Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN
                    CASE
                      WHEN punch.Inpunch > Dateadd(minute,timesliplatein.TIMESLIPENDTIME,punch.attendancedate) THEN
                        CASE
                          WHEN Datediff(minute,Dateadd(minute,timesliplatein.TIMESLIPENDTIME,punch.attendancedate),punch.Inpunch ) <= c.GRACEMINUTES+d.GRACEMINUTES THEN 0
                          ELSE Datediff(minute, Dateadd(minute,timesliplatein.TIMESLIPENDTIME,punch.attendancedate),punch.Inpunch)
                        END
                      ELSE 0
                    END
                  ELSE
                    CASE
                      WHEN punch.Inpunch > Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN
                        CASE
                          WHEN DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch) <= c.GRACEMINUTES+d.GRACEMINUTES THEN 0
                          ELSE DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)
                        END
                      ELSE 0
                    END
                END
              ELSE
               CASE
                   WHEN leave.Employeeid IS NOT NULL THEN
                     CASE
                       WHEN leave.DAYTYPE = 0 THEN 0
                       ELSE
                         CASE
                           WHEN leave.DAYTYPE = 1 THEN
                             CASE
                               WHEN b.INTIME - c.SECONDHALFSTARTTIME > 0 THEN b.INTIME - c.SECONDHALFSTARTTIME
                               ELSE 0
                             END
                           ELSE
                             CASE
                               WHEN b.INTIME - c.STARTTIME > 0 THEN b.INTIME - c.STARTTIME
                               ELSE 0
                             END
                         END
                     END
                  ELSE
                    CASE
                      WHEN punch.Inpunch > Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN
                        CASE
                          WHEN DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch) <= c.GRACEMINUTES THEN 0
                          ELSE DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)
                        END
                      ELSE 0
                    END
                END
            END
        END AS LATEIN,



            CASE
              WHEN leave.Employeeid IS NULL
                   AND timeslip.Employeeid IS NULL THEN
                  case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end
              ELSE
                CASE
                  WHEN timeslip.Employeeid IS NOT NULL THEN
                    CASE
                      WHEN timeslipearlyout.TIMESLIPENDTIME >= C.ENDTIME THEN 
                          0
                      ELSE
                         case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end
                        end
                        else 
            
                     CASE
                       WHEN leave.Employeeid IS NOT NULL THEN
                         CASE
                           WHEN leave.DAYTYPE = 0 THEN 0
                           ELSE
                             CASE
                               WHEN leave.DAYTYPE = 1 THEN
                                 CASE
                                   WHEN DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch) < 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch))
                                   ELSE 0
                                 END
                               ELSE
                                 CASE
                                   WHEN DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch) < 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch))
                                   ELSE 0
                                 END
                             END
                         END
                         END
 
            END end AS EarlyOut,
 
            CASE
              WHEN leave.Employeeid IS NULL
                   AND timeslip.Employeeid IS NULL THEN
                  case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)>0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end
              ELSE
                CASE
                  WHEN timeslip.Employeeid IS NOT NULL THEN
                   case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)>0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end
                        else 
            
                     CASE
                       WHEN leave.Employeeid IS NOT NULL THEN
                         CASE
                           WHEN leave.DAYTYPE = 0 THEN 0
                           ELSE
                             CASE
                               WHEN leave.DAYTYPE = 1 THEN
                                 CASE
                                   WHEN DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch) > 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch))
                                   ELSE 0
                                 END
                               ELSE
                                 CASE
                                   WHEN DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch) > 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch))
                                   ELSE 0
                                 END
                             END
                         END
                         END
 
            END end AS LATEOUT,

            CASE
              WHEN leave.Employeeid IS NULL
                   AND timeslip.Employeeid IS NULL THEN
                  case when DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)) else 0 end
              ELSE
                CASE
                  WHEN timeslip.Employeeid IS NOT NULL THEN
                   case when DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)) else 0 end
                        else 
            
                     CASE
                       WHEN leave.Employeeid IS NOT NULL THEN
                         CASE
                           WHEN leave.DAYTYPE = 0 THEN 0
                           ELSE
                             CASE
                               WHEN leave.DAYTYPE = 1 THEN
                                  0
                               ELSE
                                 0
                             END
                         END
                         END
 
            END end AS EarlyIn



FROM   
       TDAILYATTENDANCE B
       LEFT OUTER JOIN (SELECT B.*
                        FROM   TLEAVE A,
                               TLEAVEDETAIL B,
                               MBIZTRANSACTIONTYPE C
                        WHERE  A.LEAVEID = B.LEAVEID
                               AND A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID
                               AND C.BIZTRANSACTIONCLASSID = -1399999955--LeaveRequest
                               AND A.STATUS=1
                              )LEAVE
         ON ( B.EMPLOYEEID = LEAVE.EMPLOYEEID
              AND B.ATTENDANCEDATE = LEAVE.LEAVEDATE )
         left outer join TTIMESLIP timeslip on( timeslip.ATTENDANCEDATE = b.ATTENDANCEDATE and timeslip.EMPLOYEEID=b.EMPLOYEEID and timeslip.STATUS=1)   
         left outer join #latein timesliplatein on( timesliplatein.ATTENDANCEDATE = b.ATTENDANCEDATE and timesliplatein.EMPLOYEEID=b.EMPLOYEEID)   
         left outer join #earlyout timeslipearlyout on( timeslipearlyout.ATTENDANCEDATE = b.ATTENDANCEDATE and timeslipearlyout.EMPLOYEEID=b.EMPLOYEEID  ),  
       #MSHIFT C,
       MEMPLOYEE d,
       #punchlogic punch
WHERE    1=1
       AND B.SHIFTID = C.SHIFTID 
       and b.employeeid=d.employeeid 
       and d.PUNCHTYPE  in (1,3)
       
       and b.ATTENDANCEDATE=PUNCH.ATTENDANCEDATE
       and b.EMPLOYEEID=PUNCH.EMPLOYEEID
       :innerreplace
       )sub
       where sub.DAILYATTENDANCEID=Tdailyattendance.DAILYATTENDANCEID
";
                // Only :innerreplace is used in this text. The filter goes into both the reset
                // update and the late and early subquery, and uses the b and d aliases that both
                // share.
                strarfields = new string[3] { "attedancedate", "innerreplace", "ouid" };
                strarval = new Object[3] { strAttendanceDate, strWhere, LoginDTO.WorkOUId };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Cut off late in"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and  a.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strWhere += " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strWhere += " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   d.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }
                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   d.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }
                strquery = "";
                // Marks a full-day row (DAYTYPE 0) as 1 with the OU's ABSENTLEAVEID when its
                // LATEIN is over the shift CUTOFFMINUTES. For example, a cut-off of 30 and LATEIN
                // 45 qualify, while 30 does not. It applies only to PUNCHTYPE 1 rows whose shift
                // has a cut-off other than -1, whose leave and half-day leave types are all not 0,
                // and whose PREVIOUSDAYTYPE is not 2 or 9. Rows with ISMANUALDAYTYPE 0 keep their
                // values.
                strquery = @"UPDATE TDAILYATTENDANCE
            SET    DAYTYPE =case when TDAILYATTENDANCE.ISMANUALDAYTYPE=0 then TDAILYATTENDANCE.DAYTYPE else  1 end,
                    LEAVEID =case when TDAILYATTENDANCE.ISMANUALDAYTYPE= 0 then TDAILYATTENDANCE.LEAVEID else SUB.ABSENTLEAVEID end
             FROM   (SELECT A.DAILYATTENDANCEID,
                            C.ABSENTLEAVEID,
                            VV.TIMESLIPENDTIME,
                            CASE WHEN  A.LATEIN>B.CUTOFFMINUTES then 'ABSENT' else 'PRESENT' end as DAYTYPE

                     FROM   TDAILYATTENDANCE A
                            OUTER APPLY (SELECT MIN(TIMESLIPSTARTTIME) TIMESLIPSTARTTIME,
                                                MAX(TIMESLIPENDTIME) TIMESLIPENDTIME
                                         FROM TTIMESLIP
                                         WHERE EMPLOYEEID = A.EMPLOYEEID
                                                AND ATTENDANCEDATE = A.ATTENDANCEDATE AND STATUS = 1) VV, 
                            MSHIFT B,
                            MOULEVELSETTING C, 
                            MEMPLOYEE D, MLEAVE E,MLEAVE FH, MLEAVE SH
                     WHERE  A.SHIFTID = B.SHIFTID
                            AND A.OUID = C.OUID
                            AND A.EMPLOYEEID = D.EMPLOYEEID 
                            -- AND A.EMPLOYEEID = -1499999997 
                            -- AND A.DAILYATTENDANCEID = -1499859606
                            AND A.DAYTYPE in (0)--FullDay
                           AND a.PREVIOUSDAYTYPE NOT in(2,9)--Week off, Holiday
                            and d.PUNCHTYPE  in (1)
                            AND B.CUTOFFMINUTES<> -1 
                            AND A.LEAVEID = E.LEAVEID and E.LEAVETYPE<>0
                            AND A.FIRSTHALFLEAVEID= FH.LEAVEID AND A.SECONDHALFLEAVEID= SH.LEAVEID AND FH.LEAVETYPE<>0 AND SH.LEAVETYPE<>0
                           :innerreplace
              )SUB
             WHERE  TDAILYATTENDANCE.DAILYATTENDANCEID = SUB.DAILYATTENDANCEID
                    AND SUB.DAYTYPE = 'ABSENT'";
                strarfields = new string[3] { "attedancedate", "innerreplace", "ouid" };
                strarval = new Object[3] { strAttendanceDate, strWhere, LoginDTO.WorkOUId };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Cut off early out"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and  a.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strWhere += " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strWhere += " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   d.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }
                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   d.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }
                strquery = "";
                // Same rule as the late-in cut-off, applied to EARLYOUT over CUTOFFMINUTESOUT. It
                // adds the date test used by the absent step, so today's rows count only after the
                // shift end has passed and future dates are never marked.
                strquery = @"UPDATE TDAILYATTENDANCE
     SET    DAYTYPE =case when TDAILYATTENDANCE.ISMANUALDAYTYPE=0 then TDAILYATTENDANCE.DAYTYPE else  1 end,
            LEAVEID =case when TDAILYATTENDANCE.ISMANUALDAYTYPE= 0 then TDAILYATTENDANCE.LEAVEID else SUB.ABSENTLEAVEID end
     FROM   (SELECT A.DAILYATTENDANCEID,
                    A.OUTTIME,
                    VV.TIMESLIPSTARTTIME,
                    C.ABSENTLEAVEID,
                    CASE WHEN  A.EARLYOUT>B.CUTOFFMINUTESOUT then 'ABSENT' else 'PRESENT' end as DAYTYPE

             FROM   TDAILYATTENDANCE A
                    OUTER APPLY (SELECT Min(TIMESLIPSTARTTIME) TIMESLIPSTARTTIME,
                                        Max(TIMESLIPENDTIME) TIMESLIPENDTIME
                                 FROM TTIMESLIP
                                 WHERE EMPLOYEEID = A.EMPLOYEEID
                                        AND ATTENDANCEDATE = A.ATTENDANCEDATE AND STATUS = 1) VV,
                    MSHIFT B,
                    MOULEVELSETTING C,
                    MEMPLOYEE D, MLEAVE E,MLEAVE FH, MLEAVE SH
             WHERE  A.SHIFTID = B.SHIFTID
                    AND A.OUID = C.OUID
                    AND A.EMPLOYEEID = D.EMPLOYEEID
                    -- AND A.EMPLOYEEID = -1499999997
                    --AND A.DAILYATTENDANCEID = -1499859606
                    AND B.CUTOFFMINUTESOUT<> -1
                    AND A.LEAVEID = E.LEAVEID and E.LEAVETYPE<>0
                    AND A.FIRSTHALFLEAVEID= FH.LEAVEID AND A.SECONDHALFLEAVEID= SH.LEAVEID AND FH.LEAVETYPE<>0 AND SH.LEAVETYPE<>0
                   AND A.DAYTYPE in (0)--FullDay
                   AND a.PREVIOUSDAYTYPE NOT in(2,9)--Week off, Holiday
                   and d.PUNCHTYPE  in (1)
                   :innerreplace
                   AND case when a.ATTENDANCEDATE=cast(getdate() as date) then  case when Datediff(MINUTE, CAST(getdate() as DATE), Getdate())-b.endtime<0 then 0 else case when b.endtime> b.starttime then 1 else 0  end end  else case when a.ATTENDANCEDATE> cast(getdate() as date) then 0 else 1   end end = 1
     )SUB
     WHERE  TDAILYATTENDANCE.DAILYATTENDANCEID = SUB.DAILYATTENDANCEID
            AND SUB.DAYTYPE = 'ABSENT'";
                strarfields = new string[3] { "attedancedate", "innerreplace", "ouid" };
                strarval = new Object[3] { strAttendanceDate, strWhere, LoginDTO.WorkOUId };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion

                #region "Short And Excess Hours"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                strquery = "";
                // TOTALWORKEDHOURS is WORKEDHOURS + BUSHOURS when a punch is missing or IN equals
                // OUT, otherwise the greater of WORKEDHOURS and that sum. Day types 1, 5, 10, 11
                // and 12 are measured against HALFDAYMINUTES, and other day types outside 2, 4, 8,
                // 9 and 13 against WORKINGMINUTES. For example, day type 0 with WORKINGMINUTES 480
                // and a total of 450 gives SHORTHOURS 30 and EXTRAHOURS 0. Day type 1 with half
                // 240 and a total of 300 gives EXTRAHOURS 60.
                strquery = @" UPDATE TDAILYATTENDANCE
SET    SHORTHOURS =CASE WHEN TDAILYATTENDANCE.DAYTYPE IN (1,5,10,11,12) then CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.HALFDAYMINUTES>=0 THEN 0                                         ELSE SHIFT.HALFDAYMINUTES-SUB.TOTALWORKEDHOURS END else CASE WHEN TDAILYATTENDANCE.DAYTYPE NOT IN (2,4,8,9,13,1,5,10,11,12) THEN   CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.WORKINGMINUTES>=0 THEN 0                                         ELSE SHIFT.WORKINGMINUTES-SUB.TOTALWORKEDHOURS END ELSE 0   END END,
       EXTRAHOURS =CASE WHEN TDAILYATTENDANCE.DAYTYPE IN (1,5,10,11,12) then CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.HALFDAYMINUTES>=0 THEN SUB.TOTALWORKEDHOURS-SHIFT.HALFDAYMINUTES ELSE 0                                         END else CASE WHEN TDAILYATTENDANCE.DAYTYPE NOT IN (2,4,8,9,13,1,5,10,11,12) THEN   CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.WORKINGMINUTES>=0 THEN SUB.TOTALWORKEDHOURS-SHIFT.WORKINGMINUTES ELSE 0                                         END ELSE 0   END END,
       TOTALWORKEDHOURS= SUB.TOTALWORKEDHOURS
FROM  (SELECT TDAILYATTENDANCE.DAILYATTENDANCEID,
  CASE
  WHEN ( TDAILYATTENDANCE.INTIME = 0
          OR TDAILYATTENDANCE.OUTTIME = 0
          OR TDAILYATTENDANCE.INTIME = TDAILYATTENDANCE.OUTTIME ) THEN TDAILYATTENDANCE.WORKEDHOURS + TDAILYATTENDANCE.BUSHOURS
  ELSE
    CASE
      WHEN TDAILYATTENDANCE.WORKEDHOURS >= ( TDAILYATTENDANCE.WORKEDHOURS + TDAILYATTENDANCE.BUSHOURS ) THEN TDAILYATTENDANCE.WORKEDHOURS
      ELSE ( TDAILYATTENDANCE.WORKEDHOURS + TDAILYATTENDANCE.BUSHOURS )
    END
  END TOTALWORKEDHOURS 
       FROM   MEMPLOYEE EMP,
              MSHIFT SHIFT,
              TDAILYATTENDANCE
       WHERE  TDAILYATTENDANCE.EMPLOYEEID = EMP.EMPLOYEEID
              AND TDAILYATTENDANCE.SHIFTID = SHIFT.SHIFTID
              AND EMP.PUNCHTYPE IN ( 1,4 )
              :replacefields 
      ) SUB,MSHIFT SHIFT
WHERE  1 = 1
       AND TDAILYATTENDANCE.DAILYATTENDANCEID = SUB.DAILYATTENDANCEID
       AND TDAILYATTENDANCE.SHIFTID=SHIFT.SHIFTID
";
                strarval = new Object[1] { strWhere };
                strarfields = new string[1] { "replacefields" };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();

                #endregion

                #region "Call Ou Wise"

                List<Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO> OULevelSettingDTOs = new List<Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO>();
                // Loads the OU level settings with -1 as the argument and then drops the entry
                // whose Id is -1. Each remaining entry's Id is matched against an OU id below.
                OULevelSettingDTOs = OULevelSettingDAL.GetOULevelSetting(-1, LoginDTO);
                OULevelSettingDTOs = OULevelSettingDTOs.FindAll((Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO DTO) => DTO.Id != -1);

                // Unless the login OU is -2100000000, both OU loops below run only for the login's
                // own OU.
                if (LoginDTO.WorkOUId != -2100000000)
                {
                    OrganizationUnitDTOs = OrganizationUnitDTOs.FindAll(delegate(Evrenia.AdminDAL.DTO.OrganizationUnit.OrganizationUnitDTO DTO)
                    {
                        return DTO.OrganizationUnitId == LoginDTO.WorkOUId;
                    });
                }
                for (int intCount = 0; intCount < OrganizationUnitDTOs.Count; intCount++)
                {
                    // Looks up the settings whose Id equals this OU's id. The lambda reads
                    // intCount when FindAll runs, inside the same iteration.
                    List<Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO> OULevelSettingDTO = OULevelSettingDTOs.FindAll((Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO DTO) => DTO.Id == OrganizationUnitDTOs[intCount].OrganizationUnitId);

                    // An OU without a level setting stops the whole method with an exception. The
                    // steps already committed above stay committed.
                    if (OULevelSettingDTO.Count == 0)
                    {
                        throw new MethodNotAllowedException("There is no oulevelsetting created for login ou..");
                    }
                    int OULevelSettingOTEligableMinutes = 0;
                    int OULevelSettingMaximumOTInMonth = 0;
                    int OULevelSettingMaxAllowedOTForMale = 0;
                    int OULevelSettingMaxAllowedOTForFemale = 0;
                    int OULevelSettingMaleOTHoursInEvenDays = 0;
                    int OULevelSettingFemaleOTHoursInEvenDays = 0;
                    int OULevelSettingMaleOTHoursInOddDays = 0;
                    int OULevelSettingFemaleOTHoursInOddDays = 0;
                    int OULevelSettingBatchOTPIRunDays = 0;

                    OULevelSettingOTEligableMinutes = OULevelSettingDTO[0].OULevelSettingOTEligableMinutes;
                    OULevelSettingMaximumOTInMonth = OULevelSettingDTO[0].OULevelSettingMaximumOTInMonth;
                    OULevelSettingMaxAllowedOTForMale = OULevelSettingDTO[0].OULevelSettingMaxAllowedOTForMale;
                    OULevelSettingMaxAllowedOTForFemale = OULevelSettingDTO[0].OULevelSettingMaxAllowedOTForFemale;
                    OULevelSettingMaleOTHoursInEvenDays = OULevelSettingDTO[0].OULevelSettingMaleOTHoursInEvenDays;
                    OULevelSettingFemaleOTHoursInEvenDays = OULevelSettingDTO[0].OULevelSettingFemaleOTHoursInEvenDays;
                    OULevelSettingMaleOTHoursInOddDays = OULevelSettingDTO[0].OULevelSettingMaleOTHoursInOddDays;
                    OULevelSettingFemaleOTHoursInOddDays = OULevelSettingDTO[0].OULevelSettingFemaleOTHoursInOddDays;
                    // The batch run-days setting is converted to int because it is used as a count
                    // of days below.
                    OULevelSettingBatchOTPIRunDays = Convert.ToInt32(OULevelSettingDTO[0].OULevelSettingBatchOTPIRunDays);
                    ot_ExpressionFormulaId = OULevelSettingDTO[0].OTExpressionFormulaId;
                    breakTime_ExpressionFormulaId = OULevelSettingDTO[0].BreakTimeExpressionFormulaId;
                    // The BATCHOTANDPI batch runs only for OUs without an OT expression formula.
                    // OUs with a formula get their OT from UpdateOTHours in the last loop.
                    if (ot_ExpressionFormulaId == -1)
                    {
                        #region "Ot Update"

                        strWhere = "";
                        // When no date was given, the month range below is built from today's
                        // date.
                        DateTime dttAttendanceDate = DateTime.Now;
                        if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                        {
                            dttAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate);
                            strAttendanceDate = dttAttendanceDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                        }
                        if (DailyAttendanceFilterDTO.EmployeeId != -1)
                        {

                            strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";

                        }
                        if (DailyAttendanceFilterDTO.ShiftId != -1)
                        {

                            strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                        }
                        if (DailyAttendanceFilterDTO.OuId != -1)
                        {

                            strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";

                        }
                        if (DailyAttendanceFilterDTO.DepartmentId != -1)
                        {
                            strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                        }
                        if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                        {
                            strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                        }
                        // Builds the first and last day of the attendance date's month.
                        // AddMonths(0) keeps the same month, and DaysInMonth gives the last day,
                        // so a date in a 30-day month gives day 1 to day 30.
                        DateTime DtfromAttDate = new DateTime(dttAttendanceDate.Year, dttAttendanceDate.Month, 1);
                        DateTime dtmonthchecking = DtfromAttDate.AddMonths((0));
                        DateTime DtfromAttDateNew = new DateTime(dtmonthchecking.Year, dtmonthchecking.Month, 1);
                        int daysInMonth = DateTime.DaysInMonth(dtmonthchecking.Year, dtmonthchecking.Month);
                        DateTime DttoAttDate = new DateTime(dtmonthchecking.Year, dtmonthchecking.Month, daysInMonth);

                        // DtPrevMonthLastDateTime is the day before the first of the current
                        // month, which is the last day of the previous month.
                        DateTime DtPrevMonthFirstDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        DateTime DtPrevMonthLastDateTime = DtPrevMonthFirstDateTime.AddDays(-1);
                        // The batch runs only for a given date that is at least BatchOTPIRunDays
                        // old, or that falls in an earlier month. For example, with 3 run days and
                        // today being the 10th, the 7th qualifies but the 8th does not unless it
                        // is in the previous month.
                        if (DailyAttendanceFilterDTO.AttendanceDate != 0 && (DateTime.Now.AddDays(OULevelSettingBatchOTPIRunDays * -1) >= Convert.ToDateTime(strAttendanceDate) || Convert.ToDateTime(strAttendanceDate) <= DtPrevMonthLastDateTime))
                        {
                            GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                            strquery = "";
                            // The procedure gets the OU, the month start, the attendance date, the
                            // month end and the OU's OT limits as text placed through named
                            // placeholders.
                            strquery = @"exec  BATCHOTANDPI :ouid, ':startdateofmonth',':attendancedate', ':enddateofmonth', :oteligableminutes, :maxallowedotformale, :maxallowedotforfemale, :maximumotinmonth , :femaleothoursinevendays, :femaleothoursinodddays, :maleothoursinodddays, :maleothoursinevendays 
";


                            // Values are matched to the names in strarfields2 by position. The
                            // first value is the current loop OU, not the filter OU.
                            object[] strarval2 = new Object[13] { OrganizationUnitDTOs[intCount].OrganizationUnitId, strWhere, strAttendanceDate, DtfromAttDateNew.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), DttoAttDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), OULevelSettingOTEligableMinutes, OULevelSettingMaxAllowedOTForMale, OULevelSettingMaxAllowedOTForFemale, OULevelSettingMaximumOTInMonth, OULevelSettingFemaleOTHoursInEvenDays, OULevelSettingFemaleOTHoursInOddDays, OULevelSettingMaleOTHoursInEvenDays, OULevelSettingMaleOTHoursInOddDays };
                            string[] strarfields2 = new string[13] { "ouid", "replacefields", "attendancedate", "startdateofmonth", "enddateofmonth", "oteligableminutes", "maxallowedotformale", "maxallowedotforfemale", "maximumotinmonth", "femaleothoursinevendays", "femaleothoursinodddays", "maleothoursinevendays", "maleothoursinodddays" };

                            strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields2, strarval2);

                            GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                            GenericLazyLoadingFrameDAL.Commit();

                        }
                        #endregion
                    }
                }

                int intPTOUId = -1;
                int intPTEmployeeId = -1;
                // The post-processing procedure takes -1 for "all OUs", so the -2100000000 filter
                // value is turned into -1 before it is passed.
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        intPTOUId = -1;
                    }
                    else
                    {
                        intPTOUId = DailyAttendanceFilterDTO.OuId;
                    }

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    intPTEmployeeId = DailyAttendanceFilterDTO.EmployeeId;

                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                strquery = "";
                strquery = @"exec   PROCAFTERTDAILYATTENDANCE :payconfigurationid,':fromdate',':todate' ,:ouid,:employeeid";
                // strAttendanceDate here holds the value last written, from the short and excess
                // hours step or from the OT loop, in yyyy/MM/dd format. It is passed as both the
                // from and the to date.
                object[] strarval3 = new Object[5] { DailyAttendanceFilterDTO.PayConfigurationId, strAttendanceDate, strAttendanceDate, intPTOUId, intPTEmployeeId };
                string[] strarfields3 = new string[5] { "payconfigurationid", "fromdate", "todate", "ouid", "employeeid" };

                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields3, strarval3);

                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();

                #region "Update Day type"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";

                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {

                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {

                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {

                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }

                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";

                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }

                strquery = "";
                // Copies TEXTDAYTYPE from FNDAILYATTENDANCEDETAIL for the date range into the
                // matching daily rows. The function is called with -1 for its first three
                // arguments, and the filter is applied through the join to MEMPLOYEE. Rows with
                // OUID -1 are skipped.
                strquery = @"UPDATE  
 TDAILYATTENDANCE 
 SET 
 TEXTDAYTYPE=VDAILYATTENDANCEDETAIL.TEXTDAYTYPE 
 FROM 
 FNDAILYATTENDANCEDETAIL(-1,-1,-1,':fromdate',':todate') VDAILYATTENDANCEDETAIL,MEMPLOYEE emp 
 WHERE  TDAILYATTENDANCE.EMPLOYEEID=VDAILYATTENDANCEDETAIL.EMPLOYEEID 
 AND    TDAILYATTENDANCE.ATTENDANCEDATE=VDAILYATTENDANCEDETAIL.ATTENDANCEDATE  
 AND    TDAILYATTENDANCE.EMPLOYEEID=emp.EMPLOYEEID  
  :replacefields 
 AND    TDAILYATTENDANCE.OUID<>-1 
";


                strarfields = new string[3] { "replacefields", "fromdate", "todate" };
                strarval = new Object[3] { strWhere, strAttendanceDate, strAttendanceDate };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                #endregion


                #region "Reset hours for unassigned shift"
                strWhere = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (DailyAttendanceFilterDTO.AttendanceDate != 0)
                {
                    strAttendanceDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    strWhere += " and   Tdailyattendance.ATTENDANCEDATE='" + strAttendanceDate + "'\r\n";
                }
                if (DailyAttendanceFilterDTO.EmployeeId != -1)
                {
                    strWhere += " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.ShiftId != -1)
                {
                    strWhere += " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.OuId != -1)
                {
                    if (DailyAttendanceFilterDTO.OuId == -2100000000)
                    {
                        strWhere += " and   emp.WorkOUID<>-1\r\n";
                    }
                    else
                    {
                        strWhere += " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId + "\r\n";
                    }
                }
                if (DailyAttendanceFilterDTO.DepartmentId != -1)
                {
                    strWhere += " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId + "\r\n";
                }
                if (DailyAttendanceFilterDTO.PayConfigurationId != -1)
                {
                    strWhere += " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId + "\r\n";
                }
                strquery = "";
                // Sets every derived minute column to 0 on PUNCHTYPE 1 rows whose SHIFTID is -1.
                // Because the query also joins MSHIFT on shiftid, rows change only where MSHIFT
                // has a row with SHIFTID -1.
                strquery = @"  Update 
Tdailyattendance  
set    
Tdailyattendance.EARLYIN=0,  
Tdailyattendance.EARLYOUT=0,  
Tdailyattendance.SHORTHOURS=0,  
Tdailyattendance.EXTRAHOURS=0,  
Tdailyattendance.SHIFTMINS=0,  
Tdailyattendance.LATEIN=0,  
Tdailyattendance.LATEOUT=0,  
Tdailyattendance.OTHOURS=0,  
Tdailyattendance.WORKEDHOURS=0  
From 
Memployee emp,MSHIFT shift 
where 
Tdailyattendance.EMPLOYEEID=emp.employeeid  
and Tdailyattendance.shiftid=shift.shiftid 
and Tdailyattendance.shiftid=-1 
and emp.PUNCHTYPE  in (1)
 :replacefields 
--and Tdailyattendance.employeeid=-1499999975
";
                strarfields = new string[1] { "replacefields" };
                strarval = new Object[1] { strWhere };
                strquery = CommonFunctionFrameDAL.ChangedByNamedParam(strquery, strarfields, strarval);
                GenericLazyLoadingFrameDAL.ExceuteQuery(strquery, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                #endregion


                #endregion


                #region "Call for Break Time calculation"
                // Runs the fixed-rule break-time calculation for the login OU. The date is used
                // for both ends of the range, and the break formula id is the one left by the last
                // iteration of the OT loop above.
                UpdateBreakTimeHours(LoginDTO.WorkOUId, CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate), CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate), DailyAttendanceFilterDTO, breakTime_ExpressionFormulaId, LoginDTO);
                #endregion
                #region "Call Ou Wise"


                // Runs the expression-based OT and break calculations once per OU. Each time it
                // points both the filter and the login at that OU, because UpdateOTHours and
                // UpdateBreakTimeHoursExpressionBased take their OU from those objects.
                for (int intCount = 0; intCount < OrganizationUnitDTOs.Count; intCount++)
                {
                    // The login OU is saved before the loop body changes it. Both objects are set
                    // back to this saved value at the end of each pass.
                    int OriginalOU = LoginDTO.WorkOUId;
                    List<Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO> OULevelSettingDTO = OULevelSettingDTOs.FindAll((Evrenia.PayrollDAL.DTO.OULevelSetting.OULevelSettingDTO DTO) => DTO.Id == OrganizationUnitDTOs[intCount].OrganizationUnitId);
                    if (OULevelSettingDTO.Count == 0)
                    {
                        throw new MethodNotAllowedException("There is no oulevelsetting created for login ou..");
                    }
                    ot_ExpressionFormulaId = OULevelSettingDTO[0].OTExpressionFormulaId;
                    breakTime_ExpressionFormulaId = OULevelSettingDTO[0].BreakTimeExpressionFormulaId;
                    // DailyAttendanceFilterDTO and LoginDTO are the caller's objects, so these
                    // changes are visible outside the method until the lines below set them back.
                    DailyAttendanceFilterDTO.OuId = OrganizationUnitDTOs[intCount].OrganizationUnitId;
                    LoginDTO.WorkOUId = OrganizationUnitDTOs[intCount].OrganizationUnitId;
                    DateTime epochDate = CommonFunctionFrameDAL.FromEpoch(DailyAttendanceFilterDTO.AttendanceDate);
                    UpdateOTHours(epochDate, epochDate, DailyAttendanceFilterDTO, ot_ExpressionFormulaId, LoginDTO);
                    #region "Break time calculation"
                    UpdateBreakTimeHoursExpressionBased(epochDate, epochDate, DailyAttendanceFilterDTO, breakTime_ExpressionFormulaId, LoginDTO);
                    #endregion

                    // The filter's OuId is set back to the login OU saved above, which may differ
                    // from the OuId the caller passed in.
                    DailyAttendanceFilterDTO.OuId = OriginalOU;
                    LoginDTO.WorkOUId = OriginalOU;
                }

                #endregion

            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Only the local references are cleared here. Each step has already committed its
                // own work.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;

            }
        }
        #endregion
    }
}
