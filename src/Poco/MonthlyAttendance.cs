/*
 * Holds one employee's attendance summary for a PayPeriod in an OrganizationUnit. It covers day
 * counts, hour totals, early and late figures, overtime, occurrence counters, wage rule ids, time
 * sheet values, MMDetail and MMHead references, and a list of addon rows. Every property is a
 * plain get/set over its field, and nothing computes one figure from another. Totals such as
 * PaidDays or PaidHours therefore hold whatever a caller stored and are not kept in step with
 * their parts. A new instance starts with zeros, null references and DateTime.MinValue dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.DevadminDAL.Poco;
using Evrenia.MMDAL.Poco;
namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Unlike the master classes in these files, the base here is GB4StandardTransaction; every
	/// member added is a virtual property a subclass can override.
	/// </summary>
	public class MonthlyAttendance : GB4StandardTransaction
	{
		private int id;
		private OrganizationUnit ou;
		private PayPeriod payperiod;
		private Employee employee;
		/// <summary>
		/// Day and hour figures are doubles, so half days such as 0.5 fit, but no range check stops
		/// negative values.
		/// </summary>
		private double presentdays;
		private double workeddays;
		private double weeklyoff;
		private double holidays;
		private double leavedays;
		private double paiddays;
		private double workedhours;
		private double paidhours;
		private double officialpermissionhours;
		private double personalpermissionhours;
		private double earlyin;
		private double earlyout;
		private double latein;
		private double lateout;
		private double shortagehours;
		private double extrahours;
		private double othours;
		private double otfactorhours;
		private double absent;
		private double compwork;
		private double compoff;
		private double leavehours;
		private Gcm worktype;
		private MMDetail mmdetail;
		private Gcm worksubtype;
		/// <summary>
		/// Stays null until a list is assigned, because the constructor does not create one;
		/// enumerating it on a new object throws NullReferenceException.
		/// </summary>
		private IList<TMonthlyAttendanceAddon> tmonthlyattendanceaddon;
		/// <summary>
		/// AttendanceFromDate and AttendanceToDate are independent values; nothing here ensures the
		/// from date is not after the to date.
		/// </summary>
		private DateTime attendancefromdate;
		private DateTime attendancetodate;
		/// <summary>
		/// PostedFromType is a byte whose values are not defined in this class, and any value from
		/// 0 to 255 is accepted.
		/// </summary>
		private byte postedfromtype;
		private BIZTransactionType biztransactiontype;
		private string monthlyattendancenumber;
		private byte status;
		/// <summary>
		/// The time sheet is held as a bare id, date and remarks rather than an object reference,
		/// so no lookup or consistency check ties the three together here.
		/// </summary>
		private int timesheetid;
		private DateTime timesheetdate;
		private string timesheetremarks;
		private int postingpositionid;
		/// <summary>
		/// Occurrence counters are bytes, so they cap at 255, and an int count cast in unchecked
		/// code wraps; for example, (byte)300 gives 44.
		/// </summary>
		private byte numberoflatein;
		private byte numberofearlyout;
		private byte numberofearlyin;
		private byte numberoflateout;
		private byte numberofpermission;
		private byte numberofworkedholiday;
		private byte numberofworkedweeklyoff;
		private double actualpresentdays;
		private byte numberofshort;
		private byte numberofextra;
		private byte numberofot;
		private byte numberofbusinesspermission;
		private byte numberofpersonalpermission;
		private byte numberofpi;
		private byte numberofadjustment;
		/// <summary>
		/// These three hour fields are Int16 rather than double, so a fractional total must be cast
		/// and is truncated: (short)7.5 stores 7, while the double LeaveHours keeps 7.5.
		/// </summary>
		private Int16 holidayworkinghours;
		private Int16 weeklyoffworkinghours;
		/// <summary>
		/// The wage rule is kept as two ints, an id and a version id; nothing here checks that the
		/// pair matches.
		/// </summary>
		private int wageruleid;
		private int wageruleversionid;
		private Int16 totalleavehours;
		/// <summary>
		/// BillDocument and MMDetail are object references that stay null until assigned.
		/// </summary>
		private MMHead billdocument;
        /// <summary>
        /// OTDays is a double stored alongside OTHours and OTFactorHours, and none of them is
        /// derived from the others here.
        /// </summary>
        private double otdays;

		#region  Constructor

		public MonthlyAttendance()
		{

		}

		#endregion

		#region  Virtual Properties

		public virtual int Id 
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		
		public virtual OrganizationUnit OU 
		{
			get
			{
				return ou;
			}
			set
			{
				ou = value;
			}
		}
		
		public virtual PayPeriod PayPeriod 
		{
			get
			{
				return payperiod;
			}
			set
			{
				payperiod = value;
			}
		}
		
		public virtual Employee Employee 
		{
			get
			{
				return employee;
			}
			set
			{
				employee = value;
			}
		}
		
		/// <summary>
		/// PresentDays is stored separately from ActualPresentDays, and the class keeps no relation
		/// between the two.
		/// </summary>
		public virtual double PresentDays 
		{
			get
			{
				return presentdays;
			}
			set
			{
				presentdays = value;
			}
		}
		
		public virtual double WorkedDays 
		{
			get
			{
				return workeddays;
			}
			set
			{
				workeddays = value;
			}
		}
		
		public virtual double WeeklyOff 
		{
			get
			{
				return weeklyoff;
			}
			set
			{
				weeklyoff = value;
			}
		}
		
		public virtual double Holidays 
		{
			get
			{
				return holidays;
			}
			set
			{
				holidays = value;
			}
		}
		
		public virtual double LeaveDays 
		{
			get
			{
				return leavedays;
			}
			set
			{
				leavedays = value;
			}
		}
		
		public virtual double PaidDays 
		{
			get
			{
				return paiddays;
			}
			set
			{
				paiddays = value;
			}
		}
		
		public virtual double WorkedHours 
		{
			get
			{
				return workedhours;
			}
			set
			{
				workedhours = value;
			}
		}
		
		public virtual double PaidHours 
		{
			get
			{
				return paidhours;
			}
			set
			{
				paidhours = value;
			}
		}
		
		public virtual double OfficialPermissionHours 
		{
			get
			{
				return officialpermissionhours;
			}
			set
			{
				officialpermissionhours = value;
			}
		}
		
		public virtual double PersonalPermissionHours 
		{
			get
			{
				return personalpermissionhours;
			}
			set
			{
				personalpermissionhours = value;
			}
		}
		
		/// <summary>
		/// EarlyIn, EarlyOut, LateIn and LateOut are double amounts, while the byte Numberof…
		/// fields count occurrences; the two sets are stored independently.
		/// </summary>
		public virtual double EarlyIn 
		{
			get
			{
				return earlyin;
			}
			set
			{
				earlyin = value;
			}
		}
		
		public virtual double EarlyOut 
		{
			get
			{
				return earlyout;
			}
			set
			{
				earlyout = value;
			}
		}
		
		public virtual double LateIn 
		{
			get
			{
				return latein;
			}
			set
			{
				latein = value;
			}
		}
		
		public virtual double LateOut 
		{
			get
			{
				return lateout;
			}
			set
			{
				lateout = value;
			}
		}
		
		public virtual double ShortageHours 
		{
			get
			{
				return shortagehours;
			}
			set
			{
				shortagehours = value;
			}
		}
		
		public virtual double ExtraHours 
		{
			get
			{
				return extrahours;
			}
			set
			{
				extrahours = value;
			}
		}
		
		public virtual double OTHours 
		{
			get
			{
				return othours;
			}
			set
			{
				othours = value;
			}
		}
		
		public virtual double OTFactorHours 
		{
			get
			{
				return otfactorhours;
			}
			set
			{
				otfactorhours = value;
			}
		}
		
		public virtual double Absent 
		{
			get
			{
				return absent;
			}
			set
			{
				absent = value;
			}
		}
		
		public virtual double CompWork 
		{
			get
			{
				return compwork;
			}
			set
			{
				compwork = value;
			}
		}
		
		public virtual double CompOff 
		{
			get
			{
				return compoff;
			}
			set
			{
				compoff = value;
			}
		}
		
		public virtual double LeaveHours 
		{
			get
			{
				return leavehours;
			}
			set
			{
				leavehours = value;
			}
		}
		
		/// <summary>
		/// The qualified name resolves to the same Gcm type as the field, so WorkType and
		/// WorkSubType share a type and the accessors need no conversion.
		/// </summary>
		public virtual FrameworkDAL.Poco.Gcm.Gcm WorkType 
		{
			get
			{
				return worktype;
			}
			set
			{
				worktype = value;
			}
		}
		
		public virtual IList<TMonthlyAttendanceAddon> TMonthlyAttendanceAddon
		{
			get
			{
				return tmonthlyattendanceaddon;
			}
			set
			{
				tmonthlyattendanceaddon = value;
			}
		}
		public virtual MMDetail MMDetail 
		{
			get
			{
				return mmdetail;
			}
			set
			{
				mmdetail = value;
			}
		}

		public virtual Gcm WorkSubType
		{
			get
			{
				return worksubtype;
			}
			set
			{
				worksubtype = value;
			}
		}
		
		public virtual DateTime AttendanceFromDate 
		{
			get
			{
				return attendancefromdate;
			}
			set
			{
				attendancefromdate = value;
			}
		}
		
		public virtual DateTime AttendanceToDate 
		{
			get
			{
				return attendancetodate;
			}
			set
			{
				attendancetodate = value;
			}
		}
		
		public virtual byte PostedFromType 
		{
			get
			{
				return postedfromtype;
			}
			set
			{
				postedfromtype = value;
			}
		}

		public virtual MMHead BillDocument
		{
			get
			{
				return billdocument;
			}
			set
			{
				billdocument = value;
			}
		}
		/// <summary>
		/// The property shares its name with its type, which C# allows, as with PayPeriod, Employee
		/// and MMDetail; inside the class the bare name is resolved as type or property by context.
		/// </summary>
		public virtual BIZTransactionType BIZTransactionType 
		{
			get
			{
				return biztransactiontype;
			}
			set
			{
				biztransactiontype = value;
			}
		}
		
		/// <summary>
		/// The number is a plain string, so its format and uniqueness are not enforced here.
		/// </summary>
		public virtual string MonthlyAttendanceNumber 
		{
			get
			{
				return monthlyattendancenumber;
			}
			set
			{
				monthlyattendancenumber = value;
			}
		}
		
		/// <summary>
		/// Status is a byte with no values defined in this class, and setting it triggers no other
		/// change.
		/// </summary>
		public virtual byte Status 
		{
			get
			{
				return status;
			}
			set
			{
				status = value;
			}
		}
		
		public virtual int TimeSheetId 
		{
			get
			{
				return timesheetid;
			}
			set
			{
				timesheetid = value;
			}
		}
		
		public virtual DateTime TimeSheetDate 
		{
			get
			{
				return timesheetdate;
			}
			set
			{
				timesheetdate = value;
			}
		}
		
		public virtual string TimeSheetRemarks 
		{
			get
			{
				return timesheetremarks;
			}
			set
			{
				timesheetremarks = value;
			}
		}
		
		/// <summary>
		/// This is an int id that reads 0 on a new object; no reference to a position object is
		/// held.
		/// </summary>
		public virtual int PostingPositionId 
		{
			get
			{
				return postingpositionid;
			}
			set
			{
				postingpositionid = value;
			}
		}

        public virtual double OTDays
        {
            get
            {
                return otdays;
            }
            set
            {
                otdays = value;
            }
        }

		public virtual byte NumberofLateIn
		{
			get
			{
				return numberoflatein;
			}
			set
			{
				numberoflatein = value;
			}
		}

		public virtual byte NumberofEarlyOut
		{
			get
			{
				return numberofearlyout;
			}
			set
			{
				numberofearlyout = value;
			}
		}

		public virtual byte NumberofEarlyIn
		{
			get
			{
				return numberofearlyin;
			}
			set
			{
				numberofearlyin = value;
			}
		}

		public virtual byte NumberofLateOut
		{
			get
			{
				return numberoflateout;
			}
			set
			{
				numberoflateout = value;
			}
		}
		
		public virtual byte NumberofPermission 
		{
			get
			{
				return numberofpermission;
			}
			set
			{
				numberofpermission = value;
			}
		}
		
		public virtual byte NumberofWorkedHoliday 
		{
			get
			{
				return numberofworkedholiday;
			}
			set
			{
				numberofworkedholiday = value;
			}
		}
		
		public virtual byte NumberofWorkedWeeklyOff 
		{
			get
			{
				return numberofworkedweeklyoff;
			}
			set
			{
				numberofworkedweeklyoff = value;
			}
		}
		
		public virtual double ActualPresentDays 
		{
			get
			{
				return actualpresentdays;
			}
			set
			{
				actualpresentdays = value;
			}
		}
		
		public virtual byte NumberOfShort 
		{
			get
			{
				return numberofshort;
			}
			set
			{
				numberofshort = value;
			}
		}
		
		public virtual byte NumberOfExtra 
		{
			get
			{
				return numberofextra;
			}
			set
			{
				numberofextra = value;
			}
		}
		
		public virtual byte NumberOfOT 
		{
			get
			{
				return numberofot;
			}
			set
			{
				numberofot = value;
			}
		}
		public virtual byte NumberofBusinessPermission 
		{
			get
			{
				return numberofbusinesspermission;
			}
			set
			{
				numberofbusinesspermission = value;
			}
		}
		
		public virtual byte NumberofPersonalPermission 
		{
			get
			{
				return numberofpersonalpermission;
			}
			set
			{
				numberofpersonalpermission = value;
			}
		}
		
		public virtual byte NumberofPI 
		{
			get
			{
				return numberofpi;
			}
			set
			{
				numberofpi = value;
			}
		}
		
		public virtual byte NumberOfAdjustment 
		{
			get
			{
				return numberofadjustment;
			}
			set
			{
				numberofadjustment = value;
			}
		}
		
		public virtual Int16 HolidayWorkingHours 
		{
			get
			{
				return holidayworkinghours;
			}
			set
			{
				holidayworkinghours = value;
			}
		}
		
		/// <summary>
		/// Int16 limits this to -32768 through 32767, so a larger total cannot be stored without
		/// overflow.
		/// </summary>
		public virtual Int16 WeeklyoffWorkingHours 
		{
			get
			{
				return weeklyoffworkinghours;
			}
			set
			{
				weeklyoffworkinghours = value;
			}
		}
		
		public virtual Int16 TotalLeaveHours 
		{
			get
			{
				return totalleavehours;
			}
			set
			{
				totalleavehours = value;
			}
		}
		
		public virtual int WageRuleId 
		{
			get
			{
				return wageruleid;
			}
			set
			{
				wageruleid = value;
			}
		}
		
		public virtual int WageRuleVersionId 
		{
			get
			{
				return wageruleversionid;
			}
			set
			{
				wageruleversionid = value;
			}
		}
		#endregion
	}
}
