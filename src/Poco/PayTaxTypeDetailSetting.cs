/*
 * Attaches one setting row to a PayTaxTypeDetail field. The row holds byte Type, FieldType and
 * PostType codes, a FieldCode string, and same-period and read-only flags. All values are stored
 * as given, and none is checked against the others.
 */
using System;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayTaxTypeDetailSetting
	public class PayTaxTypeDetailSetting  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// Points at the field this row configures. PayTaxTypeDetail holds no list of its settings,
		/// so finding a field's settings means searching by this reference.
		/// </summary>
		private PayTaxTypeDetail paytaxtypedetail;
		private byte type;
		private byte fieldtype;
		private string fieldcode;
		private byte posttype;
		/// <summary>
		/// IssamePeriod and IsReadOnly are bytes, so any value from 0 to 255 is kept.
		/// </summary>
		private byte issameperiod;
		private byte isreadonly;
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
		public virtual byte Type
		{
			get
			{
				return type;
			}
			set
			{
				type=value;
			}
		}
		public virtual byte FieldType
		{
			get
			{
				return fieldtype;
			}
			set
			{
				fieldtype=value;
			}
		}
		public virtual string FieldCode
		{
			get
			{
				return fieldcode;
			}
			set
			{
				fieldcode=value;
			}
		}
		public virtual byte PostType
		{
			get
			{
				return posttype;
			}
			set
			{
				posttype=value;
			}
		}
		public virtual byte IssamePeriod
		{
			get
			{
				return issameperiod;
			}
			set
			{
				issameperiod=value;
			}
		}
		public virtual byte IsReadOnly
		{
			get
			{
				return isreadonly;
			}
			set
			{
				isreadonly=value;
			}
		}
		#endregion
    }
	#endregion
}
