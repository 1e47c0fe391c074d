namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// Missed-punch request for one employee and attendance date. It covers two in/out pairs,
	/// numbered 1 and 2. Each punch carries an original, a corrected and an old value. Each value
	/// is split into a separate date string and time string. Every date and time is a string, so
	/// this type never parses, orders or validates them. A pair that was not filled keeps null in
	/// all its strings.
	/// </summary>
	public class MissedPunchDTO
	{
		private int employeeid;
		private string attendancedate;
		/// <summary>
		/// Plain int, so an unset reason reads as 0. No separate flag marks it as unset.
		/// </summary>
		private int reasonid;
		/// <summary>
		/// First pair. For each of the in and out punch there are three date/time pairs: original,
		/// corrected and old. Each date must be read together with the time of the same kind and
		/// number. Mixing the original date with the corrected time gives a timestamp that belongs
		/// to neither.
		/// </summary>
		private string originalinpunchdate1;
		private string originalinpunchtime1;
		private string correctedinpunchdate1;
		private string correctedinpunchtime1;
		private string oldinpunchdate1;
		private string oldinpunchtime1;
		private string originaloutpunchdate1;
		private string originaloutpunchtime1;
		private string correctedoutpunchdate1;
		private string correctedoutpunchtime1;
		private string oldoutpunchdate1;
		private string oldoutpunchtime1;
		/// <summary>
		/// Second pair, laid out the same way as the first. Nothing here requires pair 2 to follow
		/// pair 1 in time. Nothing requires pair 2 to be filled when pair 1 is filled.
		/// </summary>
		private string originalinpunchdate2;
		private string originalinpunchtime2;
		private string correctedinpunchdate2;
		private string correctedinpunchtime2;
		private string oldinpunchdate2;
		private string oldinpunchtime2;
		private string originaloutpunchdate2;
		private string originaloutpunchtime2;
		private string correctedoutpunchdate2;
		private string correctedoutpunchtime2;
		private string oldoutpunchdate2;
		private string oldoutpunchtime2;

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
		/// Gets or sets the ReasonId property.
		/// </summary>
		public int ReasonId
		{
			get { return reasonid; }
			set
			{
				reasonid = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalInPunchDate1 property.
		/// </summary>
		public string OriginalInPunchDate1
		{
			get { return originalinpunchdate1; }
			set
			{
				originalinpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalInPunchTime1 property.
		/// </summary>
		public string OriginalInPunchTime1
		{
			get { return originalinpunchtime1; }
			set
			{
				originalinpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedInPunchDate1 property.
		/// </summary>
		public string CorrectedInPunchDate1
		{
			get { return correctedinpunchdate1; }
			set
			{
				correctedinpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedInPunchTime1 property.
		/// </summary>
		public string CorrectedInPunchTime1
		{
			get { return correctedinpunchtime1; }
			set
			{
				correctedinpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldInPunchDate1 property.
		/// </summary>
		public string OldInPunchDate1
		{
			get { return oldinpunchdate1; }
			set
			{
				oldinpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldInPunchTime1 property.
		/// </summary>
		public string OldInPunchTime1
		{
			get { return oldinpunchtime1; }
			set
			{
				oldinpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalOutPunchDate1 property.
		/// </summary>
		public string OriginalOutPunchDate1
		{
			get { return originaloutpunchdate1; }
			set
			{
				originaloutpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalOutPunchTime1 property.
		/// </summary>
		public string OriginalOutPunchTime1
		{
			get { return originaloutpunchtime1; }
			set
			{
				originaloutpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedOutPunchDate1 property.
		/// </summary>
		public string CorrectedOutPunchDate1
		{
			get { return correctedoutpunchdate1; }
			set
			{
				correctedoutpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedOutPunchTime1 property.
		/// </summary>
		public string CorrectedOutPunchTime1
		{
			get { return correctedoutpunchtime1; }
			set
			{
				correctedoutpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldOutPunchDate1 property.
		/// </summary>
		public string OldOutPunchDate1
		{
			get { return oldoutpunchdate1; }
			set
			{
				oldoutpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldOutPunchTime1 property.
		/// </summary>
		public string OldOutPunchTime1
		{
			get { return oldoutpunchtime1; }
			set
			{
				oldoutpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalInPunchDate2 property.
		/// </summary>
		public string OriginalInPunchDate2
		{
			get { return originalinpunchdate2; }
			set
			{
				originalinpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalInPunchTime2 property.
		/// </summary>
		public string OriginalInPunchTime2
		{
			get { return originalinpunchtime2; }
			set
			{
				originalinpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedInPunchDate2 property.
		/// </summary>
		public string CorrectedInPunchDate2
		{
			get { return correctedinpunchdate2; }
			set
			{
				correctedinpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedInPunchTime2 property.
		/// </summary>
		public string CorrectedInPunchTime2
		{
			get { return correctedinpunchtime2; }
			set
			{
				correctedinpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldInPunchDate2 property.
		/// </summary>
		public string OldInPunchDate2
		{
			get { return oldinpunchdate2; }
			set
			{
				oldinpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldInPunchTime2 property.
		/// </summary>
		public string OldInPunchTime2
		{
			get { return oldinpunchtime2; }
			set
			{
				oldinpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalOutPunchDate2 property.
		/// </summary>
		public string OriginalOutPunchDate2
		{
			get { return originaloutpunchdate2; }
			set
			{
				originaloutpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OriginalOutPunchTime2 property.
		/// </summary>
		public string OriginalOutPunchTime2
		{
			get { return originaloutpunchtime2; }
			set
			{
				originaloutpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedOutPunchDate2 property.
		/// </summary>
		public string CorrectedOutPunchDate2
		{
			get { return correctedoutpunchdate2; }
			set
			{
				correctedoutpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the CorrectedOutPunchTime2 property.
		/// </summary>
		public string CorrectedOutPunchTime2
		{
			get { return correctedoutpunchtime2; }
			set
			{
				correctedoutpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldOutPunchDate2 property.
		/// </summary>
		public string OldOutPunchDate2
		{
			get { return oldoutpunchdate2; }
			set
			{
				oldoutpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OldOutPunchTime2 property.
		/// </summary>
		public string OldOutPunchTime2
		{
			get { return oldoutpunchtime2; }
			set
			{
				oldoutpunchtime2 = value;
			}
		}
	}
}
