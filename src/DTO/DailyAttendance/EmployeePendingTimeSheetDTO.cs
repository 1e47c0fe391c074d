/*
 * Describes one timesheet row for a pending-timesheet report and also carries count fields, all as
 * plain get/set wrappers over private fields with no logic. It extends ReportPaginationDTO, so
 * instances also carry that base type's members. Most fields start at their type defaults (0,
 * null, DateTime.MinValue), but a few have explicit starting values, and code that checks for "not
 * set" must test for those values instead. No property derives from another, so TotalDays, Days
 * and the counts are only what was assigned.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeePendingTimeSheetDTO : ReportPaginationDTO
    {
        private int timesheetid;
        public int TimeSheetId { get { return timesheetid; } set { timesheetid = value; } }
        /// <summary>
        /// PayPeriodId starts at -1, not 0, so a new instance never reports the int default; code
        /// that treats 0 as "no period chosen" will not match an untouched object.
        /// </summary>
        private int payperiodid = -1;
        public int PayPeriodId { get { return payperiodid; } set { payperiodid = value; } }
        private int partyid;
        public int PartyId { get { return partyid; } set { partyid = value; } }
        private int employeeid;
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }

        private string employeecode;
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }

        private string employeename;
        public string EmployeeName { get { return employeename; } set { employeename = value; } }

        private string partycode;
        public string PartyCode { get { return partycode; } set { partycode = value; } }

        private string partyname;
        public string PartyName { get { return partyname; } set { partyname = value; } }

        private string partybranchcode;
        public string PartyBranchCode { get { return partybranchcode; } set { partybranchcode = value; } }

        private string partybranchname;
        public string PartyBranchName { get { return partybranchname; } set { partybranchname = value; } }

        private string documentnumber;
        public string DocumentNumber { get { return documentnumber; } set { documentnumber = value; } }

        /// <summary>
        /// Dates here are non-nullable DateTime, so an unassigned DocumentDate or ReferenceDate
        /// reads as DateTime.MinValue, 0001-01-01, and must be checked against that rather than
        /// null.
        /// </summary>
        private DateTime documentdate;
        public DateTime DocumentDate { get { return documentdate; } set { documentdate = value; } }

        private string referencenumber;
        public string ReferenceNumber { get { return referencenumber; } set { referencenumber = value; } }

        private DateTime referencedate;
        public DateTime ReferenceDate { get { return referencedate; } set { referencedate = value; } }

        private string rolecode;
        public string RoleCode { get { return rolecode; } set { rolecode = value; } }

        private string rolename;
        public string RoleName { get { return rolename; } set { rolename = value; } }
        private string projectname;
        public string ProjectName { get { return projectname; } set { projectname = value; } }

        private int hitchslno;
        public int HitchSlNo { get { return hitchslno; } set { hitchslno = value; } }

        /// <summary>
        /// DRFrom and DRTo are separate values; nothing here keeps DRFrom at or before DRTo or ties
        /// Drdays to the span between them.
        /// </summary>
        private DateTime drfrom;
        public DateTime DRFrom { get { return drfrom; } set { drfrom = value; } }

        private DateTime drto;
        public DateTime DRTo { get { return drto; } set { drto = value; } }

        /// <summary>
        /// Days and Drdays are int, so they hold whole numbers only, while SiteDays and BaseDays
        /// below are decimal and can carry fractions such as 0.5.
        /// </summary>
        private int days;
        public int Days { get { return days; } set { days = value; } }
        private int drdays;
        public int Drdays { get { return drdays; } set { drdays = value; } }
        private decimal sitedays;
        public decimal SiteDays { get { return sitedays; } set { sitedays = value; } }

        private decimal basedays;
        public decimal BaseDays { get { return basedays; } set { basedays = value; } }

        /// <summary>
        /// Status holds an int and TsTextstatus a separate string; the class does not keep the two
        /// in agreement.
        /// </summary>
        private int status;
        public int Status { get { return status; } set { status = value; } }

        /// <summary>
        /// The property exposing textstatus is named TsTextstatus, so code that binds by property
        /// name must use that spelling.
        /// </summary>
        private string textstatus;
        public string TsTextstatus { get { return textstatus; } set { textstatus = value; } }

        private string timesheetnumber;
        public string TimeSheetNumber { get { return timesheetnumber; } set { timesheetnumber = value; } }
        private string invoicenumber;
        public string InvoiceNumber { get { return invoicenumber; } set { invoicenumber = value; } }

        private DateTime invoicedate;
        public DateTime InvoiceDate { get { return invoicedate; } set { invoicedate = value; } }
        /// <summary>
        /// These count properties sit beside the per-timesheet fields in the same class; nothing
        /// computes them from a list, so NoofEmployees or TotalDays are only what was assigned.
        /// </summary>
        private int noofemployees;
        public int NoofEmployees { get { return noofemployees; } set { noofemployees = value; } }

        private int noofhitches;
        public int NoofHitches { get { return noofhitches; } set { noofhitches = value; } }

        private int totaldays;
        public int TotalDays { get { return totaldays; } set { totaldays = value; } }

        private int totaldrdays;
        public int TotalDrDays { get { return totaldrdays; } set { totaldrdays = value; } }
        private int nooftimesheets;
        public int NoofTimeSheets { get { return nooftimesheets; } set { nooftimesheets = value; } }

        /// <summary>
        /// Notprepared, Approved and NotSubmitted are plain int counters with no check that they
        /// sum to NoofTimeSheets.
        /// </summary>
        private int notprepared;
        public int Notprepared { get { return notprepared; } set { notprepared = value; } }

        private int approved;
        public int Approved { get { return approved; } set { approved = value; } }

        private int notsubmitted;
        public int NotSubmitted { get { return notsubmitted; } set { notsubmitted = value; } }

        private string hitchname;
        public string HitchName { get { return hitchname; } set { hitchname = value; } }

        private int postingpositionid;
        public int PostingPositionId { get { return postingpositionid; } set { postingpositionid = value; } }

        
        /// <summary>
        /// TrainingDays is decimal like SiteDays, so fractional days are kept as assigned.
        /// </summary>
        private decimal trainingdays;
        public decimal TrainingDays { get { return trainingdays; } set { trainingdays = value; } }
        private string hitchstatus;
        public string HitchStatus { get { return hitchstatus; } set { hitchstatus = value; } }

        /// <summary>
        /// RejectedRemarks, UpdatedBy and UpdatedDateandTime start as empty strings rather than
        /// null, so calling string members on them in a fresh object does not throw, unlike the
        /// other string fields here.
        /// </summary>
        private string rejectedremarks = "";
        public string RejectedRemarks { get { return rejectedremarks; } set { rejectedremarks = value; } }

        private string updatedby = "";
        public string UpdatedBy { get { return updatedby; } set { updatedby = value; } }

        /// <summary>
        /// UpdatedDateandTime is a string, not a DateTime, so its format is whatever the filler
        /// wrote and it is not parsed here.
        /// </summary>
        private string updateddateandtime = "";
        public string UpdatedDateandTime { get { return updateddateandtime; } set { updateddateandtime = value; } }

        /// <summary>
        /// IsAttachmentFound starts at 1 rather than 0, so an object that is never filled reports
        /// 1.
        /// </summary>
        private int isattachmentfound = 1;
        public int IsAttachmentFound { get { return isattachmentfound; } set { isattachmentfound = value; } }

        private string productdescription;
        public string ProductDescription { get { return productdescription; } set { productdescription = value; } }
        private int dailyattendancestafftypeid;
        public int DailyAttendanceStaffTypeId { get { return dailyattendancestafftypeid; } set { dailyattendancestafftypeid = value; } }

        private string dailyattendancestafftypecode;
        public string DailyAttendanceStaffTypeCode { get { return dailyattendancestafftypecode; } set { dailyattendancestafftypecode = value; } }

        private string dailyattendancestafftypename;
        public string DailyAttendanceStaffTypeName { get { return dailyattendancestafftypename; } set { dailyattendancestafftypename = value; } }

        private string dailyattendancecreatedbyname;
        public string DailyAttendanceCreatedbyName { get { return dailyattendancecreatedbyname; } set { dailyattendancecreatedbyname = value; } }

        /// <summary>
        /// The created and modified times are strings, so no date parsing or ordering check happens
        /// in this class.
        /// </summary>
        private string dailyattendancecreatedon;
        public string DailyAttendanceCreatedOn { get { return dailyattendancecreatedon; } set { dailyattendancecreatedon = value; } }
        private string dailyattendancemodifiedon;
        public string DailyAttendanceModifiedOn { get { return dailyattendancemodifiedon; } set { dailyattendancemodifiedon = value; } }

        private string employeecardnumber;
        public string EmployeeCardNumber { get { return employeecardnumber; } set { employeecardnumber = value; } }
        /// <summary>
        /// StandbyDays is another decimal day count, independent of Days and SiteDays.
        /// </summary>
        private decimal standbydays;
        public decimal StandbyDays { get { return standbydays; } set { standbydays = value; } }
        
    }
}
