/*
 * Carries one detail line of a relieving record: a numbered entry tied to a RelievingId and a NOC
 * list detail, with a status byte and date, remarks, two double amounts and the NocBy id, code and
 * name. Every property is a get/set over a private field with no checks. NocById starts at -1;
 * every other numeric field starts at 0, and the date at DateTime.MinValue.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
   /// <summary>
   /// Unlike EmployeeClearenceReportDTO this class has no base type; its fields carry no access
   /// modifier and are therefore private.
   /// </summary>
   public class RelievingDetailDTO 
   {
       int relievingdetailid;
       int relievingid;
       /// <summary>
       /// short limits the serial number to -32768..32767; assigning an int needs an explicit cast,
       /// which wraps silently in an unchecked context or throws in a checked one.
       /// </summary>
       short relievingdetailslno;
       int noclistdetailid;      
       /// <summary>
       /// The status is a byte code from 0 to 255 whose meaning is not defined here; it defaults to
       /// 0.
       /// </summary>
       byte relievingdetailstatus;      
       DateTime relievingdetailstatusdate;     
       string relievingdetailremarks;
       /// <summary>
       /// The department id, code and name of the NOC list detail are set independently and are not
       /// looked up from NOCListDetailId.
       /// </summary>
       int noclistdetaildepartmentid;
       string noclistdetaildepartmentcode;
       string noclistdetaildepartmentname;
       /// <summary>
       /// These amounts are double, not decimal, so a value like 0.1 is held approximately; copying
       /// them into the decimal ToPay and ToCollect of RelievingPrintingDetailReportDTO needs an
       /// explicit conversion.
       /// </summary>
       double relievingdetailtopay;
       double relievingdetailtocollect;
       String nocbycode;
       String nocbyname;
       /// <summary>
       /// Initialised to -1, so a fresh instance reports -1 until NocById is set; a reader can test
       /// for -1 to see that nothing was assigned, while the other ids here default to 0.
       /// </summary>
       int nocbyid=-1;

       #region RelievingDetailId
       public int RelievingDetailId
       {
           get
           {
               return relievingdetailid;
           }
           set
           {
               relievingdetailid = value;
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

       #region RelievingDetailSlNo
       public short RelievingDetailSlNo 
       {
           get
           {
               return relievingdetailslno;
           }
           set
           {
               relievingdetailslno = value;
           }
       }
       #endregion

       #region NOCListDetailId
       public int NOCListDetailId
       {
           get
           {
               return noclistdetailid;
           }
           set
           {
               noclistdetailid = value;
           }
       }
       #endregion

       #region NOCListDetailDepartmentId
       public int NOCListDetailDepartmentId
       {
           get
           {
               return noclistdetaildepartmentid;
           }
           set
           {
               noclistdetaildepartmentid = value;
           }
       }
       #endregion

       #region NOCListDetailDepartmentCode
       public string NOCListDetailDepartmentCode
       {
           get
           {
               return noclistdetaildepartmentcode;
           }
           set
           {
               noclistdetaildepartmentcode = value;
           }
       }
       #endregion

       #region NOCListDetailDepartmentName
       public string NOCListDetailDepartmentName
       {
           get
           {
               return noclistdetaildepartmentname;
           }
           set
           {
               noclistdetaildepartmentname = value;
           }
       }
       #endregion


       #region RelievingDetailStatus
       public byte RelievingDetailStatus
       {
           get
           {
               return relievingdetailstatus;
           }
           set
           {
               relievingdetailstatus = value;
           }
       }
       #endregion

       #region RelievingDetailStatusDate
       /// <summary>
       /// DateTime.MinValue until set; it is stored apart from the status byte, so changing the
       /// status does not stamp a date.
       /// </summary>
       public DateTime RelievingDetailStatusDate
       {
           get
           {
               return relievingdetailstatusdate;
           }
           set
           {
               relievingdetailstatusdate = value;
           }
       }
       #endregion

       #region RelievingDetailRemarks
       public string RelievingDetailRemarks
       {
           get
           {
               return relievingdetailremarks;
           }
           set
           {
               relievingdetailremarks = value;
           }
       }
       #endregion

       #region RelievingDetailToPay
       public double RelievingDetailToPay
       {
           get
           {
               return relievingdetailtopay;
           }
           set
           {
               relievingdetailtopay = value;
           }
       }
       #endregion

       #region RelievingDetailToCollect
       public double RelievingDetailToCollect
       {
           get
           {
               return relievingdetailtocollect;
           }
           set
           {
               relievingdetailtocollect = value;
           }
       }
       #endregion

       #region NocById
       /// <summary>
       /// Returns -1 from the field initialiser when never assigned; setting 0 or any other int
       /// overwrites it.
       /// </summary>
       public int NocById
       {
           get
           {
               return nocbyid;
           }
           set
           {
               nocbyid = value;
           }
       }
       #endregion

       #region NocByCode
       public string NocByCode
       {
           get
           {
               return nocbycode;
           }
           set
           {
               nocbycode = value;
           }
       }
       #endregion

       #region NocByName
       public string  NocByName
       {
           get
           {
               return nocbyname;
           }
           set
           {
               nocbyname = value;
           }
       }
       #endregion
    }
}
