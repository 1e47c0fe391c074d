/*
 * Holds one leave record and the picklist rows that summarise such records as plain property bags.
 * In both types every property only reads or writes its own private backing field, and no setter
 * computes or checks anything. TLeaveDTO carries the header values, the organisation and period
 * lookups, audit stamps, mail-id and mobile-number fields, and a list of TLeaveDetailDTO rows.
 * TLeavePicklistDTO is a smaller struct that holds a summary of one record. Any rule about these
 * values lives in the code that fills or reads them, since nothing here derives one property from
 * another.
 */
using System;
using System.Collections.Generic;
using Jallario.DevadminDAL.DTO.Enum;
using Evrenia.FrameworkDAL.CustomCode.Validation;
using Evrenia.FrameworkDAL.DALUtilities;
using Evrenia.FrameworkDAL.Poco.Base;

namespace Evrenia.PayrollDAL.DTO.TLeave
{
    /// <summary>
    /// EntityLogFields takes TLeaveId through nameof, so a rename of that property done without
    /// updating this line fails to compile instead of silently pointing at a missing name.
    /// </summary>
    [GenericValidation]
    [EntityLogFields(nameof(TLeaveId))]
    public class TLeaveDTO : FinalRootFrame
    {
        /// <summary>
        /// Has no initializer, so a new instance reports 0 here, unlike the lookup ids further down
        /// that start at -1.
        /// </summary>
        private int tleaveid;
        public int TLeaveId
        {
            get { return tleaveid; }
            set
            {
                tleaveid = value;
            }
        }

        /// <summary>
        /// Like every string field here without an initializer, this starts as null, so readers
        /// must allow for null until the property is assigned.
        /// </summary>
        private string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set
            {
                employeecode = value;

            }
        }

        private string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set
            {
                employeename = value;
            }
        }

        /// <summary>
        /// Starts at -1 instead of int's default 0, so a fresh instance holds -1 here. The setter
        /// stores any value as given, including 0 or other negatives.
        /// </summary>
        private int ouid = -1;
        public int OUId
        {
            get { return ouid; }
            set
            {
                ouid = value;
            }
        }

        private string oucode;
        public string OUCode
        {
            get { return oucode; }
            set
            {
                oucode = value;
            }
        }

        private string ouname;
        public string OUName
        {
            get { return ouname; }
            set
            {
                ouname = value;
            }
        }

        /// <summary>
        /// Same -1 starting value as OUId.
        /// </summary>
        private int periodid = -1;
        public int PeriodId
        {
            get { return periodid; }
            set
            {
                periodid = value;
            }
        }

        private string periodcode;
        public string PeriodCode
        {
            get { return periodcode; }
            set
            {
                periodcode = value;
            }
        }

        private string periodname;
        public string PeriodName
        {
            get { return periodname; }
            set
            {
                periodname = value;
            }
        }

        /// <summary>
        /// Also starts at -1; TLeaveLeaveNumber's attribute refers to this property by name.
        /// </summary>
        private int biztransactiontypeid = -1;
        public int BizTransactionTypeId
        {

            get { return biztransactiontypeid; }
            set
            {
                biztransactiontypeid = value;
            }
        }

        private string biztransactiontypecode;
        public string BizTransactionTypeCode
        {
            get { return biztransactiontypecode; }
            set
            {
                biztransactiontypecode = value;
            }
        }

        private string biztransactiontypename;
        public string BizTransactionTypeName
        {
            get { return biztransactiontypename; }
            set
            {
                biztransactiontypename = value;
            }
        }

        private string tleaveleavenumber;
        /// <summary>
        /// The attribute names BizTransactionTypeId through nameof, tying this number property to
        /// that id property in a form the compiler checks on rename.
        /// </summary>
        [BizTransactionTypeGeneratorDetail(nameof(BizTransactionTypeId))]
        public string TLeaveLeaveNumber
        {
            get { return tleaveleavenumber; }
            set
            {
                tleaveleavenumber = value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so an unassigned date reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime tleaveleavedate;
        public DateTime TLeaveLeaveDate
        {
            get { return tleaveleavedate; }
            set
            {
                tleaveleavedate = value;
            }
        }

        private string tleavereferencenumber;
        public string TLeaveReferenceNumber
        {
            get { return tleavereferencenumber; }
            set
            {
                tleavereferencenumber = value;
            }
        }

        private DateTime tleavereferencedate;
        public DateTime TLeaveReferenceDate
        {
            get { return tleavereferencedate; }
            set
            {
                tleavereferencedate = value;
            }
        }

        private string tleaveremarks;
        public string TLeaveRemarks
        {
            get { return tleaveremarks; }
            set
            {
                tleaveremarks = value;
            }
        }

        /// <summary>
        /// Stored as double, while LeaveDays and TempNoOfDays use decimal, so moving a count
        /// between them needs an explicit cast in either direction. A half day, 0.5, converts
        /// exactly both ways, but values such as 0.1 can pick up small binary rounding on the
        /// double side.
        /// </summary>
        private double tleavenumberofdays;
        public double TLeaveNumberOfDays
        {
            get { return tleavenumberofdays; }
            set
            {
                tleavenumberofdays = value;
            }
        }

        #region "TLeaveDetailArray"
        /// <summary>
        /// Initialised to an empty list so rows can be added to a new instance without a null
        /// check. The setter replaces the reference as given, so assigning null makes the getter
        /// return null.
        /// </summary>
        private List<TLeaveDetailDTO> tleavedetailarray = new List<TLeaveDetailDTO>();
        public List<TLeaveDetailDTO> TLeaveDetailArray
        {
            get { return tleavedetailarray; }
            set
            {
                tleavedetailarray = value;
            }
        }
        #endregion

        private string mailid;
        public string MailId
        {
            get { return mailid; }
            set
            {
                mailid = value;
            }
        }

        /// <summary>
        /// Held as text, not DateTime like TLeaveLeaveDate. No parsing or format check happens
        /// here, so the string keeps whatever form the caller supplied, and the same holds for
        /// TLeaveDetailValidTill.
        /// </summary>
        private string tleavedetailleavedate;
        public string TLeaveDetailLeaveDate
        {
            get { return tleavedetailleavedate; }
            set
            {
                tleavedetailleavedate = value;
            }
        }

        private string tleavedetailvalidtill;
        public string TLeaveDetailValidTill
        {
            get { return tleavedetailvalidtill; }
            set
            {
                tleavedetailvalidtill = value;
            }
        }

        /// <summary>
        /// Kept as a string, as is AllotedLeave, so any arithmetic on these counts needs a parse
        /// step in the reading code.
        /// </summary>
        private string tavailabeleave;
        public string TAvailabeLeave
        {
            get { return tavailabeleave; }
            set
            {
                tavailabeleave = value;
            }
        }

        private string tleavetype;
        public string TLeaveType
        {
            get { return tleavetype; }
            set
            {
                tleavetype = value;
            }
        }

        private string tleavedaytype;
        public string TLeaveDayType
        {
            get { return tleavedaytype; }
            set
            {
                tleavedaytype = value;
            }
        }

        /// <summary>
        /// A byte, so only 0 to 255 fit. The setter stores the number as given and maps it to no
        /// name.
        /// </summary>
        private byte tleavestatus;
        public byte TLeaveStatus
        {
            get { return tleavestatus; }
            set
            {
                tleavestatus = value;
            }
        }

        /// <summary>
        /// A short caps the stored value at 32767. The setter does no incrementing, so any change
        /// to the version is made by the caller.
        /// </summary>
        private short tleaveversion;
        public short TLeaveVersion
        {
            get { return tleaveversion; }
            set
            {
                tleaveversion = value;
            }
        }

        private int tleavecreatedbyid;
        public int TLeaveCreatedById
        {
            get { return tleavecreatedbyid; }
            set
            {
                tleavecreatedbyid = value;
            }
        }

        /// <summary>
        /// Like the other audit DateTime fields, this reads as DateTime.MinValue until assigned;
        /// the created and modified ids start at 0.
        /// </summary>
        private DateTime tleavecreatedon;
        public DateTime TLeaveCreatedOn
        {
            get { return tleavecreatedon; }
            set
            {
                tleavecreatedon = value;
            }
        }

        private int tleavemodifiedbyid;
        public int TLeaveModifiedById
        {
            get { return tleavemodifiedbyid; }
            set
            {
                tleavemodifiedbyid = value;
            }
        }

        private DateTime tleavemodifiedon;
        public DateTime TLeaveModifiedOn
        {
            get { return tleavemodifiedon; }
            set
            {
                tleavemodifiedon = value;
            }
        }

        private string allotedleave;
        public string AllotedLeave
        {
            get { return allotedleave; }
            set
            {
                allotedleave = value;
            }
        }

        /// <summary>
        /// The decimal counterpart to the double TLeaveNumberOfDays. The two are separate fields,
        /// and setting one never changes the other.
        /// </summary>
        private decimal leavedays;
        public decimal LeaveDays
        {
            get { return leavedays; }
            set
            {
                leavedays = value;
            }
        }

        /// <summary>
        /// This and the following lookup ids through DepartmentId all start at -1, matching OUId,
        /// PeriodId and BizTransactionTypeId above.
        /// </summary>
        private int employeetypeid = -1;
        public int EmployeeTypeId
        {
            get { return employeetypeid; }
            set
            {
                employeetypeid = value;

            }
        }

        private int paygroupid = -1;
        public int PayGroupId
        {
            get { return paygroupid; }
            set
            {
                paygroupid = value;
            }
        }

        private int stafftypeid = -1;
        public int StaffTypeId
        {
            get { return stafftypeid; }
            set
            {
                stafftypeid = value;
            }
        }

        private int unitid = -1;
        public int UnitId
        {
            get { return unitid; }
            set
            {
                unitid = value;
            }
        }

        private int worktypeid = -1;
        public int WorkTypeId
        {
            get { return worktypeid; }
            set
            {
                worktypeid = value;
            }
        }

        private int divisionid = -1;
        public int DivisionId
        {
            get { return divisionid; }
            set
            {
                divisionid = value;
            }
        }

        private int payconfigurationid = -1;
        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set
            {
                payconfigurationid = value;
            }
        }

        private int shiftid = -1;
        public int ShiftId
        {
            get { return shiftid; }
            set
            {
                shiftid = value;
            }
        }

        private int departmentid = -1;
        public int DepartmentId
        {
            get { return departmentid; }
            set
            {
                departmentid = value;
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on a fresh
        /// instance without a null check, unlike most other strings here.
        /// </summary>
        private string formulacode = "";
        public string FormulaCode
        {
            get { return formulacode; }
            set
            {
                formulacode = value;
            }
        }

        /// <summary>
        /// Explicitly set to 0, which is already int's default, so the initializer has no effect on
        /// the starting value.
        /// </summary>
        private int tempessfield = 0;
        public int TempESSField
        {
            get { return tempessfield; }
            set
            {
                tempessfield = value;
            }
        }

        /// <summary>
        /// A byte starting at 0. The setter accepts any value from 0 to 255 without mapping it to a
        /// name.
        /// </summary>
        private byte tleavetypeofleave = 0;
        public byte TLeaveTypeOfLeave
        {
            get { return tleavetypeofleave; }
            set
            {
                tleavetypeofleave = value;
            }
        }


        /// <summary>
        /// Declares set before get; accessor order has no effect in C#. The field starts at 0.
        /// </summary>
        private byte templeavetypes = 0;
        public byte TempLeaveTypes
        {
            set { templeavetypes = value; }
            get { return templeavetypes; }
        }

        /// <summary>
        /// Starts at -1 like the lookup ids, while TempLeaveTypes just above starts at 0.
        /// </summary>
        private int templeavetypeid = -1;
        public int TempLeaveTypeId
        {
            get { return templeavetypeid; }
            set
            {
                templeavetypeid = value;
            }
        }

        private string employeemobilenumber;
        public string EmployeeMobileNumber
        {
            get { return employeemobilenumber; }
            set
            {
                employeemobilenumber = value;
            }
        }

        /// <summary>
        /// Both this and RegularCreditType start at 0 and store whatever int is assigned, negatives
        /// included.
        /// </summary>
        private int noofdaystohold = 0;
        public int NoOfDaysToHold
        {
            get { return noofdaystohold; }
            set
            {
                noofdaystohold = value;
            }
        }

        private int regularcredittype = 0;
        public int RegularCreditType
        {
            get { return regularcredittype; }
            set
            {
                regularcredittype = value;
            }
        }

        private string displayvalue;
        public string DisplayValue
        {
            get { return displayvalue; }
            set
            {
                displayvalue = value;
            }
        }

        /// <summary>
        /// Has no initializer and starts at 0, unlike EmployeeTypeId and the other lookup ids that
        /// start at -1.
        /// </summary>
        private int employeeid;
        public int EmployeeId
        {
            get { return employeeid; }
            set
            {
                employeeid = value;
            }
        }

        /// <summary>
        /// This and the following seven properties pair a mail id with a mobile number for each
        /// contact the property name gives. Each is an independent string that starts as null.
        /// </summary>
        private string functionreportingtomailid;
        public string FunctionReportingToMailId
        {
            get { return functionreportingtomailid; }
            set
            {
                functionreportingtomailid = value;
            }
        }
        private string functionreportingtomobilenumber;
        public string FunctionReportingToMobileNumber
        {
            get { return functionreportingtomobilenumber; }
            set
            {
                functionreportingtomobilenumber = value;
            }
        }
        private string functionreportingtooffunctionreportingtomailid;
        public string FunctionReportingToOfFunctionReportingToMailId
        {
            get { return functionreportingtooffunctionreportingtomailid; }
            set
            {
                functionreportingtooffunctionreportingtomailid = value;
            }
        }
        private string functionreportingtooffunctionreportingtomobilenumber;
        public string FunctionReportingToOfFunctionReportingToMobileNumber
        {
            get { return functionreportingtooffunctionreportingtomobilenumber; }
            set
            {
                functionreportingtooffunctionreportingtomobilenumber = value;
            }
        }
        private string adminreportingtomailid;
        public string AdminReportingToMailId
        {
            get { return adminreportingtomailid; }
            set
            {
                adminreportingtomailid = value;
            }
        }
        private string adminreportingtomobilenumber;
        public string AdminReportingToMobileNumber
        {
            get { return adminreportingtomobilenumber; }
            set
            {
                adminreportingtomobilenumber = value;
            }
        }
        private string functionandadminreportingtomailid;
        public string FunctionAndAdminReportingToMailId
        {
            get { return functionandadminreportingtomailid; }
            set
            {
                functionandadminreportingtomailid = value;
            }
        }
        private string functionandadminreportingtomobilenumber;
        public string FunctionAndAdminReportingToMobileNumber
        {
            get { return functionandadminreportingtomobilenumber; }
            set
            {
                functionandadminreportingtomobilenumber = value;
            }
        }
        /// <summary>
        /// A decimal like LeaveDays, separate from the double TLeaveNumberOfDays. No setter links
        /// the three.
        /// </summary>
        private decimal tempnoofdays;
        public decimal TempNoOfDays
        {
            get { return tempnoofdays; }
            set
            {
                tempnoofdays = value;
            }
        }

        /// <summary>
        /// Starts at -1 like the other lookup ids, while ReasonCode and ReasonName start as null.
        /// </summary>
        private int reasonid = -1;
        public int ReasonId
        {
            get { return reasonid; }
            set
            {
                reasonid = value;
            }
        }

        private string reasoncode;
        public string ReasonCode
        {
            get { return reasoncode; }
            set
            {
                reasoncode = value;
            }
        }
        private string reasonname;
        public string ReasonName
        {
            get { return reasonname; }
            set
            {
                reasonname = value;
            }
        }



    }

    /// <summary>
    /// A value type, so assigning it or reading it from a list copies the whole struct. Setting a
    /// property on such a copy leaves the stored element unchanged, and the compiler rejects
    /// list[i].Id = x outright. default gives 0 ids, null strings and DateTime.MinValue dates.
    /// </summary>
    public struct TLeavePicklistDTO
    {
        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Backing field names differ from the property names here (tleavenumber backs LeaveNumber,
        /// payreferencenumber backs ReferenceNumber), so search by property name when tracing
        /// usage.
        /// </summary>
        private string tleavenumber;
        public string LeaveNumber
        {
            get { return tleavenumber; }
            set { tleavenumber = value; }
        }
        private DateTime tleavedate;
        public DateTime LeaveDate
        {
            get { return tleavedate; }
            set { tleavedate = value; }
        }
        private string payreferencenumber;
        public string ReferenceNumber
        {
            get { return payreferencenumber; }
            set { payreferencenumber = value; }
        }
        private DateTime referencedate;
        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }
        private string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        private string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
        private int employeeid;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        private string leavecode;
        public string LeaveCode
        {
            get { return leavecode; }
            set { leavecode = value; }
        }
        /// <summary>
        /// Both range dates are stored independently; nothing here relates LeaveFromDate to
        /// LeaveValidTill.
        /// </summary>
        private DateTime leavefromdate;
        public DateTime LeaveFromDate
        {
            get { return leavefromdate; }
            set { leavefromdate = value; }
        }
        private DateTime leavevalidtill;
        public DateTime LeaveValidTill
        {
            get { return leavevalidtill; }
            set { leavevalidtill = value; }
        }
        private string leaveremarks;
        public string LeaveRemarks
        {
            get { return leaveremarks; }
            set { leaveremarks = value; }
        }
        /// <summary>
        /// NumberofDays and DaysCount are two separate decimal fields, and neither is derived from
        /// the other in this struct.
        /// </summary>
        private decimal numberofdays;
        public decimal NumberofDays
        {
            get { return numberofdays; }
            set { numberofdays = value; }
        }
        private decimal dayscount;
        public decimal DaysCount
        {
            get { return dayscount; }
            set { dayscount = value; }
        }
        /// <summary>
        /// A byte holding 0 to 255, stored as given.
        /// </summary>
        private byte leavestatus;
        public byte LeaveStatus
        {
            get { return leavestatus; }
            set { leavestatus = value; }
        }

    }

}
