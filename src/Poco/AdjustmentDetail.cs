/*
 * One row of an adjustment: its parent Adjustment, a serial number, the Employee, and the in time,
 * out time, day type, Leave and Shift. A Previous* counterpart exists for each of those five,
 * along with attendance, punch-in and punch-out dates and an MMDetail reference. Properties are
 * virtual pass-throughs with no checks, so unset dates read as DateTime.MinValue and unset
 * references as null.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.MMDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class AdjustmentDetail
	{
		private int id;
		private Adjustment adjustment;
		private short slno;
		private Employee employee;
		private short intime;
		private short outtime;
		private byte daytype;
		private Leave leave;
		private Evrenia.MMDAL.Poco.Shift shift;
		/// <summary>
		/// Nothing in this class copies the current in time, out time, day type, Leave or Shift
		/// into these Previous* fields. A caller that needs both sets must assign each one.
		/// </summary>
		private short previousintime;
		private short previousouttime;
		private short previousdaytype;
		private Leave previousleave;
		private Evrenia.MMDAL.Poco.Shift previousshift;
		private DateTime attendancedate;
		private Evrenia.MMDAL.Poco.MMDetail mmdetail;
		private DateTime punchindate;
		private DateTime punchoutdate;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual Adjustment Adjustment
		{
			get { return adjustment; }
			set { adjustment = value; }
		}
		public virtual short SlNo
		{
			get { return slno; }
			set { slno = value; }
		}
		public virtual Employee Employee
		{
			get { return employee; }
			set { employee = value; }
		}
		public virtual short InTime
		{
			get { return intime; }
			set { intime = value; }
		}
		public virtual short OutTime
		{
			get { return outtime; }
			set { outtime = value; }
		}
		public virtual byte DayType
		{
			get { return daytype; }
			set { daytype = value; }
		}
		public virtual Leave Leave
		{
			get { return leave; }
			set { leave = value; }
		}
		public virtual Evrenia.MMDAL.Poco.Shift Shift
		{
			get { return shift; }
			set { shift = value; }
		}
		#endregion PrimaryColumns
	
		#region PreviousStatus
		public virtual short PreviousInTime
		{
			get { return previousintime; }
			set { previousintime = value; }
		}
		public virtual short PreviousOutTime
		{
			get { return previousouttime; }
			set { previousouttime = value; }
		}
		/// <summary>
		/// PreviousDayType is a short while DayType is a byte. Copying DayType into it widens
		/// implicitly, but copying it back needs an explicit cast, and values above 255 will not
		/// fit.
		/// </summary>
		public virtual short PreviousDayType
		{
			get { return previousdaytype; }
			set { previousdaytype = value; }
		}
		public virtual Leave PreviousLeave
		{
			get { return previousleave; }
			set { previousleave = value; }
		}
		public virtual Evrenia.MMDAL.Poco.Shift PreviousShift
		{
			get { return previousshift; }
			set { previousshift = value; }
		}
		public virtual DateTime AttendanceDate
		{
			get { return attendancedate; }
			set { attendancedate = value; }
		}
		public virtual Evrenia.MMDAL.Poco.MMDetail MMDetail
		{
			get { return mmdetail; }
			set { mmdetail = value; }
		}
		public virtual DateTime PunchInDate
		{
			get { return punchindate; }
			set { punchindate = value; }
		}
		public virtual DateTime PunchOutDate
		{
			get { return punchoutdate; }
			set { punchoutdate = value; }
		}
		#endregion PreviousStatus
	}
}
