/*
 * Holds one pay request header. It carries the transaction type, organisational unit and period,
 * request and reference numbers and dates, and the payout type, post type and pay period. It also
 * holds a from/to date range, a list of PayRequestDetailDTO lines, status, version and audit
 * values. Further strings hold a print date and the mail ids and mobile numbers tied to reporting
 * and department roles. Fields are declared beside or after the properties that use them, which C#
 * resolves regardless of source order. Every property is a direct pass-through with no validation.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayRequest
{
  public class PayRequestDTO
  {
    int payrequestid;
    int biztransactiontypeid;
    string biztransactiontypecode;
    string biztransactiontypename;
    /// <summary>
    /// Ids here default to 0 unless given an initializer; code and name strings default to null.
    /// </summary>
    public int PayRequestId { get => payrequestid; set => payrequestid = value; }
    public int BizTransactionTypeId { get => biztransactiontypeid; set => biztransactiontypeid = value; }
    public string BizTransactionTypeCode { get => biztransactiontypecode; set => biztransactiontypecode = value; }
    public string BizTransactionTypeName { get => biztransactiontypename; set => biztransactiontypename = value; }
    int ouid;
    string oucode;
    string ouname;
    public int OUId { get => ouid; set => ouid = value; }
    public string OUCode { get => oucode; set => oucode = value; }
    public string OUName { get => ouname; set => ouname = value; }
    int periodid;
    string periodcode;
    string periodname;
    public int PeriodId { get => periodid; set => periodid = value; }
    public string PeriodCode { get => periodcode; set => periodcode = value; }
    public string PeriodName { get => periodname; set => periodname = value; }
    string payrequestrequestnumber;
    DateTime payrequestrequestdate;
    string payrequestreferencenumber;
    DateTime payrequestreferencedate;
    /// <summary>
    /// Payout type is a raw byte, while PayOutTypeName is a separate string; setting one does not
    /// update the other.
    /// </summary>
    byte payrequestpayouttype;
    string payouttypename;
    public string PayRequestRequestNumber { get => payrequestrequestnumber; set => payrequestrequestnumber = value; }
    public DateTime PayRequestRequestDate { get => payrequestrequestdate; set => payrequestrequestdate = value; }
    public string PayRequestReferenceNumber { get => payrequestreferencenumber; set => payrequestreferencenumber = value; }
    public DateTime PayRequestReferenceDate { get => payrequestreferencedate; set => payrequestreferencedate = value; }
    public byte PayRequestPayOutType { get => payrequestpayouttype; set => payrequestpayouttype = value; }
    public string PayOutTypeName { get => payouttypename; set => payouttypename = value; }
    /// <summary>
    /// Post type and pay period ids start at -1 rather than the int default 0, so a new object
    /// reports -1 until a value is assigned; a check for an unassigned post type or pay period must
    /// compare with -1, unlike PeriodId, which starts at 0.
    /// </summary>
    private int posttypeid=-1;
    string posttypecode;
    string posttypename;
    public int PostTypeId { get => posttypeid; set => posttypeid = value; }
    public string PostTypeCode { get => posttypecode; set => posttypecode = value; }
    public string PostTypeName { get => posttypename; set => posttypename = value; }
    private int payperiodid=-1;
    string payperiodcode;
    string payperiodname;
    public int PayPeriodId { get => payperiodid; set => payperiodid = value; }
    public string PayPeriodCode { get => payperiodcode; set => payperiodcode = value; }
    public string PayPeriodName { get => payperiodname; set => payperiodname = value; }
    /// <summary>
    /// From and to dates are stored independently; nothing here checks that PayRequestFromDate is
    /// on or before PayRequestToDate.
    /// </summary>
    DateTime payrequestfromdate;
    DateTime payrequesttodate;
    /// <summary>
    /// Unlike the list in PayProductionDTO, this IList has no initializer, so PayRequestDetailArray
    /// is null until a caller assigns one, and adding a line to a fresh object throws
    /// NullReferenceException.
    /// </summary>
    System.Collections.Generic.IList<PayRequestDetailDTO> payrequestdetailarray;
    public DateTime PayRequestFromDate { get => payrequestfromdate; set => payrequestfromdate = value; }
    public DateTime PayRequestToDate { get => payrequesttodate; set => payrequesttodate = value; }
    public System.Collections.Generic.IList<PayRequestDetailDTO> PayRequestDetailArray { get => payrequestdetailarray; set => payrequestdetailarray = value; }
    /// <summary>
    /// Status is a raw byte and version a short; this class attaches no meaning to their values and
    /// changes neither by itself.
    /// </summary>
    byte payrequeststatus;
    short payrequestversion;
    int payrequestcreatedbyid;
    string payrequestcreatedbyname;
    DateTime payrequestcreatedon;
    int payrequestmodifiedbyid;
    string payrequestmodifiedbyname;
    DateTime payrequestmodifiedon;
    public byte PayRequestStatus { get => payrequeststatus; set => payrequeststatus = value; }
    public short PayRequestVersion { get => payrequestversion; set => payrequestversion = value; }
    public int PayRequestCreatedById { get => payrequestcreatedbyid; set => payrequestcreatedbyid = value; }
    public string PayRequestCreatedByName { get => payrequestcreatedbyname; set => payrequestcreatedbyname = value; }
    public DateTime PayRequestCreatedOn { get => payrequestcreatedon; set => payrequestcreatedon = value; }
    public int PayRequestModifiedById { get => payrequestmodifiedbyid; set => payrequestmodifiedbyid = value; }
    public string PayRequestModifiedByName { get => payrequestmodifiedbyname; set => payrequestmodifiedbyname = value; }
    public DateTime PayRequestModifiedOn { get => payrequestmodifiedon; set => payrequestmodifiedon = value; }
    /// <summary>
    /// A string kept apart from PayRequestRequestDate; it is not formatted from that date here, so
    /// the two can differ if only one is set.
    /// </summary>
    public string PayRequestDateForHtmlPrint { get => payrequestdateforhtmlprint; set => payrequestdateforhtmlprint = value; }
    /// <summary>
    /// Contact values are plain strings with no format checks; the ModifiedBy variants are separate
    /// fields and are not filled from the other ones.
    /// </summary>
    public string FunctionReportingToMailId { get => functionreportingtomailid; set => functionreportingtomailid = value; }
    public string DepartmentInchargeMailId { get => departmentinchargemailid; set => departmentinchargemailid = value; }
    public string AdminReportingToMailId { get => adminreportingtomailid; set => adminreportingtomailid = value; }
    public string AdminReportingToMobileNumber { get => adminreportingtomobilenumber; set => adminreportingtomobilenumber = value; }
    public string DepartmentInchargeMobileNumber { get => departmentinchargemobilenumber; set => departmentinchargemobilenumber = value; }
    public string FunctionalReportingToMobileNumber { get => functionalreportingtomobilenumber; set => functionalreportingtomobilenumber = value; }
    public string ModifiedByFunctionReportingToMailId { get => modifiedbyfunctionreportingtomailid; set => modifiedbyfunctionreportingtomailid = value; }
    public string ModifiedByFunctionalReportingToMobilenumber { get => modifiedbyfunctionalreportingtomobilenumber; set => modifiedbyfunctionalreportingtomobilenumber = value; }
    public string ModifiedByAdminReportingToMailId { get => modifiedbyadminreportingtomailid; set => modifiedbyadminreportingtomailid = value; }
    public string ModifiedByAdminReportingToMobileNumber { get => modifiedbyadminreportingtomobilenumber; set => modifiedbyadminreportingtomobilenumber = value; }

    /// <summary>
    /// Backing fields for the print and contact properties above; each starts as null.
    /// </summary>
    string payrequestdateforhtmlprint;
    string functionreportingtomailid;
    string departmentinchargemailid;
    string adminreportingtomailid;
    string adminreportingtomobilenumber;
    string departmentinchargemobilenumber;
    string functionalreportingtomobilenumber;
    string modifiedbyfunctionreportingtomailid;
    string modifiedbyfunctionalreportingtomobilenumber;
    string modifiedbyadminreportingtomailid;
    string modifiedbyadminreportingtomobilenumber;
  }
}
