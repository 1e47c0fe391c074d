using System;

namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// One punch row for a pick list. AttendanceDate and PunchDate are DateTimes, but PunchTime is
	/// a string. The date and time of a punch therefore come in two forms that must be joined by
	/// the caller.
	/// </summary>
	public class PunchPicklistDTO
	{
		private int punchid;
		private int employeeid;
		private string employeecode;
		private string employeename;
		private DateTime attendancedate;
		/// <summary>
		/// PunchDate can differ from AttendanceDate. Each is set on its own, and nothing here ties
		/// them together.
		/// </summary>
		private DateTime punchdate;
		private string punchtime;
		/// <summary>
		/// Status, record type and punch type are free strings. This type does not check them
		/// against any list of allowed values.
		/// </summary>
		private string punchstatus;
		private string recordtype;
		private string punchtype;

		/// <summary>
		/// Gets or sets the PunchId property.
		/// </summary>
		public int PunchId
		{
			get { return punchid; }
			set
			{
				punchid = value;
			}
		}

		/// <summary>
		/// Gets or sets the EmployeeId property.
		/// </summary>
		public int EmployeeId
		{
			get { return employeeid; }
			set
			{
				employeeid = value;
			}
		}

		/// <summary>
		/// Gets or sets the EmployeeCode property.
		/// </summary>
		public string EmployeeCode
		{
			get { return employeecode; }
			set
			{
				employeecode = value;
			}
		}

		/// <summary>
		/// Gets or sets the EmployeeName property.
		/// </summary>
		public string EmployeeName
		{
			get { return employeename; }
			set
			{
				employeename = value;
			}
		}

		/// <summary>
		/// Gets or sets the AttendanceDate property.
		/// </summary>
		public DateTime AttendanceDate
		{
			get { return attendancedate; }
			set
			{
				attendancedate = value;
			}
		}

		/// <summary>
		/// Gets or sets the PunchDate property.
		/// </summary>
		public DateTime PunchDate
		{
			get { return punchdate; }
			set
			{
				punchdate = value;
			}
		}

		/// <summary>
		/// Gets or sets the PunchTime property.
		/// </summary>
		public string PunchTime
		{
			get { return punchtime; }
			set
			{
				punchtime = value;
			}
		}

		/// <summary>
		/// Gets or sets the PunchStatus property.
		/// </summary>
		public string PunchStatus
		{
			get { return punchstatus; }
			set
			{
				punchstatus = value;
			}
		}

		/// <summary>
		/// Gets or sets the RecordType property.
		/// </summary>
		public string RecordType
		{
			get { return recordtype; }
			set
			{
				recordtype = value;
			}
		}

		/// <summary>
		/// Gets or sets the PunchType property.
		/// </summary>
		public string PunchType
		{
			get { return punchtype; }
			set
			{
				punchtype = value;
			}
		}
	}
}
