/*
 * Holds one employee's row for a report, with PF number, family names, wage bases, percentages and
 * amounts for employee, employer, FPF, DLI and voluntary shares, LOP days, refund, pay dates,
 * address and leaving details. The fields are declared together at the top and exposed through
 * expression-bodied properties below, and each property only reads or writes its field. It derives
 * from ReportPaginationDTO. No amount is calculated here from its wage and percentage, so callers
 * must keep those values consistent.
 */
#region Namespace
using System;
using Evrenia.DevadminDAL.DTO.Base;

#endregion
namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	public class Form3ADTO : ReportPaginationDTO
	{
		private string pfnumber;
		private int employeeid;
		private string employeecode;
		private string employeename;
		private string fathername;
		private string husbandname;
		/// <summary>
		/// Percentages and amounts are held side by side as decimals with no link between them. A
		/// wage of 15000 and a percentage of 12 do not set any amount to 1800; the filler must
		/// assign that amount itself.
		/// </summary>
		private decimal statutorypfpercentage;
		/// <summary>
		/// The DateTime fields hold DateTime.MinValue until they are set, so a missing pay or
		/// leaving date shows up as that value rather than as null.
		/// </summary>
		private DateTime payfromdate;
		private DateTime paytodate;
		private decimal wages;
		private decimal earnedbasic;
		private decimal employeeactualprcentage;
		private decimal employeractualpercentage;
		private decimal employeestatutorypercentage;
		private decimal employeeamount;
		private decimal employeramount;
		private decimal pensionwages;
		private decimal fpfemployeractualpercentage;
		private decimal fpfemployeramount;
		private decimal dliwages;
		private decimal dliactualpercentage;
		private decimal dliamount;
		/// <summary>
		/// LOPDays is a decimal, so non-whole day counts such as 1.5 can be stored.
		/// </summary>
		private decimal lopdays;
		private decimal voluntarysharepercent;
		private decimal voluntaryshareamount;
		private decimal refund;
		private DateTime fromdate;
		private DateTime todate;

		/// <summary>
		/// The address lines and zip code are separate strings that default to null, not to empty.
		/// </summary>
		private string addressline1;
		private string addressline2;
		private string addressline3;
		private string addressline4;
		private string zipcode;

		/// <summary>
		/// Reason and LeavingDate are independent of the pay dates, and nothing here requires
		/// LeavingDate to fall between PayFromDate and PayToDate.
		/// </summary>
		private string reason;
		private DateTime leavingdate;

		private decimal epfamount;

		/// <summary>
		/// EPFAmount is stored separately from EmployeeAmount and EmployerAmount, and it is not
		/// their sum unless a caller sets it that way.
		/// </summary>
		public decimal EPFAmount { get => epfamount; set => epfamount = value; }
		public int EmployeeId { get => employeeid; set => employeeid = value; }

		public string PFNumber { get => pfnumber; set => pfnumber = value; }
		public string EmployeeCode { get => employeecode; set => employeecode = value; }
		public string EmployeeName { get => employeename; set => employeename = value; }
		public string FatherName { get => fathername; set => fathername = value; }
		public string HusbandName { get => husbandname; set => husbandname = value; }
		public decimal StatutoryPFPercentage { get => statutorypfpercentage; set => statutorypfpercentage = value; }
		public decimal Wages { get => wages; set => wages = value; }
		public decimal EarnedBasic { get => earnedbasic; set => earnedbasic = value; }
		public decimal EmployeeActualPrcentage { get => employeeactualprcentage; set => employeeactualprcentage = value; }
		public decimal EmployerActualPercentage { get => employeractualpercentage; set => employeractualpercentage = value; }
		public decimal EmployeeStatutoryPercentage { get => employeestatutorypercentage; set => employeestatutorypercentage = value; }
		public decimal EmployeeAmount { get => employeeamount; set => employeeamount = value; }
		public decimal EmployerAmount { get => employeramount; set => employeramount = value; }
		public decimal PensionWages { get => pensionwages; set => pensionwages = value; }
		public decimal FPFEmployerActualPercentage { get => fpfemployeractualpercentage; set => fpfemployeractualpercentage = value; }
		public decimal FPFEmployerAmount { get => fpfemployeramount; set => fpfemployeramount = value; }
		public decimal DLIWages { get => dliwages; set => dliwages = value; }
		public decimal DLIActualPercentage { get => dliactualpercentage; set => dliactualpercentage = value; }
		public decimal DLIAmount { get => dliamount; set => dliamount = value; }
		public decimal LOPDays { get => lopdays; set => lopdays = value; }
		public decimal VoluntarySharePercent { get => voluntarysharepercent; set => voluntarysharepercent = value; }
		public decimal VoluntaryShareAmount { get => voluntaryshareamount; set => voluntaryshareamount = value; }
		public decimal ReFund { get => refund; set => refund = value; }
		public DateTime PayFromDate { get => payfromdate; set => payfromdate = value; }
		public DateTime PayToDate { get => paytodate; set => paytodate = value; }
		public string AddressLine1 { get => addressline1; set => addressline1 = value; }
		public string AddressLine2 { get => addressline2; set => addressline2 = value; }
		public string AddressLine3 { get => addressline3; set => addressline3 = value; }
		public string AddressLine4 { get => addressline4; set => addressline4 = value; }
		public string ZipCode { get => zipcode; set => zipcode = value; }

		public string Reason { get => reason; set => reason = value; }
		public DateTime LeavingDate { get => leavingdate; set => leavingdate = value; }
	}
}
