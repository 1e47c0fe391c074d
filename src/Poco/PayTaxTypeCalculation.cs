/*
 * Stores one calculation row for a tax type: a serial number, code and particulars, byte Type and
 * Nature codes, a target FieldName, and Formula and PeriodFormula text. The formulas are kept as
 * plain strings. Nothing here parses or evaluates them, so a malformed formula only surfaces in
 * whatever code reads it.
 */
using System;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PayTaxTypeCalculation
	public class PayTaxTypeCalculation  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// SlNo is a long here, while the detail classes use short, so ordering values beyond 32767
		/// fit in this class.
		/// </summary>
		private long slno;
		private PayTaxType paytaxtype;
		private byte type;
		private string code;
		private string particulars;
		private string remarks;
		private byte nature;
		/// <summary>
		/// FieldName is free text. It is not checked against the PayTaxTypeDetail fields of the
		/// same tax type.
		/// </summary>
		private string fieldname;
		private string formula;
		private string periodformula;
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
		public virtual long SlNo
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
		public virtual string Particulars
		{
			get
			{
				return particulars;
			}
			set
			{
				particulars=value;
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
		public virtual byte Nature
		{
			get
			{
				return nature;
			}
			set
			{
				nature=value;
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
		public virtual string Formula
		{
			get
			{
				return formula;
			}
			set
			{
				formula=value;
			}
		}
		public virtual string PeriodFormula
		{
			get
			{
				return periodformula;
			}
			set
			{
				periodformula=value;
			}
		}
		#endregion
    }
	#endregion
}
