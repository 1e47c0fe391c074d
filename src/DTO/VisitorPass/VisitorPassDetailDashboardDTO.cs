/*
 * Carries one visitor pass row for a dashboard listing: pass id and number, two status strings,
 * validity dates and times, the party and branch location, the contact's name, company, mobile and
 * designation, and the host employee's department, designation, type and phones. It derives from
 * ReportPaginationDTO, so each row also carries that base class's members. Every property is a
 * plain get/set over its own field, with no checks and no values derived from others. All numeric
 * fields start at 0 and strings at null.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    /// <summary>
    /// No constructor or field initializers are declared, so every id here starts at 0.
    /// VisitorPassDTO instead starts PartyBranchLocationId and CityId at -1.
    /// </summary>
    public class VisitorPassDetailDashboardDTO : ReportPaginationDTO
    {
        #region private variables

        private int visitorpassid;
        /// <summary>
        /// VisitStatus and Status are two separate strings; neither is computed from the other or
        /// from any numeric code in this class.
        /// </summary>
        private string visitstatus;
        private string status;
        private DateTime validfromdate;
        /// <summary>
        /// Times are held only as Int16 here. Unlike VisitorPassDTO, there is no companion display
        /// string for them.
        /// </summary>
        private Int16 validfromtime;
        private DateTime validtodate;
        private Int16 validtotime;
        private int partyid;
        private string partycode;
        private string partyshortname;
        private string partyname;
        /// <summary>
        /// Contact id plus name, company, mobile and designation sit as flat fields rather than a
        /// nested object, so each is assigned separately.
        /// </summary>
        private int contactid;
        private string name;
        private string company;
        private string mobileno;
        /// <summary>
        /// This designation string is separate from the designationid, designationcode and
        /// designationname triple below; nothing links them.
        /// </summary>
        private string designation;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string primarymobile;
        private string secondarymobile;
        private string visitortype;
        private string visitpurpose;
        private string remarks;
        /// <summary>
        /// Visitor count as an int, so it can hold values above the 255 limit of VisitorPassDTO's
        /// byte PAX field.
        /// </summary>
        private int noofvisitors;
        private string thumbnail;
        private string visitorpassnumber;
        /// <summary>
        /// Only the branch location code and name are carried here, with no branch location id.
        /// </summary>
        private string partybranchlocationcode;
        private string partybranchlocationname;
        private int designationid;
        private string designationcode;
        private string designationname;
        /// <summary>
        /// Employee type Id, Code and Name are independent fields like the other triples.
        /// </summary>
        private int employeetypeid;
        private string employeetypecode;
        private string employeetypename;

        #endregion

        #region public variables

        /// <summary>
        /// Returns 0 until assigned, since visitorpassid has no initializer.
        /// </summary>
        public int VisitorPassId
        {
            get
            {
                return visitorpassid;
            }
            set
            {
                visitorpassid = value;
            }
        }

        public string VisitStatus
        {
            get
            {
                return visitstatus;
            }
            set
            {
                visitstatus = value;
            }
        }

        /// <summary>
        /// Free-form string, assigned independently of VisitStatus.
        /// </summary>
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue, and nothing checks it against ValidToDate.
        /// </summary>
        public DateTime ValidFromDate
        {
            get
            {
                return validfromdate;
            }
            set
            {
                validfromdate = value;
            }
        }

        /// <summary>
        /// Raw Int16 time value; this class does not define how it maps to a time of day.
        /// </summary>
        public Int16 ValidFromTime
        {
            get
            {
                return validfromtime;
            }
            set
            {
                validfromtime = value;
            }
        }

        public DateTime ValidToDate
        {
            get
            {
                return validtodate;
            }
            set
            {
                validtodate = value;
            }
        }

        public Int16 ValidToTime
        {
            get
            {
                return validtotime;
            }
            set
            {
                validtotime = value;
            }
        }

        public int PartyId
        {
            get
            {
                return partyid;
            }
            set
            {
                partyid = value;
            }
        }

        public string PartyCode
        {
            get
            {
                return partycode;
            }
            set
            {
                partycode = value;
            }
        }

        public string PartyShortName
        {
            get
            {
                return partyshortname;
            }
            set
            {
                partyshortname = value;
            }
        }

        public string PartyName
        {
            get
            {
                return partyname;
            }
            set
            {
                partyname = value;
            }
        }

        /// <summary>
        /// Returns 0 until assigned.
        /// </summary>
        public int ContactId
        {
            get
            {
                return contactid;
            }
            set
            {
                contactid = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public string Company
        {
            get
            {
                return company;
            }
            set
            {
                company = value;
            }
        }

        public string MobileNo
        {
            get
            {
                return mobileno;
            }
            set
            {
                mobileno = value;
            }
        }

        /// <summary>
        /// Separate from the DesignationId, DesignationCode and DesignationName properties.
        /// </summary>
        public string Designation
        {
            get
            {
                return designation;
            }
            set
            {
                designation = value;
            }
        }

        public int DepartmentId
        {
            get
            {
                return departmentid;
            }
            set
            {
                departmentid = value;
            }
        }

        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }
            set
            {
                departmentcode = value;
            }
        }

        public string DepartmentName
        {
            get
            {
                return departmentname;
            }
            set
            {
                departmentname = value;
            }
        }

        public int EmployeeId
        {
            get
            {
                return employeeid;
            }
            set
            {
                employeeid = value;
            }
        }

        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }
            set
            {
                employeecode = value;
            }
        }

        public string EmployeeName
        {
            get
            {
                return employeename;
            }
            set
            {
                employeename = value;
            }
        }

        /// <summary>
        /// Primary and secondary mobile are independent; neither falls back to the other when
        /// empty.
        /// </summary>
        public string PrimaryMobile
        {
            get
            {
                return primarymobile;
            }
            set
            {
                primarymobile = value;
            }
        }

        public string SecondaryMobile
        {
            get
            {
                return secondarymobile;
            }
            set
            {
                secondarymobile = value;
            }
        }

        public string VisitorType
        {
            get
            {
                return visitortype;
            }
            set
            {
                visitortype = value;
            }
        }

        public string VisitPurpose
        {
            get
            {
                return visitpurpose;
            }
            set
            {
                visitpurpose = value;
            }
        }

        public string Remarks
        {
            get
            {
                return remarks;
            }
            set
            {
                remarks = value;
            }
        }

        /// <summary>
        /// Any int is accepted, including zero or negative values.
        /// </summary>
        public int NoOfVisitors
        {
            get
            {
                return noofvisitors;
            }
            set
            {
                noofvisitors = value;
            }
        }

        public string Thumbnail
        {
            get
            {
                return thumbnail;
            }
            set
            {
                thumbnail = value;
            }
        }
        public string VisitorPassNumber
        {
            get
            {
                return visitorpassnumber;
            }
            set
            {
                visitorpassnumber = value;
            }
        }

        /// <summary>
        /// Id, Code and Name are set one by one; nothing checks that they agree.
        /// </summary>
        public int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }

        public string DesignationCode
        {
            get { return designationcode; }
            set { designationcode = value; }
        }

        public string DesignationName
        {
            get { return designationname; }
            set { designationname = value; }
        }

        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set { employeetypeid = value; }
        }

        public string EmployeeTypeCode
        {
            get { return employeetypecode; }
            set { employeetypecode = value; }
        }

        public string EmployeeTypeName
        {
            get { return employeetypename; }
            set { employeetypename = value;  }
        }
        /// <summary>
        /// Null until assigned, as is PartyBranchLocationName.
        /// </summary>
        public string PartyBranchLocationCode
        {
            get
            {
                return partybranchlocationcode;
            }
            set
            {
                partybranchlocationcode = value;
            }
        }

        public string PartyBranchLocationName
        {
            get
            {
                return partybranchlocationname;
            }
            set
            {
                partybranchlocationname = value;
            }
        }

        #endregion

    }

  
}
