/*
 * Holds one employee's deduction amount for a named add-on field within an OU.
 */
#region NameSpaces
#endregion
namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	public class DumpPayrevisionLMWAddonDTO
	{
		public int EMPLOYEEID { get; set; }
		public string ADDONFIELDNAME { get; set; }
		public int OUID { get; set; }
		public decimal DEDUCTIONAMOUNT { get; set; }
	}
}
