using System;

namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// Original punch values for up to five in/out pairs, numbered 1 to 5. PunchChangedDTO holds
	/// only two. Each punch keeps a DateTime date, an int time and a string InHrs form. These are
	/// set on their own, and nothing here keeps them consistent.
	/// </summary>
	public class PunchOriginalDTO
	{
		/// <summary>
		/// Pair 1. A pair that was never set keeps DateTime.MinValue dates, 0 int times and null
		/// InHrs strings. A reader must tell unused pairs apart by those defaults, because no count
		/// field exists.
		/// </summary>
		private DateTime inpunchdate1;
		private int inpunchtime1;
		/// <summary>
		/// Text form kept next to the int time. It is not derived from inpunchtime1, so both must
		/// be written together.
		/// </summary>
		private string inpunchtime1inhrs;
		private DateTime outpunchdate1;
		private int outpunchtime1;
		private string outpunchtime1inhrs;

		/// <summary>
		/// Pair 2 uses the same three-field layout as pair 1. It is filled on its own, so pair 2
		/// may hold values while pair 1 is still at its defaults.
		/// </summary>
		private DateTime inpunchdate2;
		private int inpunchtime2;
		private string inpunchtime2inhrs;
		private DateTime outpunchdate2;
		private int outpunchtime2;
		private string outpunchtime2inhrs;

		/// <summary>
		/// Pair 3. When copying into PunchChangedDTO, pairs 3 to 5 have no matching properties
		/// there.
		/// </summary>
		private DateTime inpunchdate3;
		private int inpunchtime3;
		private string inpunchtime3inhrs;
		private DateTime outpunchdate3;
		private int outpunchtime3;
		private string outpunchtime3inhrs;

		/// <summary>
		/// Pair 4 uses the same layout. Nothing here orders pairs by time.
		/// </summary>
		private DateTime inpunchdate4;
		private int inpunchtime4;
		private string inpunchtime4inhrs;
		private DateTime outpunchdate4;
		private int outpunchtime4;
		private string outpunchtime4inhrs;

		/// <summary>
		/// Pair 5 is the last slot; this type has no room for a sixth in/out pair.
		/// </summary>
		private DateTime inpunchdate5;
		private int inpunchtime5;
		private string inpunchtime5inhrs;
		private DateTime outpunchdate5;
		private int outpunchtime5;
		private string outpunchtime5inhrs;

		/// <summary>
		/// Gets or sets the InPunchDate1 property.
		/// </summary>
		public DateTime InPunchDate1
		{
			get { return inpunchdate1; }
			set
			{
				inpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime1 property.
		/// </summary>
		public int InPunchTime1
		{
			get { return inpunchtime1; }
			set
			{
				inpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime1InHrs property.
		/// </summary>
		public string InPunchTime1InHrs
		{
			get { return inpunchtime1inhrs; }
			set
			{
				inpunchtime1inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchDate1 property.
		/// </summary>
		public DateTime OutPunchDate1
		{
			get { return outpunchdate1; }
			set
			{
				outpunchdate1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime1 property.
		/// </summary>
		public int OutPunchTime1
		{
			get { return outpunchtime1; }
			set
			{
				outpunchtime1 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime1InHrs property.
		/// </summary>
		public string OutPunchTime1InHrs
		{
			get { return outpunchtime1inhrs; }
			set
			{
				outpunchtime1inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchDate2 property.
		/// </summary>
		public DateTime InPunchDate2
		{
			get { return inpunchdate2; }
			set
			{
				inpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime2 property.
		/// </summary>
		public int InPunchTime2
		{
			get { return inpunchtime2; }
			set
			{
				inpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime2InHrs property.
		/// </summary>
		public string InPunchTime2InHrs
		{
			get { return inpunchtime2inhrs; }
			set
			{
				inpunchtime2inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchDate2 property.
		/// </summary>
		public DateTime OutPunchDate2
		{
			get { return outpunchdate2; }
			set
			{
				outpunchdate2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime2 property.
		/// </summary>
		public int OutPunchTime2
		{
			get { return outpunchtime2; }
			set
			{
				outpunchtime2 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime2InHrs property.
		/// </summary>
		public string OutPunchTime2InHrs
		{
			get { return outpunchtime2inhrs; }
			set
			{
				outpunchtime2inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchDate3 property.
		/// </summary>
		public DateTime InPunchDate3
		{
			get { return inpunchdate3; }
			set
			{
				inpunchdate3 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime3 property.
		/// </summary>
		public int InPunchTime3
		{
			get { return inpunchtime3; }
			set
			{
				inpunchtime3 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime3InHrs property.
		/// </summary>
		public string InPunchTime3InHrs
		{
			get { return inpunchtime3inhrs; }
			set
			{
				inpunchtime3inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchDate3 property.
		/// </summary>
		public DateTime OutPunchDate3
		{
			get { return outpunchdate3; }
			set
			{
				outpunchdate3 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime3 property.
		/// </summary>
		public int OutPunchTime3
		{
			get { return outpunchtime3; }
			set
			{
				outpunchtime3 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime3InHrs property.
		/// </summary>
		public string OutPunchTime3InHrs
		{
			get { return outpunchtime3inhrs; }
			set
			{
				outpunchtime3inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchDate4 property.
		/// </summary>
		public DateTime InPunchDate4
		{
			get { return inpunchdate4; }
			set
			{
				inpunchdate4 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime4 property.
		/// </summary>
		public int InPunchTime4
		{
			get { return inpunchtime4; }
			set
			{
				inpunchtime4 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime4InHrs property.
		/// </summary>
		public string InPunchTime4InHrs
		{
			get { return inpunchtime4inhrs; }
			set
			{
				inpunchtime4inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchDate4 property.
		/// </summary>
		public DateTime OutPunchDate4
		{
			get { return outpunchdate4; }
			set
			{
				outpunchdate4 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime4 property.
		/// </summary>
		public int OutPunchTime4
		{
			get { return outpunchtime4; }
			set
			{
				outpunchtime4 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime4InHrs property.
		/// </summary>
		public string OutPunchTime4InHrs
		{
			get { return outpunchtime4inhrs; }
			set
			{
				outpunchtime4inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchDate5 property.
		/// </summary>
		public DateTime InPunchDate5
		{
			get { return inpunchdate5; }
			set
			{
				inpunchdate5 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime5 property.
		/// </summary>
		public int InPunchTime5
		{
			get { return inpunchtime5; }
			set
			{
				inpunchtime5 = value;
			}
		}

		/// <summary>
		/// Gets or sets the InPunchTime5InHrs property.
		/// </summary>
		public string InPunchTime5InHrs
		{
			get { return inpunchtime5inhrs; }
			set
			{
				inpunchtime5inhrs = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchDate5 property.
		/// </summary>
		public DateTime OutPunchDate5
		{
			get { return outpunchdate5; }
			set
			{
				outpunchdate5 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime5 property.
		/// </summary>
		public int OutPunchTime5
		{
			get { return outpunchtime5; }
			set
			{
				outpunchtime5 = value;
			}
		}

		/// <summary>
		/// Gets or sets the OutPunchTime5InHrs property.
		/// </summary>
		public string OutPunchTime5InHrs
		{
			get { return outpunchtime5inhrs; }
			set
			{
				outpunchtime5inhrs = value;
			}
		}
	}
}
