/*
 * Mirrors the employee tax header but adds a PayPeriod, so records can be split by pay period as
 * well as by Period. Each record carries its own PayTaxEmployeePeriodicDetail lines. Nothing here
 * enforces one record per employee, tax type and pay period.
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
	#region PayTaxEmployeePeriodic
	public class PayTaxEmployeePeriodic : Evrenia.DevadminDAL.Poco.GB4Transaction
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
		private PayPeriod payperiod;
		/// <summary>
		/// Null until assigned. Each periodic detail points back through its PayTaxEmployeePeriodic
		/// property, and setting this list does not update those references.
		/// </summary>
		private IList<PayTaxEmployeePeriodicDetail> paytaxemployeeperiodicdetailarray;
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
		public virtual PayPeriod PayPeriod
		{
			get
			{
				return payperiod;
			}
			set
			{
				payperiod=value;
			}
		}
		public virtual IList<PayTaxEmployeePeriodicDetail> PayTaxEmployeePeriodicDetailArray
		{
			get
			{
				return paytaxemployeeperiodicdetailarray;
			}
			set
			{
				paytaxemployeeperiodicdetailarray=value;
			}
		}
		#endregion
    }
	#endregion
}
