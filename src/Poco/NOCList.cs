/*
 * Defines a list with a code and a name, whose rows are NOCListDetail entries; the properties
 * store and return fields without checks.
 */
using System.Collections.Generic;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Summary description for NOCList.  
	/// </summary>
	public class NOCList : GB4Master
	{
		private int id;
		private string code;
		private string name;
		/// <summary>
		/// This list is null until assigned. Setting it does not set NOCList on each detail, so the
		/// back-reference has to be assigned separately.
		/// </summary>
		private IList<NOCListDetail> noclistdetailarray;

		#region  Constructor

		public NOCList()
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

		public virtual string Code
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}

		public virtual string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public virtual IList<NOCListDetail> NOCListDetailArray
		{
			get
			{
				return noclistdetailarray;
			}
			set
			{
				noclistdetailarray = value;
			}
		}

		#endregion

	}
}
