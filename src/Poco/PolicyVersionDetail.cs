/*
 * Holds one amount line of a PolicyVersion. The line is keyed by an Activity head and by Gcm
 * values for city class, salary grade, mode and vehicle type, and it carries remarks.
 */
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.MaintenanceDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PolicyVersionDetail
	public class PolicyVersionDetail  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// An int id of the parent version rather than a reference, so zero means unset. The
		/// parent's detail list is not updated from here.
		/// </summary>
		private int policyversionparentid;
		private short slno;
		/// <summary>
		/// Nothing here requires the head or any of the Gcm values to be set, so a line with all of
		/// them null is stored as given.
		/// </summary>
		private Activity head;
		private Gcm cityclass;
		private Gcm salarygrade;
		private Gcm mode;
		private Gcm vehicletype;
		/// <summary>
		/// A double stored as given, with no link to the other fields of the line.
		/// </summary>
		private double amount;
		private string remarks;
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
		public virtual int PolicyVersionParentId
		{
			get
			{
				return policyversionparentid;
			}
			set
			{
				policyversionparentid=value;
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
				slno=value;
			}
		}
		public virtual Activity Head
		{
			get
			{
				return head;
			}
			set
			{
				head=value;
			}
		}
		public virtual Gcm CityClass
		{
			get
			{
				return cityclass;
			}
			set
			{
				cityclass=value;
			}
		}
		public virtual Gcm SalaryGrade
		{
			get
			{
				return salarygrade;
			}
			set
			{
				salarygrade=value;
			}
		}
		public virtual Gcm Mode
		{
			get
			{
				return mode;
			}
			set
			{
				mode=value;
			}
		}
		public virtual Gcm VehicleType
		{
			get
			{
				return vehicletype;
			}
			set
			{
				vehicletype=value;
			}
		}
		public virtual double Amount
		{
			get
			{
				return amount;
			}
			set
			{
				amount=value;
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
				remarks=value;
			}
		}
		#endregion
    }
	#endregion
}
