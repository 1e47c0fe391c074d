/*
 * Holds one employee's pay revision header, with configuration, transaction type, OU, revision
 * number and version, and the period's from and to dates. All members are plain auto-properties.
 */
#region NameSpaces
using System;
#endregion
namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	public class DumpPayrevisionLMWDTO
	{
		public int EMPLOYEEID { get; set; }
		public int PAYCONFIGURATIONID { get; set; }
		public int BIZTRANSACTIONTYPEID { get; set; }
		public int OUID { get; set; }
		public string EMPLOYEECODE { get; set; }
		public int PAYREVISIONID { get; set; }
		public string PAYREVISIONNUMBER { get; set; }
		public int VERSION { get; set; }
		public DateTime PERIODFROMDATE { get; set; }
		public DateTime PERIODTODATE { get; set; }
	}
}
