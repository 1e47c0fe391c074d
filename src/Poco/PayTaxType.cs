/*
 * Defines a tax type as a master record that inherits GB4Master. It holds a code, name, remarks, a
 * Period and the list of PayTaxTypeDetail field definitions that employee tax lines refer to.
 */
using System;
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
	#region PayTaxType
	/// <summary>
	/// The Serializable attribute lets runtime serializers that honour it copy this object's
	/// fields. That succeeds only if Period, the detail list and its items are serializable as
	/// well.
	/// </summary>
	[Serializable()]
	public class PayTaxType : Evrenia.DevadminDAL.Poco.GB4Master
    {
		#region Variable Declaration
		private int id;
		private string code;
		private string name;
		private string remarks;
		private Evrenia.AdminDAL.Poco.Period period;
		/// <summary>
		/// Null until assigned. Setting this list does not set PayTaxType on the details it
		/// contains.
		/// </summary>
		private IList<PayTaxTypeDetail> paytaxtypedetailarray;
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
		public virtual IList<PayTaxTypeDetail> PayTaxTypeDetailArray
		{
			get
			{
				return paytaxtypedetailarray;
			}
			set
			{
				paytaxtypedetailarray=value;
			}
		}
		#endregion
    }
	#endregion
}
