/*
 * Holds one numeric value for a single field of a periodic employee tax record. It links to its
 * periodic header and to the defining PayTaxTypeDetail, and it stores the value as a double with
 * remarks.
 */
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayTaxEmployeePeriodicDetail
	public class PayTaxEmployeePeriodicDetail  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// Back-reference to the periodic header. Setting it does not add this line to the header's
		/// list, so the caller keeps both sides in step.
		/// </summary>
		private PayTaxEmployeePeriodic paytaxemployeeperiodic;
		private short slno;
		private PayTaxTypeDetail paytaxtypedetail;
		/// <summary>
		/// Stored as a double, whatever DataType the linked field declares.
		/// </summary>
		private double numericvalue;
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
		public virtual PayTaxEmployeePeriodic PayTaxEmployeePeriodic
		{
			get
			{
				return paytaxemployeeperiodic;
			}
			set
			{
				paytaxemployeeperiodic=value;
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
		public virtual PayTaxTypeDetail PayTaxTypeDetail
		{
			get
			{
				return paytaxtypedetail;
			}
			set
			{
				paytaxtypedetail=value;
			}
		}
		public virtual double NumericValue
		{
			get
			{
				return numericvalue;
			}
			set
			{
				numericvalue=value;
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
