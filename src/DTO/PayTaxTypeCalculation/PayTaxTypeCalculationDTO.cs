/*
 * Holds one tax type calculation line: its id, serial number, type, code, particulars, remarks,
 * nature, target field name, formula and period formula, plus the tax type's id, code and name.
 * The formulas and the field name are held as plain strings, and nothing here parses or evaluates
 * them. Each property only reads or writes its field, with no validation.
 */
#region NameSpaces
using Evrenia.DevadminDAL.DTO.Base;
#endregion
namespace Evrenia.PayrollDAL.DTO.PayTaxTypeCalculation
{
	public class PayTaxTypeCalculationDTO
	{
		private int paytaxtypecalculationid;
		public int PayTaxTypeCalculationId
		{
			get { return paytaxtypecalculationid; }
			set { paytaxtypecalculationid = value; }
		}
		/// <summary>
		/// The serial number is a long, so it is not limited to the int range.
		/// </summary>
		private long paytaxtypecalculationslno;
		public long PayTaxTypeCalculationSlNo
		{
			get { return paytaxtypecalculationslno; }
			set { paytaxtypecalculationslno = value; }
		}
		/// <summary>
		/// Type and nature are bytes, limited to values from 0 to 255.
		/// </summary>
		private byte paytaxtypecalculationtype;
		public byte PayTaxTypeCalculationType
		{
			get { return paytaxtypecalculationtype; }
			set { paytaxtypecalculationtype = value; }
		}
		private string paytaxtypecalculationcode;
		public string PayTaxTypeCalculationCode
		{
			get { return paytaxtypecalculationcode; }
			set { paytaxtypecalculationcode = value; }
		}
		private string paytaxtypecalculationparticulars;
		public string PayTaxTypeCalculationParticulars
		{
			get { return paytaxtypecalculationparticulars; }
			set { paytaxtypecalculationparticulars = value; }
		}
		private string paytaxtypecalculationremarks;
		public string PayTaxTypeCalculationRemarks
		{
			get { return paytaxtypecalculationremarks; }
			set { paytaxtypecalculationremarks = value; }
		}
		private byte paytaxtypecalculationnature;
		public byte PayTaxTypeCalculationNature
		{
			get { return paytaxtypecalculationnature; }
			set { paytaxtypecalculationnature = value; }
		}
		private string paytaxtypecalculationfieldname;
		public string PayTaxTypeCalculationFieldName
		{
			get { return paytaxtypecalculationfieldname; }
			set { paytaxtypecalculationfieldname = value; }
		}
		/// <summary>
		/// Formula and period formula are separate strings, so setting one does not fill the other,
		/// and both are null until assigned.
		/// </summary>
		private string paytaxtypecalculationformula;
		public string PayTaxTypeCalculationFormula
		{
			get { return paytaxtypecalculationformula; }
			set { paytaxtypecalculationformula = value; }
		}
		private string paytaxtypecalculationperiodformula;
		public string PayTaxTypeCalculationPeriodFormula
		{
			get { return paytaxtypecalculationperiodformula; }
			set { paytaxtypecalculationperiodformula = value; }
		}
		/// <summary>
		/// PayTaxTypeId, code and name are copied values with no lookup, so they can disagree if
		/// they are set inconsistently.
		/// </summary>
		private int paytaxtypeid;
		public int PayTaxTypeId
		{
			get { return paytaxtypeid; }
			set { paytaxtypeid = value; }
		}
		private string paytaxtypecode;
		public string PayTaxTypeCode
		{
			get { return paytaxtypecode; }
			set { paytaxtypecode = value; }
		}
		private string paytaxtypename;
		public string PayTaxTypeName
		{
			get { return paytaxtypename; }
			set { paytaxtypename = value; }
		}
	}
}
