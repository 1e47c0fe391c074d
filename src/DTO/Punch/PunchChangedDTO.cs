using System;

namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// Changed punch values for up to two in/out pairs. Each punch appears three ways: a DateTime
	/// date, an int time and a string InHrs form. These three are set on their own, and nothing
	/// here derives one from another or keeps them in step.
	/// </summary>
	public class PunchChangedDTO
	{
		/// <summary>
		/// A pair left unset keeps DateTime.MinValue for its dates and 0 for its int times. Those
		/// values look the same as a real 0 time.
		/// </summary>
		private DateTime inpunchdate1;
		private int inpunchtime1;
		/// <summary>
		/// Text form of the int time. It is not computed from InPunchTime1, so it can disagree with
		/// it if only one is updated.
		/// </summary>
		private string inpunchtime1inhrs;
		private DateTime outpunchdate1;
		private int outpunchtime1;
		private string outpunchtime1inhrs;
		private DateTime inpunchdate2;
		private int inpunchtime2;
		private string inpunchtime2inhrs;
		private DateTime outpunchdate2;
		private int outpunchtime2;
		private string outpunchtime2inhrs;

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
	}
}
