/*
 * Answers four summary questions with one fixed SQL Server query each: attendance counts for
 * today, yesterday and the last week; absence and leave rates over rolling periods; monthly salary
 * cost; and yearly salary cost. Each public method first scans the criteria for an "ouid" value,
 * and the cost methods also scan for a "numberconversion" value. It then fills the :replacefields
 * marker in the query text with a WORKOUID filter, or with nothing, and runs the finished text
 * through the frame DAL into a typed list. ToNumericIdListOrNull is the only place where caller
 * text becomes part of the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
	#region Public class EmployeeDAL
	/// <summary>
	/// This is a Custom Service Class which implements Payroll.IEmployeeDAL
	/// </summary>
	public partial class EmployeeDAL : IEmployeeDAL
	{
		/// <summary>
		/// Returns three rows, labelled Today, Yesterday and Week. Every union branch aggregates
		/// without an outer GROUP BY, so each branch yields exactly one row even when no attendance
		/// exists. In that case the sums come back as NULL rather than zero.
		/// </summary>
		public List<BreakUpEmployeesAttendanceSummaryDTO> GetBreakUpEmployeesAttendanceSummary(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
		{
			string qryString = "";
			string OUID = "";
			IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
			ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();

			try
			{
				// A null criteria leaves OUID empty, so the query runs with no unit filter. If
				// several attributes are named "ouid", the last one scanned wins, because each
				// match overwrites the one before.
				if (CriteriaDTO != null)
				{
					for (int ctr = 0; ctr < CriteriaDTO.SectionCriteriaList.Count; ctr++)
					{
						for (int ijctr = 0; ijctr < CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList.Count; ijctr++)
						{
							// Both sides are lower-cased, so "OUID", "OuId" and "ouid" all match.
							if (CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldName.ToLower() == "ouid".ToLower())
							{
								OUID = Convert.ToString(CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldValue);
							}
						}

					}
				}

				// Each attendance row adds 1 to Total and spreads its daytype across the buckets.
				// For example, daytype 1 adds 0.5 to Worked and 0.5 to Absent, daytype 5 adds 0.5
				// to Worked and 0.5 to Leave, and daytype 10 adds 0.5 to Absent and 0.5 to Leave.
				// Three rows with daytypes 0, 1 and 10 therefore give Total 3, Worked 1.5, Absent
				// 1.0 and Leave 0.5. Only employees with EMPLOYEESTATUS 0 are counted. The Week
				// branch first sums per date in a derived table and then sums those daily rows.
				// Its range runs from the date one week back through today, inclusive at both
				// ends, so it covers eight calendar dates.
				qryString =
@"Select 
   'Today'  as Particulars,
   convert(decimal(8, 2) ,sum (1)) as Total,
   convert(decimal(8, 2) ,sum (case da.daytype when 0 then 1 when 1 then 0.5 when 5 then 0.5 else 0 end )) as Worked,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end )) as Absent,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 4 then 1 when 5 then .5  when 10 then .5  else 0 end ))  as Leave,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 2 then 1 else 0 end  ))  as WOff,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 9 then 1 else 0 end   )) as Holiday,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 6 then 1 else 0 end  ))  as CompWork,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 7 then 1 else 0 end  ))  as CompLeave,
   convert(decimal(8, 2) ,sum(case da.DAYTYPE when 3 then 1  else 0 end ) ) as Others,
   SUM(case when da.othours >0 then 1 else 0 end) as OTNumber,
   SUM(case when da.LATEIN >0 then 1 else 0 end)  as LateInNumber,
   SUM(case when da.EARLYOUT >0 then 1 else 0 end)  as EarlyOutNumber,
   SUM(da.othours) as TotalOTHours,
   sum(da.LATEIN  ) as TotalLateInHours,
   SUM(da.EARLYOUT  ) as TotalEarlyOutHours,
   sum(da.OTFactorHours ) as TotalOTFactorHours
 From 
   tdailyattendance da , MEMPLOYEE a 
 Where 
  da.EMPLOYEEID = a.EMPLOYEEID
  and a.EMPLOYEESTATUS in ( 0)
  and da.attendancedate = CONVERT(date, getdate())
  :replacefields
 Union All 
   select 
   'Yesterday'  as Particulars,
   convert(decimal(8, 2) ,sum (1)) as Total,
   convert(decimal(8, 2) ,sum (case da.daytype when 0 then 1 when 1 then 0.5 when 5 then 0.5 else 0 end )) as Worked,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end )) as Absent,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 4 then 1 when 5 then .5  when 10 then .5  else 0 end ))  as Leave,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 2 then 1 else 0 end  ))  as WOff,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 9 then 1 else 0 end   )) as Holiday,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 6 then 1 else 0 end  ))  as CompWork,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 7 then 1 else 0 end  ))  as CompLeave,
   convert(decimal(8, 2) ,sum(case da.DAYTYPE when 3 then 1  else 0 end ) ) as Others,
   SUM(case when da.othours >0 then 1 else 0 end) as OTNumber,
   SUM(case when da.LATEIN >0 then 1 else 0 end)  as LateInNumber,
   SUM(case when da.EARLYOUT >0 then 1 else 0 end)  as EarlyOutNumber,
   SUM(da.othours) as TotalOTHours,
   sum(da.LATEIN  ) as TotalLateInHours,
   SUM(da.EARLYOUT  )as TotalEarlyOutHours,
   sum(da.OTFactorHours ) as TotalOTFactorHours
 From 
   tdailyattendance da , MEMPLOYEE a 
 Where
  da.EMPLOYEEID = a.EMPLOYEEID
  and a.EMPLOYEESTATUS in ( 0)
  and da.attendancedate = CONVERT(date, dateadd(d,-1,getdate()))
  :replacefields
 Union All
 Select 
   'Week'  as Particulars,
   convert(decimal(8, 2) ,sum (ia.total)) as Total,
   convert(decimal(8, 2) ,sum (ia.Worked)) as Worked,
   convert(decimal(8, 2) ,sum (ia.Absent)) as Absent,
   convert(decimal(8, 2) ,sum (ia.Leave)) as Leave,
   convert(decimal(8, 2) ,sum (ia.WOff)) as WOff,
   convert(decimal(8, 2) ,sum (Holiday)) as Holiday,
   convert(decimal(8, 2) ,sum (CompWork)) as CompWork,
   convert(decimal(8, 2) ,sum (CompLeave)) as CompLeave,
   convert(decimal(8, 2) ,sum (Others)) as Others,
   sum(OTNumber) as OTNumber,
   SUm(LateInNumber) as LateInNumber,
   SUM(EarlyoutNumber) as EarlyOutNumber,
   SUM(TotalOTHours) as TotalOTHours,
   sum(TotalLateInHours) as TotalLateInHours,
   SUM(TotalEarlyOutHours) as TotalEarlyOutHours,
   sum(TotalOTFactorHours) as TotalOTFactorHours
 From  ( 
 Select 
   da.attendancedate,
   convert(decimal(8, 2) , sum(1)) as Total,
   convert(decimal(8, 2) ,Sum (case da.daytype when 0 then 1 when 1 then 0.5 when 5 then 0.5 else 0 end )) as Worked,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end )) as Absent,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 4 then 1 when 5 then .5  when 10 then .5  else 0 end ))  as Leave,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 2 then 1 else 0 end  ))  as WOff,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 9 then 1 else 0 end   )) as Holiday,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 6 then 1 else 0 end  ))  as CompWork,
   convert(decimal(8, 2) ,sum (case da.DAYTYPE when 7 then 1 else 0 end  ))  as CompLeave,
   convert(decimal(8, 2) ,sum(case da.DAYTYPE when 3 then 1  else 0 end ) ) as Others,
   sum(case when da.othours >0 then 1 else 0 end) as OTNumber,
   sum(case when da.LATEIN >0 then 1 else 0 end)  as LateInNumber,
   sum(case when da.EARLYOUT >0 then 1 else 0 end)  as EarlyOutNumber,
   SUM(da.othours) as TotalOTHours,
   sum(da.LATEIN ) as TotalLateInHours,
   SUM(da.EARLYOUT) as TotalEarlyOutHours,
   sum(da.OTFactorHours) as TotalOTFactorHours
 From 
   tdailyattendance da , MEMPLOYEE a 
 Where 
  da.EMPLOYEEID = a.EMPLOYEEID
  and a.EMPLOYEESTATUS in (0)
  and da.attendancedate >= CONVERT(date, dateadd(wk,-1,getdate()))
  and da.attendancedate <= CONVERT(date, getdate())
  :replacefields
 Group By  da.attendancedate
   ) as  ia
";

				if (OUID != "")
				{
					// Only numeric ids reach the SQL text, because ToNumericIdListOrNull rebuilds the
					// list from parsed longs.
					qryString = qryString.Replace(":replacefields", "and a.WORKOUID in(" + ToNumericIdListOrNull(OUID) + ")");
				}
				else
				{
					// The text holds :replacefields three times, once per union branch.
					// String.Replace substitutes every occurrence, so all three branches get the
					// same filter or the same blank.
					qryString = qryString.Replace(":replacefields", "");
				}

				// The column aliases in the query text, such as Particulars, Worked and
				// TotalOTFactorHours, are what the result is mapped onto, so renaming an alias
				// here means changing BreakUpEmployeesAttendanceSummaryDTO to match.
				var returnDTO = FrameDAL.ExceuteSelectQuery<BreakUpEmployeesAttendanceSummaryDTO>(qryString, LoginDTO);
				return returnDTO;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				FrameDAL = null;
				ObjCommonFunctionFrameDAL = null;
			}
		}
		/// <summary>
		/// Returns five rows, labelled Day, Week, Month, Quarter and Year, all read from one CTE of
		/// per-date totals. Unlike the attendance summary, this query applies no EMPLOYEESTATUS
		/// filter. It therefore counts attendance rows for employees of every status.
		/// </summary>
		public List<BreakUpEmployeesAbsentismDTO> GetBreakUpEmployeesAbsentism(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
		{
			string qryString = "";
			string OUID = "";
			IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
			ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();

			try
			{
				if (CriteriaDTO != null)
				{
					for (int ctr = 0; ctr < CriteriaDTO.SectionCriteriaList.Count; ctr++)
					{
						for (int ijctr = 0; ijctr < CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList.Count; ijctr++)
						{
							if (CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldName.ToLower() == "ouid".ToLower())
							{
								OUID = Convert.ToString(CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldValue);
							}
						}

					}
				}

				// The CTE groups attendance by date up to today. HAVING keeps only the dates where
				// at least one row has previousdaytype 0, and TotalPlanned counts those rows.
				// Worked, Absent and Leave still count every row on a kept date, not only the
				// planned ones. Each outer branch sums the CTE dates from its start date onward:
				// one week, one month, three months or one year back. Each percentage is the
				// bucket divided by TotalPlanned, times 100, and it falls back to 0 when
				// TotalPlanned is 0. For example, TotalPlanned 40, Absent 3 and Leave 2 give
				// AbsentPercent 7.50, LeavePercent 5.00 and LeaveAbsentPercent 12.50.
				qryString =
  @";with cte as 
 ( 
 select 
   da.attendancedate as AttendanceDate,
   convert(decimal(18, 2) , sum(1)) as Total,
   convert(decimal(18, 2) , sum(case da.previousdaytype when 0 then 1 else 0 end )) as TotalPlanned,
   convert(decimal(18, 2) ,Sum (case da.daytype when 0 then 1 when 1 then 0.5 when 5 then 0.5 else 0 end )) as Worked,
   convert(decimal(18, 2) ,sum (case da.DAYTYPE when 8 then 1 when 1 then .5  when 10 then .5  else 0 end )) as Absent,
   convert(decimal(18, 2) ,sum (case da.DAYTYPE when 4 then 1 when 5 then .5  when 10 then .5  else 0 end ))  as Leave,
   convert(decimal(18, 2) ,sum (case da.DAYTYPE when 2 then 1 else 0 end  ))  as WOff,
   convert(decimal(18, 2) ,sum (case da.DAYTYPE when 9 then 1 else 0 end   )) as Holiday,
   convert(decimal(18, 2) ,sum (case da.DAYTYPE when 6 then 1 else 0 end  ))  as CompWork,
   convert(decimal(18, 2) ,sum (case da.DAYTYPE when 7 then 1 else 0 end  ))  as CompLeave,
   convert(decimal(18, 2) ,sum(case da.DAYTYPE when 3 then 1  else 0 end ) ) as Others,
   avg(case when da.othours >0 then 1 else 0 end) as OTNumber,
   avg(case when da.LATEIN >0 then 1 else 0 end)  as LateInNumber,
   avg(case when da.EARLYOUT >0 then 1 else 0 end)  as EarlyOutNumber,
   SUM(da.othours) as TotalOTHours,
   sum(da.LATEIN  ) as TotalLateInHours,
   SUM(da.EARLYOUT  )as TotalEarlyOutHours,
   sum(da.OTFactorHours ) as TotalOTFactorHours
 from 
   tdailyattendance da,memployee a
 where 
 da.attendancedate <= CONVERT(date, getdate())
 and da.EMPLOYEEID=a.EMPLOYEEID
:replacefields
 group by  da.attendancedate
 having convert(decimal(18, 2) , sum(case da.previousdaytype when 0 then 1 else 0 end ))  >0 
   ) 
 select 
   'Day'   as Particulars,
   convert(decimal(18, 2) ,sum (ia.totalplanned)) as TotalPlanned,
   convert(decimal(18, 2) ,sum (ia.Worked)) as Worked,
   convert(decimal(18, 2) ,sum (ia.Absent)) as Absent,
   convert(decimal(18, 2) ,sum (ia.Leave)) as Leave,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeavePercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent)/sum(ia.totalplanned)*100.00)) else 0 end as AbsentPercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent+ia.leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeaveAbsentPercent
 from  cte  ia
 where 1=1 
   and attendancedate = CONVERT(date, getdate())
 union all
 select 
   'Week'   Particulars,
   convert(decimal(18, 2) ,sum (ia.totalplanned)) as Totalplanned,
   convert(decimal(18, 2) ,sum (ia.Worked)) as Worked,
   convert(decimal(18, 2) ,sum (ia.Absent)) as Absent,
   convert(decimal(18, 2) ,sum (ia.Leave)) as Leave,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeavePercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent)/sum(ia.totalplanned)*100.00)) else 0 end as AbsentPercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent+ia.leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeaveAbsentPercent
 from  cte  ia 
 where 1=1 
   and  attendancedate >= CONVERT(date, dateadd(wk,-1,getdate()))
 union all 
 select 
   'Month'   as Particulars,
   convert(decimal(18, 2) ,sum (ia.totalplanned)) as TotalPlanned,
   convert(decimal(18, 2) ,sum (ia.Worked)) as Worked,
   convert(decimal(18, 2) ,sum (ia.Absent)) as Absent,
   convert(decimal(18, 2) ,sum (ia.Leave)) as Leave,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeavePercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent)/sum(ia.totalplanned)*100.00)) else 0 end as AbsentPercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent+ia.leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeaveAbsentPercent
 from  cte  ia  
 where 1=1
   and  attendancedate >= CONVERT(date, dateadd(M,-1,getdate()))
 union all
 select 
   'Quarter'   Particulars,
   convert(decimal(18, 2) ,sum (ia.totalplanned)) as TotalPlanned,
   convert(decimal(18, 2) ,sum (ia.Worked)) as Worked,
   convert(decimal(18, 2) ,sum (ia.Absent)) as Absent,
   convert(decimal(18, 2) ,sum (ia.Leave)) as Leave,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeavePercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent)/sum(ia.totalplanned)*100.00)) else 0 end as AbsentPercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent+ia.leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeaveAbsentPercent
 from  cte  ia  
 where 1=1 
   and  attendancedate >= CONVERT(date, dateadd(M,-3,getdate()))
 union all 
   select 
   'Year'   as Particulars,
   convert(decimal(18, 2) ,sum (ia.totalplanned)) as Totalplanned,
   convert(decimal(18, 2) ,sum (ia.Worked)) as Worked,
   convert(decimal(18, 2) ,sum (ia.Absent)) as Absent,
   convert(decimal(18, 2) ,sum (ia.Leave)) as Leave,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeavePercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent)/sum(ia.totalplanned)*100.00)) else 0 end as AbsentPercent,
   case when sum(ia.totalplanned) > 0 then (convert(decimal(18, 2) ,sum (ia.Absent+ia.leave)/sum(ia.totalplanned)*100.00)) else 0 end as LeaveAbsentPercent
 from  cte  ia 
 where  1=1 
   and  attendancedate >=  CONVERT(date, dateadd(YY,-1,getdate()))
";

				// Here the filter goes inside the CTE, before grouping, so every period row is
				// restricted to the same units.
				if (OUID != "")
				{
					qryString = qryString.Replace(":replacefields", "and a.WORKOUID in(" + ToNumericIdListOrNull(OUID) + ")");
				}
				else
				{
					qryString = qryString.Replace(":replacefields", "");
				}


				// The absence, leave and percentage columns reach BreakUpEmployeesAbsentismDTO by
				// their alias names, as in the other methods.
				var returnDTO = FrameDAL.ExceuteSelectQuery<BreakUpEmployeesAbsentismDTO>(qryString, LoginDTO);
				return returnDTO;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				FrameDAL = null;
				ObjCommonFunctionFrameDAL = null;
			}
		}
		/// <summary>
		/// Returns one row per year and month over a rolling window. The window takes months of the
		/// current year up to the current month, plus months of the previous year from the current
		/// month onward. In month 3 of year Y, for instance, that is Y months 1 to 3 and Y-1 months
		/// 3 to 12, which makes 13 groups, because month 3 appears in both years. HeadCount is the
		/// number of salary rows in the group.
		/// </summary>
		public List<EmployeePayCostDTO> GetEmployeesPayCost(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
		{
			string qryString = "";
			// "4" is the default when the criteria carry no "numberconversion" value. It selects
			// the divisor 1000000.0 with the label " M".
			string NumberConversion = "4";
			string Converval = "";
			string convlabel = "";
			string OUID = "";
			IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
			ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();

			try
			{
				if (CriteriaDTO != null)
				{
					for (int ctr = 0; ctr < CriteriaDTO.SectionCriteriaList.Count; ctr++)
					{
						for (int ijctr = 0; ijctr < CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList.Count; ijctr++)
						{
							// Both keys are checked against every attribute, so they can sit in
							// any section and in either order.
							if (CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldName.ToLower() == "numberconversion".ToLower())
							{
								NumberConversion = Convert.ToString(CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldValue);
							}
							if (CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldName.ToLower() == "ouid".ToLower())
							{
								OUID = Convert.ToString(CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldValue);
							}
						}

					}
				}

				// Each code from 0 to 5 sets a divisor and a matching unit label. Codes "0" and
				// "4" give the same pair.
				if (NumberConversion != "")
				{
					if (NumberConversion == "0")
					{
						Converval = "1000000.0";
						convlabel = " M";
					}
					if (NumberConversion == "1")
					{
						Converval = "100.0";
						convlabel = " H";
					}
					if (NumberConversion == "2")
					{
						Converval = "1000.0";
						convlabel = " Th";
					}

					if (NumberConversion == "3")
					{
						Converval = "100000.0";
						convlabel = " L";
					}

					if (NumberConversion == "4")
					{
						Converval = "1000000.0";
						convlabel = " M";
					}

					if (NumberConversion == "5")
					{
						Converval = "10000000.0";
						convlabel = " C";
					}
				}

				// C2CValue is the summed cost divided by the chosen divisor, rounded to
				// decimal(8,2), cast to text and followed by the label. A sum of 2,500,000 with
				// code "3" (divisor 100000.0, label " L") gives "25.00 L". The quotient must stay
				// below 1,000,000 to fit decimal(8,2).
				qryString =
	@"select 
   a.year as Year,
   a.month as Month,
   sum(a.c2c) as C2C,
   count(a.employeeid) as HeadCount,
   Cast((convert(decimal(8, 2) ,sum(a.c2c)/:value)) as Varchar ) +':nosin' as C2CValue
 from 
   memployeesalary a,MEMPLOYEE b
 where 
   (((year(getdate()) = a.year) and (month(getdate()) >= a.month))
   or  ( 
   (year(getdate())-1 = a.year) and (month(getdate()) <= a.month)
   ))
 and a.EMPLOYEEID=b.EMPLOYEEID
 :replacefields
 group by a.year,a.month
 order by a.year,a.month
";
				// The two names match the :value and :nosin markers in the query text, and the two
				// arrays pair by position, so their order must stay aligned.
				string[] namedParameters = new string[] { "value", "nosin" };
				object[] valueParameters = new object[] { Converval, convlabel };
				// The named values are applied before :replacefields is handled. :replacefields is
				// not in the name list, so it is left for the OUID step that follows.
				qryString = ObjCommonFunctionFrameDAL.ChangedByNamedParam(qryString, namedParameters, valueParameters);
				if (OUID != "")
				{
					// In the cost queries the alias a is the salary table and b is MEMPLOYEE. That
					// is why this filter uses b.WORKOUID, where the attendance queries use
					// a.WORKOUID.
					qryString = qryString.Replace(":replacefields", "and b.WORKOUID in(" + ToNumericIdListOrNull(OUID) + ")");
				}
				else
				{
					qryString = qryString.Replace(":replacefields", "");
				}

				var returnDTO = FrameDAL.ExceuteSelectQuery<EmployeePayCostDTO>(qryString, LoginDTO);
				return returnDTO;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				FrameDAL = null;
				ObjCommonFunctionFrameDAL = null;
			}
		}
		/// <summary>
		/// Returns one row per salary year across every year in the table, since no date condition
		/// is applied. The divisor and label are chosen exactly as in GetEmployeesPayCost.
		/// </summary>
		public List<EmployeeYearlySalaryCostDTO> GetEmployeesYearlySalaryCost(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
		{
			string qryString = "";
			string NumberConversion = "4";
			string Converval = "";
			string convlabel = "";
			string OUID = "";
			IGenericFrameDAL FrameDAL = new GenericNhibernateFrameDAL();
			ICommonFunctionFrameDAL ObjCommonFunctionFrameDAL = new CommonFunctionFrameDAL();

			try
			{
				if (CriteriaDTO != null)
				{
					for (int ctr = 0; ctr < CriteriaDTO.SectionCriteriaList.Count; ctr++)
					{
						for (int ijctr = 0; ijctr < CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList.Count; ijctr++)
						{
							if (CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldName.ToLower() == "numberconversion".ToLower())
							{
								NumberConversion = Convert.ToString(CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldValue);
							}
							if (CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldName.ToLower() == "ouid".ToLower())
							{
								OUID = Convert.ToString(CriteriaDTO.SectionCriteriaList[ctr].AttributesCriteriaList[ijctr].FieldValue);
							}
						}

					}
				}

				if (NumberConversion != "")
				{
					if (NumberConversion == "0")
					{
						Converval = "1000000.0";
						convlabel = " M";
					}
					if (NumberConversion == "1")
					{
						Converval = "100.0";
						convlabel = " H";
					}
					if (NumberConversion == "2")
					{
						Converval = "1000.0";
						convlabel = " Th";
					}

					if (NumberConversion == "3")
					{
						Converval = "100000.0";
						convlabel = " L";
					}

					if (NumberConversion == "4")
					{
						Converval = "1000000.0";
						convlabel = " M";
					}

					if (NumberConversion == "5")
					{
						Converval = "10000000.0";
						convlabel = " C";
					}
				}

				// HeadCount divides the salary rows by the number of distinct months in the year,
				// giving the average rows per month. Because both counts are integers, the
				// division truncates: 250 rows over 3 months gives 83. A partial year with 300
				// rows over 3 months gives 100, the same as a full year with 1200 rows over 12
				// months.
				qryString =
					@"select 
   a.year as Year,
   sum(a.c2c) as C2C,
   count(a.employeeid)/count(distinct a.month) as HeadCount,
   Cast((convert(decimal(8, 2) ,sum(a.c2c)/:value))as Varchar ) +':nosin' as C2CValue
 From 
   memployeesalary a,MEMPLOYEE b
 Where 1=1
 and a.EMPLOYEEID=b.EMPLOYEEID
 :replacefields
   group by a.year
   order by a.year
";
				string[] namedParameters = new string[] { "value", "nosin" };
				object[] valueParameters = new object[] { Converval, convlabel };
				qryString = ObjCommonFunctionFrameDAL.ChangedByNamedParam(qryString, namedParameters, valueParameters);
				// An empty OUID removes the marker, so the totals cover every unit.
				if (OUID != "")
				{
					qryString = qryString.Replace(":replacefields", "and b.WORKOUID in(" + ToNumericIdListOrNull(OUID) + ")");
				}
				else
				{
					qryString = qryString.Replace(":replacefields", "");
				}

				var returnDTO = FrameDAL.ExceuteSelectQuery<EmployeeYearlySalaryCostDTO>(qryString, LoginDTO);
				return returnDTO;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				FrameDAL = null;
				ObjCommonFunctionFrameDAL = null;
			}
		}

		/// <summary>
		/// Turns a comma-separated id string into SQL-ready text made only of parsed 64-bit
		/// integers. A null or empty input, or one where no piece parses, yields "NULL". That makes
		/// the filter read "in(NULL)", which matches no rows, rather than leaving the filter out.
		/// </summary>
		private static string ToNumericIdListOrNull(string ids)
		{
			List<string> validIds = new List<string>();
			if (!string.IsNullOrEmpty(ids))
			{
				// Pieces are trimmed before parsing, so spaces around commas are accepted. An
				// input of " 12, x,7" yields "12,7".
				foreach (string id in ids.Split(','))
				{
					long parsedId;
					if (long.TryParse(id.Trim(), out parsedId))
					{
						// Writing back the parsed value rather than the raw piece normalises the
						// number, so "007" becomes "7" and "+5" becomes "5".
						validIds.Add(parsedId.ToString());
					}
				}
			}
			// The ids keep their input order and duplicates are kept.
			return validIds.Count > 0 ? string.Join(",", validIds) : "NULL";
		}

	}
	#endregion Derive Class
}
