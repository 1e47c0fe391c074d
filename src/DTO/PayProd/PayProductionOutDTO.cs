/*
 * Holds only the header of a pay production: organisational unit, period, transaction type,
 * number, dates, shift and particulars. Its property names and types match those on
 * PayProductionDTO. It has no detail list, status, version or audit members, so copying a
 * PayProductionDTO into this type drops those values. Each property reads and writes its private
 * field with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProd
{
  public class PayProductionOutDTO
  {
    int payproductionid;
    int ouid;
    string oucode;
    string ouname;
    int periodid;
    string periodcode;
    string periodname;
    /// <summary>
    /// Period and document dates are non-nullable DateTime values, so an unset date reads back as
    /// DateTime.MinValue rather than null.
    /// </summary>
    DateTime periodfromdate;
    DateTime periodtodate;
    int biztransactiontypeid;
    string biztransactiontypecode;
    string biztransactiontypename;
    string payproductionnumber;
    DateTime payproductiondate;
    string payproductionreferencenumber;
    DateTime payproductionreferencedate;
    /// <summary>
    /// Shift is kept as id, code and name; nothing here checks that the three describe the same
    /// shift.
    /// </summary>
    int shiftid ;
    string shiftCode ;
    string shiftname ;
    string payproductionparticulars ;
    
    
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
  }
}
