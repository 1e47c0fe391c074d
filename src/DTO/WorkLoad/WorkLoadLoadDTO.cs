/*
 * Holds a workload header's organization unit, date range, status and versions side by side with
 * one detail line's department, work type, shift, strength and serial number in a single flat
 * object. Unlike WorkLoadDTO it has no unit fields, no nested detail list and no day counts. Each
 * property stores and returns its field unchanged.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.WorkLoad
{
    public class WorkLoadLoadDTO
    {
        private int workloadid;
        private int ouid;
        private string oucode;
        private string ouname;
        private DateTime workloadfromdate;
        private DateTime workloadtodate;
        /// <summary>
        /// Both version fields are short, matching WorkLoadDTO, so values copy between the two
        /// types without a cast.
        /// </summary>
        private short workloadworkloadingversion;
        private int workloaddetailid;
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
        /// Strength is decimal here, matching WorkLoadDetailReportDTO, but double on
        /// WorkLoadDetailDTO.
        /// </summary>
        private decimal workloaddetailstrength;
        private short workloaddetailslno;
        /// <summary>
        /// Status is a byte holding 0 to 255, and this class gives no meaning to any value.
        /// </summary>
        private byte workloadstatus;
        private short workloadversion;

        public int WorkLoadId { get { return workloadid; } set { workloadid = value; } }

        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public DateTime WorkLoadFromDate { get { return workloadfromdate; } set { workloadfromdate = value; } }
        public DateTime WorkLoadToDate { get { return workloadtodate; } set { workloadtodate = value; } }
        public short WorkLoadWorkLoadingVersion { get { return workloadworkloadingversion; } set { workloadworkloadingversion = value; } }

        public byte WorkLoadStatus { get { return workloadstatus; } set { workloadstatus = value; } }
        public short WorkLoadVersion { get { return workloadversion; } set { workloadversion = value; } }

        public int WorkLoadDetailId { get { return workloaddetailid; } set { workloaddetailid = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public string WorkTypeCode { get { return worktypecode; } set { worktypecode = value; } }
        public string WorkTypeName { get { return worktypename; } set { worktypename = value; } }
        public int ShiftId { get { return shiftid; } set { shiftid = value; } }
        public string  ShiftCode { get { return shiftcode; } set { shiftcode = value; } }
        public string ShiftDescription { get { return shiftdescription; } set { shiftdescription = value; } }
        public decimal WorkLoadDetailStrength { get { return workloaddetailstrength; } set { workloaddetailstrength = value; } }
        public short WorkLoadDetailSlNo { get { return workloaddetailslno; } set { workloaddetailslno = value; } }
    }
}
