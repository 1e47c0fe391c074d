/*
 * Recomputes the TDAILYATTENDANCE rows for a date range, with optional employee, shift, OU,
 * department and pay-configuration filters, by running a fixed chain of SQL statements. The OU
 * level setting is read once at the start. Each later step then builds its own filter text,
 * substitutes it into a SQL template, runs it on a new GenericNhibernateLazyLoadingFrameDAL and,
 * in most cases, commits. The steps fill in worked hours, flexi shifts, leave day types, lateness,
 * cutoff absences, short hours, OT procedures, text day type and single-punch out times. Later
 * steps read columns that earlier steps write, so their order matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.PayrollDAL.DTO.OULevelSetting;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.PayrollDAL.CustomeCode.OULevelSetting;

namespace Evrenia.PayrollDAL.CustomeCode.DailyAttendance
{
	public partial class DailyAttendanceDAL : IDailyAttendanceDAL
	{
		/// <summary>
		/// Runs the whole recalculation for FromDate through ToDate. Filter fields use -1 to mean
		/// no filter. An AttendanceDate of 0 drops the date range from the steps that check it, but
		/// several later steps apply the range anyway. Throws MethodNotAllowedException when the
		/// login's work OU has no level setting.
		/// </summary>
		public void UpdateDailyattendanceforSameAndAcrossDateFineTuned(DateTime FromDate, DateTime ToDate,
            DailyAttendanceFilterDTO DailyAttendanceFilterDTO, LoginDTO LoginDTO)
		{
			// A new instance is created at the start of most steps. Statements that share # temp
			// tables are all issued through the same instance before it is replaced.
			IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IOULevelSettingDAL OULevelSettingDAL = new OULevelSettingDAL();
            // Both ids are read from the level setting below. An OT formula id of -1 is what turns
            // on the BATCHOTANDPI loop, and both ids are passed to the OT and break-time updates
            // near the end.
            int OTExpressionFormulaId = -1;
            int BreakTimeExpressionFormulaId = -1;

			try
			{
				string SQLExpressionCriteria = "", innerReplace = "";

                string FromAttendanceDate = "", ToAttendanceDate = "";
				// OT limits and day counts are copied from the first level-setting row. They are
				// only used as arguments to the BATCHOTANDPI call.
				int OTEligibleMinutes = 0, MaxAllowedOTinaMonthMins = 0; 
                int MaxAllowedOTForMale = 0, MaxAllowedOTForFemale = 0;
                int MaleOTHoursInEvenDays = 0, FemaleOTHoursInEvenDays = 0;
                int MaleOTHoursInOddDays = 0, FemaleOTHoursInOddDays = 0;
                int BatchOTPIDays = 0;
                // Only the first row of the returned list is read. If several settings exist, the
                // order of the list decides which one applies.
                List<OULevelSettingDTO> OULevelSettingDTOList=OULevelSettingDAL.GetOULevelSetting(LoginDTO.WorkOUId, LoginDTO);
                if (OULevelSettingDTOList.Count == 0)
                    throw new MethodNotAllowedException("There is no oulevelsetting created for login ou..");
                OTEligibleMinutes = OULevelSettingDTOList[0].OULevelSettingOTEligableMinutes;
                MaxAllowedOTinaMonthMins = OULevelSettingDTOList[0].OULevelSettingMaximumOTInMonth;
                MaxAllowedOTForMale=OULevelSettingDTOList[0].OULevelSettingMaxAllowedOTForMale;
                MaxAllowedOTForFemale=OULevelSettingDTOList[0].OULevelSettingMaxAllowedOTForFemale;
		        MaleOTHoursInEvenDays=OULevelSettingDTOList[0].OULevelSettingMaleOTHoursInEvenDays;
                FemaleOTHoursInEvenDays=OULevelSettingDTOList[0].OULevelSettingFemaleOTHoursInEvenDays;
		        MaleOTHoursInOddDays=OULevelSettingDTOList[0].OULevelSettingMaleOTHoursInOddDays;
                FemaleOTHoursInOddDays = OULevelSettingDTOList[0].OULevelSettingFemaleOTHoursInOddDays;
                // Convert.ToInt32 turns the run-days setting into the number of days a date must
                // lie in the past before the batch procedure processes it.
                BatchOTPIDays = Convert.ToInt32(OULevelSettingDTOList[0].OULevelSettingBatchOTPIRunDays);
                // These formula ids decide whether the batch OT procedure runs, and they are
                // passed on to the OT and break-time updates.
                OTExpressionFormulaId = OULevelSettingDTOList[0].OTExpressionFormulaId;
                BreakTimeExpressionFormulaId = OULevelSettingDTOList[0].BreakTimeExpressionFormulaId;

				SQLExpressionCriteria = "";
				// Each step gets its own instance and calls Commit before the next instance is
				// created.
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

				// AttendanceDate is only tested against 0 here. The actual bounds come from
				// FromDate and ToDate.
				if ((DailyAttendanceFilterDTO.AttendanceDate != 0))
				{
					// Invariant culture keeps the / separators and digits the same whatever the
					// thread's culture is. The text is embedded in the SQL as a quoted literal.
					FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				// Each filter appends an "and" clause ending in CRLF. The templates put
				// :replacefields after their fixed where conditions, so these clauses chain onto
				// them.
				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId="+DailyAttendanceFilterDTO.EmployeeId.ToString()+"\r\n";
				}
				if ((DailyAttendanceFilterDTO.ShiftId!=-1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria +" and   Tdailyattendance.shiftid ="+DailyAttendanceFilterDTO.ShiftId.ToString()+"\r\n";
				}
                // The OU and department clauses use the alias emp, so every statement that
                // receives SQLExpressionCriteria must alias MEMPLOYEE as emp.
                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}

				#region punch Based

				// The punch-based update below works from the stored INTIME and OUTTIME minutes of
				// PUNCHTYPE 1 employees. EARLYIN is the minutes before shift start (start 540, in
				// 520 gives 20) and LATEIN the minutes after it (in 555 gives 15). EARLYOUT and
				// LATEOUT measure against ENDTIME the same way. SHORTHOURS and EXTRAHOURS are the
				// gap between SHIFTMINUTES and the punch span, and OTHOURS is the span beyond
				// SHIFTMINUTES unless emp.OTTYPE is 0.
				string SqlCmd = "";
				innerReplace = "";

				//Punch Based 
				SqlCmd = "";
				// Times are minutes since midnight, so a negative OUTTIME-INTIME means the span
				// crossed midnight and 1440 is added. Break minutes are deducted only when the
				// span reaches half the shift plus the break. Example: INTIME 1320 and OUTTIME 360
				// give -960, which wraps to 480. With SHIFTMINUTES 480 and BREAKMINUTES 60 the
				// threshold is 240+60=300, so WORKEDHOURS becomes 480-60=420. A span of 250 stays
				// 250.
				SqlCmd=" Update \r\n" + "Tdailyattendance" + "  \r\n"
				+ "set    \r\n"+ "Tdailyattendance"+ ".WORKEDHOURS=case when ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME)<0 then "
				+"  case when   1440+("+ "Tdailyattendance"+ ".OUTTIME- "  + "Tdailyattendance"+ ".INTIME)>=(shift.SHIFTMINUTES/2+shift.BREAKMINUTES) then 1440+("
			    + "Tdailyattendance"+ ".OUTTIME- "  + "Tdailyattendance"+ ".INTIME)-shift.BREAKMINUTES else 1440+(" + "Tdailyattendance" + ".OUTTIME- " 
				+ "Tdailyattendance" + ".INTIME) end"

				+ " else case when  (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)>=(shift.SHIFTMINUTES/2+shift.BREAKMINUTES) then    (" 
				+ "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)-shift.BREAKMINUTES else   (" 
				+ "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end end"

			    + ",  \r\n" + "Tdailyattendance" + ".EARLYIN=case when(shift.starttime-" + "Tdailyattendance" + ".INTIME)>0 then  (shift.starttime-" 
				+ "Tdailyattendance" + ".INTIME) else 0 end , \r\n" + "Tdailyattendance" + ".EARLYOUT=case when(shift.ENDTIME-" + "Tdailyattendance" + ".OUTTIME)>0 then  (" 
				+ "shift" + ".ENDTIME-" + "Tdailyattendance" + ".OUTTIME) else 0 end" + ""

				+ " , \r\n" + "Tdailyattendance" + ".SHORTHOURS=case when(" + "shift" + ".SHIFTMINUTES- (case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" 
				+ ".INTIME)<0 then 1440+(" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" 
				+ ".INTIME) end))>0 then  (" + "shift" + ".SHIFTMINUTES-(case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 then 1440+(" + "Tdailyattendance" 
				+ ".OUTTIME- " + "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end)) else 0 end , \r\n" 
				+ "Tdailyattendance" + ".EXTRAHOURS=case when(" + "shift" + ".SHIFTMINUTES- (case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 " 
				+ "then 1440+(" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end))<0 " 
				+ "then  abs(" + "shift" + ".SHIFTMINUTES-(case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 then 1440+(" + "Tdailyattendance" + ".OUTTIME- "
				+ "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end)) else 0 end "

			    + ", \r\n" + "Tdailyattendance" + ".SHIFTMINS=" + "shift" + ".SHIFTMINUTES, \r\n" + "Tdailyattendance" + ".LATEIN=case when (" + "shift" + ".STARTTIME- "
				+ "Tdailyattendance" + ".INTIME)<0 then ABS(" + "shift" + ".STARTTIME- " + "Tdailyattendance" + ".INTIME)else 0 end, \r\n" + "Tdailyattendance" + ".LATEOUT= " 
				+ "CASE WHEN  " + "TDAILYATTENDANCE" + ".OUTTIME-" + "SHIFT" + ".ENDTIME>=0 THEN " + "TDAILYATTENDANCE" + ".OUTTIME-" + "SHIFT" + ".ENDTIME ELSE 0 END , \r\n" 
				+ "Tdailyattendance" + ".OTHOURS=case when emp.OTTYPE=0 then 0 else  case when (("+
				" case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 then 1440+(" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) " 
				+ "else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end)>" + "shift" + ".SHIFTMINUTES) then ((" + "" 
				+ " case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 then 1440+(" + "Tdailyattendance" + ".OUTTIME- " 
				+ "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end)-" 
				+"" + "shift" + ".SHIFTMINUTES ) else 0  end end " 
				
				+ "\r\n" + "From \r\n" + "Memployee" + " emp" + "," 
				+ "MSHIFT shift \r\n" + "where \r\n" + "Tdailyattendance" + ".EMPLOYEEID=" + "emp" + ".employeeid  \r\n" 
				+ "and " + "Tdailyattendance" + ".shiftid=" + "shift" + ".shiftid \r\n" + "and " + "emp" + ".PUNCHTYPE  in (1)"
				+ "\r\n :replacefields \r\n--and " + "Tdailyattendance" + ".employeeid=-1499999975\r\n";

                // ChangedByNamedParam receives the placeholder name and the criteria text. The
                // template marks the insertion point with :replacefields.
                string[] strFields = { "replacefields" };
                object[] objValues = { SQLExpressionCriteria};
                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields, objValues);

				// Runs the punch-based update and commits it before the punch type 4 step begins.
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
				GenericLazyLoadingFrameDAL.Commit();

				SQLExpressionCriteria = "";
				innerReplace = "";

				//punchtype=4

				SQLExpressionCriteria="";

				// Punch type 4 step. The temp table created below and the update that reads it are
				// both issued through this instance.
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
				// This step builds two filters. SQLExpressionCriteria uses the outer update's
				// aliases, and innerReplace uses alias a for the punch subqueries. Shift, OU and
				// department go only into the outer filter.
				if ((DailyAttendanceFilterDTO.AttendanceDate!=0))
				{
					FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
					innerReplace = innerReplace + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					innerReplace = innerReplace + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
					// In innerReplace the employee id is written as a quoted literal and compared
					// with a.EmployeeId.
					innerReplace = innerReplace + " and   a.EmployeeId='" +DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
				}
				if ((DailyAttendanceFilterDTO.ShiftId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}


                SqlCmd = "";
				// #TPUNCHFORSAMEANDACROSS copies the filtered TPUNCH rows and adds SLNo, which
				// numbers each employee's punches within an attendance date by date, punch date
				// and punch time. The pairing below uses SLNo to find later out punches.
				SqlCmd="select "+

				"ROW_NUMBER() over (partition by a.Employeeid,a.ATTENDANCEDATE order by a.ATTENDANCEDATE, a.punchdate,a.punchtime )SLNo"+
				
				",a.* into #TPUNCHFORSAMEANDACROSS from "+

                "TPUNCH" + " a where 1=1 :innerreplace";


				// Plain string Replace fills :innerreplace here. With no filters the where clause
				// is just 1=1.
				SqlCmd = SqlCmd.Replace(":innerreplace", innerReplace);

				// The temp table is created without a commit and is read by the next statement on
				// the same instance.
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				SqlCmd = "";
				// For PUNCHTYPE 4, each in punch (PUNCHSTATUS 0) is paired with the smallest
				// PUNCHID among out punches (PUNCHSTATUS 1) of the same employee and date that
				// have a higher SLNo. In punches with no such partner are dropped by the
				// "b.punchid is not null" test. The pair spans are summed per employee and date
				// into WorkedHrs. Example: in 540, out 720, in 780, out 1080 gives 180+300=480,
				// and with SHIFTMINUTES 450 OTHOURS becomes 30.
				SqlCmd="  Update \r\n" + "Tdailyattendance" + "  \r\n"

			+ "set    \r\n"+ "Tdailyattendance"+ ".WORKEDHOURS= case when  sub.WorkedHrs>= (shift.SHIFTMINUTES/2+shift.BREAKMINUTES)  " 
			+ "then  sub.WorkedHrs else  sub.WorkedHrs end  , \r\n" 
                + "Tdailyattendance" + ".EARLYIN=case when(shift.starttime-" + "Tdailyattendance" + ".INTIME)>0 then  (shift.starttime-" + "Tdailyattendance" + ".INTIME) else 0 end , \r\n" 
                + "Tdailyattendance" + ".EARLYOUT=case when(shift.ENDTIME-" + "Tdailyattendance" + ".OUTTIME)>0 then  (shift.ENDTIME-" + "Tdailyattendance" + ".OUTTIME) else 0 end" + 
                " , \r\n" + "Tdailyattendance" + ".SHORTHOURS=case when(" + "shift" + ".SHIFTMINUTES- (case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 " 
                + "then 1440+(" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end))>0 " + 
				"then  (" + "shift" + ".SHIFTMINUTES-(case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 then 1440+(" + "Tdailyattendance" + ".OUTTIME- " + 
				"Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end)) else 0 end , \r\n" + "Tdailyattendance" + 
				".EXTRAHOURS=case when(" + "shift" + ".SHIFTMINUTES- (case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 " + "then 1440+(" + 
				"Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end))<0 " + 
				"then  abs(" + "shift" + ".SHIFTMINUTES-(case when (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME)<0 then 1440+(" + "Tdailyattendance" + 
				".OUTTIME- " + "Tdailyattendance" + ".INTIME) else (" + "Tdailyattendance" + ".OUTTIME- " + "Tdailyattendance" + ".INTIME) end)) else 0 end "

				+ ", \r\n" + "Tdailyattendance" + ".SHIFTMINS=" + "shift" + ".SHIFTMINUTES, \r\n" + "Tdailyattendance" + ".LATEIN=case when (" + "shift" + ".STARTTIME- " + "Tdailyattendance" + ".INTIME)<0 then ABS(" + "shift" + ".STARTTIME- " 
				+ "Tdailyattendance" + ".INTIME)else 0 end, \r\n" + "Tdailyattendance" + ".LATEOUT= " 
				+ "CASE WHEN  " + "TDAILYATTENDANCE" + ".OUTTIME-" + "SHIFT" + ".ENDTIME>=0 THEN " + "TDAILYATTENDANCE" + ".OUTTIME-" + "SHIFT" + ".ENDTIME ELSE 0 END , \r\n" 
				+ "Tdailyattendance" + ".OTHOURS=case when (sub.WorkedHrs>" + "shift" + ".SHIFTMINUTES) then (sub.WorkedHrs-" + "shift" + 
				".SHIFTMINUTES ) else 0  end \r\n" + "From \r\n" + "MSHIFT" + " shift,Memployee" + " emp\r\n" + ",(select \r\n" + "inpunch" + ".EMPLOYEEID,inpunch" 
				+ ".ATTENDANCEDATE,sum(outpunch" + ".PUNCHTIME-inpunch" + ".PUNCHTIME) WorkedHrs\r\n" + "from \r\n" + "TPUNCH" + " inpunch,TPUNCH" + " outpunch" + ",\r\n" + 
				"(\r\n" + "select \r\n" + "a.EMPLOYEEID,a.ATTENDANCEDATE,a.PUNCHID as InPunchId,MIN(b.Punchid) OutPunchId\r\n" + "from\r\n" 
				+ "#TPUNCHFORSAMEANDACROSS a\r\n" + "left outer join #TPUNCHFORSAMEANDACROSS b on(a.EMPLOYEEID=b.EMPLOYEEID and a.ATTENDANCEDATE=b.ATTENDANCEDATE and b.PUNCHSTATUS=1 and a.SLNO<b.SLNO),Memployee" + " emp\r\n" + "where a.PUNCHSTATUS=0\r\n" + "and a.employeeid=emp.employeeid\r\n" + "and emp.PUNCHTYPE in(4)\r\n" + ":innerreplace\r\nand b.punchid is not null\r\n" + 
				"group by a.EMPLOYEEID,a.ATTENDANCEDATE,a.PUNCHID\r\n" + ")c\r\n" + "where inpunch.PUNCHID=c.InPunchId\r\n" + "and outpunch.PUNCHID=c.OutPunchId\r\n" + 
				"group by inpunch.EMPLOYEEID,inpunch.ATTENDANCEDATE)sub \r\n" + "where \r\n" + "Tdailyattendance" + ".EMPLOYEEID=" + "emp" + ".employeeid  \r\n" + 
				"and " + "Tdailyattendance" + ".shiftid=" + "shift" + ".shiftid \r\n" + "and " + "emp" + ".PUNCHTYPE in(4)\r\n" + "and sub.employeeid=" + "emp" + ".employeeid\r\n" + " :replacefields \r\n" + "--and " + "Tdailyattendance" + ".employeeid=-1499999975\r\n";

                // Both placeholders occur in the update: :innerreplace inside the pairing subquery
                // and :replacefields in the outer where clause.
                string[] strFields1 = { "replacefields", "innerreplace" };
                object[] objValues1 = { SQLExpressionCriteria, innerReplace };
                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields1, objValues1);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				GenericLazyLoadingFrameDAL.Commit();

				SQLExpressionCriteria = "";
				innerReplace = "";

				// Punch type 5 step, whose pairing can span calendar dates.
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
				if ((DailyAttendanceFilterDTO.AttendanceDate!=0))
				{
					FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				// In this step innerReplace gets only the employee clause and no date range. The
				// pairing subquery therefore looks at all of that employee's punches, or at every
				// employee's punches when unfiltered. The outer criteria still limit which rows
				// are updated.
				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
					innerReplace = innerReplace + " and   a.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.ShiftId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}

				SqlCmd = "";
				// For PUNCHTYPE 5, each in punch is paired with the smallest higher PUNCHID among
				// the employee's out punches, whatever their date. Each pair's length is the
				// DATEDIFF in minutes between PUNCHDATE plus PUNCHTIME of the two punches, so a
				// midnight crossing counts correctly. Example: in at minute 1320 and out at minute
				// 360 the next day gives 480. With SHIFTMINUTES 480 and BREAKMINUTES 60 that
				// reaches 300, so WORKEDHOURS is 420. Sums join to the attendance row whose date
				// equals InDate.
				SqlCmd="  Update \r\n" + "Tdailyattendance" + "  \r\n"

			+ "set    \r\n"+ "Tdailyattendance"+ ".WORKEDHOURS= case when  sub.WorkedHrs>= (shift.SHIFTMINUTES/2+shift.BREAKMINUTES)  " 
			+ "then  sub.WorkedHrs-shift.BREAKMINUTES else  sub.WorkedHrs end  , \r\n" 
            + "Tdailyattendance"+ ".EARLYIN=case when(shift.starttime-"+ "Tdailyattendance"+ ".INTIME)>0 then  (shift.starttime-"+ "Tdailyattendance"+ ".INTIME) else 0 end , \r\n" 
            + "Tdailyattendance"+ ".EARLYOUT=case when(shift.ENDTIME-"+ "Tdailyattendance"+ ".OUTTIME)>0 then  (shift.ENDTIME-"+ "Tdailyattendance"+ ".OUTTIME) else 0 end" + 
			" , \r\n" + "Tdailyattendance"+ ".SHORTHOURS=case when("+ "shift"+ ".SHIFTMINUTES- (case when ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance" + ".INTIME)<0 " 
			+ "then 1440+(" + "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) else ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) end))>0 " + 
			"then  ("+ "shift"+ ".SHIFTMINUTES-(case when ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME)<0 then 1440+("+ "Tdailyattendance"+ ".OUTTIME- " + 
			"Tdailyattendance"+ ".INTIME) else ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) end)) else 0 end , \r\n"+ "Tdailyattendance"+ 
			".EXTRAHOURS=case when("+ "shift"+ ".SHIFTMINUTES- (case when ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME)<0 "+ "then 1440+("+ 
			"Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) else ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) end))<0 "+ 
			"then  abs("+ "shift"+ ".SHIFTMINUTES-(case when ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME)<0 then 1440+("+ "Tdailyattendance"+ 
			".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) else ("+ "Tdailyattendance"+ ".OUTTIME- "+ "Tdailyattendance"+ ".INTIME) end)) else 0 end "

				+ ", \r\n" + "Tdailyattendance"+ ".SHIFTMINS="+ "shift"+ ".SHIFTMINUTES, \r\n" + "Tdailyattendance"+ ".LATEIN=case when ("+ "shift"+ ".STARTTIME- "
			+ "Tdailyattendance"+ ".INTIME)<0 then ABS("+ "shift"+ ".STARTTIME- "+ "Tdailyattendance"+ ".INTIME)else 0 end, \r\n" + "Tdailyattendance" + ".LATEOUT= " 
				+ "CASE WHEN  " + "TDAILYATTENDANCE" + ".OUTTIME-" + "SHIFT" + ".ENDTIME>=0 THEN " + "TDAILYATTENDANCE" + ".OUTTIME-" + "SHIFT" + ".ENDTIME ELSE 0 END , \r\n" 
				+ "Tdailyattendance"+ ".OTHOURS=case when (sub.WorkedHrs>"+ "shift"+ ".SHIFTMINUTES) then (sub.WorkedHrs-"+ "shift"+ 
			".SHIFTMINUTES ) else 0  end \r\n" + "From \r\n" + "MSHIFT"+ " shift,Memployee"+ " emp\r\n" + ",(select \r\n" + "inpunch"+ 
			".EMPLOYEEID,min(inpunch" + ".ATTENDANCEDATE) as InDate ,MAX(outpunch" + ".ATTENDANCEDATE) as OutDate"+ " , \r\n" + 
			"sum(DATEDIFF(minute,(DATEADD(minute,inpunch"+ ".PUNCHTIME,inpunch"+ ".PUNCHDATE)),(DATEADD(minute,outpunch"+ ".PUNCHTIME,outpunch"+ ".PUNCHDATE))))  WorkedHrs\r\n" 
			+"from \r\n" + "TPUNCH" + " inpunch,TPUNCH" + " outpunch" + ",\r\n" + 
			"(\r\n" + "select \r\n" + "a.EMPLOYEEID,a.PUNCHID as InPunchId,MIN(b.Punchid) OutPunchId\r\n" + "from\r\n" + 
			"TPUNCH" + " a\r\n" + "left outer join TPUNCH" + " b on(a.EMPLOYEEID=b.EMPLOYEEID and b.PUNCHSTATUS=1 and a.PUNCHID<b.PUNCHID)" + ""+
			",Memployee" + " emp\r\n" + "where a.PUNCHSTATUS=0\r\n" + "and a.employeeid=emp.employeeid\r\n" + "and emp.PUNCHTYPE in(5)\r\n" + ":innerreplace\r\nand b.punchid is not null\r\n" + 
			"group by a.EMPLOYEEID,a.PUNCHID\r\n" + ")c\r\n" + "where inpunch.PUNCHID=c.InPunchId\r\n" + "and outpunch.PUNCHID=c.OutPunchId\r\n" + 
			"group by inpunch.EMPLOYEEID,inpunch.ATTENDANCEDATE)sub \r\n" + "where \r\n" + "Tdailyattendance" + ".EMPLOYEEID=" + "emp" + ".employeeid  \r\n" + 
			"and " + "Tdailyattendance" + ".shiftid=" + "shift"+ ".shiftid \r\n" + "and " + "emp"+ ".PUNCHTYPE in(5)\r\n" + "and sub.employeeid=" + "emp"+ 
			".employeeid\r\n" + "and sub.InDate="+"Tdailyattendance" +".attendancedate\r\n :replacefields \r\n" + "--and " + "Tdailyattendance" + 
			".employeeid=-1499999975\r\n";

                string[] strFields2 = { "replacefields", "innerreplace" };
                object[] objValues2 = { SQLExpressionCriteria, innerReplace };
                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields2, objValues2);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				GenericLazyLoadingFrameDAL.Commit();

				#endregion

				#region Flexi Pattern

				// Flexi pattern step. It picks a shift from punch times for rows of employees on
				// PATTERNTYPE 5 patterns, then recomputes their metrics.
				SQLExpressionCriteria = "";
				// PunchCriteria uses alias a for TPUNCH and b for MEMPLOYEE, matching the flexi
				// selection queries. ShiftId is not applied anywhere in this step.
				string PunchCriteria = "";

				if ((DailyAttendanceFilterDTO.AttendanceDate != 0))
				{
					FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
					PunchCriteria = PunchCriteria + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					PunchCriteria = PunchCriteria + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.EmployeeId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
					PunchCriteria = PunchCriteria + " and   a.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
				}
				// The flexi selection queries alias MEMPLOYEE as b, so the OU and department
				// clauses for them name b.
				if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
					PunchCriteria = PunchCriteria + " and   b.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
				if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
					PunchCriteria = PunchCriteria + " and   b.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}

				//Nearest shift start to the first in punch
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

				SqlCmd = "";
				// #temp holds one row per in-punch day (PUNCHTYPE 0, PUNCHSTATUS 0) for each shift
				// listed in the days of the employee's PATTERNTYPE 5 pattern. It uses the earliest
				// PUNCHTIME. When all of that day's type-0 punches share one PUNCHDATE and a time
				// slip starts no later, the slip start replaces the punch time. ActualPunchTime
				// adds the chosen minutes to the latest PUNCHDATE, and ShiftStartTime adds
				// STARTTIME to the attendance date.
				SqlCmd = "SELECT a.EMPLOYEEID,\r\n" +
						"a.ATTENDANCEDATE,\r\n" +
						" Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when punch.MinPunchdate=punch.MaxPunchdate then  case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end else  a.PUNCHTIME   end    end )                             PunchTime,\r\n" +
						" Dateadd(minute, Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when punch.MinPunchdate=punch.MaxPunchdate then  case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end else a.PunchTime end    end ), max(PUNCHDATE)) AS ActualPunchTime,\r\n" +
						"f.SHIFTId, \r\n" +
						"DATEADD(minute,  f.STARTTIME   ,ATTENDANCEDATE)  as ShiftStartTime, \r\n" +
						"f.SHIFTMINUTES,f.STARTTIME as StartTime\r\n" +
						"--drop table #temp\r\n" +
						"INTO   #temp\r\n" +
						"FROM   TPUNCH a\r\n" +
						"outer apply (select top(1) EMPLOYEEID,TIMESLIPSTARTTIME from TTIMESLIP where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=CASt(A.ATTENDANCEDATE AS DATE) )VV\r\n" +
						"cross apply (select Min(PUNCHDATE)MinPunchdate,Max(PUNCHDATE)MaxPunchdate from TPUNCH where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=CASt(A.ATTENDANCEDATE AS DATE)   AND PUNCHTYPE=0 )punch, \r\n" +
						"       MEMPLOYEE b,\r\n" +
						"       MSHIFTPATTERNDETAIL c,\r\n" +
						"       MSHIFTPATTERN d,\r\n" +
						"       MSHIFTPATTERNDAYS e,\r\n" +
						"        MSHIFTPATTERNDAYS shiftdays, \r\n" +
						"       MSHIFT f\r\n" +
						"WHERE  a.EMPLOYEEID = b.EMPLOYEEID\r\n" +
						"       AND b.SHIFTPATTERNDETAILID = c.SHIFTPATTERNDETAILID     \r\n" +
						"       AND d.PATTERNTYPE = 5---Flexi Pattern   \r\n" +
						"       AND d.SHIFTPATTERNID = e.SHIFTPATTERNID\r\n" +
						"       and e.SHIFTPATTERNDAYSID=c.SHIFTPATTERNDAYSID \r\n" +
						"       and e.SHIFTPATTERNID=shiftdays.SHIFTPATTERNID \r\n" +
						"       AND shiftdays.SHIFTID = f.SHIFTID\r\n" +
						"      -- AND a.EMPLOYEEID = -1500000000\r\n" +
						"       --AND PUNCHDATE = '2015-05-12'\r\n" +
						"       AND a.PUNCHTYPE=0\r\n" +
						"       AND a.PUNCHSTATUS = 0--in Punch Only \r\n" +
						"       :replacefields  \r\n" +
						"     --  and a.employeeid=-1399960648 and a.punchdate='2015-08-10 00:00:00.000'\r\n" +
						"GROUP  BY a.ATTENDANCEDATE,\r\n" +
						"          a.EMPLOYEEID,\r\n" +
						"          f.SHIFTID,\r\n" +
						"          f.SHIFTId,\r\n" +
						"          f.STARTTIME,\r\n" +
						"          f.ENDTIME,\r\n" +
						"          f.SHIFTMINUTES\r\n";

				// The punch filter, not SQLExpressionCriteria, is substituted into the #temp
				// query. The second pass reuses the same arrays.
				string[] strFieldsPunch = { "replacefields" };
				object[] objValuesPunch = { PunchCriteria };
				SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFieldsPunch, objValuesPunch);
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				// #Temp2 keeps, for each candidate shift, the absolute distance in minutes between
				// the punch and the shift start. Example: a punch at minute 530 against starts 480
				// and 600 gives 50 and 70.
				SqlCmd = "SELECT attendancedate,Shiftid,Employeeid,StartTime,Abs(Datediff(minute, ActualPunchTime, ShiftstartTime)) AS FirstDiff  \r\n" +
						"--drop table temp2  \r\n" +
						"INTO   #Temp2  \r\n" +
						"FROM   #Temp  \r\n";
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				// #temp3 keeps only the candidates at the minimum distance for each employee and
				// date, numbered by StartTime, so among ties the earliest-starting shift gets
				// RowID 1. Example: a punch at 540 is 60 from both 480 and 600. Both rows survive,
				// and 480 becomes RowID 1.
				SqlCmd = "SELECT \r\n" +
						"  ROW_NUMBER() OVER ( partition by a.employeeid,a.attendancedate  ORDER BY a.StartTime) AS RowID,\r\n" +
						"  a.*\r\n" +
						"    --drop table #temp3\r\n" +
						"  into #temp3\r\n" +
						"FROM   #temp2 a,\r\n" +
						"       (SELECT Min(firstdiff) firstdiff,\r\n" +
						"               Employeeid,\r\n" +
						"               attendancedate\r\n" +
						"        FROM   #temp2\r\n" +
						"        GROUP  BY Employeeid,\r\n" +
						"                  attendancedate) sub\r\n" +
						"WHERE  a.firstdiff = sub.firstdiff\r\n" +
						"       AND a.Employeeid = sub.Employeeid\r\n" +
						"       AND a.attendancedate = sub.attendancedate     \r\n" +
						"      -- and a. employeeid=-1399961310 and a.punchdate='2015-06-01 00:00:00.000'\r\n";
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				// Only rows still holding SHIFTID -1 receive the chosen shift, so a shift already
				// set on the row is kept.
				SqlCmd = "update TDAILYATTENDANCE set \r\n" +
						"SHIFTID=sub.shiftid\r\n" +
						"from\r\n" +
						"(Select * from #temp3 where rowid=1  )sub \r\n" +
						"where TDAILYATTENDANCE.employeeid=sub.employeeid\r\n" +
						"and TDAILYATTENDANCE.ATTENDANCEDATE=sub.ATTENDANCEDATE and TDAILYATTENDANCE.SHIFTID=-1\r\n";
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				GenericLazyLoadingFrameDAL.Commit();

				// Reusable SQL for the punch span in minutes. It folds a negative OUTTIME-INTIME
				// across midnight by adding 1440 and is pasted into several columns of the flexi
				// update.
				string PunchSpanMins = "(case when (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME)<0 then 1440+(Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) else (Tdailyattendance.OUTTIME- Tdailyattendance.INTIME) end)";

				// Recomputes the metrics of rows whose shift appears in the days of any
				// PATTERNTYPE 5 pattern. It uses the same formulas as the punch-based step, but
				// leaves WORKEDHOURS alone and does not check OTTYPE for OTHOURS. It runs after
				// each of the two shift-assignment passes, so the metrics follow the newly set
				// SHIFTID.
				string FlexiShiftUpdateCmd = "  Update \r\n" + "Tdailyattendance" + "  \r\n"
				+ "set    \r\n"
				+ "Tdailyattendance.EARLYIN=case when(shift.starttime-Tdailyattendance.INTIME)>0 then  (shift.starttime-Tdailyattendance.INTIME) else 0 end , \r\n"
				+ "Tdailyattendance.EARLYOUT=case when(shift.ENDTIME-Tdailyattendance.OUTTIME)>0 then  (shift.ENDTIME-Tdailyattendance.OUTTIME) else 0 end , \r\n"
				+ "Tdailyattendance.SHORTHOURS=case when(shift.SHIFTMINUTES- " + PunchSpanMins + ")>0 then  (shift.SHIFTMINUTES-" + PunchSpanMins + ") else 0 end , \r\n"
				+ "Tdailyattendance.EXTRAHOURS=case when(shift.SHIFTMINUTES- " + PunchSpanMins + ")<0 then  abs(shift.SHIFTMINUTES-" + PunchSpanMins + ") else 0 end , \r\n"
				+ "Tdailyattendance.SHIFTMINS=shift.SHIFTMINUTES, \r\n"
				+ "Tdailyattendance.LATEIN=case when (shift.STARTTIME- Tdailyattendance.INTIME)<0 then ABS(shift.STARTTIME- Tdailyattendance.INTIME)else 0 end, \r\n"
				+ "Tdailyattendance.LATEOUT= CASE WHEN  TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME>=0 THEN TDAILYATTENDANCE.OUTTIME-SHIFT.ENDTIME ELSE 0 END , \r\n"
				+ "Tdailyattendance.OTHOURS=case when (" + PunchSpanMins + ">shift.SHIFTMINUTES) then (" + PunchSpanMins + "-shift.SHIFTMINUTES ) else 0  end \r\n"
				+ "From \r\n"
				+ "Memployee emp,MSHIFT shift,MSHIFTPATTERN d,MSHIFTPATTERNDAYS e \r\n"
				+ "where \r\n"
				+ "Tdailyattendance.EMPLOYEEID=emp.employeeid  \r\n"
				+ "AND d.SHIFTPATTERNID = e.SHIFTPATTERNID\r\n"
				+ "and d.PATTERNTYPE = 5---Flexi Pattern  \r\n"
				+ "and shift.shiftid=e.shiftid \r\n"
				+ "and Tdailyattendance.shiftid=shift.shiftid \r\n"
				+ " :replacefields \r\n"
				+ "--and Tdailyattendance.employeeid=-1499999975\r\n";

				// The flexi update receives the emp-aliased SQLExpressionCriteria, and both of its
				// runs use these arrays.
				string[] strFieldsShift = { "replacefields" };
				object[] objValuesShift = { SQLExpressionCriteria };

				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
				SqlCmd = "";
				SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(FlexiShiftUpdateCmd, strFieldsShift, objValuesShift);
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
				GenericLazyLoadingFrameDAL.Commit();

				//Nearest shift end to the out punch when there is no in punch
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

				// Second pass, for days with no in punch. TotalInPunch counts the day's in
				// punches, and only days where it is zero feed #temp. Candidates come from out
				// punches (PUNCHSTATUS 1). ShiftEndTime moves to the next day when ENDTIME is
				// earlier than STARTTIME, so a 1320-to-360 shift ends 360 minutes into the
				// following day. The time slip is matched on the punch date here, and it replaces
				// the punch time whenever it is earlier.
				SqlCmd = "SELECT a.EMPLOYEEID,\r\n" +
						"a.ATTENDANCEDATE,\r\n" +
						"Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end    end )                             PunchTime,\r\n" +
						"Dateadd(minute, Min(case when vv.emPLOYEEID IS NULL THEN  a.PUNCHTIME else case when vv.TIMESLIPSTARTTIME<=a.PUNCHTIME THEN vv.TIMESLIPSTARTTIME else a.PUNCHTIME end    end ), max(PUNCHDATE)) AS ActualPunchTime,\r\n" +
						"f.SHIFTId, \r\n" +
						"DATEADD(minute,  f.ENDTIME   ,case when f.ENDTIME>=f.STARTTIME then   ATTENDANCEDATE else  dateadd(day,1,ATTENDANCEDATE) end)  as ShiftEndTime, \r\n" +
						"f.SHIFTMINUTES,f.ENDTIME as EndTime\r\n" +
						"--drop table #temp\r\n" +
						"INTO   #temp\r\n" +
						"FROM   TPUNCH a\r\n" +
						"outer apply (select top(1) EMPLOYEEID,TIMESLIPSTARTTIME from TTIMESLIP where EMPLOYEEID=A.EMPLOYEEID and ATTENDANCEDATE=CASt(A.PUNCHDATE AS DATE) )VV\r\n" +
						"outer apply (select count(PUNCHID) TotalInPunch from TPUNCH WHERE ATTENDANCEDATE=a.ATTENDANCEDATE and PUNCHTYPE=0 and PUNCHSTATUS=0 and EMPLOYEEID=A.EMPLOYEEID  )inpunch,\r\n" +
						"       MEMPLOYEE b,\r\n" +
						"       MSHIFTPATTERNDETAIL c,\r\n" +
						"       MSHIFTPATTERN d,\r\n" +
						"       MSHIFTPATTERNDAYS e,\r\n" +
						"        MSHIFTPATTERNDAYS shiftdays, \r\n" +
						"       MSHIFT f\r\n" +
						"WHERE  a.EMPLOYEEID = b.EMPLOYEEID\r\n" +
						"       AND b.SHIFTPATTERNDETAILID = c.SHIFTPATTERNDETAILID     \r\n" +
						"       AND d.PATTERNTYPE = 5---Flexi Pattern   \r\n" +
						"       AND d.SHIFTPATTERNID = e.SHIFTPATTERNID\r\n" +
						"       and e.SHIFTPATTERNDAYSID=c.SHIFTPATTERNDAYSID \r\n" +
						"       and e.SHIFTPATTERNID=shiftdays.SHIFTPATTERNID \r\n" +
						"       AND shiftdays.SHIFTID = f.SHIFTID\r\n" +
						"       AND ISNULL(inpunch.TotalInPunch,0)=0 \r\n" +
						"      -- AND a.EMPLOYEEID = -1500000000\r\n" +
						"       --AND PUNCHDATE = '2015-05-12'\r\n" +
						"       AND a.PUNCHTYPE=0\r\n" +
						"       AND a.PUNCHSTATUS = 1--OUT Punch Only \r\n" +
						"       :replacefields  \r\n" +
						"     --  and a.employeeid=-1399960648 and a.punchdate='2015-08-10 00:00:00.000'\r\n" +
						"GROUP  BY a.ATTENDANCEDATE,\r\n" +
						"          a.EMPLOYEEID,\r\n" +
						"          f.SHIFTID,\r\n" +
						"          f.SHIFTId,\r\n" +
						"          f.STARTTIME,\r\n" +
						"          f.ENDTIME,\r\n" +
						"          f.SHIFTMINUTES\r\n";

				// The same punch filter and arrays as the first pass are reused.
				SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFieldsPunch, objValuesPunch);
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				// Distance is measured from the shift end instead of the shift start.
				SqlCmd = "SELECT attendancedate,Shiftid,Employeeid,EndTime,Abs(Datediff(minute, ActualPunchTime, ShiftEndTime)) AS FirstDiff  \r\n" +
						"--drop table temp2  \r\n" +
						"INTO   #Temp2  \r\n" +
						"FROM   #Temp  \r\n";
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				// Ties are broken by EndTime, so the earliest-ending candidate gets RowID 1.
				SqlCmd = "SELECT \r\n" +
						"  ROW_NUMBER() OVER ( partition by a.employeeid,a.attendancedate  ORDER BY a.EndTime) AS RowID,\r\n" +
						"  a.*\r\n" +
						"    --drop table #temp3\r\n" +
						"  into #temp3\r\n" +
						"FROM   #temp2 a,\r\n" +
						"       (SELECT Min(firstdiff) firstdiff,\r\n" +
						"               Employeeid,\r\n" +
						"               attendancedate\r\n" +
						"        FROM   #temp2\r\n" +
						"        GROUP  BY Employeeid,\r\n" +
						"                  attendancedate) sub\r\n" +
						"WHERE  a.firstdiff = sub.firstdiff\r\n" +
						"       AND a.Employeeid = sub.Employeeid\r\n" +
						"       AND a.attendancedate = sub.attendancedate     \r\n" +
						"      -- and a. employeeid=-1399961310 and a.punchdate='2015-06-01 00:00:00.000'\r\n";
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				// This update has no SHIFTID -1 condition, so every employee and date in #temp3
				// gets the chosen shift, replacing any shift already set.
				SqlCmd = "update TDAILYATTENDANCE set \r\n" +
						"SHIFTID=sub.shiftid\r\n" +
						"from\r\n" +
						"(Select * from #temp3 where rowid=1  )sub \r\n" +
						"where TDAILYATTENDANCE.employeeid=sub.employeeid\r\n" +
						"and TDAILYATTENDANCE.ATTENDANCEDATE=sub.ATTENDANCEDATE\r\n";
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				GenericLazyLoadingFrameDAL.Commit();

				// Metrics are recomputed with the same flexi update and filter after the second
				// shift assignment.
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
				SqlCmd = "";
				SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(FlexiShiftUpdateCmd, strFieldsShift, objValuesShift);
				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
				GenericLazyLoadingFrameDAL.Commit();

				#endregion

				SQLExpressionCriteria="";

				#region Logic

				//Logic 

				SQLExpressionCriteria="";
				innerReplace = "";

				// This step's filter adds PayConfigurationId and leaves out ShiftId. It is applied
				// when #punch2 is built, which limits the rows the WORKEDHOURS update below can
				// reach.
				if ((DailyAttendanceFilterDTO.AttendanceDate!=0))
				{
					FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
				}

                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}
                // PayConfigurationId filters on emp.PAYCONFIGURATIONID. The punch-type steps above
                // do not use it.
                if ((DailyAttendanceFilterDTO.PayConfigurationId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId.ToString() + "\r\n";
                }


				 GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

				SqlCmd = "";
				// #PUNCH holds, per employee, attendance date and adjustment record, the first and
				// last punch as datetimes built from PUNCHDATE plus PUNCHTIME minutes. When a
				// Tadjustmentdetail row exists for that employee and date, its INTIME and OUTTIME
				// on PUNCHINDATE and PUNCHOUTDATE are used instead.
				SqlCmd="select\r\n                a.EMPLOYEEID,a.ATTENDANCEDATE," +
"\r\ncase when b.ADJUSTMENTDETAILID is null then MIn(DATEADD(minute, a.punchtime, a.punchdate))else  MIn(DATEADD(minute, b.INTIME,cast(B.PUNCHINDATE as datetime)))   end Inpunch," +
"\r\ncase when b.ADJUSTMENTDETAILID is null then MAX(DATEADD(minute, a.punchtime, a.punchdate))else  max(DATEADD(minute, b.OUTTIME,cast(B.PUNCHOUTDATE as datetime))) end OutPunch\r\n" +
"                into #PUNCH\r\n" +
"                from\r\n                TPUNCH a\r\n" +
"                outer apply(select* from Tadjustmentdetail b where a.employeeid= b.employeeid and a.attendancedate= b.attendancedate)b\r\n" + 
"                where 1=1\r\n" + 
"--and a.EMPLOYEEID=-1499999997\r\n" +
"                and a.ATTENDANCEDATE >= ':fromattendancedate'\r\n" +
"                and a.ATTENDANCEDATE <= ':toattendancedate'\r\n" +
"                and a.EMPLOYEEID=case when :employeeid=-1 then a.EMPLOYEEID else :employeeid end\r\n" +
"                group by a.EMPLOYEEID, a.ATTENDANCEDATE, b.ADJUSTMENTDETAILID";

				// The date range is always applied here, even when AttendanceDate is 0, because
				// these placeholders are replaced unconditionally.
				FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
				ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
				SqlCmd = SqlCmd.Replace(":fromattendancedate", FromAttendanceDate);
				SqlCmd = SqlCmd.Replace(":toattendancedate", ToAttendanceDate);
				// With no employee filter the placeholder becomes -1, which the SQL case
				// expression treats as every employee.
				if (DailyAttendanceFilterDTO.EmployeeId != -1)
				{
					SqlCmd = SqlCmd.Replace(":employeeid", DailyAttendanceFilterDTO.EmployeeId.ToString());
				}
				else
				{
					SqlCmd = SqlCmd.Replace(":employeeid", "-1");
				}

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				SqlCmd = "";
				// #MSHIFT copies MSHIFT and moves start and end onto the attendance date's minute
				// scale. PUNCHTOATTENDANCETYPE 0 adds 1440 to an end earlier than the start
				// (1320-360 becomes 1320-1800), 1 adds 1440 to both, and 2 subtracts 1440 from
				// both. #punch2 uses the raw punches when WORKTIMEMETHOD is 0. Otherwise it raises
				// the in time to the shift start and lowers the out time to the shift end, so a
				// shift of 540-1080 with a first punch at 510 gets an in time of 540.
				SqlCmd = "\r\n             SELECT * into #MSHIFT FROM MSHIFT where 1=1\r\n" +
						"\r\n" +
						"             UPDATE  #MSHIFT SET ENDTIME=CASE WHEN ENDTIME<STARTTIME THEN ENDTIME+1440 ELSE ENDTIME END where PUNCHTOATTENDANCETYPE=0--Current Day\r\n" +
						"             UPDATE  #MSHIFT SET STARTTIME=STARTTIME+1440,ENDTIME=ENDTIME+1440 where PUNCHTOATTENDANCETYPE=1--Previous Day\r\n" +
						"             UPDATE  #MSHIFT SET STARTTIME=STARTTIME-1440,ENDTIME=ENDTIME-1440 where PUNCHTOATTENDANCETYPE=2--Next Day\r\n" +
						"\r\n" +
						"             select\r\n" +
						"             " + "TDAILYATTENDANCE" + ".DAILYATTENDANCEID," + "TDAILYATTENDANCE" + ".EMPLOYEEID,\r\n" +
						"             case when shift.WORKTIMEMETHOD=0 --punch based\r\n" +
						"             then\r\n" +
						"              b.Inpunch\r\n" +
						"             else \r\n" +
						"				case when b.Inpunch<DATEADD(MINUTE, shift.STARTTIME, b.attendancedate) then  DATEADD(MINUTE, shift.STARTTIME, b.attendancedate)  else b.Inpunch end\r\n" +
						"\r\n" +
						"\r\n" +
						"             end  as INTIME,\r\n" +
						"\r\n" +
						"              case when shift.WORKTIMEMETHOD= 0--punch based\r\n" +
						"             then\r\n" +
						"              b.OutPunch\r\n" +
						"             else \r\n" +
						"              case when b.OutPunch>DATEADD(MINUTE, shift.ENDTIME, b.attendancedate) then  DATEADD(MINUTE, shift.ENDTIME, b.attendancedate)  else b.OutPunch end\r\n" +
						"\r\n" +
						"\r\n" +
						"             end  as Outtime\r\n" +
						"\r\n" +
						"             into #punch2\r\n" +
						"             from\r\n" +
						"             " + "TDAILYATTENDANCE" + ",#PUNCH b,MEMPLOYEE emp,#MSHIFT shift\r\n" +
						"             where 1=1\r\n" +
						"             and " + "TDAILYATTENDANCE" + ".ATTENDANCEDATE= b.ATTENDANCEDATE\r\n" +
						"             and " + "TDAILYATTENDANCE" + ".EMPLOYEEID= b.EMPLOYEEID\r\n" +
						"             and " + "TDAILYATTENDANCE" + ".EMPLOYEEID= emp.EMPLOYEEID           \r\n" +
						"             and " + "TDAILYATTENDANCE" + ".SHIFTID= shift.SHIFTID\r\n" +
						"             :replacefields";

                // The filter goes at the end of the #punch2 where clause, where emp and
                // TDAILYATTENDANCE are in scope.
                string[] strFields3 = { "replacefields" };
                object[] objValues3 = { SQLExpressionCriteria };
                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields3, objValues3);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				SqlCmd = "";
				// WORKEDHOURS is the minute difference between the #punch2 times, less
				// BREAKMINUTES once it reaches half the shift plus the break, and 0 if it is
				// negative. Example: in 540 and out 1080 give 540. With SHIFTMINUTES 480 and
				// BREAKMINUTES 60, 540 is at least 300, so the result is 480. This replaces the
				// WORKEDHOURS set by the punch-type steps for every row in #punch2.
				SqlCmd="Update\r\n        " + "Tdailyattendance\r\n        " + "\r\n        set\r\n        " + "Tdailyattendance" + ".WORKEDHOURS=case when DATEDIFF(minute, b.INTIME, b.Outtime)>=(shift.SHIFTMINUTES/2+shift.BREAKMINUTES) then DATEDIFF(minute, b.INTIME, b.Outtime) -shift.BREAKMINUTES else case when DATEDIFF(minute, b.INTIME, b.Outtime)<0 then 0 else DATEDIFF(minute, b.INTIME, b.Outtime) end end\r\n\r\n\r\n         from  #punch2 b ,#MSHIFT shift\r\n         WHERE " + "Tdailyattendance" + ".DAILYATTENDANCEID=b.DAILYATTENDANCEID\r\n         and " + "Tdailyattendance" + ".SHIFTID=shift.SHIFTID";

                string[] strFields4 = { "replacefields" };
                object[] objValues4 = { SQLExpressionCriteria };
                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields4, objValues4);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				GenericLazyLoadingFrameDAL.Commit();

				#endregion

				#region LEAVE SETUP

				// The leave steps format dates as dd-MMM-yyyy in invariant culture, with an
				// English month abbreviation, unlike the yyyy/MM/dd form used elsewhere.
				SQLExpressionCriteria ="";

				SQLExpressionCriteria="";
				innerReplace = "";

				if ((DailyAttendanceFilterDTO.AttendanceDate!=0))
				{
					FromAttendanceDate = FromDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
					ToAttendanceDate = ToDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					// The employee clause compares EMP.EmployeeId with a quoted value, so
					// statements receiving it must alias MEMPLOYEE as emp.
					SQLExpressionCriteria = SQLExpressionCriteria + " and   EMP.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.ShiftId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}

                if ((DailyAttendanceFilterDTO.PayConfigurationId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria +
                        " and   emp.PAYCONFIGURATIONID=" +
                        DailyAttendanceFilterDTO.PayConfigurationId.ToString() + "\r\n";
                }

				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

				SqlCmd = "";
				// Clears both half-day leave ids on rows flagged ISMANUALDAYTYPE 1 before they are
				// refilled from approved leave below. A half with no matching leave therefore ends
				// up at -1.
				SqlCmd="  UPDATE " + "TDAILYATTENDANCE" + "\r\n" +
				"SET    FIRSTHALFLEAVEID = -1, SECONDHALFLEAVEID=-1\r\n"
				+ "        from " + "MEMPLOYEE" + " emp" + "\r\nWHERE  1=1\r\n" + "        AND " 
				+ "TDAILYATTENDANCE" + ".EMPLOYEEID=" + "emp" + ".EMPLOYEEID AND ISMANUALDAYTYPE=1\r\n" + 
				"       :replacefields\r\n";

				// Plain Replace is used here. The criteria refer to Tdailyattendance and emp, and
				// both exist in this update.
				SqlCmd = SqlCmd.Replace(":replacefields", SQLExpressionCriteria);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				GenericLazyLoadingFrameDAL.Commit();

				SQLExpressionCriteria="";
				innerReplace = "";

				// innerReplace filters the leave subquery on LEAVEDATE and the emp columns.
				// SQLExpressionCriteria here carries only the shift filter against the outer
				// attendance row.
				GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
				if ((DailyAttendanceFilterDTO.AttendanceDate!=0))
				{
                    FromAttendanceDate = FromDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    ToAttendanceDate = ToDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    innerReplace = innerReplace + " and   b.LEAVEDATE>='" + FromAttendanceDate + "'\r\n";
					innerReplace = innerReplace + " and   b.LEAVEDATE<='" + ToAttendanceDate + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					innerReplace = innerReplace + " and   emp.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.ShiftId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					innerReplace = innerReplace + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					innerReplace = innerReplace + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}

                // strFields5 and objValues5 serve both half-day updates. Each value is paired with
                // the name at the same position.
                string[] strFields5 = { "replacefields", "innerreplace", "ouid" };
                object[] objValues5 = { SQLExpressionCriteria, innerReplace, LoginDTO.WorkOUId };

                SqlCmd = "";
                // Sets FIRSTHALFLEAVEID from leave detail rows with DAYTYPE 1 whose header has
                // Status 1 and the business transaction class tested here, matched on employee and
                // on LEAVEDATE equal to the attendance date. Only rows with ISMANUALDAYTYPE 1 are
                // touched.
                SqlCmd = "  UPDATE " + "TDAILYATTENDANCE" +
                "\r\nSET    FIRSTHALFLEAVEID = SUB.LEAVETYPEID\r\nFROM  (SELECT B.EMPLOYEEID,\r\n             b.LEAVETYPEID,\r\n             b.MMDETAILID,\r\n             B.LEAVEDATE,\r\n             c.LEAVECODE,\r\n" + 
				"            c.LEAVENAME,\r\n            Sum(b.NUMBEROFDAYS) AS NUMBEROFDAYS,\r\n           c.LEAVETYPE\r\n   FROM   tLEAVE A,\r\n" + 
				"         tLEAVEdETAIL B,\r\n        MbiztransactionType biztype,\r\n       MLEAVE c,\r\n      MEMPLOYEE EMP\r\n WHERE  A.LEAVEID = B.LEAVEID\r\n" + 
				"       AND A.BIZTRANSACTIONTYPEID = biztype.BIZTRANSACTIONTYPEID\r\n       AND b.LEAVETYPEID = c.LeaveId\r\n" + 
				"       AND b.EMPLOYEEID = EMP.EMPLOYEEID\r\n       AND biztype.BIZTRANSACTIONCLASSID = -1399999955"  //LEAVE APPLICATION
				+ "\r\n       AND a.Status = 1\r\n" + 
				"       AND b.DAYTYPE = 1--First half\r\n" + ":innerreplace \r\n       GROUP  BY B.EMPLOYEEID,\r\n         b.LEAVETYPEID,\r\n" + 
				"         B.LEAVEDATE,\r\n         c.LEAVECODE,\r\n        c.LEAVENAME,\r\n        c.LEAVETYPE,b.MMDETAILID) SUB" + 
				"\r\n        WHERE  1 = 1\r\n" + "       AND " + "TDAILYATTENDANCE" 
				+ ".EMPLOYEEID = SUB.EMPLOYEEID\r\n       --AND " + "TDAILYATTENDANCE" + ".MMDETAILID = SUB.MMDETAILID\r\n" + 
				"       AND " + "TDAILYATTENDANCE" + ".ATTENDANCEDATE = SUB.LEAVEDATE AND ISMANUALDAYTYPE=1\r\n       :replacefields\r\n";

                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields5, objValues5);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

				SqlCmd = "";
				// Same as the first-half update but for DAYTYPE 2 rows, and it sets
				// SECONDHALFLEAVEID. Both run on one instance and are committed together.
				SqlCmd="  UPDATE " + "TDAILYATTENDANCE" +
				"\r\nSET    SECONDHALFLEAVEID = SUB.LEAVETYPEID\r\nFROM  (SELECT B.EMPLOYEEID,\r\n             b.LEAVETYPEID,\r\n             b.MMDETAILID,\r\n" +
				"            B.LEAVEDATE,\r\n             c.LEAVECODE,\r\n            c.LEAVENAME,\r\n            Sum(b.NUMBEROFDAYS) AS NUMBEROFDAYS,\r\n" + 
				"           c.LEAVETYPE\r\n   FROM   tLEAVE A,\r\n         tLEAVEdETAIL B,\r\n        MbiztransactionType biztype,\r\n       MLEAVE c,\r\n" + 
				"      MEMPLOYEE EMP\r\n WHERE  A.LEAVEID = B.LEAVEID\r\n       AND A.BIZTRANSACTIONTYPEID = biztype.BIZTRANSACTIONTYPEID\r\n" + 
				"       AND b.LEAVETYPEID = c.LeaveId\r\n       AND b.EMPLOYEEID = EMP.EMPLOYEEID\r\n       AND biztype.BIZTRANSACTIONCLASSID = -1399999955" 
				+ "\r\n       AND a.Status = 1\r\n       AND b.DAYTYPE = 2--Second half\r\n" + 
				":innerreplace \r\n       GROUP  BY B.EMPLOYEEID,\r\n         b.LEAVETYPEID,\r\n" + 
				"         B.LEAVEDATE,\r\n         c.LEAVECODE,\r\n        c.LEAVENAME,\r\n        c.LEAVETYPE,b.MMDETAILID) SUB\r\n        WHERE  1 = 1\r\n" + 
				"       AND " + "TDAILYATTENDANCE" + ".EMPLOYEEID = SUB.EMPLOYEEID\r\n       --AND " + "TDAILYATTENDANCE" + ".MMDETAILID = SUB.MMDETAILID\r\n" + 
				"       AND " + "TDAILYATTENDANCE" + ".ATTENDANCEDATE = SUB.LEAVEDATE AND ISMANUALDAYTYPE=1\r\n       :replacefields\r\n";

                SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields5, objValues5);

				GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);


				GenericLazyLoadingFrameDAL.Commit();

				SQLExpressionCriteria ="";
				innerReplace = "";

				// Builds the criteria for the day-type update with the same columns as the reset
				// above.
				if ((DailyAttendanceFilterDTO.AttendanceDate != 0))
				{
                    FromAttendanceDate = FromDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    ToAttendanceDate = ToDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";

				}

				if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   EMP.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
				}

				if ((DailyAttendanceFilterDTO.ShiftId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.OuId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
				}
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
				{
					SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
				}

                if ((DailyAttendanceFilterDTO.PayConfigurationId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria +
                        " and   emp.PAYCONFIGURATIONID=" +
                        DailyAttendanceFilterDTO.PayConfigurationId.ToString() + "\r\n";
                }

			GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);



			SqlCmd = "";
			// DAYTYPE is derived from the LEAVETYPE of the two halves' MLEAVE rows, and LEAVEID is
			// reset to -1. Only manual-day-type rows with both half ids set are touched. Traced
			// cases: 1 and 1 give 14; 1 with 2 in either order gives 10; 0 with 1 gives 5; 0 with
			// 2 gives 1; 0 and 0 give 0; any other pair, such as 2 and 2, gives 8.
			SqlCmd=" UPDATE " + "TDAILYATTENDANCE" + "\r\n" +
			"SET    DAYTYPE = CASE WHEN (FIRSTHALF.LEAVETYPE=1 AND SECONDHALF.LEAVETYPE=1) THEN 14 else " +
			" CASE WHEN ( (FIRSTHALF.LEAVETYPE=1 AND SECONDHALF.LEAVETYPE=2) or " +//Half leave Half Absent
			" (FIRSTHALF.LEAVETYPE=2 AND SECONDHALF.LEAVETYPE=1)) then 10 else "+//Half leave Half Absent
			" CASE WHEN ( (FIRSTHALF.LEAVETYPE=0 AND SECONDHALF.LEAVETYPE=1) or " +//Half Present Half leave
			" (FIRSTHALF.LEAVETYPE=1 AND SECONDHALF.LEAVETYPE=0)) then 5 else "+ //Half Present Half leave
			"CASE WHEN ( (FIRSTHALF.LEAVETYPE=0 AND SECONDHALF.LEAVETYPE=2) or " +//Half Present Half Absent
			" (FIRSTHALF.LEAVETYPE=2 AND SECONDHALF.LEAVETYPE=0)) then 1 else "+ //Half Present Half Absent
			"CASE WHEN ( (FIRSTHALF.LEAVETYPE=0 AND SECONDHALF.LEAVETYPE=0)) then 0 else 8 end end " +
			" end " +
			" end " +
			" end "
			+ ",\r\n       LEAVEID = -1\r\n" +
				"        from " + "MEMPLOYEE" + " emp" + ",MLEAVE FIRSTHALF "
				+ " ,MLEAVE SECONDHALF \r\nWHERE  1=1\r\n" + "        AND " 
				+ "TDAILYATTENDANCE" + ".EMPLOYEEID=" + "emp" + ".EMPLOYEEID\r\n" + "        AND FIRSTHALFLEAVEID <> -1\r\n" 
				+ "        AND SECONDHALFLEAVEID <> -1 AND ISMANUALDAYTYPE=1\r\n" + "        AND FIRSTHALFLEAVEID=FIRSTHALF.LEAVEID\r\n" + "        AND SECONDHALFLEAVEID=SECONDHALF.LEAVEID\r\n" + 
				"       :replacefields\r\n";

			SqlCmd = SqlCmd.Replace(":replacefields", SQLExpressionCriteria);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			GenericLazyLoadingFrameDAL.Commit();

				
			#endregion

			#region Half Day

			// The half-day filters go into innerReplace using the subquery aliases a (attendance),
			// b (shift) and d (employee). The date range is applied even when AttendanceDate is 0.
			innerReplace = "";

			GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
			innerReplace = innerReplace + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
			innerReplace = innerReplace + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";

			if ((DailyAttendanceFilterDTO.EmployeeId != -1))
			{
				innerReplace = innerReplace + " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
			}
			if ((DailyAttendanceFilterDTO.ShiftId != -1))
			{
				innerReplace = innerReplace + " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
			}
			if ((DailyAttendanceFilterDTO.OuId != -1))
			{
				innerReplace = innerReplace + " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
			}
			if ((DailyAttendanceFilterDTO.DepartmentId != -1))
			{
				innerReplace = innerReplace + " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
			}
			if ((DailyAttendanceFilterDTO.PayConfigurationId != -1))
			{
				innerReplace = innerReplace + " and   d.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId.ToString() + "\r\n";
			}

			SqlCmd = "";
			// Applies to PUNCHTYPE 1 or 4 rows already at DAYTYPE 5 or 10, on shifts with positive
			// FULLDAYMINUTES and HALFDAYMINUTES, whose WORKEDHOURS+PERHOURS+BUSHOURS is below the
			// full day. A total below HALFDAYMINUTES gives 10, otherwise 5. Example with half 240
			// and full 480: a total of 200 gives 10, 300 gives 5, and 500 leaves the row
			// unchanged. The MOULEVELSETTING join on WORKOUID limits this to OUs that have a
			// setting row.
			SqlCmd = "     UPDATE TDAILYATTENDANCE\r\n" +
"SET    DAYTYPE = sub.DayType\r\n" +
"FROM   (SELECT a.DAILYATTENDANCEID,\r\n" +
"               a.WORKEDHOURS + a.PERHOURS + a.BUSHOURS AS TotalHours,\r\n" +
"               b.HALFDAYMINUTES,\r\n" +
"               CASE\r\n" +
"                 WHEN ( a.WORKEDHOURS + a.PERHOURS + a.BUSHOURS ) < b.HALFDAYMINUTES THEN 10\r\n" +
"                 ELSE 5\r\n" +
"               END                                     AS DayType\r\n" +
"        FROM   TDAILYATTENDANCE a,\r\n" +
"               MSHIFT b,\r\n" +
"               MOULEVELSETTING c,\r\n" +
"               MEMPLOYEE d\r\n" +
"        WHERE  a.SHIFTID = b.SHIFTID      \r\n" +
"               AND b.FULLDAYMINUTES > 0\r\n" +
"               AND b.HALFDAYMINUTES > 0\r\n" +
"               AND a.EMPLOYEEID = d.EMPLOYEEID       \r\n" +
"               AND d.PUNCHTYPE IN ( 1,4 )\r\n" +
"               AND c.OUID = d.WORKOUID\r\n" +
"               AND a.DAYTYPe IN( 5, 10 )--5.HALFLEAVE 10 Half Leave Half Absent\r\n" +
"               AND ( a.WORKEDHOURS + a.PERHOURS + a.BUSHOURS ) < b.FULLDAYMINUTES\r\n" +
"               :innerreplace\r\n" +
"               )sub\r\n" +
"WHERE  1 = 1 \r\n" +
"      AND TDAILYATTENDANCE.DAILYATTENDANCEID = sub.DAILYATTENDANCEID \r\n";

			// The filter is substituted inside the subquery, where aliases a, b and d exist.
			string[] strFieldsHalfDay = { "innerreplace", "ouid" };
			object[] objValuesHalfDay = { innerReplace, LoginDTO.WorkOUId };
			SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFieldsHalfDay, objValuesHalfDay);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			GenericLazyLoadingFrameDAL.Commit();

			#endregion

			#region TIME SLIP LATE IN EARLY OUT

			// Time-slip step. It recomputes LATEIN, EARLYOUT, LATEOUT and EARLYIN from actual
			// punches, approved time slips and approved leave.
			innerReplace = "";
			// Three filters with different aliases. innerReplace serves the final update's
			// subquery, TimeSlipCriteria the slip selections (a is the slip), and LeaveCriteria
			// the leave-detail selection (a is the leave detail).
			string TimeSlipCriteria = "", LeaveCriteria = "";

			GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
			innerReplace = innerReplace + " and   b.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
			innerReplace = innerReplace + " and   b.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
			TimeSlipCriteria = TimeSlipCriteria + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
			TimeSlipCriteria = TimeSlipCriteria + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
			LeaveCriteria = LeaveCriteria + " and   a.LeaveDate>='" + FromAttendanceDate + "'\r\n";
			LeaveCriteria = LeaveCriteria + " and   a.LeaveDate<='" + ToAttendanceDate + "'\r\n";

			if ((DailyAttendanceFilterDTO.EmployeeId != -1))
			{
				innerReplace = innerReplace + " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
			}
			if ((DailyAttendanceFilterDTO.ShiftId != -1))
			{
				innerReplace = innerReplace + " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
			}
			if ((DailyAttendanceFilterDTO.OuId != -1))
			{
				innerReplace = innerReplace + " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
			}
			if ((DailyAttendanceFilterDTO.DepartmentId != -1))
			{
				innerReplace = innerReplace + " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
			}

			SqlCmd = "";
			// #punchlogic is built exactly like #PUNCH in the worked-hours step: first and last
			// punch per employee and date, or the adjustment times when an adjustment exists. The
			// lateness update reads its Inpunch and OutPunch.
			SqlCmd = "select\r\n" +
"                a.EMPLOYEEID,a.ATTENDANCEDATE,\r\n" +
"                case when b.ADJUSTMENTDETAILID is null then MIn(DATEADD(minute, a.punchtime, a.punchdate))else  MIn(DATEADD(minute, b.INTIME,cast(B.PUNCHINDATE as datetime)))   end Inpunch,\r\n" +
"                case when b.ADJUSTMENTDETAILID is null then MAX(DATEADD(minute, a.punchtime, a.punchdate))else  max(DATEADD(minute, b.OUTTIME,cast(B.PUNCHOUTDATE as datetime)))  end OutPunch\r\n" +
"                into #punchlogic\r\n" +
"                from\r\n" +
"                TPUNCH a\r\n" +
"                outer apply(select* from Tadjustmentdetail b where a.employeeid= b.employeeid and a.attendancedate= b.attendancedate)b\r\n" +
"                where 1=1\r\n" +
"                --and a.EMPLOYEEID=-1499999997\r\n" +
"                and a.ATTENDANCEDATE >= ':fromattendancedate'\r\n" +
"                and a.ATTENDANCEDATE <= ':toattendancedate'\r\n" +
"                and a.EMPLOYEEID=case when :employeeid=-1 then a.EMPLOYEEID else :employeeid end\r\n" +
"                group by a.EMPLOYEEID, a.ATTENDANCEDATE, b.ADJUSTMENTDETAILID";

			// The range bounds are always applied. The employee placeholder falls back to -1,
			// which the SQL case treats as every employee.
			SqlCmd = SqlCmd.Replace(":fromattendancedate", FromAttendanceDate);
			SqlCmd = SqlCmd.Replace(":toattendancedate", ToAttendanceDate);
			if (DailyAttendanceFilterDTO.EmployeeId != -1)
			{
				SqlCmd = SqlCmd.Replace(":employeeid", DailyAttendanceFilterDTO.EmployeeId.ToString());
			}
			else
			{
				SqlCmd = SqlCmd.Replace(":employeeid", "-1");
			}

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// #TTIMESLIP copies the slips in the range and rewrites FROMTIME and TOTIME according
			// to the shift's PUNCHTOATTENDANCETYPE. Type 0 keeps times between STARTTIME and 1439
			// and adds 1440 to other times only when the shift crosses midnight. Types 1 and 2 add
			// or subtract 1440 for times between STARTTIME and 1439. Example: a type 0 shift of
			// 1320-360 with a slip FROMTIME of 120 becomes 1560.
			SqlCmd = "select * into  #TTIMESLIP from TTIMESLIP where 1=1 and ATTENDANCEDATE>=':fromattendancedate' and Attendancedate<=':toattendancedate'   \r\n" +
"\r\n" +
"              update \r\n" +
"               #ttimeslip\r\n" +
"              set\r\n" +
"                        FROMTIME=SUB.CalcFromTime,\r\n" +
"                        Totime=SUB.CalcToTime\r\n" +
"                        from \r\n" +
"                        (\r\n" +
"\r\n" +
"                        select a.timeslipid , a.FROMTIME,a.totime,\r\n" +
"                        case c.PUNCHTOATTENDANCETYPE\r\n" +
"                        when 0  then case when a.FROMTIME between c.STARTTIME and 1439 then a.FROMTIME Else CASE WHEN C.ENDTIME<C.STARTTIME THEN  a.FROMTIME+1440 ELSE  a.FROMTIME END end\r\n" +
"                        when 1  then case when a.FROMTIME between c.STARTTIME and 1439 then a.FROMTIME+1440 Else a.FROMTIME end\r\n" +
"                        when 2  then case when a.FROMTIME between c.STARTTIME and 1439 then a.FROMTIME-1440 Else a.FROMTIME end\r\n" +
" \r\n" +
"                        END CalcFromTime,\r\n" +
"                        case c.PUNCHTOATTENDANCETYPE\r\n" +
"                        when 0  then case when a.TOTIME between c.STARTTIME and 1439 then a.TOTIME Else CASE WHEN C.ENDTIME<C.STARTTIME THEN  a.TOTIME+1440 ELSE  a.TOTIME END end\r\n" +
"                        when 1  then case when a.TOTIME between c.STARTTIME and 1439 then a.TOTIME+1440 Else a.TOTIME end\r\n" +
"                        when 2  then case when a.TOTIME between c.STARTTIME and 1439 then a.TOTIME-1440 Else a.TOTIME end\r\n" +
" \r\n" +
" \r\n" +
"                        END CalcToTime\r\n" +
"\r\n" +
"                        from #ttimeslip a, TDAILYATTENDANCE b,MSHIFT c \r\n" +
"\r\n" +
"\r\n" +
"                        where 1=1\r\n" +
"                        and a.ATTENDANCEDATE=b.ATTENDANCEDATE \r\n" +
"                        and a.EMPLOYEEID=b.EMPLOYEEID\r\n" +
"                        and b.SHIFTID=c.SHIFTID\r\n" +
"                        ) SUB \r\n" +
"               WHERE 1=1\r\n" +
"                 AND #ttimeslip.timeslipid=SUB.timeslipid\r\n" +
"        \r\n" +
"           ";

			// The same range limits which time slips are copied into #TTIMESLIP.
			SqlCmd = SqlCmd.Replace(":fromattendancedate", FromAttendanceDate);
			SqlCmd = SqlCmd.Replace(":toattendancedate", ToAttendanceDate);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// #temptimeslipIn lists approved slips (STATUS 1) whose start, as minutes added to
			// ATTENDANCEDATE, is at or before the day's first punch. Rows are numbered per
			// employee by start time, latest first.
			SqlCmd = "   SELECT a.TIMESLIPID,\r\n" +
"  Row_number() OVER(partition BY a.EMPLOYEEID ORDER BY a.employeeid, a.TIMESLIPSTARTTIME desc)   StartTimeSlno,b.DailyAttendanceId\r\n" +
"  into #temptimeslipIn\r\n" +
"FROM   #TTIMESLIP a, TDAILYATTENDANCE b,#punchlogic punch\r\n" +
"  WHERE 1=1\r\n" +
" AND a.STATUS = 1  \r\n" +
" and a.ATTENDANCEDATE=b.ATTENDANCEDATE\r\n" +
" and a.EMPLOYEEID=b.EMPLOYEEID\r\n" +
" and dateadd(minute,a.TIMESLIPSTARTTIME,a.ATTENDANCEDATE)<=punch.Inpunch\r\n" +
" and a.EMPLOYEEID =punch.employeeid\r\n" +
" and a.ATTENDANCEDATE=punch.ATTENDANCEDATE\r\n" +
":temptimeslipreplace\r\n";

			SqlCmd = SqlCmd.Replace(":temptimeslipreplace", TimeSlipCriteria);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// #temptimeslipOut is the counterpart: approved slips ending at or after the day's
			// last punch, numbered per employee by end time, latest first.
			SqlCmd = "   SELECT a.TIMESLIPID,\r\n" +
"  Row_number() OVER(partition BY a.EMPLOYEEID ORDER BY a.employeeid, a.TIMESLIPENDTIME desc)   EndTimeSLno,b.DailyAttendanceId\r\n" +
"  into #temptimeslipOut\r\n" +
"FROM   #TTIMESLIP a, TDAILYATTENDANCE b,#punchlogic punch\r\n" +
"  WHERE 1=1\r\n" +
" AND a.STATUS = 1  \r\n" +
" and a.ATTENDANCEDATE=b.ATTENDANCEDATE\r\n" +
" and a.EMPLOYEEID=b.EMPLOYEEID\r\n" +
"  and  dateadd(minute,a.TIMESLIPENDTIME,a.ATTENDANCEDATE)>=punch.OutPunch\r\n" +
" and a.EMPLOYEEID =punch.employeeid\r\n" +
" and a.ATTENDANCEDATE=punch.ATTENDANCEDATE\r\n" +
":temptimeslipreplace\r\n";

			SqlCmd = SqlCmd.Replace(":temptimeslipreplace", TimeSlipCriteria);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// #tleavedetail lists each employee, leave date and DAYTYPE of approved leave in the
			// same transaction class. Its DAYTYPE drives the slip bounds built next.
			SqlCmd = " select \r\n" +
" a.EMPLOYEEID,a.LEAVEDATE as Attendancedate,a.DAYTYPE into #tleavedetail \r\n" +
" from \r\n" +
" TLEAVEDETAIL a, TLEAVE b ,MBIZTRANSACTIONTYPE c\r\n" +
" where a.LEAVEID=b.LEAVEID\r\n" +
" and  b.BIZTRANSACTIONTYPEID=c.BIZTRANSACTIONTYPEID\r\n" +
" and c.BIZTRANSACTIONCLASSID=-1399999955--Leave App\r\n" +
":leavereplace\r\n" +
" and b.STATUS=1\r\n" +
"group by  a.EMPLOYEEID,a.LEAVEDATE  ,a.DAYTYPE  \r\n";

			SqlCmd = SqlCmd.Replace(":leavereplace", LeaveCriteria);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// #latein gives, per employee, date and shift start, the earliest start among the
			// slips in #temptimeslipIn. It uses the shift STARTTIME instead when that day has
			// leave with DAYTYPE 0 or 1. When this value equals the shift start, the update
			// measures lateness from the slip end.
			SqlCmd = "select \r\n" +
"  a.EmployeeId,a.AttendanceDate, Min(case when aa.daytype in(0,1) then d.startTime else   a.TimeSlipStartTime end)TimeSlipStartTime,Max(a.TimeSlipEndTime) TimeSlipEndTime  into #latein\r\n" +
" from\r\n" +
"  #TTIMESLIP a ,#temptimeslipIn b,Tdailyattendance c outer apply (select aa.daytype from  #tleavedetail aa where aa.Attendancedate=c.attendancedate and aa.employeeid=c.employeeid) aa ,Mshift d \r\n" +
" where a.TIMESLIPID=b.timeslipid\r\n" +
" and b.dailyattendanceid=c.dailyattendanceId\r\n" +
" and c.shiftid=d.SHIFTID\r\n" +
"group by a.EmployeeId,a.AttendanceDate,d.startTime\r\n";

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// #earlyout gives the latest end among the slips in #temptimeslipOut, or the shift
			// ENDTIME for leave with DAYTYPE 0 or 2. An end at or past the shift end cancels
			// EARLYOUT in the update below.
			SqlCmd = "select \r\n" +
"  a.EmployeeId,a.AttendanceDate, Min(a.TimeSlipStartTime)TimeSlipStartTime,Max( case when aa.daytype in(0,2) then d.Endtime else  a.TimeSlipEndTime end) TimeSlipEndTime  into #earlyout\r\n" +
" from\r\n" +
" #TTIMESLIP a ,#temptimeslipOut b,Tdailyattendance c outer apply (select aa.daytype from  #tleavedetail aa where aa.Attendancedate=c.attendancedate and aa.employeeid=c.employeeid) aa ,Mshift d \r\n" +
" where a.TIMESLIPID=b.timeslipid\r\n" +
" and b.dailyattendanceid=c.dailyattendanceId\r\n" +
" and c.shiftid=d.SHIFTID\r\n" +
"group by a.EmployeeId,a.AttendanceDate,d.Endtime\r\n";

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			// First clears EARLYIN and EARLYOUT on rows where INTIME and OUTTIME are both 0. It
			// then rebuilds #MSHIFT as in the worked-hours step and sets LATEIN for PUNCHTYPE 1 or
			// 3. Without leave or slip, lateness runs from shift start to first punch and is
			// zeroed within shift plus employee GRACEMINUTES: start 540, grace 5+5, punch 552
			// gives 12, punch 548 gives 0. When #latein starts at the shift start, lateness counts
			// from the slip end. With leave and no slip, DAYTYPE 1 measures INTIME against
			// SECONDHALFSTARTTIME.
			SqlCmd = "\r\n\r\n\r\n" +
"         update \r\n" +
"        b \r\n" +
"        set \r\n" +
"        EARLYIN=0,\tEARLYOUT=0\r\n" +
"        from \r\n" +
"        Tdailyattendance b, MEMPLOYEE D\r\n" +
"        where 1=1\r\n" +
"        and b.INTIME=0\r\n" +
"        and b.OUTTIME=0\r\n" +
"        and b.EMPLOYEEID=D.EMPLOYEEID\r\n" +
"        :innerreplace\r\n" +
"\r\n\r\n\r\n" +
"        SELECT * into #MSHIFT FROM MSHIFT where 1=1\r\n" +
"             UPDATE  #MSHIFT SET ENDTIME=CASE WHEN ENDTIME<STARTTIME THEN ENDTIME+1440 ELSE ENDTIME END where PUNCHTOATTENDANCETYPE=0--Current Day\r\n" +
"             UPDATE  #MSHIFT SET STARTTIME=STARTTIME+1440,ENDTIME=ENDTIME+1440 where PUNCHTOATTENDANCETYPE=1--Previous Day\r\n" +
"             UPDATE  #MSHIFT SET STARTTIME=STARTTIME-1440,ENDTIME=ENDTIME-1440 where PUNCHTOATTENDANCETYPE=2--Next Day\r\n" +
"\r\n\r\n" +
"       update  \r\n" +
"        TDAILYATTENDANCE \r\n" +
"        set  LATEIN=sub.LATEIN, \r\n" +
"        EARLYOUT =sub.EARLYOUT, \r\n" +
"        LATEOUT =sub.LATEOUT, \r\n" +
"        EARLYIN =sub.EARLYIN\r\n" +
"         from\r\n" +
"         (\r\n" +
" \r\n" +
"       SELECT b.EMPLOYEEID,\r\n" +
"           timeslip.TIMESLIPSTARTTIME,\r\n" +
"           timeslip.TIMESLIPENDTIME,\r\n" +
"           C.STARTTIME,\r\n" +
"           C.ENDTIME,\r\n" +
"           B.INTIME,\r\n" +
"           B.OUTTIME,\r\n" +
"           b.DAILYATTENDANCEID,\r\n" +
"        CASE\r\n" +
"          WHEN leave.Employeeid IS NULL\r\n" +
"               AND timeslip.Employeeid IS NULL THEN\r\n" +
"            CASE\r\n" +
"              WHEN punch.Inpunch > Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN\r\n" +
"                CASE\r\n" +
"                  WHEN DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch) <= c.GRACEMINUTES+d.GRACEMINUTES THEN 0\r\n" +
"                  ELSE DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)\r\n" +
"                END\r\n" +
"              ELSE 0\r\n" +
"            END \r\n" +
"          ELSE\r\n" +
"            CASE\r\n" +
"              WHEN timeslip.Employeeid IS NOT NULL THEN\r\n" +
"                CASE\r\n" +
"                  WHEN Dateadd(minute,timesliplatein.TIMESLIPSTARTTIME,punch.attendancedate) = Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN\r\n" +
"                    CASE\r\n" +
"                      WHEN punch.Inpunch > Dateadd(minute,timesliplatein.TIMESLIPENDTIME,punch.attendancedate) THEN\r\n" +
"                        CASE\r\n" +
"                          WHEN Datediff(minute,Dateadd(minute,timesliplatein.TIMESLIPENDTIME,punch.attendancedate),punch.Inpunch ) <= c.GRACEMINUTES+d.GRACEMINUTES THEN 0\r\n" +
"                          ELSE Datediff(minute, Dateadd(minute,timesliplatein.TIMESLIPENDTIME,punch.attendancedate),punch.Inpunch)\r\n" +
"                        END\r\n" +
"                      ELSE 0\r\n" +
"                    END\r\n" +
"                  ELSE\r\n" +
"                    CASE\r\n" +
"                      WHEN punch.Inpunch > Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN\r\n" +
"                        CASE\r\n" +
"                          WHEN DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch) <= c.GRACEMINUTES+d.GRACEMINUTES THEN 0\r\n" +
"                          ELSE DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)\r\n" +
"                        END\r\n" +
"                      ELSE 0\r\n" +
"                    END\r\n" +
"                END\r\n" +
"              ELSE\r\n" +
"               CASE\r\n" +
"                   WHEN leave.Employeeid IS NOT NULL THEN\r\n" +
"                     CASE\r\n" +
"                       WHEN leave.DAYTYPE = 0 THEN 0\r\n" +
"                       ELSE\r\n" +
"                         CASE\r\n" +
"                           WHEN leave.DAYTYPE = 1 THEN\r\n" +
"                             CASE\r\n" +
"                               WHEN b.INTIME - c.SECONDHALFSTARTTIME > 0 THEN b.INTIME - c.SECONDHALFSTARTTIME\r\n" +
"                               ELSE 0\r\n" +
"                             END\r\n" +
"                           ELSE\r\n" +
"                             CASE\r\n" +
"                               WHEN b.INTIME - c.STARTTIME > 0 THEN b.INTIME - c.STARTTIME\r\n" +
"                               ELSE 0\r\n" +
"                             END\r\n" +
"                         END\r\n" +
"                     END\r\n" +
"                  ELSE\r\n" +
"                    CASE\r\n" +
"                      WHEN punch.Inpunch > Dateadd(minute,c.STARTTIME,punch.attendancedate) THEN\r\n" +
"                        CASE\r\n" +
"                          WHEN DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch) <= c.GRACEMINUTES THEN 0\r\n" +
"                          ELSE DateDiff(minute,Dateadd(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)\r\n" +
"                        END\r\n" +
"                      ELSE 0\r\n" +
"                    END\r\n" +
"                END\r\n" +
"            END\r\n" +
"        END AS LATEIN,\r\n" +
"\r\n\r\n\r\n" +
"            CASE\r\n" +
"              WHEN leave.Employeeid IS NULL\r\n" +
"                   AND timeslip.Employeeid IS NULL THEN\r\n" +
"                  case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end\r\n" +
"              ELSE\r\n" +
"                CASE\r\n" +
"                  WHEN timeslip.Employeeid IS NOT NULL THEN\r\n" +
"                    CASE\r\n" +
"                      WHEN timeslipearlyout.TIMESLIPENDTIME >= C.ENDTIME THEN \r\n" +
"                          0\r\n" +
"                      ELSE\r\n" +
"                         case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end\r\n" +
"                        end\r\n" +
"                        else \r\n" +
"            \r\n" +
"                     CASE\r\n" +
"                       WHEN leave.Employeeid IS NOT NULL THEN\r\n" +
"                         CASE\r\n" +
"                           WHEN leave.DAYTYPE = 0 THEN 0\r\n" +
"                           ELSE\r\n" +
"                             CASE\r\n" +
"                               WHEN leave.DAYTYPE = 1 THEN\r\n" +
"                                 CASE\r\n" +
"                                   WHEN DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch) < 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch))\r\n" +
"                                   ELSE 0\r\n" +
"                                 END\r\n" +
"                               ELSE\r\n" +
"                                 CASE\r\n" +
"                                   WHEN DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch) < 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch))\r\n" +
"                                   ELSE 0\r\n" +
"                                 END\r\n" +
"                             END\r\n" +
"                         END\r\n" +
"                         END\r\n" +
" \r\n" +
"            END end AS EarlyOut,\r\n" +
" \r\n" +
"            CASE\r\n" +
"              WHEN leave.Employeeid IS NULL\r\n" +
"                   AND timeslip.Employeeid IS NULL THEN\r\n" +
"                  case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)>0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end\r\n" +
"              ELSE\r\n" +
"                CASE\r\n" +
"                  WHEN timeslip.Employeeid IS NOT NULL THEN\r\n" +
"                   case when DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)>0 then ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch)) else 0 end\r\n" +
"                        else \r\n" +
"            \r\n" +
"                     CASE\r\n" +
"                       WHEN leave.Employeeid IS NOT NULL THEN\r\n" +
"                         CASE\r\n" +
"                           WHEN leave.DAYTYPE = 0 THEN 0\r\n" +
"                           ELSE\r\n" +
"                             CASE\r\n" +
"                               WHEN leave.DAYTYPE = 1 THEN\r\n" +
"                                 CASE\r\n" +
"                                   WHEN DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch) > 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.ENDTIME,punch.attendancedate),punch.outpunch))\r\n" +
"                                   ELSE 0\r\n" +
"                                 END\r\n" +
"                               ELSE\r\n" +
"                                 CASE\r\n" +
"                                   WHEN DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch) > 0 THEN ABS(DATEDIFF(minute,DATEADD(minute,c.FIRSTHALFENDTIME,punch.attendancedate),punch.outpunch))\r\n" +
"                                   ELSE 0\r\n" +
"                                 END\r\n" +
"                             END\r\n" +
"                         END\r\n" +
"                         END\r\n" +
" \r\n" +
"            END end AS LATEOUT,\r\n" +
"\r\n" +
"            CASE\r\n" +
"              WHEN leave.Employeeid IS NULL\r\n" +
"                   AND timeslip.Employeeid IS NULL THEN\r\n" +
"                  case when DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)) else 0 end\r\n" +
"              ELSE\r\n" +
"                CASE\r\n" +
"                  WHEN timeslip.Employeeid IS NOT NULL THEN\r\n" +
"                   case when DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)<0 then ABS(DATEDIFF(minute,DATEADD(minute,c.STARTTIME,punch.attendancedate),punch.Inpunch)) else 0 end\r\n" +
"                        else \r\n" +
"            \r\n" +
"                     CASE\r\n" +
"                       WHEN leave.Employeeid IS NOT NULL THEN\r\n" +
"                         CASE\r\n" +
"                           WHEN leave.DAYTYPE = 0 THEN 0\r\n" +
"                           ELSE\r\n" +
"                             CASE\r\n" +
"                               WHEN leave.DAYTYPE = 1 THEN\r\n" +
"                                  0\r\n" +
"                               ELSE\r\n" +
"                                 0\r\n" +
"                             END\r\n" +
"                         END\r\n" +
"                         END\r\n" +
" \r\n" +
"            END end AS EarlyIn\r\n" +
"\r\n\r\n\r\n" +
"FROM   \r\n" +
"       TDAILYATTENDANCE B\r\n" +
"       LEFT OUTER JOIN (SELECT B.*\r\n" +
"                        FROM   TLEAVE A,\r\n" +
"                               TLEAVEDETAIL B,\r\n" +
"                               MBIZTRANSACTIONTYPE C\r\n" +
"                        WHERE  A.LEAVEID = B.LEAVEID\r\n" +
"                               AND A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID\r\n" +
"                               AND C.BIZTRANSACTIONCLASSID = -1399999955--LeaveRequest\r\n" +
"                               AND A.STATUS=1\r\n" +
"                              )LEAVE\r\n" +
"         ON ( B.EMPLOYEEID = LEAVE.EMPLOYEEID\r\n" +
"              AND B.ATTENDANCEDATE = LEAVE.LEAVEDATE )\r\n" +
"         left outer join TTIMESLIP timeslip on( timeslip.ATTENDANCEDATE = b.ATTENDANCEDATE and timeslip.EMPLOYEEID=b.EMPLOYEEID and timeslip.STATUS=1)   \r\n" +
"         left outer join #latein timesliplatein on( timesliplatein.ATTENDANCEDATE = b.ATTENDANCEDATE and timesliplatein.EMPLOYEEID=b.EMPLOYEEID)   \r\n" +
"         left outer join #earlyout timeslipearlyout on( timeslipearlyout.ATTENDANCEDATE = b.ATTENDANCEDATE and timeslipearlyout.EMPLOYEEID=b.EMPLOYEEID  ),  \r\n" +
"       #MSHIFT C,\r\n" +
"       MEMPLOYEE d,\r\n" +
"       #punchlogic punch\r\n" +
"WHERE    1=1\r\n" +
"       AND B.SHIFTID = C.SHIFTID \r\n" +
"       and b.employeeid=d.employeeid \r\n" +
"       and d.PUNCHTYPE  in (1,3)\r\n" +
"       \r\n" +
"       and b.ATTENDANCEDATE=PUNCH.ATTENDANCEDATE\r\n" +
"       and b.EMPLOYEEID=PUNCH.EMPLOYEEID\r\n" +
"       :innerreplace\r\n" +
"       )sub\r\n" +
"       where sub.DAILYATTENDANCEID=Tdailyattendance.DAILYATTENDANCEID\r\n";

			// innerReplace is substituted inside the lateness subquery, where b is the attendance
			// row and d the employee.
			string[] strFieldsTimeSlip = { "innerreplace", "ouid" };
			object[] objValuesTimeSlip = { innerReplace, LoginDTO.WorkOUId };
			SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFieldsTimeSlip, objValuesTimeSlip);

			// The statement also sets EARLYOUT as the minutes from last punch to shift end, or 0
			// when the #earlyout slip end reaches ENDTIME. With leave and no slip, EARLYOUT is
			// measured against FIRSTHALFENDTIME for DAYTYPE other than 0 and 1: 780 with an out
			// punch at 760 gives 20. LATEOUT does the same for punches after the end. EARLYIN
			// counts minutes before the start, and is 0 under leave with no slip.
			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			GenericLazyLoadingFrameDAL.Commit();

			#endregion
				
			#region LATE IN, EARLY OUT

				// Cutoff step: rows whose lateness or early leaving passes the shift's cutoff
				// become absences.
				SQLExpressionCriteria = "";
				innerReplace = "";

			GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
			// The range is always applied here, with aliases a (attendance), b (shift) and d
			// (employee).
			SQLExpressionCriteria = SQLExpressionCriteria + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
			SQLExpressionCriteria = SQLExpressionCriteria + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";

			if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
			}

			if ((DailyAttendanceFilterDTO.ShiftId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
			}
            if ((DailyAttendanceFilterDTO.OuId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
			}
            if ((DailyAttendanceFilterDTO.DepartmentId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
			}

			SqlCmd = "";
			// Selects DAYTYPE 0 rows of PUNCHTYPE 1 employees whose PREVIOUSDAYTYPE is not 2 or 9
			// and whose shift has CUTOFFMINUTES other than -1. LEAVEID and both half ids must also
			// map to MLEAVE rows with LEAVETYPE not 0. When LATEIN exceeds CUTOFFMINUTES the row
			// is ABSENT and, unless ISMANUALDAYTYPE is 0, gets DAYTYPE 1 and the OU setting's
			// ABSENTLEAVEID. Example: with cutoff 120, LATEIN 150 is absent and LATEIN 120 is not.
			SqlCmd="     UPDATE " + "TDAILYATTENDANCE" + "\r\n" +
"SET    DAYTYPE =case when TDAILYATTENDANCE.ISMANUALDAYTYPE=0 then TDAILYATTENDANCE.DAYTYPE else  1 end,\r\n" +
"       LEAVEID =case when TDAILYATTENDANCE.ISMANUALDAYTYPE= 0 then TDAILYATTENDANCE.LEAVEID else SUB.ABSENTLEAVEID end\r\n" +
"FROM   (SELECT " + "A" + ".DAILYATTENDANCEID,\r\n" +
"               C.ABSENTLEAVEID,\r\n" +
"               VV.TIMESLIPENDTIME, CASE WHEN A.LATEIN>B.CUTOFFMINUTES then 'ABSENT' else 'PRESENT' end as DAYTYPE \r\n" +
"        FROM   " + "TDAILYATTENDANCE" + " " + "A" + "\r\n" +
"               OUTER APPLY (SELECT MIN(TIMESLIPSTARTTIME) TIMESLIPSTARTTIME,\r\n" +
"                                   MAX(TIMESLIPENDTIME) TIMESLIPENDTIME\r\n" +
"                            FROM   TTIMESLIP\r\n" +
"                            WHERE  EMPLOYEEID = A.EMPLOYEEID\r\n" +
"                                   AND ATTENDANCEDATE = A.ATTENDANCEDATE AND STATUS = 1) VV, \r\n" +
"               MSHIFT B,\r\n" +
"               MOULEVELSETTING C, " + "MEMPLOYEE" + " D, MLEAVE E,MLEAVE FH, MLEAVE SH\r\n"+
"        WHERE  A.SHIFTID = B.SHIFTID\r\n" +
"               AND A.OUID = C.OUID\r\n" +
"               AND A.EMPLOYEEID = D.EMPLOYEEID " +
"               --AND A.EMPLOYEEID = -1499999997 \r\n" +
"               -- AND A.DAILYATTENDANCEID = -1499859606\r\n" +
"               AND A.DAYTYPE in (0)--FullDay\r\n" +
"               AND a.PREVIOUSDAYTYPE NOT in(2,9)--Week off, Holiday\r\n" +
                "            and d.PUNCHTYPE  in (1)\r\n" +
                "            AND B.CUTOFFMINUTES<> -1 \r\n" +
"               AND A.LEAVEID = E.LEAVEID and E.LEAVETYPE<>0\r\n" +
"               AND A.FIRSTHALFLEAVEID= FH.LEAVEID AND A.SECONDHALFLEAVEID= SH.LEAVEID AND FH.LEAVETYPE<>0 AND SH.LEAVETYPE<>0\r\n" +
				"               :innerreplace\r\n" +
"              )SUB\r\n" +
"WHERE  " + "TDAILYATTENDANCE" + ".DAILYATTENDANCEID = SUB.DAILYATTENDANCEID\r\n" +
"       AND SUB.DAYTYPE = 'ABSENT'";

            // The criteria go into the subquery through the innerreplace name.
            string[] strFields6 = { "innerreplace", "ouid" };
            object[] objValues6 = { SQLExpressionCriteria, LoginDTO.WorkOUId };
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields6, objValues6);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			GenericLazyLoadingFrameDAL.Commit();

					SQLExpressionCriteria ="";
					innerReplace = "";

			GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
            SQLExpressionCriteria = SQLExpressionCriteria + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
            SQLExpressionCriteria = SQLExpressionCriteria + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";

			if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   d.EmployeeId='" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "'\r\n";
			}

			if ((DailyAttendanceFilterDTO.ShiftId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   b.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
			}
            if ((DailyAttendanceFilterDTO.OuId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   d.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
			}
            if ((DailyAttendanceFilterDTO.DepartmentId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   d.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
			}

			SqlCmd = "";
			// Same selection, but EARLYOUT is compared with CUTOFFMINUTESOUT and a clock check is
			// added. Past dates qualify and future dates never do. Today qualifies only once the
			// minutes since midnight pass the shift ENDTIME and ENDTIME is greater than STARTTIME.
			// Example: ENDTIME 1080 is skipped at minute 1050 of today and qualifies at minute
			// 1090.
			SqlCmd="UPDATE " + "TDAILYATTENDANCE" + "\r\n" +
"     SET    DAYTYPE =case when TDAILYATTENDANCE.ISMANUALDAYTYPE=0 then TDAILYATTENDANCE.DAYTYPE else  1 end,\r\n" +
"            LEAVEID =case when TDAILYATTENDANCE.ISMANUALDAYTYPE= 0 then TDAILYATTENDANCE.LEAVEID else SUB.ABSENTLEAVEID end\r\n" +
"     FROM   (SELECT A.DAILYATTENDANCEID,\r\n" +
"                    A.OUTTIME,\r\n" +
"                    VV.TIMESLIPSTARTTIME,\r\n" +
"                    C.ABSENTLEAVEID,\r\n" +
"                    CASE WHEN  A.EARLYOUT>B.CUTOFFMINUTESOUT then 'ABSENT' else 'PRESENT' end as DAYTYPE\r\n" +
"             FROM   " + "TDAILYATTENDANCE" + " " + "A" + "\r\n" +
"                    OUTER APPLY (SELECT Min(TIMESLIPSTARTTIME) TIMESLIPSTARTTIME,\r\n" +
"                                        Max(TIMESLIPENDTIME) TIMESLIPENDTIME\r\n" +
"                                 FROM   TTIMESLIP\r\n" +
"                                 WHERE  EMPLOYEEID = A.EMPLOYEEID\r\n" +
"                                        AND ATTENDANCEDATE = A.ATTENDANCEDATE AND STATUS = 1) VV,\r\n" +
"                    MSHIFT B,\r\n" +
"                    MOULEVELSETTING C," + "MEMPLOYEE" + " D, MLEAVE E,MLEAVE FH, MLEAVE SH\r\n" +
"             WHERE  A.SHIFTID = B.SHIFTID\r\n" +
"                    AND A.OUID = C.OUID\r\n" +
"                    AND A.EMPLOYEEID = D.EMPLOYEEID\r\n" +
"                    -- AND A.EMPLOYEEID = -1499999997\r\n" +
"                    --AND A.DAILYATTENDANCEID = -1499859606\r\n" +
"                    AND B.CUTOFFMINUTESOUT<> -1\r\n" +
"                    AND A.LEAVEID = E.LEAVEID and E.LEAVETYPE<>0\r\n" +
"                    AND A.FIRSTHALFLEAVEID= FH.LEAVEID AND A.SECONDHALFLEAVEID= SH.LEAVEID AND FH.LEAVETYPE<>0 AND SH.LEAVETYPE<>0\r\n" +
"                   AND A.DAYTYPE in (0)--FullDay\r\n" +
"                   AND a.PREVIOUSDAYTYPE NOT in(2,9)--Week off, Holiday\r\n" +
                   "            and d.PUNCHTYPE  in (1)\r\n" + ":innerreplace\r\n" +
"                   AND case when a.ATTENDANCEDATE=cast(getdate() as date) then  case when Datediff(MINUTE, CAST(getdate() as DATE), Getdate())-b.endtime<0 then 0 else case when b.endtime> b.starttime then 1 else 0  end end  else case when a.ATTENDANCEDATE> cast(getdate() as date) then 0 else 1   end end = 1\r\n" +
"     )SUB\r\n" +
"     WHERE  " + "TDAILYATTENDANCE" + ".DAILYATTENDANCEID = SUB.DAILYATTENDANCEID\r\n" +
"            AND SUB.DAYTYPE = 'ABSENT'";

            // A new value array is built from the recomputed criteria, and strFields6 is reused.
            objValues6 = new object[] { SQLExpressionCriteria, LoginDTO.WorkOUId };
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields6, objValues6);

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			GenericLazyLoadingFrameDAL.Commit();

			
			#endregion
				

			#region Shorthours

            // The short-hour criteria use Tdailyattendance and emp, the names in scope inside the
            // subquery below.
            SQLExpressionCriteria = "";
			innerReplace = "";

			if ((DailyAttendanceFilterDTO.AttendanceDate!=0))
			{
				FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
				ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
				SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
				SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";

			}

			if ((DailyAttendanceFilterDTO.EmployeeId!=-1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
			}

			if ((DailyAttendanceFilterDTO.ShiftId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
			}
            if ((DailyAttendanceFilterDTO.OuId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
			}
            if ((DailyAttendanceFilterDTO.DepartmentId != -1))
			{
				SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
			}

			GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

			SqlCmd = "";
			// TOTALWORKEDHOURS is WORKEDHOURS+BUSHOURS when INTIME or OUTTIME is 0 or they are
			// equal, otherwise the larger of WORKEDHOURS and WORKEDHOURS+BUSHOURS. DAYTYPE 1, 5,
			// 10, 11 and 12 compare it to HALFDAYMINUTES. Types 2, 4, 8, 9 and 13 get 0 for both
			// columns, and all others compare to WORKINGMINUTES. Example: DAYTYPE 0,
			// WORKINGMINUTES 480 and a total of 450 give SHORTHOURS 30. DAYTYPE 5, HALFDAYMINUTES
			// 240 and a total of 300 give EXTRAHOURS 60.
			SqlCmd=" UPDATE " + "TDAILYATTENDANCE" + "\r\n" +
"SET    SHORTHOURS =CASE WHEN " + "TDAILYATTENDANCE" + ".DAYTYPE IN (1,5,10,11,12) then CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.HALFDAYMINUTES>=0 THEN 0 " +
"                                        ELSE SHIFT.HALFDAYMINUTES-SUB.TOTALWORKEDHOURS END else CASE WHEN " + "TDAILYATTENDANCE" + ".DAYTYPE NOT IN (2,4,8,9,13,1,5,10,11,12) THEN " +
"  CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.WORKINGMINUTES>=0 THEN 0 " +
"                                        ELSE SHIFT.WORKINGMINUTES-SUB.TOTALWORKEDHOURS END ELSE 0 " +
" END END,\r\n" +
"       EXTRAHOURS =CASE WHEN " + "TDAILYATTENDANCE" + ".DAYTYPE IN (1,5,10,11,12) then CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.HALFDAYMINUTES>=0 THEN SUB.TOTALWORKEDHOURS-SHIFT.HALFDAYMINUTES ELSE 0" +
"                                        END else CASE WHEN " + "TDAILYATTENDANCE" + ".DAYTYPE NOT IN (2,4,8,9,13,1,5,10,11,12) THEN " +
"  CASE WHEN SUB.TOTALWORKEDHOURS-SHIFT.WORKINGMINUTES>=0 THEN SUB.TOTALWORKEDHOURS-SHIFT.WORKINGMINUTES ELSE 0" +
"                                        END ELSE 0 " +
" END END,\r\n" +
"       TOTALWORKEDHOURS= SUB.TOTALWORKEDHOURS\r\n" +
"FROM  (SELECT " + "TDAILYATTENDANCE" + ".DAILYATTENDANCEID," +
"  CASE " +
"  WHEN ( " + "TDAILYATTENDANCE" + ".INTIME = 0 " +
"          OR " + "TDAILYATTENDANCE" + ".OUTTIME = 0 " +
"          OR " + "TDAILYATTENDANCE" + ".INTIME = " + "TDAILYATTENDANCE" + ".OUTTIME ) THEN " + "TDAILYATTENDANCE" + ".WORKEDHOURS + " + "TDAILYATTENDANCE" + ".BUSHOURS" +
"  ELSE " +
"    CASE " +
"      WHEN " + "TDAILYATTENDANCE" + ".WORKEDHOURS >= ( " + "TDAILYATTENDANCE" + ".WORKEDHOURS + " + "TDAILYATTENDANCE" + ".BUSHOURS ) THEN " + "TDAILYATTENDANCE" + ".WORKEDHOURS " +
"      ELSE ( " + "TDAILYATTENDANCE" + ".WORKEDHOURS + " + "TDAILYATTENDANCE" + ".BUSHOURS )" +
"    END " +
"  END TOTALWORKEDHOURS " +
"       FROM   " + "MEMPLOYEE" + " EMP," +
"              MSHIFT SHIFT," +
"              " + "TDAILYATTENDANCE" + "\r\n" +
"       WHERE  " + "TDAILYATTENDANCE" + ".EMPLOYEEID = EMP.EMPLOYEEID\r\n" +
"              AND " + "TDAILYATTENDANCE" + ".SHIFTID = SHIFT.SHIFTID\r\n" +
"              AND EMP." + "PUNCHTYPE" + " IN ( 1,4 )" +
"              :replacefields \r\n";

            // The filter is substituted while the SQL still ends inside the subquery, so its emp
            // and Tdailyattendance references bind to the subquery's tables.
            strFields = new string[] { "replacefields" };
            objValues=new object[]{SQLExpressionCriteria};
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields, objValues);

            // The appended tail closes the subquery and joins it back by DAILYATTENDANCEID. MSHIFT
            // supplies HALFDAYMINUTES and WORKINGMINUTES.
            SqlCmd = SqlCmd+"      ) SUB,MSHIFT SHIFT\r\nWHERE  1 = 1\r\n" +
"       AND " + "TDAILYATTENDANCE" + ".DAILYATTENDANCEID = SUB.DAILYATTENDANCEID\r\n" +
"       AND " + "TDAILYATTENDANCE" + ".SHIFTID=SHIFT.SHIFTID\r\n";

			GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);

			GenericLazyLoadingFrameDAL.Commit();
			#endregion

            #region BatchPIWithOT

            SQLExpressionCriteria = "";


            // The OT and PI batch procedure runs only while OTExpressionFormulaId is -1.
            if (OTExpressionFormulaId == -1)
            {
                SQLExpressionCriteria = "";


                if ((DailyAttendanceFilterDTO.AttendanceDate != 0))
                {
                    FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";

                }

                if ((DailyAttendanceFilterDTO.EmployeeId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
                }

                if ((DailyAttendanceFilterDTO.ShiftId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";

                }
                if ((DailyAttendanceFilterDTO.OuId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";

                }
                if ((DailyAttendanceFilterDTO.DepartmentId != -1))
                {
                    SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
                }

                // The month bounds come from FromDate's month; for a 30-day month they are day 1
                // and day 30. Every day in the loop receives these same bounds.
                DateTime _attendanceMonthStart = new DateTime(FromDate.Year, FromDate.Month, 1);
                DateTime _firstDayInMonth = _attendanceMonthStart.AddMonths(0);
                DateTime _startDateOfMonth = new DateTime(_firstDayInMonth.Year, _firstDayInMonth.Month, 1);
                int _lastDateofthemonth = DateTime.DaysInMonth(_firstDayInMonth.Year, _firstDayInMonth.Month);
                DateTime _endDateOfMonth = new DateTime(_firstDayInMonth.Year, _firstDayInMonth.Month, _lastDateofthemonth);

                // The loop covers FromDate through ToDate inclusive: a difference of 2 days runs j
                // = 0, 1 and 2.
                TimeSpan _ts = ToDate.Subtract(FromDate);
                DateTime _now = DateTime.Now;
                DateTime _beginDayoftheMonth = new DateTime(_now.Year, _now.Month, 1);
                // The day before the first of the current month, which is the last day of the
                // previous month.
                DateTime _lastDayPreviousMonth = _beginDayoftheMonth.AddDays(-1);
                for (int j = 0; j < (_ts.TotalDays + 1); j++)
                {
                    // A day is sent to the procedure when it is at least BatchOTPIDays before now,
                    // or falls on or before the last day of the previous month. Example with
                    // BatchOTPIDays 3: a day two days ago in the current month is skipped, while
                    // any day in an earlier month runs.
                    if (DateTime.Now.AddDays(BatchOTPIDays * -1) >= FromDate.AddDays(j) || FromDate.AddDays(j) <= _lastDayPreviousMonth)
                    {

                        GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                        //BATCHPI 
                        SqlCmd = "";

                        // One exec per qualifying day passes the OU, the month bounds, that day
                        // and the OT limits from the level setting.
                        SqlCmd = "exec  BATCHOTANDPI :ouid, ':startdateofmonth',':attendancedate', ':enddateofmonth', :oteligableminutes, :maxallowedotformale, :maxallowedotforfemale, :maximumotinmonth , :femaleothoursinevendays, :femaleothoursinodddays, :maleothoursinodddays, :maleothoursinevendays \r\n";

                        string[] strFields8 = { "ouid", "replacefields", "attendancedate", "startdateofmonth", "enddateofmonth", "oteligableminutes", "maxallowedotformale", "maxallowedotforfemale", "maximumotinmonth", "femaleothoursinevendays", "femaleothoursinodddays", "maleothoursinevendays", "maleothoursinodddays" };
                        // objValues8 lines up with strFields8 by position. The exec text lists the
                        // male odd and even placeholders in the opposite order from the arrays, so
                        // names and values must stay paired inside the arrays.
                        object[] objValues8 = { LoginDTO.WorkOUId, SQLExpressionCriteria, FromDate.AddDays(j).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), _startDateOfMonth.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), _endDateOfMonth.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture), OTEligibleMinutes, MaxAllowedOTForMale, MaxAllowedOTForFemale, MaxAllowedOTinaMonthMins, FemaleOTHoursInEvenDays, FemaleOTHoursInOddDays, MaleOTHoursInEvenDays, MaleOTHoursInOddDays };

                        SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields8, objValues8);
                        SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields8, objValues8);

                        GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
                        GenericLazyLoadingFrameDAL.Commit();
                    }
                }
            }

            // Both ids default to -1 and take the filter values when those are set.
            int _filterEmployeeId = -1, _filterOUId = -1;
            if (DailyAttendanceFilterDTO.OuId != -1)
            {
                // OuId -2100000000 is passed on as -1.
                if (DailyAttendanceFilterDTO.OuId == -2100000000)
                {
                    _filterOUId = -1;
                }
                else
                {
                    _filterOUId = DailyAttendanceFilterDTO.OuId;
                }
            }
            if (DailyAttendanceFilterDTO.EmployeeId != -1)
            {
                _filterEmployeeId = DailyAttendanceFilterDTO.EmployeeId;
            }
            GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
            SqlCmd = "";
            // Runs after the batch step whatever the formula setting, with pay configuration, date
            // range, OU and employee.
            SqlCmd = "exec   PROCAFTERTDAILYATTENDANCE :payconfigurationid,':fromdate',':todate' ,:ouid,:employeeid";

            strFields = new string[] { "payconfigurationid", "fromdate", "todate", "ouid", "employeeid" };
            // FromAttendanceDate and ToAttendanceDate still hold the yyyy/MM/dd text set
            // unconditionally in the cutoff step, so they are filled here.
            objValues = new object[] { DailyAttendanceFilterDTO.PayConfigurationId, FromAttendanceDate, ToAttendanceDate, _filterOUId, _filterEmployeeId };
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields, objValues);

            GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
            GenericLazyLoadingFrameDAL.Commit();

            #endregion

            #region TEXT DAY TYPE

            SQLExpressionCriteria = "";

            GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            if ((DailyAttendanceFilterDTO.AttendanceDate != 0))
            {
                FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
            }
            if ((DailyAttendanceFilterDTO.EmployeeId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
            }
            if ((DailyAttendanceFilterDTO.ShiftId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
            }
            if ((DailyAttendanceFilterDTO.OuId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
            }
            if ((DailyAttendanceFilterDTO.DepartmentId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
            }

            SqlCmd = "";
            // TEXTDAYTYPE is copied from FNDAILYATTENDANCEDETAIL, called with -1 for its first
            // three arguments and the date range, matched on employee and date. Rows with OUID -1
            // are left out.
            SqlCmd = "UPDATE  \r\n" +
" TDAILYATTENDANCE \r\n" +
" SET \r\n" +
" TEXTDAYTYPE=VDAILYATTENDANCEDETAIL.TEXTDAYTYPE \r\n" +
" FROM \r\n" +
" FNDAILYATTENDANCEDETAIL(-1,-1,-1,':fromdate',':todate') VDAILYATTENDANCEDETAIL,MEMPLOYEE emp \r\n" +
" WHERE  TDAILYATTENDANCE.EMPLOYEEID=VDAILYATTENDANCEDETAIL.EMPLOYEEID \r\n" +
" AND    TDAILYATTENDANCE.ATTENDANCEDATE=VDAILYATTENDANCEDETAIL.ATTENDANCEDATE  \r\n" +
" AND    TDAILYATTENDANCE.EMPLOYEEID=emp.EMPLOYEEID  \r\n" +
"  :replacefields \r\n" +
" AND    TDAILYATTENDANCE.OUID<>-1 \r\n";

            strFields = new string[] { "replacefields", "fromdate", "todate" };
            objValues = new object[] { SQLExpressionCriteria, FromAttendanceDate, ToAttendanceDate };
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields, objValues);

            GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
            GenericLazyLoadingFrameDAL.Commit();

            #endregion

            #region NO SHIFT RESET

            SQLExpressionCriteria = "";

            GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            if ((DailyAttendanceFilterDTO.AttendanceDate != 0))
            {
                FromAttendanceDate = FromDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                ToAttendanceDate = ToDate.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
            }
            if ((DailyAttendanceFilterDTO.EmployeeId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
            }
            if ((DailyAttendanceFilterDTO.ShiftId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   Tdailyattendance.shiftid =" + DailyAttendanceFilterDTO.ShiftId.ToString() + "\r\n";
            }
            if ((DailyAttendanceFilterDTO.OuId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.WorkOUID=" + DailyAttendanceFilterDTO.OuId.ToString() + "\r\n";
            }
            if ((DailyAttendanceFilterDTO.DepartmentId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.DepartMentId=" + DailyAttendanceFilterDTO.DepartmentId.ToString() + "\r\n";
            }
            // Pay configuration also narrows the reset.
            if ((DailyAttendanceFilterDTO.PayConfigurationId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   emp.PAYCONFIGURATIONID=" + DailyAttendanceFilterDTO.PayConfigurationId.ToString() + "\r\n";
            }

            SqlCmd = "";
            // Zeroes every metric on rows of PUNCHTYPE 1 employees whose SHIFTID is -1. Because of
            // the join to MSHIFT, it only matches when MSHIFT itself has a row with SHIFTID -1.
            SqlCmd = "  Update \r\n" +
"Tdailyattendance  \r\n" +
"set    \r\n" +
"Tdailyattendance.EARLYIN=0,  \r\n" +
"Tdailyattendance.EARLYOUT=0,  \r\n" +
"Tdailyattendance.SHORTHOURS=0,  \r\n" +
"Tdailyattendance.EXTRAHOURS=0,  \r\n" +
"Tdailyattendance.SHIFTMINS=0,  \r\n" +
"Tdailyattendance.LATEIN=0,  \r\n" +
"Tdailyattendance.LATEOUT=0,  \r\n" +
"Tdailyattendance.OTHOURS=0,  \r\n" +
"Tdailyattendance.WORKEDHOURS=0  \r\n" +
"From \r\n" +
"Memployee emp,MSHIFT shift \r\n" +
"where \r\n" +
"Tdailyattendance.EMPLOYEEID=emp.employeeid  \r\n" +
"and Tdailyattendance.shiftid=shift.shiftid \r\n" +
"and Tdailyattendance.shiftid=-1 \r\n" +
"and emp.PUNCHTYPE  in (1)\r\n" +
" :replacefields \r\n" +
"--and Tdailyattendance.employeeid=-1499999975\r\n";

            strFields = new string[] { "replacefields" };
            objValues = new object[] { SQLExpressionCriteria };
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields, objValues);

            GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
            GenericLazyLoadingFrameDAL.Commit();

            #endregion

            // The OT and break-time updates run after the no-shift reset and receive the formula
            // ids from the level setting. UpdateBreakTimeHours also receives the filter's OuId.
            UpdateOTHours(FromDate, ToDate, DailyAttendanceFilterDTO, OTExpressionFormulaId, LoginDTO);
            UpdateBreakTimeHours(DailyAttendanceFilterDTO.OuId, FromDate, ToDate, DailyAttendanceFilterDTO, BreakTimeExpressionFormulaId, LoginDTO);
            UpdateBreakTimeHoursExpressionBased(FromDate, ToDate, DailyAttendanceFilterDTO, BreakTimeExpressionFormulaId, LoginDTO);

            #region SINGLE PUNCH OUT TIME

            // Single-punch out-time step, which runs after the OT and break-time updates.
            GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

            SQLExpressionCriteria = "";
            // The range uses the yyyy/MM/dd text left by the earlier steps. Only the employee
            // filter is added, on alias b.
            SQLExpressionCriteria = SQLExpressionCriteria + " and   a.ATTENDANCEDATE>='" + FromAttendanceDate + "'\r\n";
            SQLExpressionCriteria = SQLExpressionCriteria + " and   a.ATTENDANCEDATE<='" + ToAttendanceDate + "'\r\n";
            if ((DailyAttendanceFilterDTO.EmployeeId != -1))
            {
                SQLExpressionCriteria = SQLExpressionCriteria + " and   b.EmployeeId=" + DailyAttendanceFilterDTO.EmployeeId.ToString() + "\r\n";
            }

            SqlCmd = "";
            // For each employee and date with exactly one punch, LASTOUT is that punch's PUNCHTIME
            // when it is an out punch (PUNCHSTATUS 1), otherwise 0. OUTTIME keeps its value when
            // ISMANUALOUTTIME is 0; otherwise it becomes LASTOUT, less 1440 when above 1440.
            // Example: a single out punch at 1080 sets OUTTIME to 1080, and a single in punch sets
            // it to 0.
            SqlCmd = "UPDATE TDAILYATTENDANCE\r\n" +
"SET    OUTTIME =CASE WHEN TDAILYATTENDANCE.ISMANUALOUTTIME=0 THEN OUTTIME ELSE  CASE\r\n" +
"                   WHEN SUB.LASTOUT > 1440 THEN SUB.LASTOUT - 1440\r\n" +
"                   ELSE SUB.LASTOUT\r\n" +
"                 END END\r\n" +
"FROM   (SELECT IA.EMPLOYEEID,\r\n" +
"               IA.ATTENDANCEDATE,\r\n" +
"               ISNULL(MAX(CASE\r\n" +
"                            WHEN PUNCHSTATUS = 1 THEN\r\n" +
"                              CASE\r\n" +
"                                WHEN IA.ATTENDANCEDATE < IA.PUNCHDATE THEN\r\n" +
"                                PUNCHTIME + 0\r\n" +
"                                ELSE PUNCHTIME\r\n" +
"                              END\r\n" +
"                          END), 0) LASTOUT\r\n" +
" FROM(SELECT A.EMPLOYEEID,\r\n" +
"           A.ATTENDANCEDATE,\r\n" +
"           A.PUNCHDATE,\r\n" +
"           A.PUNCHTIME,\r\n" +
"           A.PUNCHSTATUS,\r\n" +
"           ROW_NUMBER()\r\n" +
"             OVER(\r\n" +
"               PARTITION BY A.EMPLOYEEID, A.ATTENDANCEDATE,\r\n" +
"             A.PUNCHSTATUS\r\n" +
"               ORDER BY A.EMPLOYEEID, A.ATTENDANCEDATE, A.PUNCHDATE,\r\n" +
"             PUNCHTIME)\r\n" +
"                   SLNO\r\n" +
"    FROM   TPUNCH A\r\n" +
"           cross apply(select COUNT(PUN.PUNCHID) as Num from TPUNCH pun where pun.EMPLOYEEID = a.EMPLOYEEID and pun.ATTENDANCEDATE = A.ATTENDANCEDATE)pun,\r\n" +
"           MEMPLOYEE B\r\n" +
"    WHERE  1 = 1\r\n" +
"    and a.EMPLOYEEID = B.EMPLOYEEID\r\n" +
"    and pun.Num = 1\r\n" +
"    :replacefields ) IA\r\n" +
"        GROUP  BY EMPLOYEEID,\r\n" +
"                  ATTENDANCEDATE) SUB\r\n" +
"WHERE  1 = 1\r\n" +
"       AND TDAILYATTENDANCE.EMPLOYEEID = SUB.EMPLOYEEID\r\n" +
"       AND TDAILYATTENDANCE.ATTENDANCEDATE = SUB.ATTENDANCEDATE  \r\n";

            strFields = new string[] { "replacefields" };
            objValues = new object[] { SQLExpressionCriteria };
            SqlCmd = CommonFunctionFrameDAL.ChangedByNamedParam(SqlCmd, strFields, objValues);

            GenericLazyLoadingFrameDAL.ExceuteQuery(SqlCmd, LoginDTO);
            GenericLazyLoadingFrameDAL.Commit();

            #endregion

			}
			catch (Exception ex)
			{
				// Exceptions propagate to the caller, and nothing is rolled back here.
				throw ex;
			}
			finally
			{
				// The references are cleared whether or not an exception occurred.
				GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
			}
		}
	}
}
