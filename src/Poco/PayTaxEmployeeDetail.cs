/*
 * Holds one numeric value for a single field of an employee tax record. It points to its header
 * and to the PayTaxTypeDetail that defines the field, and it stores the value as a double with
 * optional remarks.
 */
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayTaxEmployeeDetail
	public class PayTaxEmployeeDetail  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// Back-reference to the header. Assigning it does not add this line to the header's detail
		/// list, so the caller must set both sides.
		/// </summary>
		private PayTaxEmployee paytaxemployee;
		private short slno;
		private PayTaxTypeDetail paytaxtypedetail;
		/// <summary>
		/// Stored as a double, whatever DataType the linked PayTaxTypeDetail declares.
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
		public virtual PayTaxEmployee PayTaxEmployee
		{
			get
			{
				return paytaxemployee;
			}
			set
			{
				paytaxemployee=value;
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
