/*
 * Represents one settlement entry of a relieving. It holds its own id and long serial number, a
 * byte operation type, the parent RelievingId and relieving number, and an amount type and a
 * settlement category, each as id, code and name. It also holds a double amount, a decimal amount,
 * remarks and a pay process id. All properties store and return their field without checks.
 * SettlementCategoryId and PayprocessId start at -1 while the other numbers start at 0, so those
 * two ids show when they were never set.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
   public class RelievingSettlementDTO
    {
       int relievingsettlementid;
       /// <summary>
       /// A long serial number, wider than the short RelievingDetailSlNo on RelievingDetailDTO; the
       /// property spelling is RelievingSettlementSlno.
       /// </summary>
       long relievingsettlementslno;
       /// <summary>
       /// A byte operation type from 0 to 255; assigning an int needs an explicit cast.
       /// </summary>
       byte relievingsettlementoperationtype;
       int relievingid;
       string relievingrelievingnumber;
       int settlementamounttypeid;
       string settlementamounttypecode;
       string settlementamounttypename;
       /// <summary>
       /// -1 until set, letting a reader tell an unassigned category from category 0; the amount
       /// type id has no such initialiser and starts at 0.
       /// </summary>
       int settlementcategoryid=-1;
       string settlementcategorycode;
       string settlementcategoryname;
       /// <summary>
       /// This double amount and the decimal settlementamount below are unrelated fields; setting
       /// one leaves the other unchanged, so both hold, say, 250.75 only if the caller writes that
       /// value to each.
       /// </summary>
       Double relievingsettlementamount;
       string relievingsettlementremarks;
       decimal settlementamount;
       /// <summary>
       /// -1 until set, like settlementcategoryid.
       /// </summary>
       int payprocessid=-1;

       #region RelievingSettlementId
       public int RelievingSettlementId
       {
           get
           {
               return relievingsettlementid;
           }
           set
           {
              relievingsettlementid = value;
           }
       }
       #endregion

       #region RelievingSettlementSlNo
       public long RelievingSettlementSlno
       {
           get
           {
               return relievingsettlementslno;
           }
           set
           {
               relievingsettlementslno = value;
           }
       }
       #endregion

       #region RelievingSettlementOperationType
       public byte RelievingSettlementOperationType
       {
           get
           {
               return relievingsettlementoperationtype;
           }
           set
           {
               relievingsettlementoperationtype = value;
           }
       }
       #endregion

       #region RelievingId
       public int RelievingId
       {
           get
           {
               return relievingid;
           }
           set
           {
               relievingid = value;
           }
       }
       #endregion

       #region RelievingrelievingNumber
       public string RelievingRelievingNumber
       {
           get
           {
               return relievingrelievingnumber;
           }
           set
           {
               relievingrelievingnumber = value;
           }
       }
       #endregion

       #region SettlementAmountTypeId
       public int SettlementAmountTypeId
       {
           get
           {
               return settlementamounttypeid;
           }
           set
           {
               settlementamounttypeid = value;
           }
       }
       #endregion

       #region SettlementAmountTypeCode
       public string SettlementAmountTypeCode
       {
           get
           {
               return settlementamounttypecode;
           }
           set
           {
               settlementamounttypecode = value;
           }
       }
       #endregion

       #region SettlementAmountTypeName
       public string SettlementAmountTypeName
       {
           get
           {
               return settlementamounttypename;
           }
           set
           {
               settlementamounttypename = value;
           }
       }
       #endregion

       #region RelievingSettlementAmount
       public double RelievingSettlementAmount
       {
           get
           {
               return relievingsettlementamount;
           }
           set
           {
               relievingsettlementamount = value;
           }
       }
       #endregion

       #region RelievingSettlementRemarks
       public string RelievingSettlementRemarks
       {
           get
           {
               return relievingsettlementremarks;
           }
           set
           {
               relievingsettlementremarks = value;
           }
       }
       #endregion

       #region SettlementAmount
       public decimal SettlementAmount
       {
           get
           {
               return settlementamount;
           }
           set
           {
               settlementamount = value;
           }
       }
       #endregion      

       #region SettlementCategoryId
       public int SettlementCategoryId
       {
           get
           {
               return settlementcategoryid;
           }
           set
           {
               settlementcategoryid = value;
           }
       }
       #endregion

       #region SettlementCategoryCode
       public string SettlementCategoryCode
       {
           get
           {
               return settlementcategorycode;
           }
           set
           {
               settlementcategorycode = value;
           }
       }
       #endregion

       #region SettlementCategoryName
       public string SettlementCategoryName
       {
           get
           {
               return settlementcategoryname;
           }
           set
           {
               settlementcategoryname = value;
           }
       }
       #endregion

       #region PayprocessId
       /// <summary>
       /// Returns -1 from the field initialiser until assigned.
       /// </summary>
       public int PayprocessId
       {
           get
           {
               return payprocessid;
           }
           set
           {
               payprocessid = value;
           }
       }
       #endregion
    }
}
