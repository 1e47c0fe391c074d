#region Filename Description
/*****************************************************************************/
// FileName            :  VisitorPassReportDTO.cs
/*****************************************************************************/
// Description	       :  Data Transfer Object of VisitorPass Entity
/*****************************************************************************/
#endregion
#region Using
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.DTO.Base;
#endregion

namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    /// <summary>
    /// Adds only field-backed properties to the members inherited from ReportPaginationDTO. No
    /// property here validates, converts or derives its value from another.
    /// </summary>
    public class VisitorPassReportDTO: ReportPaginationDTO
    {
        #region Private Variable Declarations
        private int visitorpassid;
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;
        /// <summary>
        /// Starts at 0 like every int id in this class. There is no -1 default here, unlike
        /// EmployeeId in TLeaveDetailDTO.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        private string visitorpasspassnumber;
        private DateTime visitorpasspassdate;
        private DateTime lastvisitingdate;
        /// <summary>
        /// An int, while VisitorRefreshmentDetailReportDTO keeps its pass type as a byte. Copying
        /// from this class into that one needs an explicit cast, which in an unchecked context
        /// turns 300 into 44.
        /// </summary>
        private int visitorpasspasstype;
        private int approvedbyidid;
        private string approvedbyidcode;
        private string approvedbyidname;
        private DateTime visitorpassvalidfromdate;
        /// <summary>
        /// The Int16 time and the string time after it are separate fields. Setting one does not
        /// update the other, so the caller must fill both when both are read.
        /// </summary>
        private Int16 visitorpassvalidfromtime;
        private string visitorpasscalvalidfromtime;
        private DateTime visitorpassvalidtodate;
        private Int16 visitorpassvalidtotime;
        private string visitorpasscalvalidtotime;
        /// <summary>
        /// An int head count, while VisitorRefreshmentDetailReportDTO stores its head count as a
        /// byte.
        /// </summary>
        private int visitorpasspax;
        private int visitorpassvisitortype;
        private string visitorpassdefaultcmsid;
        /// <summary>
        /// This string status and the int visitorpassstatus below are independent. The class does
        /// not keep them in step.
        /// </summary>
        private string status;
        private int partyid;
        private string partycode;
        private string partyname;
        private string visitorpasspartyname;
        private string visitorpasspartyaddress;
        private int visitorid;
        private string visitorname;
        private string contactmobileno;
        private string contactdefaultimageid;
        private string contactcompany;
        private string addressline1;
        private string addressline2;
        private string addressline3;
        private string zipcode;
        private int cityid;
        private string citycode;
        private string cityname;
        private string visitorpassvisitorname;
        private string visitorpasspurpose;
        private string visitorpasscalduration;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        /// <summary>
        /// Reads 0 until assigned, so 0 here is what an unfilled EmployeeId looks like.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string visitorpassimageviewurl;
        private string qrvisitorpassid;
        /// <summary>
        /// These punch fields have VisitorPunchDTO counterparts with the same types, but no
        /// constructor or conversion links the two classes. Each value must be copied across one by
        /// one.
        /// </summary>
        private int visitorpunchid;
        private DateTime visitorpunchpunchindate;
        private Int16 visitorpunchpunchintime;
        private string visitorpunchpunchcalintime;
        private int vehicletypeid;
        private string vehicletypecode;
        private string vehicletypename;
        private int vehicleid;
        private string vehiclenumber;
        private string visitorpunchlaptopdetail;
        private string visitorpunchcameradetail;
        private string visitorpunchcardnumber;
        /// <summary>
        /// Reads DateTime.MinValue until set. An unfilled punch-out date and a real one can only be
        /// told apart by comparing against that value.
        /// </summary>
        private DateTime visitorpunchpunchoutdate;
        private Int16 visitorpunchpunchouttime;
        private string visitorpunchpunchcalouttime;
        private string contactimageviewurl;
        private int visitorpassstatus;




        /// <summary>
        /// Never initialised, so it stays null until a list is assigned. Iterating VisitorDetail
        /// without a null check throws NullReferenceException.
        /// </summary>
        private List<VisitorPassDetailReportDTO> vistiordetail;





        private string visitorpassvisitortypename;
        private string thumbnail; 
        private string statename;
       
        #endregion
        #region Public Variable Declarations
  public int VisitorPassId
  {
   get { return this.visitorpassid; }
   set { this.visitorpassid = value; }
  }

  public string QRVisitorPassId
  {
   get { return this.qrvisitorpassid; }
   set { this.qrvisitorpassid = value; }
  }

  public string ContactMobileNo
  {
   get { return this.contactmobileno; }
   set { this.contactmobileno = value; }
  }

  public string ContactDefaultImageId
  {
   get { return this.contactdefaultimageid; }
   set { this.contactdefaultimageid = value; }
  }

  public string ContactCompany
  {
   get { return this.contactcompany; }
   set { this.contactcompany = value; }
  }




      public int BIZTransactionTypeId
  {
   get { return this.biztransactiontypeid; }
   set { this.biztransactiontypeid = value; }
  }
  public string BIZTransactionTypeCode
  {
   get { return this.biztransactiontypecode; }
   set { this.biztransactiontypecode = value; }
  }
  public string BIZTransactionTypeName
  {
   get { return this.biztransactiontypename; }
   set { this.biztransactiontypename = value; }
  }
  public int OUId
  {
   get { return this.ouid; }
   set { this.ouid = value; }
  }
  public string OUCode
  {
   get { return this.oucode; }
   set { this.oucode = value; }
  }
  public string OUName
  {
      get { return this.ouname; }
      set { this.ouname = value; }
  }
  public string VisitorPassPassNumber
  {
   get { return this.visitorpasspassnumber; }
   set { this.visitorpasspassnumber = value; }
  }
  /// <summary>
  /// Each DateTime property here returns DateTime.MinValue when its field has not been assigned.
  /// </summary>
  public DateTime VisitorPassPassDate
  {
   get { return this.visitorpasspassdate; }
   set { this.visitorpasspassdate = value; }
  }
  public int VisitorPassPassType
  {
   get { return this.visitorpasspasstype; }
   set { this.visitorpasspasstype = value; }
  }
  public int ApprovedByIdId
  {
   get { return this.approvedbyidid; }
   set { this.approvedbyidid = value; }
  }
  public string ApprovedByIdCode
  {
   get { return this.approvedbyidcode; }
   set { this.approvedbyidcode = value; }
  }
  public string ApprovedByIdName
  {
      get { return this.approvedbyidname; }
      set { this.approvedbyidname = value; }
  }
  public DateTime VisitorPassValidFromDate
  {
   get { return this.visitorpassvalidfromdate; }
   set { this.visitorpassvalidfromdate = value; }
  }
  public Int16 VisitorPassValidFromTime
  {
   get { return this.visitorpassvalidfromtime; }
   set { this.visitorpassvalidfromtime = value; }
  }
  public string VisitorPassCalValidFromTime
  {
      get { return this.visitorpasscalvalidfromtime; }
      set { this.visitorpasscalvalidfromtime = value; }
  }

  public DateTime VisitorPassValidToDate
  {
   get { return this.visitorpassvalidtodate; }
   set { this.visitorpassvalidtodate = value; }
  }
  public Int16 VisitorPassValidToTime
  {
   get { return this.visitorpassvalidtotime; }
   set { this.visitorpassvalidtotime = value; }
  }

  public string VisitorPassCalValidToTime
  {
      get { return this.visitorpasscalvalidtotime; }
      set { this.visitorpasscalvalidtotime = value; }
  }
  public int VisitorPassPAX
  {
   get { return this.visitorpasspax; }
   set { this.visitorpasspax = value; }
  }
  public int VisitorPassVisitorType
  {
   get { return this.visitorpassvisitortype; }
   set { this.visitorpassvisitortype = value; }
  }
  public int PartyId
  {
   get { return this.partyid; }
   set { this.partyid = value; }
  }
  public string PartyCode
  {
   get { return this.partycode; }
   set { this.partycode = value; }
  }
  public string PartyName
  {
      get { return this.partyname; }
      set { this.partyname = value; }
  }
  public string VisitorPassPartyName
  {
      get { return this.visitorpasspartyname; }
      set { this.visitorpasspartyname = value; }
  }
  public string VisitorPassPartyAddress
  {
      get { return this.visitorpasspartyaddress; }
      set { this.visitorpasspartyaddress = value; }
  }
  public int VisitorId
  {
   get { return this.visitorid; }
   set { this.visitorid = value; }
  }
  public string VisitorName
  {
      get { return this.visitorname; }
      set { this.visitorname = value; }
  }

  public string VisitorPassVisitorName
  {
   get { return this.visitorpassvisitorname; }
   set { this.visitorpassvisitorname = value; }
  }
  public string VisitorPassPurpose
  {
   get { return this.visitorpasspurpose; }
   set { this.visitorpasspurpose = value; }
  }
  public int DepartmentId
  {
   get { return this.departmentid; }
   set { this.departmentid = value; }
  }
  public string DepartmentCode
  {
   get { return this.departmentcode; }
   set { this.departmentcode = value; }
  }
  public string DepartmentName
  {
      get { return this.departmentname; }
      set { this.departmentname = value; }
  }
  public int EmployeeId
  {
   get { return this.employeeid; }
   set { this.employeeid = value; }
  }
  public string EmployeeCode
  {
   get { return this.employeecode; }
   set { this.employeecode = value; }
  }
  public string EmployeeName
  {
      get { return this.employeename; }
      set { this.employeename = value; }
  }
  public string VisitorPassDefaultCmsId
  {
   get { return this.visitorpassdefaultcmsid; }
   set { this.visitorpassdefaultcmsid = value; }
  }

  public string VisitorPassImageViewUrl
   {
      get { return this.visitorpassimageviewurl; }
      set { this.visitorpassimageviewurl = value; }
  }

  
  public string AddressLine1
  {
   get { return this.addressline1; }
   set { this.addressline1 = value; }
  }
  public string AddressLine2
  {
   get { return this.addressline2; }
   set { this.addressline2 = value; }
  }
  public string AddressLine3
  {
   get { return this.addressline3; }
   set { this.addressline3 = value; }
  }
  public string ZipCode
  {
   get { return this.zipcode; }
   set { this.zipcode = value; }
  }

  public DateTime LastVisitingDate
  {
   get { return this.lastvisitingdate; }
   set { this.lastvisitingdate = value; }
  }


  public int CityId
  {
   get { return this.cityid; }
   set { this.cityid = value; }
  }
  public string CityCode
  {
   get { return this.citycode; }
   set { this.citycode = value; }
  }
  public string CityName
  {
      get { return this.cityname; }
      set { this.cityname = value; }
  }


  public int VisitorPunchId
  {
      get { return this.visitorpunchid; }
      set { this.visitorpunchid = value; }
  }

  public DateTime VisitorPunchPunchInDate
  {
      get { return this.visitorpunchpunchindate; }
      set { this.visitorpunchpunchindate = value; }
  }
  public Int16 VisitorPunchPunchInTime
  {
      get { return this.visitorpunchpunchintime; }
      set { this.visitorpunchpunchintime = value; }
  }


  public string VisitorPunchPunchCalInTime
  {
      get { return this.visitorpunchpunchcalintime; }
      set { this.visitorpunchpunchcalintime = value; }
  }
  public int VehicleTypeId
  {
      get { return this.vehicletypeid; }
      set { this.vehicletypeid = value; }
  }
  public string VehicleTypeCode
  {
      get { return this.vehicletypecode; }
      set { this.vehicletypecode = value; }
  }
  public string VehicleTypeName
  {
      get { return this.vehicletypename; }
      set { this.vehicletypename = value; }
  }
  public int VehicleId
  {
      get { return this.vehicleid; }
      set { this.vehicleid = value; }
  }
  public string VehicleNumber
  {
      get { return this.vehiclenumber; }
      set { this.vehiclenumber = value; }
  }
  public string VisitorPunchLaptopDetail
  {
   get { return this.visitorpunchlaptopdetail; }
   set { this.visitorpunchlaptopdetail = value; }
  }
  public string VisitorPunchCameraDetail
  {
      get { return this.visitorpunchcameradetail; }
      set { this.visitorpunchcameradetail = value; }
  }
  public string VisitorPunchCardNumber
  {
      get { return this.visitorpunchcardnumber; }
      set { this.visitorpunchcardnumber = value; }
  }

  public DateTime VisitorPunchPunchOutDate
  {
      get { return this.visitorpunchpunchoutdate; }
      set { this.visitorpunchpunchoutdate = value; }
  }


  public Int16 VisitorPunchPunchOutTime
  {
      get { return this.visitorpunchpunchouttime; }
      set { this.visitorpunchpunchouttime = value; }
  }

  public string VisitorPunchPunchCalOutTime
  {
      get { return this.visitorpunchpunchcalouttime; }
      set { this.visitorpunchpunchcalouttime = value; }
  }


  public string ContactImageViewUrl
   {
      get { return this.contactimageviewurl; }
      set { this.contactimageviewurl = value; }
  }
  


  /// <summary>
  /// An int status held apart from the string Status property. Neither one is derived from the
  /// other.
  /// </summary>
  public int VisitorPassStatus
  {
      get { return this.visitorpassstatus; }
      set { this.visitorpassstatus = value; }
  }

  public string Status
    {
      get { return this.status; }
      set { this.status = value; }
  }

 /// <summary>
 /// A stored string. It is not computed from the valid-from and valid-to values, so it holds
 /// whatever the caller assigned.
 /// </summary>
 public string VisitorPassCalDuration
    {
     get { return this.visitorpasscalduration; }
     set { this.visitorpasscalduration = value; }
  }

 /// <summary>
 /// The getter returns the stored list reference itself, so items added through VisitorDetail
 /// change the list this object holds.
 /// </summary>
 public List<VisitorPassDetailReportDTO> VisitorDetail
  {
      get { return this.vistiordetail; }
      set { this.vistiordetail = value; }
  }





 public string VisitorPassVisitorTypeName
 {
     get { return this.visitorpassvisitortypename; }
     set { this.visitorpassvisitortypename = value; }
 }

 public string ThumbNail
 {
     get { return this.thumbnail; }
     set { this.thumbnail = value; }
 }
 public string StateName
 {
     get { return this.statename; }
     set { this.statename = value; }
 }
        #endregion
    }
}
