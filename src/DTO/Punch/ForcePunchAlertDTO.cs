namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// Alert row for one employee and attendance date. Only EmployeeId is numeric; dates, times and
	/// Hrs are plain strings, so nothing here parses or checks them. Any string not set stays null.
	/// </summary>
	public class ForcePunchAlertDTO
	{
		private int employeeid;
		private string employeename;
		private string attendancedate;
		private string primaryemailid;
		private string secondaryemailid;
		private string primarymobile;
		private string secondarymobile;
		/// <summary>
		/// In and out times are strings, so nothing here checks their order or computes Hrs from
		/// them. Callers must keep the three values consistent themselves.
		/// </summary>
		private string indatetime;
		private string outdatetime;
		private string hrs;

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
		public string AttendanceDate
		{
			get { return attendancedate; }
			set
			{
				attendancedate = value;
			}
		}

		/// <summary>
		/// Gets or sets the PrimaryEmailId property.
		/// </summary>
		public string PrimaryEmailId
		{
			get { return primaryemailid; }
			set
			{
				primaryemailid = value;
			}
		}

		/// <summary>
		/// Gets or sets the SecondaryEmailId property.
		/// </summary>
		public string SecondaryEmailId
		{
			get { return secondaryemailid; }
			set
			{
				secondaryemailid = value;
			}
		}

		/// <summary>
		/// Gets or sets the PrimaryMobile property.
		/// </summary>
		public string PrimaryMobile
		{
			get { return primarymobile; }
			set
			{
				primarymobile = value;
			}
		}

		/// <summary>
		/// Gets or sets the SecondaryMobile property.
		/// </summary>
		public string SecondaryMobile
		{
			get { return secondarymobile; }
			set
			{
				secondarymobile = value;
			}
		}

		/// <summary>
		/// Gets or sets the InDateTime property.
		/// </summary>
		public string InDateTime
		{
			get { return indatetime; }
			set
			{
				indatetime = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutDateTime property.
		/// </summary>
		public string OutDateTime
		{
			get { return outdatetime; }
			set
			{
				outdatetime = value;
			}
		}

		/// <summary>
		/// Gets or sets the Hrs property.
		/// </summary>
		public string Hrs
		{
			get { return hrs; }
			set
			{
				hrs = value;
			}
		}
	}
}
