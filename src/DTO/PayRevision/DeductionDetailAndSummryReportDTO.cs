/*
 * Carries one row of a deduction report for a single employee and pay period, with OU, staff type,
 * work type, employee type and pay configuration codes and names beside the deduction figures. It
 * derives from ReportPaginationDTO, so the row carries whatever paging members that base declares.
 * Each property only reads or writes its private backing field. Nothing is computed, validated or
 * cross-checked here, so any relation between the amounts has to be set up by whoever fills the
 * object.
 */
#region Namespace
using Evrenia.DevadminDAL.DTO.Base;

#endregion
namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	public class DeductionDetailAndSummryReportDTO : ReportPaginationDTO
	{
		private string reference;
		public string Reference
		{
			get { return reference; }
			set { reference = value; }
		}
		/// <summary>
		/// Id and EmployeeId are separate integers that are not tied to each other, and both start
		/// at 0 when the object is created.
		/// </summary>
		private int id;
		public int Id
		{
			get { return id; }
			set { id = value; }
		}
		private string oucode;
		public string OUCode
		{
			get { return oucode; }
			set { oucode = value; }
		}
		private string ouname;
		public string OUName
		{
			get { return ouname; }
			set { ouname = value; }
		}
		private int employeeid;
		public int EmployeeId
		{
			get { return employeeid; }
			set { employeeid = value; }
		}
		private string employeecode;
		public string EmployeeCode
		{
			get { return employeecode; }
			set { employeecode = value; }
		}
		private string employeename;
		public string EmployeeName
		{
			get { return employeename; }
			set { employeename = value; }
		}
		private string deductioncode;
		public string DeductionCode
		{
			get { return deductioncode; }
			set { deductioncode = value; }
		}
		private string deductionname;
		public string DeductionName
		{
			get { return deductionname; }
			set { deductionname = value; }
		}
		/// <summary>
		/// DeductionAmount, ActualDeductionAmount and DifferenceValue are independent stored
		/// decimals. DifferenceValue is not computed from the other two: amounts of 500 and 450
		/// leave it at 0 until a caller assigns it.
		/// </summary>
		private decimal deductionamount;
		public decimal DeductionAmount
		{
			get { return deductionamount; }
			set { deductionamount = value; }
		}
		private decimal actualdeductionamount;
		public decimal ActualDeductionAmount
		{
			get { return actualdeductionamount; }
			set { actualdeductionamount = value; }
		}
		private decimal differencevalue;
		public decimal DifferenceValue
		{
			get { return differencevalue; }
			set { differencevalue = value; }
		}
		/// <summary>
		/// LLOP is a plain decimal that defaults to 0, so a row where it was never set cannot be
		/// told apart from one where it was set to zero.
		/// </summary>
		private decimal llop;
		public decimal LLOP
		{
			get { return llop; }
			set { llop = value; }
		}
		private string stafftypecode;
		public string StaffTypeCode
		{
			get { return stafftypecode; }
			set { stafftypecode = value; }
		}
		private string stafftypename;
		public string StaffTypeName
		{
			get { return stafftypename; }
			set { stafftypename = value; }
		}
		private string worktypecode;
		public string WorkTypeCode
		{
			get { return worktypecode; }
			set { worktypecode = value; }
		}
		private string worktypename;
		public string WorkTypeName
		{
			get { return worktypename; }
			set { worktypename = value; }
		}
		private string employeetypecode;
		public string EmployeeTypeCode
		{
			get { return employeetypecode; }
			set { employeetypecode = value; }
		}
		private string employeetypename;
		public string EmployeeTypeName
		{
			get { return employeetypename; }
			set { employeetypename = value; }
		}
		private string payconfigcode;
		public string PayConfigCode
		{
			get { return payconfigcode; }
			set { payconfigcode = value; }
		}
		private string payconfigname;
		public string PayConfigName
		{
			get { return payconfigname; }
			set { payconfigname = value; }
		}
		/// <summary>
		/// PayPeriodId is stored next to its code and name with no lookup between them, so changing
		/// one does not update the others.
		/// </summary>
		private int payperiodid;
		public int PayPeriodId
		{
			get { return payperiodid; }
			set { payperiodid = value; }
		}
		private string payperiodcode;
		public string PayPeriodCode
		{
			get { return payperiodcode; }
			set { payperiodcode = value; }
		}
		private string payperiodname;
		public string PayPeriodName
		{
			get { return payperiodname; }
			set { payperiodname = value; }
		}

	}

}
