/*
 * Holds one pay production document. The header names the organisational unit, period, transaction
 * type and shift, with a number, dates and particulars. It also carries a list of
 * PayProductionDetailDTO lines, plus status, version and created/modified audit values. Each
 * property is a plain pass-through to a private field with no validation or computed value, so
 * whatever a caller sets is what every reader sees. Ids travel beside their codes and names, and
 * nothing here keeps them consistent with each other.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.PayProd
{
    public class PayProductionDTO
    {
    /// <summary>
    /// Starts as an empty list rather than null, so lines can be added to a freshly built header
    /// without a separate allocation; the setter can still replace it or set it to null.
    /// </summary>
    List<PayProductionDetailDTO> payproductiondetailarray = new List<PayProductionDetailDTO>();
    int payproductionid;
    int ouid;
    string oucode;
    string ouname;
    int periodid;
    string periodcode;
    string periodname;
    /// <summary>
    /// Unset DateTime fields stay at DateTime.MinValue, not null, so an absent date can only be
    /// told apart by comparing with that value.
    /// </summary>
    DateTime periodfromdate;
    DateTime periodtodate;
    int biztransactiontypeid ;
    string biztransactiontypecode ;
    string biztransactiontypename ;
    string payproductionnumber ;
    DateTime payproductiondate ;
    string payproductionreferencenumber ;
    DateTime payproductionreferencedate ;
    int shiftid ;
    string shiftCode ;
    string shiftname ;
    string payproductionparticulars ;
    /// <summary>
    /// Stored as a raw byte; this class gives no meaning to particular values and limits them only
    /// to the byte range 0 to 255.
    /// </summary>
    byte payproductionstatus ;
    /// <summary>
    /// A short, so the range is -32768 to 32767; nothing here increments it.
    /// </summary>
    short payproductionversion ;
    /// <summary>
    /// Audit values are ordinary settable members; nothing here stamps the user or time
    /// automatically.
    /// </summary>
    int payproductioncreatedbyid ;
    string payproductioncreatedbyname ;
    DateTime payproductioncreatedon ;
    int payproductionmodifiedbyid ;
    string payproductionmodifiedbyname ;
    DateTime payproductionmodifiedon ;
    public int PayProductionId { get => payproductionid; set => payproductionid = value; }
    public int OUId { get => ouid; set => ouid = value; }
    public string OUCode { get => oucode; set => oucode = value; }
    public string OUName { get => ouname; set => ouname = value; }
    public int PeriodId { get => periodid; set => periodid = value; }
    public string PeriodCode { get => periodcode; set => periodcode = value; }
    public string PeriodName { get => periodname; set => periodname = value; }
    public DateTime PeriodFromDate { get => periodfromdate; set => periodfromdate = value; }
    public DateTime PeriodToDate { get => periodtodate; set => periodtodate = value; }
    public int BizTransactionTypeId { get => biztransactiontypeid; set => biztransactiontypeid = value; }
    public string BizTransactionTypeCode { get => biztransactiontypecode; set => biztransactiontypecode = value; }
    public string BizTransactionTypeName { get => biztransactiontypename; set => biztransactiontypename = value; }
    public string PayProductionNumber { get => payproductionnumber; set => payproductionnumber = value; }
    public DateTime PayProductionDate { get => payproductiondate; set => payproductiondate = value; }
    public string PayProductionReferenceNumber { get => payproductionreferencenumber; set => payproductionreferencenumber = value; }
    public DateTime PayProductionReferenceDate { get => payproductionreferencedate; set => payproductionreferencedate = value; }
    public int ShiftId { get => shiftid; set => shiftid = value; }
    public string ShiftCode { get => shiftCode; set => shiftCode = value; }
    public string ShiftName { get => shiftname; set => shiftname = value; }
    public string PayProductionParticulars { get => payproductionparticulars; set => payproductionparticulars = value; }
    /// <summary>
    /// Assigning here swaps the whole list reference, so the caller and this object share the same
    /// list instance afterwards.
    /// </summary>
    public List<PayProductionDetailDTO> PayProductionDetailArray { get => payproductiondetailarray; set => payproductiondetailarray = value; }
    public byte PayProductionStatus { get => payproductionstatus; set => payproductionstatus = value; }
    public short PayProductionVersion { get => payproductionversion; set => payproductionversion = value; }
    public int PayProductionCreatedById { get => payproductioncreatedbyid; set => payproductioncreatedbyid = value; }
    public string PayProductionCreatedByName { get => payproductioncreatedbyname; set => payproductioncreatedbyname = value; }
    public DateTime PayProductionCreatedOn { get => payproductioncreatedon; set => payproductioncreatedon = value; }
    public int PayProductionModifiedById { get => payproductionmodifiedbyid; set => payproductionmodifiedbyid = value; }
    public string PayProductionModifiedByName { get => payproductionmodifiedbyname; set => payproductionmodifiedbyname = value; }
    public DateTime PayProductionModifiedOn { get => payproductionmodifiedon; set => payproductionmodifiedon = value; }
  }
}
