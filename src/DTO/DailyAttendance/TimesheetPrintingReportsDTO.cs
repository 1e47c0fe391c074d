/*
 * Holds the data for printing timesheet reports in two plain classes. TimeSheetPrintingReportDTO
 * carries one timesheet's header values, and TimeSheetDetailArray holds its
 * TimeSheetDetailPrintingReportDTO rows, one per day's attendance and work type. Every property is
 * a get/set pair over a private field with no checks, conversion or side effects, so values come
 * out exactly as they went in. Neither class fills itself: a caller must set each property, and
 * the header's list stays null until a list is assigned.
 */
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    /// <summary>
    /// One row per daily attendance entry within a timesheet. Ids and names sit side by side, for
    /// example WorkTypeId with WorkTypeCode and WorkTypeName, and nothing here keeps them
    /// consistent, so whoever fills the row must set all three from the same source.
    /// </summary>
    public class TimeSheetDetailPrintingReportDTO
    {
        /// <summary>
        /// No field has an initializer, so an unset int property reads as 0 and an unset string as
        /// null. Callers that test for a missing id should compare with 0.
        /// </summary>
        int postingpositionid;
        public int PostingPositionId
        {
            set { postingpositionid = value; }
            get { return postingpositionid; }
        }
        int biztransactiontypeid;
        public int BiztransactionTypeId
        {
            set { biztransactiontypeid = value; }
            get { return biztransactiontypeid; }
        }
        string biztransactiontypename;
        public string BiztransactionTypeName
        {
            set { biztransactiontypename = value; }
            get { return biztransactiontypename; }
        }

        /// <summary>
        /// TimeSheetId repeats the header's TimeSheetId on each row, but the two are separate
        /// fields. A row placed under a header keeps whatever id it was given, even if that id
        /// differs from the header's.
        /// </summary>
        int timesheetid;
        public int TimeSheetId
        {
            set
            {
                timesheetid = value;
            }
            get
            {
                return timesheetid;
            }
        }



        string timesheetnumber;
        public string TimeSheetNumber
        {
            set
            {
                timesheetnumber = value;
            }
            get
            {
                return timesheetnumber;
            }
        }

        /// <summary>
        /// DateTime cannot be null, so an attendance date that was never set reads as
        /// DateTime.MinValue rather than as missing. The time part is kept as given.
        /// </summary>
        System.DateTime attendancedate;
        public System.DateTime AttendanceDate
        {
            set
            {
                attendancedate = value;
            }
            get
            {
                return attendancedate;
            }
        }


        int dailyattendanceid;
        public int DailyAttendanceId
        {
            set
            {
                dailyattendanceid = value;
            }
            get
            {
                return dailyattendanceid;
            }
        }

        /// <summary>
        /// DayType is a bare int with no enum or range check, so any value, including a negative
        /// one, is stored and returned unchanged.
        /// </summary>
        int daytype;
        public int DayType
        {
            set
            {
                daytype = value;
            }
            get
            {
                return daytype;
            }
        }
        int worksubtypeid;
        public int WorkSubTypeId
        {
            set
            {
                worksubtypeid = value;
            }
            get
            {
                return worksubtypeid;
            }
        }

        string worksubtypecode;
        public string WorkSubTypeCode
        {
            set
            {
                worksubtypecode = value;
            }
            get
            {
                return worksubtypecode;
            }
        }

        string worksubtypename;
        public string WorkSubTypeName
        {
            set
            {
                worksubtypename = value;
            }
            get
            {
                return worksubtypename;
            }
        }
        string remarks;
        public string Remarks
        {
            set
            {
                remarks = value;
            }
            get
            {
                return remarks;
            }
        }
        string location;
        public string Location
        {
            set
            {
                location = value;
            }
            get
            {
                return location;
            }
        }
        string supervisor;
        public string Supervisor
        {
            set
            {
                supervisor = value;
            }
            get
            {
                return supervisor;
            }
        }

        string workdone;
        public string Workdone
        {
            set
            {
                workdone = value;
            }
            get
            {
                return workdone;
            }
        }
        /// <summary>
        /// DRFrom and DRTo are independent fields, and nothing requires DRFrom to be on or before
        /// DRTo. A range with DRFrom on the 10th and DRTo on the 5th is kept as set.
        /// </summary>
        DateTime drfrom;
        public DateTime DRFrom
        {
            set
            {
                drfrom = value;
            }
            get
            {
                return drfrom;
            }
        }

        DateTime drto;
        public DateTime DRTo
        {
            set
            {
                drto = value;
            }
            get
            {
                return drto;
            }
        }
        /// <summary>
        /// Version is a plain int that is neither incremented nor compared here; it changes only
        /// when it is set.
        /// </summary>
        int version;
        public int Version
        {
            set
            {
                version = value;
            }
            get
            {
                return version;
            }

        }
        /// <summary>
        /// DocumentDetailId also appears on the header class, and the two values are not linked.
        /// </summary>
        int documentdetailid;
        public int DocumentDetailId
        {
            set
            {
                documentdetailid = value;
            }
            get
            {
                return documentdetailid;
            }
        }
        int employeeid;
        public int EmployeeId
        {
            set
            {
                employeeid = value;
            }
            get
            {
                return employeeid;
            }
        }

        /// <summary>
        /// WorkTypeId, WorkTypeCode and WorkTypeName pair with the WorkSubType trio above, and
        /// nothing checks that a sub type belongs to the given work type.
        /// </summary>
        int worktypeid;
        public int WorkTypeId
        {
            set
            {
                worktypeid = value;
            }
            get
            {
                return worktypeid;
            }
        }


        string worktypecode;
        public string WorkTypeCode
        {
            set
            {
                worktypecode = value;
            }
            get
            {
                return worktypecode;
            }
        }
        string worktypename;
        public string WorkTypeName
        {
            set
            {
                worktypename = value;
            }
            get
            {
                return worktypename;
            }
        }
    }


    /// <summary>
    /// Header for one printed timesheet, inheriting from ReportPaginationDTO so it carries whatever
    /// members that base declares alongside its own. It groups employee, party, party branch, role,
    /// pay period and country values, each as an id plus a code or name, along with the detail rows
    /// in TimeSheetDetailArray. The members in the HitchTransferPrintingReport region sit on the
    /// same object, so one instance can hold both timesheet and hitch values.
    /// </summary>
    public class TimeSheetPrintingReportDTO : ReportPaginationDTO
    {

        int timesheetid;
        public int TimeSheetId
        {
            set
            {
                timesheetid = value;
            }
            get
            {
                return timesheetid;
            }
        }

        string timesheetnumber;
        public string TimeSheetNumber
        {
            set
            {
                timesheetnumber = value;
            }
            get
            {
                return timesheetnumber;
            }
        }

        /// <summary>
        /// TimeSheetDate and the attendance range below are separate DateTime values. An unset one
        /// reads as DateTime.MinValue, and no rule ties the timesheet date to the range.
        /// </summary>
        System.DateTime timesheetdate;
        public System.DateTime TimeSheetDate
        {
            set
            {
                timesheetdate = value;
            }
            get
            {
                return timesheetdate;
            }
        }

        int employeeid;
        public int EmployeeId
        {
            set
            {
                employeeid = value;
            }
            get
            {
                return employeeid;
            }
        }
        string employeecode;
        public string EmployeeCode
        {
            set
            {
                employeecode = value;
            }
            get
            {
                return employeecode;
            }
        }

        string employeename;
        public string EmployeeName
        {
            set
            {
                employeename = value;
            }
            get
            {
                return employeename;
            }
        }

        string documentnumber;
        public string DocumentNumber
        {
            set
            {
                documentnumber = value;
            }
            get
            {
                return documentnumber;
            }
        }

        /// <summary>
        /// PartyId, PartyBranchId and their codes and names are stored independently, and nothing
        /// checks that the branch belongs to the party.
        /// </summary>
        int partyid;
        public int PartyId
        {
            set
            {
                partyid = value;
            }
            get
            {
                return partyid;
            }
        }

        string partyname;
        public string PartyName
        {
            set
            {
                partyname = value;
            }
            get
            {
                return partyname;
            }
        }

        string partycode;
        public string PartyCode
        {
            set
            {
                partycode = value;
            }
            get
            {
                return partycode;
            }
        }

        int partybranchid;
        public int PartyBranchId
        {
            set
            {
                partybranchid = value;
            }
            get
            {
                return partybranchid;
            }
        }

        string partybranchcode;
        public string PartyBranchCode
        {
            set
            {
                partybranchcode = value;
            }
            get
            {
                return partybranchcode;
            }
        }

        string partybranchname;
        public string PartyBranchName
        {
            set
            {
                partybranchname = value;
            }
            get
            {
                return partybranchname;
            }
        }

        int roleid;
        public int RoleId
        {
            set
            {
                roleid = value;
            }
            get
            {
                return roleid;
            }
        }
        string rolecode;
        public string RoleCode
        {
            set
            {
                rolecode = value;
            }
            get
            {
                return rolecode;
            }
        }
        string rolename;
        public string RoleName
        {
            set
            {
                rolename = value;
            }
            get
            {
                return rolename;
            }
        }

        /// <summary>
        /// AttendanceFromDate and AttendanceToDate are stored as given, with no ordering check.
        /// Nothing here compares the detail rows' AttendanceDate values against them, so a row
        /// dated outside this range is kept.
        /// </summary>
        System.DateTime attendancefromdate;
        public System.DateTime AttendanceFromDate
        {
            set
            {
                attendancefromdate = value;
            }
            get
            {
                return attendancefromdate;
            }
        }
        System.DateTime attendancetodate;
        public System.DateTime AttendanceToDate
        {
            set
            {
                attendancetodate = value;
            }
            get
            {
                return attendancetodate;
            }
        }

        /// <summary>
        /// Status is a plain string; no allowed values are defined or checked here.
        /// </summary>
        string status;
        public string Status
        {
            set
            {
                status = value;
            }
            get
            {
                return status;
            }
        }


        /// <summary>
        /// PayperiodId and PayperiodName, like CountryId and CountryName below, are a loose pair
        /// that the caller must fill together.
        /// </summary>
        int payperiodid;
        public int PayperiodId
        {
            set
            {
                payperiodid = value;
            }
            get
            {
                return payperiodid;
            }
        }

        string payperiodname;
        public string PayperiodName
        {
            set
            {
                payperiodname = value;
            }
            get
            {
                return payperiodname;
            }
        }

        int countryid;
        public int CountryId
        {
            set
            {
                countryid = value;
            }
            get
            {
                return countryid;
            }
        }

        string countryname;
        public string CountryName
        {
            set
            {
                countryname = value;
            }
            get
            {
                return countryname;
            }
        }


        int documentdetailid;
        public int DocumentDetailId
        {
            set
            {
                documentdetailid = value;
            }
            get
            {
                return documentdetailid;
            }
        }

        /// <summary>
        /// TimeSheetDetailArray has no initializer, so it is null until assigned, and code that
        /// iterates it must check for null or assign an empty list first. The getter returns the
        /// same list object it holds, so adding rows through the getter changes this header's rows.
        /// </summary>
        List<TimeSheetDetailPrintingReportDTO> timesheetdetailarray;
        public List<TimeSheetDetailPrintingReportDTO> TimeSheetDetailArray
        {
            set
            {
                timesheetdetailarray = value;
            }
            get
            {
                return timesheetdetailarray;
            }
        }
        /// <summary>
        /// DOJ is a non-nullable DateTime, so an unset value reads as DateTime.MinValue.
        /// </summary>
        System.DateTime doj;
        public System.DateTime DOJ
        {
            set
            {
                doj = value;
            }
            get
            {
                return doj;
            }
        }

        #region HitchTransferPrintingReport

        //PostingPosition
        int postingpositionid;
        /// <summary>
        /// PostingPositionId also exists on each detail row; the header value and the row values
        /// are separate and may differ.
        /// </summary>
        public int PostingPositionId
        {
            set
            {
                postingpositionid = value;
            }
            get
            {
                return postingpositionid;
            }
        }
        /// <summary>
        /// HitchSlNo is a short, so it holds whole numbers from -32768 to 32767. Assigning an int
        /// needs an explicit cast, which wraps in unchecked code, so 32768 becomes -32768.
        /// </summary>
        short hitchslno;
        public short HitchSlNo
        {
            set
            {
                hitchslno = value;
            }
            get
            {
                return hitchslno;
            }
        }
        /// <summary>
        /// HitchStart and HitchEnd are stored without an ordering check, like the attendance range
        /// above.
        /// </summary>
        System.DateTime hitchstart;
        public System.DateTime HitchStart
        {
            set
            {
                hitchstart = value;
            }
            get
            {
                return hitchstart;
            }
        }

        System.DateTime hitchend;
        public System.DateTime HitchEnd
        {
            set
            {
                hitchend = value;
            }
            get
            {
                return hitchend;
            }
        }
        /// <summary>
        /// HitchStatus is a separate string from Status, so a hitch can carry different status text
        /// from the timesheet.
        /// </summary>
        string hitchstatus;
        public string HitchStatus
        {
            set
            {
                hitchstatus = value;
            }
            get
            {
                return hitchstatus;
            }
        }
        /// <summary>
        /// RotationId and ProjectId each sit next to a name field. Ids are not looked up from
        /// names, and names are not looked up from ids.
        /// </summary>
        int rotationid;
        public int RotationId
        {
            set
            {
                rotationid = value;
            }
            get
            {
                return rotationid;
            }
        }
        string rotationname;
        public string RotationName
        {
            set
            {
                rotationname = value;
            }
            get
            {
                return rotationname;
            }
        }
        int projectid;
        public int ProjectId
        {
            set
            {
                projectid = value;
            }
            get
            {
                return projectid;
            }
        }
        string projectname;
        public string ProjectName
        {
            set
            {
                projectname = value;
            }
            get
            {
                return projectname;
            }
        }
        /// <summary>
        /// Remarks, DRFrom and DRTo on the header are distinct from the same-named properties on
        /// each detail row, so setting one does not change the other.
        /// </summary>
        string remarks;
        public string Remarks
        {
            set
            {
                remarks = value;
            }
            get
            {
                return remarks;
            }
        }
        System.DateTime drfrom;
        public System.DateTime DRFrom
        {
            set
            {
                drfrom = value;
            }
            get
            {
                return drfrom;
            }
        }
        System.DateTime drto;
        public System.DateTime DRTo
        {
            set
            {
                drto = value;
            }
            get
            {
                return drto;
            }
        }

        /// <summary>
        /// ReferenceNumber is a string independent of TimeSheetNumber and DocumentNumber, and
        /// nothing here checks its uniqueness or format.
        /// </summary>
        string referencenumber;
        public string ReferenceNumber
        {
            set
            {
                referencenumber = value;
            }
            get
            {
                return referencenumber;
            }
        }
        #endregion

    }
}
