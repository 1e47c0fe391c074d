#region Filename Description
/*****************************************************************************/
// FileName            :  VisitorPunchDTO.cs
/*****************************************************************************/
// Description	       :  Data Transfer Object of VisitorPunch Entity
/*****************************************************************************/
#endregion
#region Using
using System;
using Evrenia.DevadminDAL.DTO.Base;
#endregion

namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    /// <summary>
    /// Has no base class, so unlike the report classes it carries no ReportPaginationDTO members.
    /// </summary>
    public class VisitorPunchDTO 
    {
       #region Private Variable Declarations
        private int visitorpunchid;
        private int visitorpassid;
        private string visitorpasspassnumber;
        private DateTime visitorpasspassdate;
        /// <summary>
        /// The punch-in date, Int16 time and string time are three separate fields. Changing one
        /// does not adjust the others.
        /// </summary>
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
        /// Reads DateTime.MinValue until set, while visitorpunchstarton and visitorpunchendon start
        /// at their own initialiser value. "Unset" therefore looks different depending on which
        /// date field is checked.
        /// </summary>
        private DateTime visitorpunchpunchoutdate;
        private Int16 visitorpunchpunchouttime;
        private string visitorpunchpunchcalouttime;
        private string visitorpunchremarks;
        /// <summary>
        /// Start and end stamps default to 1 Jan 1899, so an unset value is recognisable.
        /// </summary>
        private DateTime visitorpunchstarton = new DateTime(1899, 1, 1);
        private DateTime visitorpunchendon = new DateTime(1899, 1, 1);
        /// <summary>
        /// Starts at -1, as does endbyid. Every other int id in this class starts at 0.
        /// </summary>
        private int startbyid = -1;
        private string startbycode;
        private string startbyname;
        private int endbyid = -1;
        private string endbycode;
        private string endbyname;
        /// <summary>
        /// A byte, so only 0 to 255 fit, with no check on which values are accepted.
        /// </summary>
        private byte visitorpunchmeetstatus;
        #endregion
        #region Public Variable Declarations
  public int VisitorPunchId
  {
   get { return this.visitorpunchid; }
   set { this.visitorpunchid = value; }
  }
  public int VisitorPassId
  {
   get { return this.visitorpassid; }
   set { this.visitorpassid = value; }
  }
  public string VisitorPassPassNumber
  {
      get { return this.visitorpasspassnumber; }
      set { this.visitorpasspassnumber = value; }
  }
  /// <summary>
  /// Copied pass details sit beside VisitorPassId. The class does not check that the pass number
  /// and date match that id.
  /// </summary>
  public DateTime VisitorPassPassDate
  {
      get { return this.visitorpasspassdate; }
      set { this.visitorpasspassdate = value; }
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
  public string VisitorPunchRemarks
  {
   get { return this.visitorpunchremarks; }
   set { this.visitorpunchremarks = value; }
  }
  /// <summary>
  /// Until assigned, the getter returns the field initialiser value rather than DateTime.MinValue.
  /// A check against DateTime.MinValue will not detect an unset start.
  /// </summary>
  public DateTime VisitorPunchStartOn
  {
   get { return this.visitorpunchstarton; }
   set { this.visitorpunchstarton = value; }
  }
  public DateTime VisitorPunchEndOn
  {
   get { return this.visitorpunchendon; }
   set { this.visitorpunchendon = value; }
  }
  public int StartById
  {
      get { return this.startbyid; }
      set { this.startbyid = value; }
  }

  public string StartByCode
  {
      get { return this.startbycode; }
      set { this.startbycode = value; }
  }

  public string StartByName
  {
      get { return this.startbyname; }
      set { this.startbyname = value; }
  }

  /// <summary>
  /// Reads -1 until assigned, matching StartById.
  /// </summary>
  public int EndById
  {
      get { return this.endbyid; }
      set { this.endbyid = value; }
  }

  public string EndByCode
  {
      get { return this.endbycode; }
      set { this.endbycode = value; }
  }

  public string EndByName
  {
      get { return this.endbyname; }
      set { this.endbyname = value; }
  }


  public byte VisitorPunchMeetStatus
  {
      get { return this.visitorpunchmeetstatus; }
      set { this.visitorpunchmeetstatus = value; }
  }

  
        
        #endregion
    }
}
