/*
 * Holds one pay request line: request id, number and date, a serial number, the employee and a
 * from/to date range. It also carries leave, department and reporting names, days, rate and
 * amount, currency, and payout and payslip state. Further members cover contract, allocation,
 * rule, work type and sub-type, payment batch and date, voucher and revision references, remarks,
 * reason, and leave or claim balances. Some ids start at -1 and the rest at 0; new
 * PayRequestDetailDTO() reads EmployeeId -1, ContractDetailId 0 and PayRequestDetailPaidOn
 * DateTime.MinValue. No property validates or derives anything.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayRequest
{
  public class PayRequestDetailDTO
  {
    int payrequestdetailid;
    int payrequestid;
    /// <summary>
    /// Request number and date are copies held on the line itself; nothing here keeps them equal to
    /// the values on a PayRequestDTO with the same PayRequestId.
    /// </summary>
    string payrequestrequestnumber;
    DateTime payrequestrequestdate;
    short payrequestdetailslno;
    string employeecode;
    string employeename;
    DateTime payrequestdetailfromdate;
    DateTime payrequestdetailtodate;
    string leavecode;
    string leavename;
    string departmentname;
    string functionalreportingtoname;
    /// <summary>
    /// Days, rate and amount are double, but the encashment and balance values further down are
    /// decimal; C# has no implicit conversion between the two, so arithmetic mixing them needs an
    /// explicit cast.
    /// </summary>
    double payrequestdetaildays;
    double payrequestdetailrate;
    /// <summary>
    /// Amount is kept as assigned, not computed from days times rate; 2.5 days at rate 100 does not
    /// give 250 here unless a caller stores it.
    /// </summary>
    double payrequestdetailamount;
    string currencycode;
    string currencyname;
    int postedfromid;
    /// <summary>
    /// Payout status, pay mode, payslip status and the account-post flag are raw bytes; this class
    /// gives no meaning to particular values.
    /// </summary>
    byte payrequestdetailpayoutstatus;
    int contractdetailid;
    int allocationid;
    string allocationname;
    string allocationdescription;
    int ruleid;
    int worktypeid;
    string worktypecode;
    string worktypename;
    int worksubtypeid;
    string worksubtypecode;
    string worksubtypename;
    string payrequestdetailpaymentbatch;
    DateTime payrequestdetailpaidon;
    int paidby;
    byte payrequestdetailpaymode;
    byte payrequestdetailpayslipstatus;
    byte payrequestdetailisaccountpost;
    string vouchervouchernumber;
    DateTime vouchervoucherdate;
    string revisionpayrevisionnumber;
    DateTime revisionpayrevisiondate;
    string payrequestdetailremarks;
    string payrequestdetailreason;
    /// <summary>
    /// These three are public fields that also have matching properties, so a write through either
    /// the field or the property changes the same storage.
    /// </summary>
    public decimal payrequestdetailencashmenteligibledays;
    public decimal payrequestdetailavailableforencashment;
    public decimal payrequestdetailleavebalance;
    /// <summary>
    /// Unlike the three decimals above, this one is private and reachable only through
    /// PayRequestDetailClaimBalanceAvailable.
    /// </summary>
    decimal payrequestdetailclaimbalanceavailable;
    /// <summary>
    /// Post type name, payout type name and the print date string are stored per line, separately
    /// from the same-named values on PayRequestDTO.
    /// </summary>
    string posttypename;
    string payouttypename;
    string payrequestdateforhtmlprint;

    public int PayRequestDetailId { get => payrequestdetailid; set => payrequestdetailid = value; }
    public int PayRequestId { get => payrequestid; set => payrequestid = value; }
    public string PayRequestRequestNumber { get => payrequestrequestnumber; set => payrequestrequestnumber = value; }
    public DateTime PayRequestRequestDate { get => payrequestrequestdate; set => payrequestrequestdate = value; }
    public short PayRequestDetailSlNo { get => payrequestdetailslno; set => payrequestdetailslno = value; }
    /// <summary>
    /// EmployeeId, LeaveId, CurrencyId, MMDetailId, VoucherId and RevisionId start at -1, while ids
    /// such as PayRequestId, ContractDetailId or RuleId start at 0, so the unset value to test for
    /// depends on the member.
    /// </summary>
    private int employeeid = -1;
    public int EmployeeId { get => employeeid; set => employeeid = value; }
    public string EmployeeCode { get => employeecode; set => employeecode = value; }
    public string EmployeeName { get => employeename; set => employeename = value; }
    /// <summary>
    /// From and to dates are set independently; no ordering between them is enforced.
    /// </summary>
    public DateTime PayRequestDetailFromDate { get => payrequestdetailfromdate; set => payrequestdetailfromdate = value; }
    public DateTime PayRequestDetailToDate { get => payrequestdetailtodate; set => payrequestdetailtodate = value; }
    private int leaveid = -1;
    public int LeaveId { get => leaveid; set => leaveid = value; }
    public string LeaveCode { get => leavecode; set => leavecode = value; }
    public string LeaveName { get => leavename; set => leavename = value; }
    public string DepartmentName { get => departmentname; set => departmentname = value; }
    public string FunctionalReportingToName { get => functionalreportingtoname; set => functionalreportingtoname = value; }

    public double PayRequestDetailDays { get => payrequestdetaildays; set => payrequestdetaildays = value; }
    public double PayRequestDetailRate { get => payrequestdetailrate; set => payrequestdetailrate = value; }
    public double PayRequestDetailAmount { get => payrequestdetailamount; set => payrequestdetailamount = value; }
    private int currencyid = -1;
    public int CurrencyId { get => currencyid; set => currencyid = value; }
    public string CurrencyCode { get => currencycode; set => currencycode = value; }
    public string CurrencyName { get => currencyname; set => currencyname = value; }
    public int PostedFromId { get => postedfromid; set => postedfromid = value; }
    public byte PayRequestDetailPayOutStatus { get => payrequestdetailpayoutstatus; set => payrequestdetailpayoutstatus = value; }
    public int ContractDetailId { get => contractdetailid; set => contractdetailid = value; }
    public int AllocationId { get => allocationid; set => allocationid = value; }
    public string AllocationName { get => allocationname; set => allocationname = value; }
    public string AllocationDescription { get => allocationdescription; set => allocationdescription = value; }
    public int RuleId { get => ruleid; set => ruleid = value; }
    public int WorkTypeId { get => worktypeid; set => worktypeid = value; }
    public string WorkTypeCode { get => worktypecode; set => worktypecode = value; }
    public string WorkTypeName { get => worktypename; set => worktypename = value; }
    public int WorkSubTypeId { get => worksubtypeid; set => worksubtypeid = value; }
    public string WorkSubTypeCode { get => worksubtypecode; set => worksubtypecode = value; }
    public string WorkSubTypeName { get => worksubtypename; set => worksubtypename = value; }
    private int mmdetailid = -1;
    public int MMDetailId { get => mmdetailid; set => mmdetailid = value; }

    public string PayRequestDetailPaymentBatch { get => payrequestdetailpaymentbatch; set => payrequestdetailpaymentbatch = value; }
    /// <summary>
    /// PaidOn, voucher date and revision date are non-nullable, so an unset date reads
    /// DateTime.MinValue rather than null.
    /// </summary>
    public DateTime PayRequestDetailPaidOn { get => payrequestdetailpaidon; set => payrequestdetailpaidon = value; }
    public int PaidBy { get => paidby; set => paidby = value; }
    public byte PayRequestDetailPayMode { get => payrequestdetailpaymode; set => payrequestdetailpaymode = value; }
    public byte PayRequestDetailPaySlipStatus { get => payrequestdetailpayslipstatus; set => payrequestdetailpayslipstatus = value; }
    public byte PayRequestDetailIsAccountPost { get => payrequestdetailisaccountpost; set => payrequestdetailisaccountpost = value; }
    private int voucherid = -1;
    public int VoucherId { get => voucherid; set => voucherid = value; }
    public string VoucherVoucherNumber { get => vouchervouchernumber; set => vouchervouchernumber = value; }
    public DateTime VoucherVoucherDate { get => vouchervoucherdate; set => vouchervoucherdate = value; }
    private int revisionid = -1;
    public int RevisionId { get => revisionid; set => revisionid = value; }
    public string RevisionPayRevisionNumber { get => revisionpayrevisionnumber; set => revisionpayrevisionnumber = value; }
    public DateTime RevisionPayRevisionDate { get => revisionpayrevisiondate; set => revisionpayrevisiondate = value; }
    public string PayRequestDetailRemarks { get => payrequestdetailremarks; set => payrequestdetailremarks = value; }
    public string PayRequestDetailReason { get => payrequestdetailreason; set => payrequestdetailreason = value; }
    /// <summary>
    /// Each decimal property returns exactly what its field holds; nothing here relates eligible
    /// days, available amount and leave balance to each other.
    /// </summary>
    public decimal PayRequestDetailEncashmentEligibleDays { get => payrequestdetailencashmenteligibledays; set => payrequestdetailencashmenteligibledays = value; }
    public decimal PayRequestDetailAvailableForEncashment { get => payrequestdetailavailableforencashment; set => payrequestdetailavailableforencashment = value; }
  
    public decimal PayRequestDetailLeaveBalance { get => payrequestdetailleavebalance; set => payrequestdetailleavebalance = value; }
    public decimal PayRequestDetailClaimBalanceAvailable { get => payrequestdetailclaimbalanceavailable; set => payrequestdetailclaimbalanceavailable = value; }
    public string PostTypeName { get => posttypename; set => posttypename = value; }
    public string PayOutTypeName { get => payouttypename; set => payouttypename = value; }
    public string PayRequestDateForHtmlPrint { get => payrequestdateforhtmlprint; set => payrequestdateforhtmlprint = value; }
  }
}
