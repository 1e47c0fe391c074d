/*
 * Describes one detail line of a workload: the department, work type and shift it applies to, a
 * strength figure, a serial number, counts of holidays, working, half working and weekly off days,
 * and a list of WorkLoadDetailAddon entries. Properties store and return their fields as given,
 * and the day counts and addon list are virtual so a subclass can override them.
 */
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;
using Jallario.DevadminDAL.DTO.Enum;

namespace Evrenia.PayrollDAL.DTO.WorkLoad
{
    public class WorkLoadDetailDTO
    {
        private int workloaddetailid;
        /// <summary>
        /// Unlike the detail list on WorkLoadDTO, this addon list has no initializer, so
        /// WorkLoadDetailAddon is null until a caller assigns a list.
        /// </summary>
        private IList<WorkLoadDetailAddon> workloaddetailaddon;
        private int workloadid;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int worktypeid;
        private string worktypecode;
        private string worktypename;
        private int shiftid;
        private string shiftcode;
        private string shiftdescription;
        /// <summary>
        /// Strength is a double here, while TempWorkLoadDetailStrength and the strength on the
        /// other workload types are decimal; copying between them needs an explicit cast either
        /// way, and double to decimal throws OverflowException for NaN, infinity or values beyond
        /// the decimal range.
        /// </summary>
        private double workloaddetailstrength;
        private short workloaddetailslno;
        /// <summary>
        /// Day counts are plain ints with no check that they stay non-negative or add up to any
        /// total.
        /// </summary>
        private int workloaddetailholiday;
        private int workloaddetailworkingday;
        private int workloaddetailhalfworkingday;
        private int workloaddetailweeklyoff;
        /// <summary>
        /// The temporary strength is a separate field, not derived from workloaddetailstrength, and
        /// setting one leaves the other unchanged.
        /// </summary>
        private decimal tempworkloaddetailstrength;
        public int WorkLoadDetailId { get { return workloaddetailid; } set { workloaddetailid = value; } }
        public int WorkLoadId { get { return workloadid; } set { workloadid = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public int ShiftId { get { return shiftid; } set { shiftid = value; } }
        public string ShiftCode { get { return shiftcode; } set { shiftcode = value; } }
        public string ShiftDescription { get { return shiftdescription; } set { shiftdescription = value; } }
        public double WorkLoadDetailStrength { get { return workloaddetailstrength; } set { workloaddetailstrength = value; } }
        public short WorkLoadDetailSlNo { get { return workloaddetailslno; } set { workloaddetailslno = value; } }

        public virtual int WorkLoadDetailHoliday { get { return workloaddetailholiday; } set { workloaddetailholiday = value; } }
        public virtual int WorkLoadDetailWorkingDay { get { return workloaddetailworkingday; } set { workloaddetailworkingday = value; } }
        public virtual int WorkLoadDetailHalfWorkingDay { get { return workloaddetailhalfworkingday; } set { workloaddetailhalfworkingday = value; } }
        public virtual int WorkLoadDetailWeeklyOff { get { return workloaddetailweeklyoff; } set { workloaddetailweeklyoff = value; } }
        public virtual IList<WorkLoadDetailAddon> WorkLoadDetailAddon { get { return workloaddetailaddon; } set { workloaddetailaddon = value; } }

        public decimal TempWorkLoadDetailStrength { get { return tempworkloaddetailstrength; } set { tempworkloaddetailstrength = value; } }
    }
}
