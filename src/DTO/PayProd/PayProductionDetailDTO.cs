/*
 * Holds one line of a pay production. It links to its header through PayProductionId and carries a
 * serial number and the employee, process, item, SKU and machine, each as id, code and name. It
 * also holds quantity, rate, rate-per, amount, remarks and a list of item add-on field records.
 * The amount is stored, not computed from quantity, rate and rate-per, so whatever value is
 * assigned is kept even if it disagrees with them.
 */
using Evrenia.MMDAL.DTO.Item;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.PayProd
{
  public class PayProductionDetailDTO
  {
    /// <summary>
    /// Initialised to an empty list so add-on records can be appended straight away; the property
    /// setter may replace it with another list or null.
    /// </summary>
    List<ItemWithDynamicAddonFieldDTO> itemwithdynamicaddonfielddtos = new List<ItemWithDynamicAddonFieldDTO>();
    int payproductiondetailid;
    /// <summary>
    /// Links this line to its header's PayProductionId; it is a plain value, not a reference to the
    /// header object.
    /// </summary>
    int payproductionid;
    /// <summary>
    /// Held as a short and exposed through PayProductioDetailSlNo, so line numbers are limited to
    /// 32767.
    /// </summary>
    short payproductiondetailslno;
    int employeeid;
    string employeecode;
    string employeename;
    int processid;
    string processcode;
    string processname;
    int itemid;
    string itemcode;
    string itemname;
    double length;
    string materialgroupname;
    int skuid ;
    string skucode;
    string skuname;
    int machineid;
    string machinecode;
    string machinename;
    /// <summary>
    /// Numeric values use double, so fractional quantities and rates carry binary floating-point
    /// rounding; for example 0.1 plus 0.2 reads back as 0.30000000000000004.
    /// </summary>
    double payproductiondetailquantity;
    double payproductiondetailrate;
    double payproductiondetailrateper;
    double payproductiondetailamount;
    string payproductiondetailremarks;

    public int PayProductionDetailId { get => payproductiondetailid; set => payproductiondetailid = value; }
    public int PayProductionId { get => payproductionid; set => payproductionid = value; }
    public short PayProductioDetailSlNo { get => payproductiondetailslno; set => payproductiondetailslno = value; }
    public int EmployeeId { get => employeeid; set => employeeid = value; }
    public string EmployeeCode { get => employeecode; set => employeecode = value; }
    public string EmployeeName { get => employeename; set => employeename = value; }
    public int ProcessId { get => processid; set => processid = value; }
    public string ProcessCode { get => processcode; set => processcode = value; }
    public string ProcessName { get => processname; set => processname = value; }
    public int ItemId { get => itemid; set => itemid = value; }
    public string ItemCode { get => itemcode; set => itemcode = value; }
    public string ItemName { get => itemname; set => itemname = value; }
    public double Length { get => length; set => length = value; }
    public string MaterialGroupName { get => materialgroupname; set => materialgroupname = value; }
    public int SKUId { get => skuid; set => skuid = value; }
    public string SKUCode { get => skucode; set => skucode = value; }
    public string SKUName { get => skuname; set => skuname = value; }
    public int MachineId { get => machineid; set => machineid = value; }
    public string MachineCode { get => machinecode; set => machinecode = value; }
    public string MachineName { get => machinename; set => machinename = value; }
    public double PayProductionDetailQuantity { get => payproductiondetailquantity; set => payproductiondetailquantity = value; }
    public double PayProductionDetailRate { get => payproductiondetailrate; set => payproductiondetailrate = value; }
    public double PayProductionDetailRatePer { get => payproductiondetailrateper; set => payproductiondetailrateper = value; }
    public double PayProductionDetailAmount { get => payproductiondetailamount; set => payproductiondetailamount = value; }
    public string PayProductionDetailRemarks { get => payproductiondetailremarks; set => payproductiondetailremarks = value; }
    public List<ItemWithDynamicAddonFieldDTO> ItemWithDynamicAddonFieldDTOs { get => itemwithdynamicaddonfielddtos; set => itemwithdynamicaddonfielddtos = value; }
  }
}
