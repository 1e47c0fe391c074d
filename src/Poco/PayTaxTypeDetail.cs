/*
 * Describes one field of a tax type. It holds a name and display name, remarks, byte Type and
 * DataType codes, a Size, detail and attachment flags, a Section, a DisplayOrder and EnumValues.
 * Employee tax detail lines and PayTaxTypeDetailSetting rows refer to it.
 */
using System;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayTaxTypeDetail
	public class PayTaxTypeDetail  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// Back-reference to the owning tax type. Setting it does not add this field to that type's
		/// detail list.
		/// </summary>
		private PayTaxType paytaxtype;
		/// <summary>
		/// SlNo and DisplayOrder are separate shorts, so the stored sequence and the display order
		/// can differ. Nothing ties one to the other.
		/// </summary>
		private short slno;
		private string fieldname;
		private string displayname;
		private string fieldremarks;
		private byte type;
		private byte datatype;
		/// <summary>
		/// A double, so fractional values are accepted as given.
		/// </summary>
		private double size;
		/// <summary>
		/// IsDetail and IsAttachment are bytes, so any value from 0 to 255 is kept.
		/// </summary>
		private byte isdetail;
		private byte isattachment;
		private string section;
		private short displayorder;
		/// <summary>
		/// A single string. Its format and splitting are left to the code that reads it, and it
		/// stays null unless set.
		/// </summary>
		private string enumvalues;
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
		public virtual string FieldName
		{
			get
			{
				return fieldname;
			}
			set
			{
				fieldname=value;
			}
		}
		public virtual string DisplayName
		{
			get
			{
				return displayname;
			}
			set
			{
				displayname=value;
			}
		}
		public virtual string FieldRemarks
		{
			get
			{
				return fieldremarks;
			}
			set
			{
				fieldremarks=value;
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
		public virtual byte DataType
		{
			get
			{
				return datatype;
			}
			set
			{
				datatype=value;
			}
		}
		public virtual double Size
		{
			get
			{
				return size;
			}
			set
			{
				size=value;
			}
		}
		public virtual byte IsDetail
		{
			get
			{
				return isdetail;
			}
			set
			{
				isdetail=value;
			}
		}
		public virtual byte IsAttachment
		{
			get
			{
				return isattachment;
			}
			set
			{
				isattachment=value;
			}
		}
		public virtual string Section
		{
			get
			{
				return section;
			}
			set
			{
				section=value;
			}
		}
		public virtual short DisplayOrder
		{
			get
			{
				return displayorder;
			}
			set
			{
				displayorder=value;
			}
		}
		public virtual string EnumValues
		{
			get
			{
				return enumvalues;
			}
			set
			{
				enumvalues=value;
			}
		}
		#endregion
    }
	#endregion
}
