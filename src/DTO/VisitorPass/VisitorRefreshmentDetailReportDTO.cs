/*
 * Holds one report row built from a visitor pass: pass number and dates, contact and company, pass
 * type, head count, particulars, remarks, food details, location and an OU id. It sits on top of
 * the members inherited from ReportPaginationDTO. Every property passes its value straight to and
 * from its field without checks.
 */
#region Using
using System;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.DevadminDAL;
#endregion
namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    /// <summary>
    /// DataTransferObject of Entity  VisitorRefreshmentDetailReport
    /// </summary>
   public class VisitorRefreshmentDetailReportDTO : ReportPaginationDTO
    {
         #region Private Variable Declarations

        private string passnumber;
        private DateTime passdate;
        /// <summary>
        /// The valid-from and valid-to dates are independent. Nothing here checks their order, and
        /// each reads DateTime.MinValue until set.
        /// </summary>
        private DateTime validfromdate;
        private DateTime validtodate;
        private string contactname;
        private string companyname;
        /// <summary>
        /// A byte here but an int in VisitorPassReportDTO. Moving a value from there needs an
        /// explicit cast, which in an unchecked context turns 300 into 44.
        /// </summary>
        private byte visitorpasstype;
        private string visitorpasstypename;
        /// <summary>
        /// A byte, so a head count above 255 cannot be stored. An unchecked cast from an int of 260
        /// gives 4.
        /// </summary>
        private byte pax;
        private string particulars;
        private string remarks;
        private string fooddetails;
        private string location;
        /// <summary>
        /// Reads 0 until assigned.
        /// </summary>
        private int ouid;
        
        #endregion


        #region Public Variable Declarations

        public string PassNumber
  {
   get { return this.passnumber; }
   set { this.passnumber = value; }
  }

        public DateTime PassDate
  {
   get { return this.passdate; }
   set { this.passdate = value; }
  }

        public DateTime ValidFromDate
  {
   get { return this.validfromdate; }
   set { this.validfromdate = value; }
  }

        public DateTime ValidToDate
  {
   get { return this.validtodate; }
   set { this.validtodate = value; }
  }

        public string ContactName
  {
   get { return this.contactname; }
   set { this.contactname = value; }
  }

        public string CompanyName
  {
   get { return this.companyname; }
   set { this.companyname = value; }
  }

        public byte VisitorPassType
  {
   get { return this.visitorpasstype; }
   set { this.visitorpasstype = value; }
  }

        public string VisitorPassTypeName
 {
  get { return this.visitorpasstypename; }
  set { this.visitorpasstypename = value; }
 }

        public byte PAX
  {
   get { return this.pax; }
   set { this.pax = value; }
  }

        public string Particulars
  {
   get { return this.particulars; }
   set { this.particulars = value; }
  }

        public string Remarks
  {
   get { return this.remarks; }
   set { this.remarks = value; }
  }

        public string FoodDetails
  {
   get { return this.fooddetails; }
   set { this.fooddetails = value; }
  }

        public string Location
  {
   get { return this.location; }
   set { this.location = value; }
  }

        /// <summary>
        /// Named OUID here but OUId in VisitorPassReportDTO. A case-sensitive match by property
        /// name will not pair the two.
        /// </summary>
        public int OUID
  {
   get { return this.ouid; }
   set { this.ouid = value; }
  }
       
        #endregion
    }
}
