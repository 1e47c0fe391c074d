using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// Correction view for one employee and attendance date. It carries shift, department and
	/// reason as id/code/name triples. The punch rows are held in two lists, original and changed.
	/// </summary>
	public class PunchCorrectionDTO
	{
		private int employeeid;
		private string attendancedate;
		private int shiftid;
		private string shiftcode;
		private string shiftdescription;
		private int departmentid;
		private string departmentcode;
		private string departmentname;
		/// <summary>
		/// A reason that was never set reads as 0, the same default as ShiftId and DepartmentId.
		/// </summary>
		private int reasonid;
		private string reasoncode;
		private string reasonname;
		/// <summary>
		/// Both lists start empty, so a new instance can take Add calls with no null check. The
		/// setters store whatever list is passed, including null. They keep the caller's reference,
		/// so later changes made through either side are visible to both.
		/// </summary>
		private IList<PunchOriginalDTO> punchoriginaldtos = new List<PunchOriginalDTO>();
		private IList<PunchChangedDTO> punchchangeddtos = new List<PunchChangedDTO>();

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
		/// Gets or sets the ShiftId property.
		/// </summary>
		public int ShiftId
		{
			get { return shiftid; }
			set
			{
				shiftid = value;
			}
		}

		/// <summary>
		/// Gets or sets the ShiftCode property.
		/// </summary>
		public string ShiftCode
		{
			get { return shiftcode; }
			set
			{
				shiftcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the ShiftDescription property.
		/// </summary>
		public string ShiftDescription
		{
			get { return shiftdescription; }
			set
			{
				shiftdescription = value;
			}
		}

		/// <summary>
		/// Gets or sets the DepartmentId property.
		/// </summary>
		public int DepartmentId
		{
			get { return departmentid; }
			set
			{
				departmentid = value;
			}
		}

		/// <summary>
		/// Gets or sets the DepartmentCode property.
		/// </summary>
		public string DepartmentCode
		{
			get { return departmentcode; }
			set
			{
				departmentcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the DepartmentName property.
		/// </summary>
		public string DepartmentName
		{
			get { return departmentname; }
			set
			{
				departmentname = value;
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
		/// Gets or sets the ReasonCode property.
		/// </summary>
		public string ReasonCode
		{
			get { return reasoncode; }
			set
			{
				reasoncode = value;
			}
		}

		/// <summary>
		/// Gets or sets the ReasonName property.
		/// </summary>
		public string ReasonName
		{
			get { return reasonname; }
			set
			{
				reasonname = value;
			}
		}

		/// <summary>
		/// Gets or sets the PunchOriginalDTOs property.
		/// </summary>
		public IList<PunchOriginalDTO> PunchOriginalDTOs
		{
			get { return punchoriginaldtos; }
			set
			{
				punchoriginaldtos = value;
			}
		}

		/// <summary>
		/// Gets or sets the PunchChangedDTOs property.
		/// </summary>
		public IList<PunchChangedDTO> PunchChangedDTOs
		{
			get { return punchchangeddtos; }
			set
			{
				punchchangeddtos = value;
			}
		}
	}
}
