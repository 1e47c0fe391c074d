/*
 * Pairs an employee id with a policy number string.
 */
#region NameSpaces
#endregion
namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	public class DumpPayrevisionPolicyDTO
	{
		public int EMPLOYEEID { get; set; }
		public string POLICYNO { get; set; }
	}
}
