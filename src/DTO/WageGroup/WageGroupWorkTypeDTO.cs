/*
 * Holds one work type entry under a wage group detail line, with the work type and the department
 * each carried as id, code and name. Each property simply stores and returns its own field.
 * WageGroupDetailId must therefore be set by the caller to match the owning WageGroupDetailDTO.
 */
using Evrenia.PayrollDAL.Poco;
using System.ComponentModel.DataAnnotations;

namespace Evrenia.PayrollDAL.DTO.WageGroup
{
	public class WageGroupWorkTypeDTO
	{
		private  int wagegroupworktypeid;

		private  int wagegroupdetailid;

		/// <summary>
		/// A short serial number. This class neither assigns it nor checks it for gaps or
		/// duplicates among sibling rows.
		/// </summary>
		private  short wagegroupworktypeslno;

		private  int worktypeid;

		private  string worktypecode;

		private  string worktypename;

		/// <summary>
		/// DepartmentId, DepartmentCode and DepartmentName are independent. Changing the id leaves
		/// a stale code and name until those are set as well.
		/// </summary>
		private  int departmentid;

		private  string departmentcode;

		private  string departmentname;

		public int WageGroupWorkTypeId
		{
			get
			{
				return wagegroupworktypeid;
			}
			set
			{
				wagegroupworktypeid = value;
			}
		}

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

		public short WageGroupWorkTypeSlNo
		{
			get
			{
				return wagegroupworktypeslno;
			}
			set
			{
				wagegroupworktypeslno = value;
			}
		}

		public int WorkTypeId
		{
			get
			{
				return worktypeid;
			}
			set
			{
				worktypeid = value;
			}
		}

		public string WorkTypeCode
		{
			get
			{
				return worktypecode;
			}
			set
			{
				worktypecode = value;
			}
		}

		public string WorkTypeName
		{
			get
			{
				return worktypename;
			}
			set
			{
				worktypename = value;
			}
		}

		public int DepartmentId
		{
			get
			{
				return departmentid;
			}
			set
			{
				departmentid = value;
			}
		}

		public string DepartmentCode
		{
			get
			{
				return departmentcode;
			}
			set
			{
				departmentcode = value;
			}
		}

		public string DepartmentName
		{
			get
			{
				return departmentname;
			}
			set
			{
				departmentname = value;
			}
		}

	}
}
