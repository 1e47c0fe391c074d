/*
 * Holds one employee's tax record header for a Period and a PayTaxType, inherits GB4Transaction,
 * and keeps its lines in PayTaxEmployeeDetailArray. Each property only stores what it is given.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayTaxEmployee
	public class PayTaxEmployee : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// The fully qualified name binds this field to the AdminDAL Period, whatever other Period
		/// types the imported namespaces expose.
		/// </summary>
		private Evrenia.AdminDAL.Poco.Period period;
		private PayTaxType paytaxtype;
		private Employee employee;
		/// <summary>
		/// Null until assigned. Each detail points back here through its own PayTaxEmployee
		/// property, and setting this list does not set those back-references.
		/// </summary>
		private IList<PayTaxEmployeeDetail> paytaxemployeedetailarray;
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
		public virtual Evrenia.AdminDAL.Poco.Period Period
		{
			get
			{
				return period;
			}
			set
			{
				period=value;
			}
		}
		public virtual PayTaxType PayTaxType
		{
			get
			{
				return paytaxtype;
			}
			set
			{
				paytaxtype=value;
			}
		}
		public virtual Employee Employee
		{
			get
			{
				return employee;
			}
			set
			{
				employee=value;
			}
		}
		public virtual IList<PayTaxEmployeeDetail> PayTaxEmployeeDetailArray
		{
			get
			{
				return paytaxemployeedetailarray;
			}
			set
			{
				paytaxemployeedetailarray=value;
			}
		}
		#endregion
    }
	#endregion
}
