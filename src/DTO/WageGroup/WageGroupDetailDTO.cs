/*
 * Holds one detail line of a wage group: a leave reference with its code and name, a per-day rate,
 * and the work types attached to that line. It sits between WageGroupDTO and WageGroupWorkTypeDTO
 * in the nested structure and has no behaviour of its own.
 */
using Evrenia.PayrollDAL.Poco;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Evrenia.PayrollDAL.DTO.WageGroup
{
	public class WageGroupDetailDTO
	{
		/// <summary>
		/// Starts as an empty list, so work types can be added without a null check unless a caller
		/// later assigns null.
		/// </summary>
		private  List<WageGroupWorkTypeDTO> wagegroupworktypearray = new List<WageGroupWorkTypeDTO>();

		private  int wagegroupdetailid;

		/// <summary>
		/// Set separately from the parent's WageGroupId. Nothing here keeps the two equal.
		/// </summary>
		private  int wagegroupid;

		private  short wagegroupdetailslno;

		private  int leaveid;

		private  string leavecode;

		private  string leavename;

		private  double wagegroupdetailrateperday;

		public int WageGroupDetailId
		{
			get
			{
				return wagegroupdetailid;
			}
			set
			{
				wagegroupdetailid = value;
			}
		}

		public int WageGroupId
		{
			get
			{
				return wagegroupid;
			}
			set
			{
				wagegroupid = value;
			}
		}

		public short WageGroupDetailSlNo
		{
			get
			{
				return wagegroupdetailslno;
			}
			set
			{
				wagegroupdetailslno = value;
			}
		}

		public int LeaveId
		{
			get
			{
				return leaveid;
			}
			set
			{
				leaveid = value;
			}
		}

		public string LeaveCode
		{
			get
			{
				return leavecode;
			}
			set
			{
				leavecode = value;
			}
		}

		public string LeaveName
		{
			get
			{
				return leavename;
			}
			set
			{
				leavename = value;
			}
		}

		public double WageGroupDetailRatePerDay
		{
			get
			{
				return wagegroupdetailrateperday;
			}
			set
			{
				wagegroupdetailrateperday = value;
			}
		}

		public List<WageGroupWorkTypeDTO> WageGroupWorkTypeArray
		{
			get
			{
				return wagegroupworktypearray;
			}
			set
			{
				wagegroupworktypearray = value;
			}
		}

	}
}
