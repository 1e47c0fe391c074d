/*
 * Holds one visitor pass as a flat set of settable values. These cover the pass header (number,
 * date, type, status, version, validity window), the organisational unit and period, the visiting
 * party and visitor, the hosting employee and department, the approval and reporting-to contacts,
 * audit stamps, and child lists of punches, detail lines and AlfrescoUpdateDTO entries. Every
 * property reads and writes one backing field, with no validation, conversion or syncing between
 * fields. Paired values, such as a date and its mail-template string or an Id and its Code and
 * Name, agree only if the caller sets both. A few fields start with non-default values (-1 ids,
 * "NONE", empty strings, pre-created lists), and a fresh instance reports those until they are
 * assigned.
 */
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.FrameworkDAL.DTO.Alfresco;
using Evrenia.FrameworkDAL.DTO.Comment;
namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    /// <summary>
    /// No constructor is declared, so the compiler-supplied parameterless one runs only the field
    /// initializers. Any field without an initializer starts at its type default: 0 for numbers,
    /// null for strings and CommentDTO, and DateTime.MinValue for dates.
    /// </summary>
    public class VisitorPassDTO
    {
        #region Private Variables

        /// <summary>
        /// Starts at 0, unlike cityid and partybranchlocationid below, which start at -1. A new,
        /// unsaved pass therefore reports VisitorPassId 0.
        /// </summary>
        private int visitorpassid;
        /// <summary>
        /// The Id, Code and Name of the transaction type are three independent fields; nothing here
        /// checks that they describe the same record.
        /// </summary>
        private int biztransactiontypeid;
        private string biztransactiontypecode;
        private string biztransactiontypename;

        private int ouid;
        private string oucode;
        private string ouname;

        private int periodid;
        private string periodcode;
        private string periodname;
        /// <summary>
        /// Both period bounds default to DateTime.MinValue, and nothing here checks that the from
        /// date is on or before the to date.
        /// </summary>
        private DateTime periodfromdate;
        private DateTime periodtodate;

        private string visitorpasspassnumber;
        /// <summary>
        /// Kept as a DateTime; the text form used for mail templates lives in its own string field,
        /// mailtemplatevisitorpasspassdate, and is not derived from this one.
        /// </summary>
        private DateTime visitorpasspassdate;
        /// <summary>
        /// A byte, so only 0 to 255 fit; this class attaches no meaning to the individual values.
        /// </summary>
        private byte visitorpasspasstype;

        private int approvedbyidid;
        private string approvedbyidcode;
        private string approvedbyidname;

        private string employeedesignation;
        private string employeeprimarymobile;
        private string employeeprimaryemailid;
        private string employeedepartment;
        private string employeelocation;


        private string visitorcompany;
        /// <summary>
        /// The validity window is split three ways per end: a DateTime date, an Int16 time and a
        /// separate string time. Setting one of these leaves the others unchanged.
        /// </summary>
        private DateTime visitorpassvalidfromdate;
        /// <summary>
        /// Int16 holds -32768 to 32767; this class does not define how a time of day maps onto the
        /// number.
        /// </summary>
        private Int16 visitorpassvalidfromtime;
        private String visitorpasscalvalidfromtime;
        private DateTime visitorpassvalidtodate;
        private Int16 visitorpassvalidtotime;
        private String visitorpasscalvalidtotime;
        /// <summary>
        /// Head count held as a byte, so at most 255. An int above that cast in an unchecked
        /// context wraps, for example (byte)300 gives 44.
        /// </summary>
        private byte visitorpasspax;
        private string visitorpassdefaultcmsid;

        private int partyid;
        private string partycode;
        private string partyname;
        /// <summary>
        /// Pass-level party name and address are separate from partyname above, so the pass can
        /// carry text that differs from the party record's name.
        /// </summary>
        private string visitorpasspartyname;
        private string visitorpasspartyaddress;
        
        private int visitorid;
        private string visitorname;
        private string visitordesignation;
        private string visitormobileno;
        private string visitormailid;
        /// <summary>
        /// Thumbnail, logo and default image id are plain strings; this class neither loads nor
        /// checks what they point to.
        /// </summary>
        private string visitorthumbnail;
        private string visitorlogoimage;
        private string visitordefaultimageid;
        /// <summary>
        /// Visitor name as written on the pass, kept apart from visitorname; neither is copied into
        /// the other here.
        /// </summary>
        private string visitorpassvisitorname;
        private string visitorpasspurpose;

        private  int departmentid;
        private  string departmentcode;
        private  string departmentname;

        private int employeeid;
        private string employeecode;
        private string employeename;

        /// <summary>
        /// Status is a byte and version a short, and neither changes on its own: no code in this
        /// class bumps the version or moves the status.
        /// </summary>
        private byte visitorpassstatus;
        private short visitorpassversion;
 

        /// <summary>
        /// Audit ids and timestamps are not stamped automatically; the created and modified dates
        /// stay DateTime.MinValue until assigned.
        /// </summary>
        private int visitorpasscreatedbyid;
        private DateTime visitorpasscreatedon;
        private int visitorpassmodifiedbyid;
        private DateTime visitorpassmodifiedon;
        /// <summary>
        /// Both child lists are created empty, so Add works on a fresh instance without a null
        /// check.
        /// </summary>
        private List<VisitorPunchDTO> visitorpuncharray=new List<VisitorPunchDTO>();
        private List<VisitorPassDetailDTO> visitorpassdetailarray=new List<VisitorPassDetailDTO>();
        private string visitorpassimageviewurl;
        /// <summary>
        /// Contact ids are held as one string. This class does not split or parse it, so its
        /// separator format is set by whatever fills it.
        /// </summary>
        private string visitorpasscontactids;
        private string visitorpasscontactnames;
        private string visitorpasscontactcompany;
        private string visitorpasscontactdesignation;
        private string visitorpassremarks;
        /// <summary>
        /// String forms of the pass date and valid-to date, independent of the DateTime fields they
        /// sit beside in meaning.
        /// </summary>
        private string mailtemplatevisitorpasspassdate;
        private string mailtemplatevisitorpassvalidtodate;
        private int visitpurposeid;
        private string visitpurposecode;
        private string visitpurposename;
        private int visitortypeid;
        private string visitortypecode;
        private string visitortypename;
        /// <summary>
        /// A fresh instance reports city -1 with the name "NONE", rather than 0 and null.
        /// </summary>
        private int cityid =-1;
        private string cityname="NONE";

        private int workflowapproverid;
        private string functionreportingtomailid;
        private string functionreportingtomobilenumber;
        private string adminreportingtomailid;
        private string adminreportingtomobilenumber;
        /// <summary>
        /// The combined function-and-admin mail id and mobile are stored fields of their own, not
        /// built from the function and admin values above.
        /// </summary>
        private string functionandadminreportingtomailid;
        private string functionandadminreportingtomobilenumber;
        /// <summary>
        /// Left null, unlike the list fields, so it must be assigned before its members are read.
        /// </summary>
        private CommentDTO commentdto;
        /// <summary>
        /// Starts at -1 while the matching code and name start as null.
        /// </summary>
        private int partybranchlocationid = -1;
        private string partybranchlocationcode;
        private string partybranchlocationname;
        /// <summary>
        /// Created empty like the punch and detail lists, so items can be added straight away.
        /// </summary>
        private List<AlfrescoUpdateDTO> alfrescoarray=new List<AlfrescoUpdateDTO>();
        
        #endregion

        #region Public Variables

        /// <summary>
        /// Plain get/set property; the same pattern repeats for every property in the class.
        /// </summary>
        public int VisitorPassId
        {
            get { return visitorpassid; }
            set { visitorpassid = value; }
        }

        public int BIZTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }

        public string BIZTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set { biztransactiontypecode = value; }
        }

        public string BIZTransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }

        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        public int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }

        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }

        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }

        public DateTime PeriodFromDate
        {
            get { return periodfromdate; }
            set { periodfromdate = value; }
        }

        public DateTime PeriodToDate
        {
            get { return periodtodate; }
            set { periodtodate = value; }
        }

        public string VisitorPassPassNumber
        {
            get { return visitorpasspassnumber; }
            set { visitorpasspassnumber = value; }
        }

        public DateTime VisitorPassPassDate
        {
            get { return visitorpasspassdate; }
            set { visitorpasspassdate = value; }
        }
        /// <summary>
        /// Reads and writes only the string field; assigning VisitorPassPassDate does not refresh
        /// it.
        /// </summary>
        public string MailTemplateVisitorPassPassDate
        {
            get { return mailtemplatevisitorpasspassdate; }
            set { mailtemplatevisitorpasspassdate = value; }
        }

        public byte VisitorPassPassType
        {
            get { return visitorpasspasstype; }
            set { visitorpasspasstype = value; }
        }

        /// <summary>
        /// Approver Id, Code and Name are set independently; nothing checks them against each
        /// other.
        /// </summary>
        public int ApprovedByIdId
        {
            get { return approvedbyidid; }
            set { approvedbyidid = value; }
        }

        public string ApprovedByIdCode
        {
            get { return approvedbyidcode; }
            set { approvedbyidcode = value; }
        }

        public string ApprovedByIdName
        {
            get { return approvedbyidname; }
            set { approvedbyidname = value; }
        }

        public DateTime VisitorPassValidFromDate
        {
            get { return visitorpassvalidfromdate; }
            set { visitorpassvalidfromdate = value; }
        }
        
        /// <summary>
        /// Returns the raw Int16. The readable string form is a separate property,
        /// VisitorPassCalValidFromTime.
        /// </summary>
        public Int16 VisitorPassValidFromTime
        {
            get { return visitorpassvalidfromtime; }
            set { visitorpassvalidfromtime = value; }
        }

        /// <summary>
        /// Set independently of VisitorPassValidFromTime, so the two can disagree if only one is
        /// updated.
        /// </summary>
        public String VisitorPassCalValidFromTime
        {
            get { return visitorpasscalvalidfromtime; }
            set { visitorpasscalvalidfromtime = value; }
        }

        public DateTime VisitorPassValidToDate
        {
            get { return visitorpassvalidtodate; }
            set { visitorpassvalidtodate = value; }
        }

        /// <summary>
        /// Like MailTemplateVisitorPassPassDate, this is not derived from VisitorPassValidToDate.
        /// </summary>
        public string MailTemplateVisitorPassValidToDate
        {
            get { return mailtemplatevisitorpassvalidtodate; }
            set { mailtemplatevisitorpassvalidtodate = value; }
        }
        
        public Int16 VisitorPassValidToTime
        {
            get { return visitorpassvalidtotime; }
            set { visitorpassvalidtotime = value; }
        }

        public String VisitorPassCalValidToTime
        {
            get { return visitorpasscalvalidtotime; }
            set { visitorpasscalvalidtotime = value; }
        }

        /// <summary>
        /// A byte-typed count, so callers holding an int must cast to assign it.
        /// </summary>
        public byte VisitorPassPAX
        {
            get { return visitorpasspax; }
            set { visitorpasspax = value; }
        }


        public int PartyId
        {
            get { return partyid; }
            set { partyid = value; }
        }

        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        public string VisitorPassPartyName
        {
            get { return visitorpasspartyname; }
            set { visitorpasspartyname = value; }
        }

        public string VisitorCompany
        {
            get { return visitorcompany; }
            set { visitorcompany = value; }
        }

        /// <summary>
        /// Returns -1 until assigned. Its name partner is CityName, declared further down, which
        /// defaults to "NONE".
        /// </summary>
        public int CityId
        {
            get { return cityid; }
            set { cityid = value; }
        }
 
        public string VisitorPassPartyAddress
        {
            get { return visitorpasspartyaddress; }
            set { visitorpasspartyaddress = value; }
        }

        public int VisitorId
        {
            get { return visitorid; }
            set { visitorid = value; }
        }

        public string VisitorName
        {
            get { return visitorname; }
            set { visitorname = value; }
        }

        public string VisitorDesignation
        {
            get { return visitordesignation; }
            set { visitordesignation = value; }
        }

        public string VisitorMobileNo
        {
            get { return visitormobileno; }
            set { visitormobileno = value; }
        }

        public string VisitorMailId
        {
            get { return visitormailid; }
            set { visitormailid = value; }
        }

        public string VisitorThumbNail
        {
            get { return visitorthumbnail; }
            set { visitorthumbnail = value; }
        }
        public string VisitorLogoImage
        {
            get { return visitorlogoimage; }
            set { visitorlogoimage = value; }
        }
        public string VisitorDefaultImageId
        {
            get { return visitordefaultimageid; }
            set { visitordefaultimageid = value; }
        }

        /// <summary>
        /// Independent of VisitorName; setting one does not copy into the other.
        /// </summary>
        public string VisitorPassVisitorName
        {
            get { return visitorpassvisitorname; }
            set { visitorpassvisitorname = value; }
        }

        public string VisitorPassPurpose
        {
            get { return visitorpasspurpose; }
            set { visitorpasspurpose = value; }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }


        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public string EmployeeDesignation
        {
            get { return employeedesignation; }
            set { employeedesignation = value; }
        }

        public string EmployeePrimaryMobile
        {
            get { return employeeprimarymobile; }
            set { employeeprimarymobile = value; }
        }

        public string EmployeePrimaryEMailId
        {
            get { return employeeprimaryemailid; }
            set { employeeprimaryemailid = value; }
        }
        
        public string EmployeeDepartment
        {
            get { return employeedepartment; }
            set { employeedepartment = value; }
        }

        public string EmployeeLocation
        {
            get { return employeelocation; }
            set { employeelocation = value; }
        }
        
        public byte VisitorPassStatus
        {
            get { return visitorpassstatus; }
            set { visitorpassstatus = value; }
        }

        /// <summary>
        /// Returns whatever was last assigned; no increment happens on save or change here.
        /// </summary>
        public short VisitorPassVersion
        {
            get { return visitorpassversion; }
            set { visitorpassversion = value; }
        }

        public int VisitorPassCreatedById
        {
            get { return visitorpasscreatedbyid; }
            set { visitorpasscreatedbyid = value; }
        }

        public DateTime VisitorPassCreatedOn
        {
            get { return visitorpasscreatedon; }
            set { visitorpasscreatedon = value; }
        }

        public int VisitorPassModifiedById
        {
            get { return visitorpassmodifiedbyid; }
            set { visitorpassmodifiedbyid = value; }
        }

        public DateTime VisitorPassModifiedOn
        {
            get { return visitorpassmodifiedon; }
            set { visitorpassmodifiedon = value; }
        }
        
        /// <summary>
        /// The getter hands back the list instance itself, so Add or Remove through it changes this
        /// pass's contents directly. The setter accepts null, after which a later Add throws
        /// NullReferenceException.
        /// </summary>
        public List<VisitorPunchDTO> VisitorPunchArray
        {
            get { return visitorpuncharray; }
            set { visitorpuncharray = value; }
        }

        /// <summary>
        /// Same sharing as VisitorPunchArray: callers mutate the stored list, and assigning null
        /// replaces it.
        /// </summary>
        public List<VisitorPassDetailDTO> VisitorPassDetailArray
        {
            get { return visitorpassdetailarray; }
            set { visitorpassdetailarray = value; }
        }
        #endregion

        /// <summary>
        /// Declared after the region marker, yet a plain get/set property like those above.
        /// </summary>
        public string VisitorPassDefaultCmsId
        {
            get { return visitorpassdefaultcmsid; }
            set { visitorpassdefaultcmsid = value; }
        }

        public string VisitorPassImageViewUrl
        {
            get { return visitorpassimageviewurl; }
            set { visitorpassimageviewurl = value; }
        }

        public int WorkFlowApproverId
        {
            get { return workflowapproverid; }
            set { workflowapproverid = value; }
        }

        public string FunctionReportingToMailId
        {
            get { return functionreportingtomailid; }
            set { functionreportingtomailid = value; }
        }

        public string FunctionReportingToMobileNumber
        {
            get { return functionreportingtomobilenumber; }
            set { functionreportingtomobilenumber = value; }
        }

        public string AdminReportingToMailId
        {
            get { return adminreportingtomailid; }
            set { adminreportingtomailid = value; }
        }

        public string AdminReportingToMobileNumber
        {
            get { return adminreportingtomobilenumber; }
            set { adminreportingtomobilenumber = value; }
        }

        /// <summary>
        /// Stored on its own; assigning FunctionReportingToMailId or AdminReportingToMailId does
        /// not change it.
        /// </summary>
        public string FunctionAndAdminReportingToMailId
        {
            get { return functionandadminreportingtomailid; }
            set { functionandadminreportingtomailid = value; }
        }

        public string FunctionAndAdminReportingToMobileNumber
        {
            get { return functionandadminreportingtomobilenumber; }
            set { functionandadminreportingtomobilenumber = value; }
        }
        /// <summary>
        /// The raw contact-id string; no splitting into individual ids is done here.
        /// </summary>
        public string VisitorPassContactIds
        {
            get { return visitorpasscontactids; }
            set { visitorpasscontactids = value; }
        }

        public string VisitorPassContactNames
        {
            get { return visitorpasscontactnames; }
            set { visitorpasscontactnames = value; }
        }

        public string VisitorPassContactCompany
        {
            get { return visitorpasscontactcompany; }
            set { visitorpasscontactcompany = value; }
        }

        public string VisitorPassContactDesignation
        {
            get { return visitorpasscontactdesignation; }
            set { visitorpasscontactdesignation = value; }
        }

        public string VisitorPassRemarks
        {
            get { return visitorpassremarks; }
            set { visitorpassremarks = value; }
        }

        public int VisitPurposeId
        {
            get { return visitpurposeid; }
            set { visitpurposeid = value; }
        }

        public string VisitPurposeCode
        {
            get { return visitpurposecode; }
            set { visitpurposecode = value; }
        }

        public string VisitPurposeName
        {
            get { return visitpurposename; }
            set { visitpurposename = value; }
        }

        public int VisitorTypeId
        {
            get { return visitortypeid; }
            set { visitortypeid = value; }
        }

        public string VisitorTypeCode
        {
            get { return visitortypecode; }
            set { visitortypecode = value; }
        }

        public string VisitorTypeName
        {
            get { return visitortypename; }
            set { visitortypename = value; }
        }

        /// <summary>
        /// Defaults to "NONE", pairing with CityId's default of -1.
        /// </summary>
        public string CityName
        {
            get { return cityname; }
            set { cityname = value; }
        }
        /// <summary>
        /// Returns the same list instance, which is pre-created empty.
        /// </summary>
        public List<AlfrescoUpdateDTO> AlfrescoArray
        {
            get { return alfrescoarray; }
            set { alfrescoarray = value; }
        }
        
        /// <summary>
        /// Null until assigned, since its field has no initializer.
        /// </summary>
        public CommentDTO CommentDTO
        {
            get { return commentdto; }
            set { commentdto = value; }
        }

        /// <summary>
        /// Reports -1 until a branch location is assigned.
        /// </summary>
        public int PartyBranchLocationId
        {
            get
            {
                return partybranchlocationid;
            }
            set
            {
                partybranchlocationid = value;
            }
        }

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
        /// <summary>
        /// Public field that VisitorPassLocationName also reads and writes, so an assignment
        /// through either name is visible through both.
        /// </summary>
        public string visitorpasslocationname;
        public string VisitorPassLocationName
        {
            get
            {
                return visitorpasslocationname;
            }
            set
            {
                visitorpasslocationname = value;
            }
        }
        /// <summary>
        /// Backed by vistorpunchtype, declared further down. C# lets a member use a field declared
        /// later, and its default is 0.
        /// </summary>
        public int VistorPunchType
        {
            get
            {
                return vistorpunchtype;
            }
            set
            {
                vistorpunchtype = value;
            }
        }
        public int VistorMeetingType
        {
            get
            {
                return vistormeetingtype;
            }
            set
            {
                vistormeetingtype = value;
            }
        }

        /// <summary>
        /// In and out times are kept only as strings, one for the date part and one for the time
        /// part. No DateTime counterpart or parsing exists in this class.
        /// </summary>
        public string VisitorInTimeDateString
        {
            get
            {
                return visitorintimedatestring;
            }
            set
            {
                visitorintimedatestring = value;
            }
        }
        public string VisitorInTimeString
        {
            get
            {
                return visitorintimestring;
            }
            set
            {
                visitorintimestring = value;
            }
        }

        public string VisitorOutTimeDateString
        {
            get
            {
                return visitorouttimedatestring;
            }
            set
            {
                visitorouttimedatestring = value;
            }
        }
        public string VisitorOutTimeString
        {
            get
            {
                return visitorouttimestring;
            }
            set
            {
                visitorouttimestring = value;
            }
        }

        /// <summary>
        /// Meeting in and out times are likewise kept only as strings.
        /// </summary>
        public string VisitorMeetingInTimeString
        {
            get
            {
                return visitormeetingintimestring;
            }
            set
            {
                visitormeetingintimestring = value;
            }
        }
        public string VisitorMeetingOutTimeString
        {
            get
            {
                return visitormeetingouttimestring;
            }
            set
            {
                visitormeetingouttimestring = value;
            }
        }

        private int vistorpunchtype;
        private int vistormeetingtype;

        private string visitorintimedatestring;
        private string visitorintimestring;
        private string visitorouttimedatestring;
        private string visitorouttimestring;
        private string visitormeetingintimestring;
        private string visitormeetingouttimestring;
        /// <summary>
        /// Explicitly 0, which is also what an int field would default to.
        /// </summary>
        int visitorpassprinttype = 0;

        public int VisitorPassPrintType
        {
            get
            {
                return visitorpassprinttype;
            }
            set
            {
                visitorpassprinttype = value;
            }
        }

        /// <summary>
        /// Returns an empty string rather than null until assigned, because of the initializer on
        /// lastvisitingdate.
        /// </summary>
        public string LastVisitingDate
        {
            get
            {
                return lastvisitingdate;
            }
            set
            {
                lastvisitingdate = value;
            }
        }
        string lastvisitingdate = "";

        /// <summary>
        /// Also initialised to an empty string, so reading it never yields null unless null is
        /// assigned.
        /// </summary>
        public string CreatedByMailId
        {
            get { return createdbymailid; }
            set { createdbymailid = value; }
        }

        string createdbymailid = "";

    }

}
