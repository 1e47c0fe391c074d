namespace Evrenia.PayrollDAL.DTO.Punch
{
	public class PunchCustomizedDTO
	{
		private string employeecode;
		private string punchdate;
		private string punchtime;
		/// <summary>
		/// Plain int; a mode that was never set reads as 0.
		/// </summary>
		private int punchmode;
		private string machineip;
		/// <summary>
		/// Starts as an empty string, while the other strings start as null. A SerialNo that was
		/// never set therefore reads as "" here, not null.
		/// </summary>
		private string serialno="";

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
		/// Gets or sets the PunchDate property.
		/// </summary>
		public string PunchDate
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
		/// Gets or sets the PunchMode property.
		/// </summary>
		public int PunchMode
		{
			get { return punchmode; }
			set
			{
				punchmode = value;
			}
		}

		/// <summary>
		/// Gets or sets the MachineIp property.
		/// </summary>
		public string MachineIp
		{
			get { return machineip; }
			set
			{
				machineip = value;
			}
		}

		/// <summary>
		/// Gets or sets the SerialNo property.
		/// </summary>
		public string SerialNo
		{
			get { return serialno; }
			set
			{
				serialno = value;
			}
		}
	}
}
