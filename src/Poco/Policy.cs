/*
 * A master record that inherits GB4Master and holds a code, name and description, a page id, a
 * Currency, and the list of PolicyVersion entries.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region Policy
	public class Policy : Evrenia.DevadminDAL.Poco.GB4Master
    {
		#region Variable Declaration
		private int id;
		private string code;
		private string name;
		private string description;
		/// <summary>
		/// A plain int id rather than a reference, so zero means unset and nothing here checks it.
		/// </summary>
		private int policypageid;
		private Currency currency;
		/// <summary>
		/// Null until assigned. Each PolicyVersion references its Policy, but setting this list
		/// does not set those references.
		/// </summary>
		private IList<PolicyVersion> policyversionarray;
		#endregion
		#region Properties
		public virtual int Id
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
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
				code=value;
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
				name=value;
			}
		}
		public virtual string Description
		{
			get
			{
				return description;
			}
			set
			{
				description=value;
			}
		}
		public virtual int PolicyPageId
		{
			get
			{
				return policypageid;
			}
			set
			{
				policypageid=value;
			}
		}
		public virtual Currency Currency
		{
			get
			{
				return currency;
			}
			set
			{
				currency=value;
			}
		}
		public virtual IList<PolicyVersion> PolicyVersionArray
		{
			get
			{
				return policyversionarray;
			}
			set
			{
				policyversionarray=value;
			}
		}
		#endregion
    }
	#endregion
}
