/*
 * Carries overtime data for reporting in two shapes. OverTimeReportDTO is a per-entry row with the
 * date, from/to times, detail duration and factor, and shift. OverTimeSummaryDTO drops the date,
 * times and shift, and adds a detail id and an AddonField. Both store durations, factor hours and
 * actual OT hours as double, each with a separate string field beside it. Neither class computes
 * one from the other, so the code that fills them decides whether each pair agrees. Employee,
 * department, designation, work type and pay period appear in both as id, code and name.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.OverTime
{
    /// <summary>
    /// Derives from ReportPaginationDTO, so its rows carry that base class's members.
    /// OverTimeSummaryDTO does not derive from it, and the two classes are unrelated types that
    /// cannot stand in for each other.
    /// </summary>
    public class OverTimeReportDTO : ReportPaginationDTO
    {
        private int overtimeid;
        private string overtimeovertimenumber;
        private DateTime overtimeforthedate;
        private string overtimeremarks;
        /// <summary>
        /// Detail duration, factor and factor hours are stored independently, and assigning one
        /// does not update the others. With duration 2 and factor 1.5, FactorHrs still holds
        /// whatever the caller set, not a derived 3.
        /// </summary>
        private double overtimedetailduration;
        private double overtimedetailfactor;
        private double overtimedetailfactorhrs;
        private double overtimetotalduration;
        private double overtimetotalfactorhrs;
        private string overtimecalduration;
        private string overtimecalfactorhrs;
        /// <summary>
        /// FromTime and ToTime are doubles, with CallFromTime and CallToTime as strings beside
        /// them. The class defines no unit and does not check that ToTime is after FromTime.
        /// </summary>
        private double fromtime;
        private double totime;
        private string callfromtime;
        private string calltotime;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int departmentid;
        private string departmentname;
        /// <summary>
        /// DesignationId and WorkTypeId start at -1, while EmployeeId, DepartmentId, PayPeriodId
        /// and ShiftId start at 0. An unset id therefore reads differently depending on which one
        /// it is.
        /// </summary>
        private int designationid = -1;
        private string designationcode;
        private string designationname;
        private int worktypeid = -1;
        private string worktypecode;
        private string worktypename;
        private int payperiodid;
        private string payperiodcode;
        private string payperiodname;
        private int shiftid;
        private string shiftcode;
        private string shiftdescription;

        /// <summary>
        /// Actual OT hours form another double/string pair, kept apart from duration and factor
        /// hours with no computation linking them.
        /// </summary>
        private double overtimedetailactualothours;
        private string overtimecalactualothours;

        public int OverTimeId { get { return overtimeid; } set { overtimeid = value; } }
        public string OverTimeOverTimeNumber { get { return overtimeovertimenumber; } set { overtimeovertimenumber = value; } }
        public DateTime OverTimeForTheDate { get { return overtimeforthedate; } set { overtimeforthedate = value; } }
        public string OverTimeRemarks { get { return overtimeremarks; } set { overtimeremarks = value; } }
        public double OverTimeDetailDuration { get { return overtimedetailduration; } set { overtimedetailduration = value; } }
        public double FromTime { get { return fromtime; } set { fromtime = value; } }
        public double ToTime { get { return totime; } set { totime = value; } }
        public string CallFromTime { get { return callfromtime; } set { callfromtime = value; } }
        public string CallToTime { get { return calltotime; } set { calltotime = value; } }
        public double OverTimeDetailFactor { get { return overtimedetailfactor; } set { overtimedetailfactor = value; } }
        public double OverTimeDetailFactorHrs { get { return overtimedetailfactorhrs; } set { overtimedetailfactorhrs = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public int PayPeriodId { get { return payperiodid; } set { payperiodid = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public string PayPeriodName { get { return payperiodname; } set { payperiodname = value; } }


        /// <summary>
        /// Total duration and total factor hours sit on every row beside the detail values. The
        /// class sums nothing, so the totals hold whatever was assigned.
        /// </summary>
        public double OverTimeTotalDuration { get { return overtimetotalduration; } set { overtimetotalduration = value; } }
        public double OverTimeTotalFactorHrs { get { return overtimetotalfactorhrs; } set { overtimetotalfactorhrs = value; } }
        public string OverTimeCalDuration { get { return overtimecalduration; } set { overtimecalduration = value; } }
        public string OverTimeCalFactorHrs { get { return overtimecalfactorhrs; } set { overtimecalfactorhrs = value; } }
        public int ShiftId { get { return shiftid; } set { shiftid = value; } }
        public string ShiftCode { get { return shiftcode; } set { shiftcode = value; } }
        public string ShiftDescription { get { return shiftdescription; } set { shiftdescription = value; } }
        public double OverTimeDetailActualOTHours { get { return overtimedetailactualothours; } set { overtimedetailactualothours = value; } }
        public string OverTimeCalActualOTHours { get { return overtimecalactualothours; } set { overtimecalactualothours = value; } }
    }

    /// <summary>
    /// Not derived from ReportPaginationDTO. It keeps per-detail duration and factor alongside the
    /// totals, but has no date, from/to times or shift fields.
    /// </summary>
    public class OverTimeSummaryDTO
    {
        private int overtimeid;
        private string overtimeovertimenumber;
        private string overtimeremarks;
        private double overtimedetailduration;
        private double overtimedetailfactor;
        private double overtimedetailfactorhrs;
        private double overtimetotalduration;
        private double overtimetotalfactorhrs;
        private string overtimecalduration;
        private string overtimecalfactorhrs;
        private int overtimedetailid;

        /// <summary>
        /// Named total actual OT hours here, whereas OverTimeReportDTO has
        /// OverTimeDetailActualOTHours. Mapping between the two classes means pairing these names
        /// by hand.
        /// </summary>
        private double overtimetotalactualothours;
        private string overtimecaltotalactualothours;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int departmentid;
        private string departmentname;
        /// <summary>
        /// The same -1 defaults for designation and work type as in OverTimeReportDTO; the other
        /// ids here start at 0.
        /// </summary>
        private int designationid = -1;
        private string designationcode;
        private string designationname;
        private int worktypeid = -1;
        private string worktypecode;
        private string worktypename;
        private int payperiodid;
        private string payperiodcode;
        private string payperiodname;
        /// <summary>
        /// AddonField is a bare double defaulting to 0, declared together with its property ahead
        /// of the rest; nothing in the class reads or sets it.
        /// </summary>
        private double addonfield;
        public double AddonField { get { return addonfield; } set { addonfield = value; } }
        public int OverTimeId { get { return overtimeid; } set { overtimeid = value; } }
        /// <summary>
        /// OverTimeDetailId has no counterpart in OverTimeReportDTO, which has OverTimeId but no
        /// detail id.
        /// </summary>
        public int OverTimeDetailId { get { return overtimedetailid; } set { overtimedetailid = value; } }
        public string OverTimeOverTimeNumber { get { return overtimeovertimenumber; } set { overtimeovertimenumber = value; } }
        public string OverTimeRemarks { get { return overtimeremarks; } set { overtimeremarks = value; } }
        public double OverTimeDetailDuration { get { return overtimedetailduration; } set { overtimedetailduration = value; } }
        public double OverTimeDetailFactor { get { return overtimedetailfactor; } set { overtimedetailfactor = value; } }
        public double OverTimeDetailFactorHrs { get { return overtimedetailfactorhrs; } set { overtimedetailfactorhrs = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public int PayPeriodId { get { return payperiodid; } set { payperiodid = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public string PayPeriodName { get { return payperiodname; } set { payperiodname = value; } }
        public double OverTimeTotalDuration { get { return overtimetotalduration; } set { overtimetotalduration = value; } }
        public double OverTimeTotalFactorHrs { get { return overtimetotalfactorhrs; } set { overtimetotalfactorhrs = value; } }
        public string OverTimeCalDuration { get { return overtimecalduration; } set { overtimecalduration = value; } }
        public string OverTimeCalFactorHrs { get { return overtimecalfactorhrs; } set { overtimecalfactorhrs = value; } }
        public double OverTimeTotalActualOTHours { get { return overtimetotalactualothours; } set { overtimetotalactualothours = value; } }
        public string OverTimeCalTotalActualOTHours { get { return overtimecaltotalactualothours; } set { overtimecaltotalactualothours = value; } }
    }
}
