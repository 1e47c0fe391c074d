/*
 * Holds one flat report row that joins a workload header's id, date range, version and unit with
 * one detail line's department, shift, work type, day counts and strength. It extends
 * ReportPaginationDTO, so a row also carries that base type's members, and every property simply
 * reads or writes its field.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.WorkLoad
{
    public class WorkLoadDetailReportDTO : ReportPaginationDTO
    {
        private int workloadid;
        /// <summary>
        /// Unassigned dates read as DateTime.MinValue rather than null, so an empty range shows as
        /// that value.
        /// </summary>
        private DateTime fromdate;
        private DateTime todate;
        /// <summary>
        /// The version here is an int, wider than the short versions on WorkLoadDTO, so any short
        /// value assigned from there fits without loss.
        /// </summary>
        private int workloadversion;
        private string unitcode;
        private string unitname;
        private int workloaddetailid;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private string shiftcode;
        private string shiftdescription;
        private string worktypecode;
        private string worktypename;
        private int holiday;
        private int workingday;
        private int halfworkingday;
        private int weeklyoff;
        /// <summary>
        /// Strength is decimal in this row, whereas WorkLoadDetailDTO keeps it as double, so
        /// filling this row from a detail line needs an explicit cast.
        /// </summary>
        private decimal strength;
        public int WorkLoadId { get { return workloadid; } set { workloadid = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public string ShiftCode { get { return shiftcode; } set { shiftcode = value; } }
        public string ShiftDescription { get { return shiftdescription; } set { shiftdescription = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public DateTime FromDate { get { return fromdate; } set { fromdate = value; } }
        public DateTime ToDate { get { return todate; } set { todate = value; } }
        public int WorkLoadVersion { get { return workloadversion; } set { workloadversion = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }
        public int WorkLoadDetailId { get { return workloaddetailid; } set { workloaddetailid = value; } }
        public int Holiday { get { return holiday; } set { holiday = value; } }
        public int WorkingDay { get { return workingday; } set { workingday = value; } }
        public int HalfWorkingDay { get { return halfworkingday; } set { halfworkingday = value; } }
        public int WeeklyOff { get { return weeklyoff; } set { weeklyoff = value; } }
        public decimal Strength { get { return strength; } set { strength = value; } }

    }
}
