/*
 * Holds one row of a NOCList: a serial number, particulars text, a Department and remarks, with a
 * back-reference to its parent list.
 */
using Evrenia.AdminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Summary description for NOCListDetail.
	/// </summary>
	public class NOCListDetail
	{
		private int id;
		private NOCList noclist;
		/// <summary>
		/// SlNo is a short, so values run up to 32767; nothing here keeps serial numbers unique or
		/// in order within the parent list.
		/// </summary>
		private short slno;
		private string particulars;
		/// <summary>
		/// Department is null until assigned.
		/// </summary>
		private Department department;
		private string remarks;

		#region  Constructor

		public NOCListDetail()
		{

		}

		#endregion

		#region  Virtual Properties

		public virtual int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public virtual NOCList NOCList
		{
			get
			{
				return noclist;
			}
			set
			{
				noclist = value;
			}
		}

		public virtual short SlNo
		{
			get
			{
				return slno;
			}
			set
			{
				slno = value;
			}
		}

		public virtual string Particulars
		{
			get
			{
				return particulars;
			}
			set
			{
				particulars = value;
			}
		}

		public virtual Department Department
		{
			get
			{
				return department;
			}
			set
			{
				department = value;
			}
		}
		public virtual string Remarks
		{
			get
			{
				return remarks;
			}
			set
			{
				remarks = value;
			}
		}

		#endregion

	}
}
