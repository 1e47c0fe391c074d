/*
 * Holds one crew cost sheet row and, on the same object, the detail lists and summary totals that
 * go with it. Identifying data such as employee, party, allocation, item, work type, department,
 * project, pay period and documents sits in flat fields. Three IList properties hold rows of
 * CrewCostDocumentDTO, CrewClaimReportDTO and CrewCostPayProcessReportDTO. Every property is a
 * plain read-write pass-through, and this class computes no total or margin and fills no list. It
 * derives from ReportPaginationDTO, so each row also carries that base type's members.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class CrewCostSheetReportDTO : Evrenia.DevadminDAL.DTO.Base.ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int partyid;
        private string partycode;
        private int allocationid;
        private string allocationname;
        private string itemcode;
        private string itemname;
        private string payperiodcode;
        private string payperiodname;

        private string particulars;
        private string documentnumber;
        /// <summary>
        /// DocumentDate and SODate are DateTime values that default to DateTime.MinValue. FromDate
        /// and ToDate further down are strings, so the report range is carried as text.
        /// </summary>
        private DateTime documentdate;
        private string sonumber;
        private DateTime sodate;
        /// <summary>
        /// Income, Expense, TotalExpense, TotalIncome and Margin are independent fields. Setting
        /// Income to 1000 and Expense to 600 leaves Margin at 0 until something assigns 400 or
        /// another value to it.
        /// </summary>
        private decimal income;
        private decimal expense;
        private decimal totalexpense;
        private decimal margin;
        private decimal billvalue;

        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private decimal totalincome;
        private string departmentcode;
        private string departmentname;
        private string productdescription;
        private string referencenumber;
        private int referencedocumentdetailid;
        private decimal itemnetvaluegc;
        private decimal payperiodvalue;
        private decimal claimamount;
        private decimal total;
        private string projectname;
        private string partyname;
        private string fromdate;
        private string todate;
        /// <summary>
        /// The three lists start as null, so a reader that enumerates them must handle null or have
        /// them assigned first. The setters store the caller's list reference, so later changes to
        /// that list show through this object.
        /// </summary>
        private IList<CrewCostDocumentDTO> crewcostdocumentarray;
        private IList<CrewClaimReportDTO> crewclaimreportarray;
        private IList<CrewCostPayProcessReportDTO> crewcostpayprocessreportarray;
        /// <summary>
        /// These summary decimals are set independently of the lists. No member adds up list
        /// contents into them, so an empty or null list does not reset them to 0.
        /// </summary>
        private decimal totalitemnetvaluegcclaim;
        private decimal totalitemnetvaluegcnonclaim;
        private decimal totalclaimamount;
        private decimal totalnonclaimamount;
        private decimal totalbillvalue;
        private decimal totalsalary;
        /// <summary>
        /// ClaimPurchase, NonClaimPurchase, NonClaimAmount and ClaimClaimAmount each have their own
        /// storage, and none of them reads another field or a Total field.
        /// </summary>
        private decimal claimpurchase;
        private decimal nonclaimpurchase;
        private decimal nonclaimamount;
        private decimal claimclaimamount;
        /// <summary>
        /// This NetSalary is a single value, separate from the NetSalary on each item of
        /// CrewCostPayProcessReportArray. The class does not sum the list into it.
        /// </summary>
        private decimal netsalary;
        public string ProjectName { get => projectname; set => projectname = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        /// <summary>
        /// FromDate and ToDate accept any string, including an empty string or null, and no format
        /// check is made.
        /// </summary>
        public string FromDate { get => fromdate; set => fromdate = value; }
        public string ToDate { get => todate; set => todate = value; }
        public int ReferenceDocumentDetailId { get => referencedocumentdetailid; set => referencedocumentdetailid = value; }
        public string ProductDescription { get => productdescription; set => productdescription = value; }
        public string ReferenceNumber { get => referencenumber; set => referencenumber = value; }
        public IList<CrewCostDocumentDTO> CrewCostDocumentArray { get => crewcostdocumentarray; set => crewcostdocumentarray = value; }
        public IList<CrewClaimReportDTO> CrewClaimReportArray { get => crewclaimreportarray; set => crewclaimreportarray = value; }
        public IList<CrewCostPayProcessReportDTO> CrewCostPayProcessReportArray { get => crewcostpayprocessreportarray; set => crewcostpayprocessreportarray = value; }       

        

        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int WorkTypeId { get => worktypeid; set => worktypeid = value; }
        public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
        public string WorkTypeName { get => worktypename; set => worktypename = value; }
        public int PartyId { get => partyid; set => partyid = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public int AllocationId { get => allocationid; set => allocationid = value; }
        public string AllocationName { get => allocationname; set => allocationname = value; }
        public string ItemCode { get => itemcode; set => itemcode = value; }
        public string ItemName { get => itemname; set => itemname = value; }
        public string PayPeriodCode { get => payperiodcode; set => payperiodcode = value; }
        public string PayPeriodName { get => payperiodname; set => payperiodname = value; }
        public string Particulars { get => particulars; set => particulars = value; }
        public string DocumentNumber { get => documentnumber; set => documentnumber = value; }
        public DateTime DocumentDate { get => documentdate; set => documentdate = value; }
        public string SONumber { get => sonumber; set => sonumber = value; }
        public DateTime SODate { get => sodate; set => sodate = value; }
        public decimal Income { get => income; set => income = value; }
        public decimal Expense { get => expense; set => expense = value; }
        public decimal BillValue { get => billvalue; set => billvalue = value; }
        public decimal Margin { get => margin; set => margin = value; }
        public decimal TotalExpense { get => totalexpense; set => totalexpense = value; }
        public decimal TotalIncome { get => totalincome; set => totalincome = value; }
        public string DepartmentCode { get => departmentcode; set => departmentcode = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public decimal ItemNetValueGC { get => itemnetvaluegc; set => itemnetvaluegc = value; }
        public decimal PayPeriodValue { get => payperiodvalue; set => payperiodvalue = value; }
        public decimal ClaimAmount { get => claimamount; set => claimamount = value; }
        public decimal Total { get => total; set => total = value; }
        public decimal TotalItemNetValueGCClaim { get => totalitemnetvaluegcclaim; set => totalitemnetvaluegcclaim = value; }
        public decimal TotalItemNetValueGCNonClaim { get => totalitemnetvaluegcnonclaim; set => totalitemnetvaluegcnonclaim = value; }
        public decimal TotalClaimAmount { get => totalclaimamount; set => totalclaimamount = value; }
        public decimal TotalNonClaimAmount { get => totalnonclaimamount; set => totalnonclaimamount = value; }
        public decimal TotalBillValue { get => totalbillvalue; set => totalbillvalue = value; }
        public decimal TotalSalary { get => totalsalary; set => totalsalary = value; }
        public decimal ClaimPurchase { get => claimpurchase; set => claimpurchase = value; }
        public decimal NonClaimPurchase { get => nonclaimpurchase; set => nonclaimpurchase = value; }
        public decimal NonClaimAmount { get => nonclaimamount; set => nonclaimamount = value; }
        public decimal ClaimClaimAmount { get => claimclaimamount; set => claimclaimamount = value; }
        public decimal NetSalary { get => netsalary; set => netsalary = value; }
        /// <summary>
        /// A new row has null strings and lists, zero numbers and DateTime.MinValue dates.
        /// </summary>
        public CrewCostSheetReportDTO() { }
    }
}
