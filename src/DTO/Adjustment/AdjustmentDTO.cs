/*
 * Holds adjustment data as plain property bags. AdjustmentDTO is a header with its OU, period,
 * reason, audit fields and contact strings, plus a list of AdjustmentDetailDTO rows.
 * AdjustmentPicklistDTO is a small value-type row for pick lists. AdjustmentReportDTO is a flat
 * row that puts header, employee and previous-versus-current detail values side by side. No getter
 * or setter validates, converts or links values, so every rule about their contents lies with the
 * code that fills and reads them. ReasonId starting at -1 and AdjustmentDetailArray starting as an
 * empty list are the only defaults that differ from the language ones.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Adjustment
{
    /// <summary>
    /// Header record for one adjustment. The Id, Code and Name triplets for business transaction
    /// type, OU, period and reason are separate properties. Setting an Id leaves the matching Code
    /// and Name as they were, so a caller that changes one must set the others itself to keep them
    /// consistent.
    /// </summary>
    public class AdjustmentDTO
    {
        #region Adjustment Properties
        /// <summary>
        /// Zero until set, because int fields start at 0; the class gives 0 no special meaning.
        /// </summary>
        private int adjustmentid;
        public int AdjustmentId
        {
            get
            {
                return adjustmentid;
            }

            set
            {
                adjustmentid = value;
            }
        }
        /// <summary>
        /// Null until set; no format, length or uniqueness check happens here.
        /// </summary>
        private string adjustmentadjustmentnumber;
        public string AdjustmentAdjustmentNumber
        {
            get
            {
                return adjustmentadjustmentnumber;
            }

            set
            {
                adjustmentadjustmentnumber = value;
            }
        }
        private string adjustmentreferencenumber;
        public string AdjustmentReferenceNumber
        {
            get
            {
                return adjustmentreferencenumber;
            }

            set
            {
                adjustmentreferencenumber = value;
            }
        }
        /// <summary>
        /// Stored apart from AdjustmentReferenceDateString below, and setting either one leaves the
        /// other unchanged, so a caller that fills both must keep them in step. DateTime is a value
        /// type, so when unset this holds DateTime.MinValue (1 Jan 0001), not null.
        /// </summary>
        private DateTime adjustmentreferencedate;
        public DateTime AdjustmentReferenceDate
        {
            get
            {
                return adjustmentreferencedate;
            }

            set
            {
                adjustmentreferencedate = value;
            }
        }
        /// <summary>
        /// Free-form text that is never parsed here; code that needs a DateTime from it has to
        /// parse it itself and handle null or badly formed text.
        /// </summary>
        private string adjustmentreferencedatestring;
        public string AdjustmentReferenceDateString
        {
            get
            {
                return adjustmentreferencedatestring;
            }

            set
            {
                adjustmentreferencedatestring = value;
            }
        }
        /// <summary>
        /// May be null or empty; nothing trims or limits it.
        /// </summary>
        private string adjustmentremarks;
        public string AdjustmentRemarks
        {
            get
            {
                return adjustmentremarks;
            }

            set
            {
                adjustmentremarks = value;
            }
        }
        /// <summary>
        /// The business transaction type id, code and name are three independent values. For
        /// example, setting AdjustmentBiztransactiontypeId to 5 does not clear or refresh a code
        /// and name left from an earlier type.
        /// </summary>
        private int adjustmentbiztransactiontypeid;
        public int AdjustmentBiztransactiontypeId
        {
            get
            {
                return adjustmentbiztransactiontypeid;
            }

            set
            {
                adjustmentbiztransactiontypeid = value;
            }
        }
        private string adjustmentbiztransactiontypecode;
        public string AdjustmentBiztransactiontypeCode
        {
            get
            {
                return adjustmentbiztransactiontypecode;
            }

            set
            {
                adjustmentbiztransactiontypecode = value;
            }
        }
        private string adjustmentbiztransactiontypename;
        public string AdjustmentBiztransactiontypeName
        {
            get
            {
                return adjustmentbiztransactiontypename;
            }

            set
            {
                adjustmentbiztransactiontypename = value;
            }
        }
        #endregion
        #region OU Properties
        /// <summary>
        /// OU triplet; OUId defaults to 0 and is not checked against OUCode or OUName.
        /// </summary>
        private int ouid;
        public int OUId
        {
            get
            {
                return ouid;
            }

            set
            {
                ouid = value;
            }
        }
        private string oucode;
        public string OUCode
        {
            get
            {
                return oucode;
            }

            set
            {
                oucode = value;
            }
        }
        private string ouname;
        public string OUName
        {
            get
            {
                return ouname;
            }

            set
            {
                ouname = value;
            }
        }
        #endregion
        #region Period Properties
        /// <summary>
        /// Period triplet; PeriodId is 0 until set, and nothing fills the code or name from it.
        /// </summary>
        private int periodid;
        public int PeriodId
        {
            get
            {
                return periodid;
            }

            set
            {
                periodid = value;
            }
        }
        private string periodcode;
        public string PeriodCode
        {
            get
            {
                return periodcode;
            }

            set
            {
                periodcode = value;
            }
        }
        private string periodname;
        public string PeriodName
        {
            get
            {
                return periodname;
            }

            set
            {
                periodname = value;
            }
        }
        #endregion
        #region Reason Properties
        /// <summary>
        /// Starts at -1 instead of the int default 0, so a header created with new and no reason
        /// set can be told apart from one whose reason was set to 0. Code that tests for "no
        /// reason" must compare with -1, because a test for 0 would treat the unset case as a
        /// chosen reason.
        /// </summary>
        private int reasonid = -1;
        public int ReasonId
        {
            get
            {
                return reasonid;
            }

            set
            {
                reasonid = value;
            }
        }
        /// <summary>
        /// ReasonCode and ReasonName stay null while ReasonId is -1; nothing fills them from the
        /// id.
        /// </summary>
        private string reasoncode;
        public string ReasonCode
        {
            get
            {
                return reasoncode;
            }

            set
            {
                reasoncode = value;
            }
        }
        private string reasonname;
        public string ReasonName
        {
            get
            {
                return reasonname;
            }

            set
            {
                reasonname = value;
            }
        }
        #endregion
        /// <summary>
        /// Created empty with each instance, so code can Add detail rows to a fresh header without
        /// a null check. The getter hands out this same list, so adding or removing through it
        /// changes the header's contents. The setter swaps in the given reference; passing null
        /// makes later Add calls through the getter throw NullReferenceException.
        /// </summary>
        private List<AdjustmentDetailDTO> adjustmentdetailarray = new List<AdjustmentDetailDTO>();
        public List<AdjustmentDetailDTO> AdjustmentDetailArray
        {
            get
            {
                return adjustmentdetailarray;
            }

            set
            {
                adjustmentdetailarray = value;
            }
        }
        /// <summary>
        /// A byte, so it holds 0 to 255. AdjustmentReportDTO carries its own AdjustmentStatus as an
        /// int, so copying that value into this property needs an explicit cast. In an unchecked
        /// context a value such as 300 becomes 44 (300 - 256).
        /// </summary>
        private byte adjustmentstatus;
        public byte AdjustmentStatus
        {
            get
            {
                return adjustmentstatus;
            }

            set
            {
                adjustmentstatus = value;
            }
        }
        /// <summary>
        /// Int16 covers -32768 to 32767, and in an unchecked context adding 1 to 32767 wraps to
        /// -32768. Nothing here changes it when other properties change.
        /// </summary>
        private Int16 adjustmentversion;
        public Int16 AdjustmentVersion
        {
            get
            {
                return adjustmentversion;
            }

            set
            {
                adjustmentversion = value;
            }
        }
        /// <summary>
        /// Audit id; 0 when unset, with no check that it names an existing user.
        /// </summary>
        private int adjustmentcreatedbyid;
        public int AdjustmentCreatedById
        {
            get
            {
                return adjustmentcreatedbyid;
            }

            set
            {
                adjustmentcreatedbyid = value;
            }
        }
        /// <summary>
        /// Holds DateTime.MinValue until set. An assigned value is stored as given, Kind included,
        /// with no time-zone conversion.
        /// </summary>
        private DateTime adjustmentcreatedon;
        public DateTime AdjustmentCreatedOn
        {
            get
            {
                return adjustmentcreatedon;
            }

            set
            {
                adjustmentcreatedon = value;
            }
        }
        /// <summary>
        /// The modified audit values are independent of the created ones; nothing here requires
        /// AdjustmentModifiedOn to be at or after AdjustmentCreatedOn.
        /// </summary>
        private int adjustmentmodifiedbyid;
        public int AdjustmentModifiedById
        {
            get
            {
                return adjustmentmodifiedbyid;
            }

            set
            {
                adjustmentmodifiedbyid = value;
            }
        }
        private DateTime adjustmentmodifiedon;
        public DateTime AdjustmentModifiedOn
        {
            get
            {
                return adjustmentmodifiedon;
            }

            set
            {
                adjustmentmodifiedon = value;
            }
        }
        /// <summary>
        /// Each of the ten contact strings from here to LoginMobileNumber is set and read on its
        /// own. None is checked as a mail address or phone number, and each is null until set.
        /// </summary>
        private string functionreportingtomailid;
        public string FunctionReportingToMailId
        {
            get { return functionreportingtomailid; }
            set { functionreportingtomailid = value; }
        }

        private string functionreportingtomobilenumber;
        public string FunctionReportingToMobileNumber
        {
            get { return functionreportingtomobilenumber; }
            set { functionreportingtomobilenumber = value; }
        }
        /// <summary>
        /// Not derived from FunctionReportingToMailId; a caller must set it separately.
        /// </summary>
        private string functionreportingtooffunctionreportingtomailid;
        public string FunctionReportingToOfFunctionReportingToMailId
        {
            get { return functionreportingtooffunctionreportingtomailid; }
            set { functionreportingtooffunctionreportingtomailid = value; }
        }

        private string functionreportingtooffunctionreportingtomobilenumber;
        public string FunctionReportingToOfFunctionReportingToMobileNumber
        {
            get { return functionreportingtooffunctionreportingtomobilenumber; }
            set { functionreportingtooffunctionreportingtomobilenumber = value; }
        }
        private string adminreportingtomailid;
        public string AdminReportingToMailId
        {
            get { return adminreportingtomailid; }
            set { adminreportingtomailid = value; }
        }

        private string adminreportingtomobilenumber;
        public string AdminReportingToMobileNumber
        {
            get { return adminreportingtomobilenumber; }
            set { adminreportingtomobilenumber = value; }
        }

        /// <summary>
        /// Stored apart from the Function and Admin values above; nothing here combines them, so it
        /// stays null unless a caller fills it.
        /// </summary>
        private string functionandadminreportingtomailid;
        public string FunctionAndAdminReportingToMailId
        {
            get { return functionandadminreportingtomailid; }
            set { functionandadminreportingtomailid = value; }
        }

        private string functionandadminreportingtomobilenumber;
        public string FunctionAndAdminReportingToMobileNumber
        {
            get { return functionandadminreportingtomobilenumber; }
            set { functionandadminreportingtomobilenumber = value; }
        }

        /// <summary>
        /// Login contact pair, null until set like the other contact strings.
        /// </summary>
        private string loginmailid;
        public string LoginMailId
        {
            get { return loginmailid; }
            set { loginmailid = value; }
        }

        private string loginmobilenumber;
        public string LoginMobileNumber
        {
            get { return loginmobilenumber; }
            set { loginmobilenumber = value; }
        }
    }

    /// <summary>
    /// Because this is a struct, assigning it to a variable or passing it to a method copies all
    /// seven values, and a change to the copy does not reach the original. For the same reason,
    /// writing list[i].AdjustmentId = x on a List of this type does not compile, because the
    /// indexer returns a copy. Read the item, change it, then assign it back.
    /// </summary>
    public struct AdjustmentPicklistDTO
    {
        #region AdjustmentPicklist Fields
        /// <summary>
        /// In a default value the id is 0, the four strings are null and the date is
        /// DateTime.MinValue.
        /// </summary>
        private int adjustmentid;
        public int AdjustmentId
        {
            get
            {
                return adjustmentid;
            }

            set
            {
                adjustmentid = value;
            }
        }
        private string adjustmentnumber;
        public string AdjustmentNumber
        {
            get
            {
                return adjustmentnumber;
            }

            set
            {
                adjustmentnumber = value;
            }
        }
        private string employeecode;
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
        private string employeename;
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
        /// Keeps the full DateTime, including any time of day. Callers that want day-only matches
        /// must compare .Date values.
        /// </summary>
        private DateTime adjustmentattendancedate;
        public DateTime AdjustmentAttendanceDate
        {
            get
            {
                return adjustmentattendancedate;
            }

            set
            {
                adjustmentattendancedate = value;
            }
        }
        private string adjustmentusercode;
        public string AdjustmentUserCode
        {
            get
            {
                return adjustmentusercode;
            }

            set
            {
                adjustmentusercode = value;
            }
        }
        private string adjustmentusername;
        public string AdjustmentUserName
        {
            get
            {
                return adjustmentusername;
            }

            set
            {
                adjustmentusername = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// Flat report row in which every value sits in its own private field, declared in the block
    /// below, and is exposed by a matching property with no logic. Times and day types are strings
    /// here, while AdjustmentDetailDTO stores them as short and byte numbers, so any conversion
    /// between the two happens in the code that builds these rows.
    /// </summary>
    public class AdjustmentReportDTO
    {
        #region Adjustment
        /// <summary>
        /// Backing fields for the properties that follow; a property that is never set returns its
        /// field's default: null, 0 or DateTime.MinValue.
        /// </summary>
        private string adjustmentnumber;
        private DateTime adjustmentdate;
        private DateTime attendancedate;
        private int reasonid;
        private string reasoncode;
        private string reasonname;
        private int createduserid;
        private string createdusercode;
        private string createdusername;
        private int modifieduserid;
        private string modifiedusercode;
        private string modifiedusername;
        #endregion Adjustment
        #region Employee
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int departmetid;
        private string departmetcode;
        private string departmetname;
        #endregion Employee
        #region AdjustmentDetail
        /// <summary>
        /// Each current value has a previous counterpart, such as PreviousInTime and InTime. The
        /// two are stored independently, and nothing checks that they differ.
        /// </summary>
        private string previousintime;
        private string intime;
        private string previousouttime;
        private string outtime;
        private string previousdaytype;
        private string daytype;
        private int previousleaveid;
        private string previousleavecode;
        private string previousleavename;
        private int leaveid;
        private string leavecode;
        private string leavename;
        private int previousshiftid;
        private string previousshiftcode;
        private string previousshiftdescription;
        private int shiftid;
        private string shiftcode;
        private string shiftdescription;
        #endregion
        /// <summary>
        /// Stored and read like any other field; no code in this class counts rows to produce it.
        /// </summary>
        private int totalcount;
        private string remarks;
        private DateTime createdon;
        private int adjustmentid;
        private string adminreportingtocode;
        private string adminreportingtoname;
        private string fnreportingtocode;
        private string fnreportingtoname;
        /// <summary>
        /// Status and the AdjustmentStatus declared at the end are two separate int fields; setting
        /// one does not touch the other.
        /// </summary>
        private int status;

        #region Adjustment
        public string AdjustmentNumber
        {
            get
            {
                return adjustmentnumber;
            }

            set
            {
                adjustmentnumber = value;
            }
        }
       
        public DateTime AttendanceDate
        {
            get
            {
                return attendancedate;
            }

            set
            {
                attendancedate = value;
            }
        }
        /// <summary>
        /// AdjustmentDate, AttendanceDate and CreatedOn are three separate dates with no ordering
        /// check among them.
        /// </summary>
        public DateTime AdjustmentDate
        {
            get
            {
                return adjustmentdate;
            }

            set
            {
                adjustmentdate = value;
            }
        }
        /// <summary>
        /// Defaults to 0, while AdjustmentDTO.ReasonId starts at -1. An unset reason therefore
        /// reads differently in the two types, and a check written for one does not carry over to
        /// the other.
        /// </summary>
        public int ReasonId
        {
            get
            {
                return reasonid;
            }

            set
            {
                reasonid = value;
            }
        }
        public string ReasonCode
        {
            get
            {
                return reasoncode;
            }

            set
            {
                reasoncode = value;
            }
        }
        public string ReasonName
        {
            get
            {
                return reasonname;
            }

            set
            {
                reasonname = value;
            }
        }
        /// <summary>
        /// The created and modified user triplets hold an id, a code and a name, each set on its
        /// own; nothing here fills the code or name from the id.
        /// </summary>
        public int CreatedUserId
        {
            get
            {
                return createduserid;
            }

            set
            {
                createduserid = value;
            }
        }
        public string CreatedUserCode
        {
            get
            {
                return createdusercode;
            }

            set
            {
                createdusercode = value;
            }
        }
        public string CreatedUserName
        {
            get
            {
                return createdusername;
            }

            set
            {
                createdusername = value;
            }
        }
        public int ModifiedUserId
        {
            get
            {
                return modifieduserid;
            }

            set
            {
                modifieduserid = value;
            }
        }
        public string ModifiedUserCode
        {
            get
            {
                return modifiedusercode;
            }

            set
            {
                modifiedusercode = value;
            }
        }
        public string ModifiedUserName
        {
            get
            {
                return modifiedusername;
            }

            set
            {
                modifiedusername = value;
            }
        }
        #endregion
        #region Employee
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
        /// Department triplet under the Departmet spelling the properties use. Any code that
        /// matches properties by name must use this exact spelling.
        /// </summary>
        public int DepartmetId
        {
            get
            {
                return departmetid;
            }

            set
            {
                departmetid = value;
            }
        }
        public string DepartmetCode
        {
            get
            {
                return departmetcode;
            }

            set
            {
                departmetcode = value;
            }
        }
        public string DepartmetName
        {
            get
            {
                return departmetname;
            }

            set
            {
                departmetname = value;
            }
        }
        #endregion
        #region AdjustmentDetail
        /// <summary>
        /// A string, unlike the short in AdjustmentDetailDTO.AdjustmentDetailPreviousInTime.
        /// Whatever format it holds comes from the code that fills the row.
        /// </summary>
        public string PreviousInTime
        {
            get
            {
                return previousintime;
            }

            set
            {
                previousintime = value;
            }
        }
        public string InTime
        {
            get
            {
                return intime;
            }

            set
            {
                intime = value;
            }
        }
        public string PreviousOutTime
        {
            get
            {
                return previousouttime;
            }

            set
            {
                previousouttime = value;
            }
        }
        public string OutTime
        {
            get
            {
                return outtime;
            }

            set
            {
                outtime = value;
            }
        }
        /// <summary>
        /// Strings here, where the detail DTO keeps a byte for the current day type and a short for
        /// the previous one; no conversion happens in this class.
        /// </summary>
        public string PreviousDayType
        {
            get
            {
                return previousdaytype;
            }

            set
            {
                previousdaytype = value;
            }
        }
        public string DayType
        {
            get
            {
                return daytype;
            }

            set
            {
                daytype = value;
            }
        }
        /// <summary>
        /// Leave and shift ids default to 0 when unset and have no link to their code and name
        /// strings.
        /// </summary>
        public int PreviousLeaveId
        {
            get
            {
                return previousleaveid;
            }

            set
            {
                previousleaveid = value;
            }
        }
        public string PreviousLeaveCode
        {
            get
            {
                return previousleavecode;
            }

            set
            {
                previousleavecode = value;
            }
        }
        public string PreviousLeaveName
        {
            get
            {
                return previousleavename;
            }

            set
            {
                previousleavename = value;
            }
        }
        public int LeaveId
        {
            get
            {
                return leaveid;
            }

            set
            {
                leaveid = value;
            }
        }
        public string LeaveCode
        {
            get
            {
                return leavecode;
            }

            set
            {
                leavecode = value;
            }
        }
        public string LeaveName
        {
            get
            {
                return leavename;
            }

            set
            {
                leavename = value;
            }
        }
        public int PreviousShiftId
        {
            get
            {
                return previousshiftid;
            }

            set
            {
                previousshiftid = value;
            }
        }
        public string PreviousShiftCode
        {
            get
            {
                return previousshiftcode;
            }

            set
            {
                previousshiftcode = value;
            }
        }
        public string PreviousShiftDescription
        {
            get
            {
                return previousshiftdescription;
            }

            set
            {
                previousshiftdescription = value;
            }
        }
        public int ShiftId
        {
            get
            {
                return shiftid;
            }

            set
            {
                shiftid = value;
            }
        }
        public string ShiftCode
        {
            get
            {
                return shiftcode;
            }

            set
            {
                shiftcode = value;
            }
        }
        public string ShiftDescription
        {
            get
            {
                return shiftdescription;
            }

            set
            {
                shiftdescription = value;
            }
        }
        #endregion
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
        public DateTime CreatedOn
        {
            get
            {
                return createdon;
            }

            set
            {
                createdon = value;
            }
        }
        public int AdjustmentId
        {
            get
            {
                return adjustmentid;
            }

            set
            {
                adjustmentid = value;
            }
        }
        /// <summary>
        /// The Admin and Fn reporting-to codes and names are four independent strings. The Fn pair
        /// uses the FnReportingto spelling of its property names.
        /// </summary>
        public string AdminReportingToCode
        {
            get
            {
                return adminreportingtocode;
            }

            set
            {
                adminreportingtocode = value;
            }
        }

        public string AdminReportingToName
        {
            get
            {
                return adminreportingtoname;
            }

            set
            {
                adminreportingtoname = value;
            }
        }

        public string FnReportingtoCode
        {
            get
            {
                return fnreportingtocode;
            }

            set
            {
                fnreportingtocode = value;
            }
        }

        public string FnReportingtoName
        {
            get
            {
                return fnreportingtoname;
            }

            set
            {
                fnreportingtoname = value;
            }
        }
        public int Status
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
        /// An int, so it holds up to 2147483647; it is stored as given, with no link to any actual
        /// number of rows.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return totalcount;
            }

            set
            {
                totalcount = value;
            }
        }

        /// <summary>
        /// Declared apart from the other fields and typed int, so it can hold values outside the 0
        /// to 255 range of AdjustmentDTO.AdjustmentStatus; copying across needs the cast described
        /// there.
        /// </summary>
        private int adjustmentstatus;
        public int AdjustmentStatus
        {
            get { return adjustmentstatus; }
            set { adjustmentstatus = value; }
        }
    }
}
