/*
 * Holds one employee pay revision row for a component mismatch report. The row includes the party,
 * party branch, work type and service rule it belongs to, its wage rule version and effective
 * range, and the previous revision's id and range. It derives from ReportPaginationDTO, and each
 * property is a plain expression-bodied accessor over its own field.
 */
#region NameSpaces
using System;
using Evrenia.DevadminDAL.DTO.Base;

#endregion
namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	public class PayComponentMismatchReportDTO : ReportPaginationDTO
	{
		/// <summary>
		/// PayRevisionId identifies the current row, and nothing here checks that it differs from
		/// PreviousPayRevisionId.
		/// </summary>
		private int payrevisionid;
		private string employeecode;
		private string employeename;
		/// <summary>
		/// WageRuleVersionId and WagreRuleVersion are two separate integers with separate fields,
		/// so setting one leaves the other unchanged.
		/// </summary>
		private int wageruleversionid;
		private int partyid;
		private string partycode;
		private string partyname;
		private int worktypeid;
		private string worktypecode;
		private string worktypename;
		private int partybranchid;
		private string partybranchcode;
		private string partybranchname;
		private int wagreruleversion;
		/// <summary>
		/// The current effective dates are DateTime values and default to DateTime.MinValue. The
		/// previous revision's dates are strings, so comparing the current and previous ranges
		/// needs parsing, and the previous ones may be null.
		/// </summary>
		private DateTime effectivefrom;
		private DateTime effectiveto;
		private int serviceruleid;
		private string servicerulecode;
		private string servicerulename;
		/// <summary>
		/// PreviousPayRevisionId stays at 0 until it is assigned.
		/// </summary>
		private int previouspayrevisionid;
		private string previouseffectivefrom;
		private string previouseffectiveto;

		public int WageRuleVersionId { get => wageruleversionid; set => wageruleversionid = value; }
		public int PayRevisionId { get => payrevisionid; set => payrevisionid = value; }
		public string EmployeeCode { get => employeecode; set => employeecode = value; }
		public string EmployeeName { get => employeename; set => employeename = value; }
		public int PartyId { get => partyid; set => partyid = value; }
		public string PartyCode { get => partycode; set => partycode = value; }
		public string PartyName { get => partyname; set => partyname = value; }
		public int WorkTypeId { get => worktypeid; set => worktypeid = value; }
		public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
		public string WorkTypeName { get => worktypename; set => worktypename = value; }
		public int PartyBranchId { get => partybranchid; set => partybranchid = value; }
		public string PartyBranchCode { get => partybranchcode; set => partybranchcode = value; }
		public string PartyBranchName { get => partybranchname; set => partybranchname = value; }
		public int WagreRuleVersion { get => wagreruleversion; set => wagreruleversion = value; }
		public DateTime EffectiveFrom { get => effectivefrom; set => effectivefrom = value; }
		public DateTime EffectiveTo { get => effectiveto; set => effectiveto = value; }
		public int ServiceRuleId { get => serviceruleid; set => serviceruleid = value; }
		public string ServiceRuleCode { get => servicerulecode; set => servicerulecode = value; }
		public string ServiceRuleName { get => servicerulename; set => servicerulename = value; }
		public int PreviousPayRevisionId { get => previouspayrevisionid; set => previouspayrevisionid = value; }
		public string PreviousEffectiveFrom { get => previouseffectivefrom; set => previouseffectivefrom = value; }
		public string PreviousEffectiveTo { get => previouseffectiveto; set => previouseffectiveto = value; }


	}
}
