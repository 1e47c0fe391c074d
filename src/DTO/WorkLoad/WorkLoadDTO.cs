/*
 * Describes one workload header for an organization unit and a unit over a from/to date range,
 * holding its detail lines in WorkLoadDetailArray along with status, sort order, two version
 * numbers and creator and modifier ids and times. All properties pass values straight through to
 * their fields without validation, so nothing checks that the to date is not earlier than the from
 * date.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.WorkLoad
{
    public class WorkLoadDTO
    {
        private int workloadid;
        private int unitid;
        private string unitcode;
        private string unitname;
        private int ouid;
        private string oucode;
        private string ouname;
        private DateTime workloadfromdate;
        private DateTime workloadtodate;
        /// <summary>
        /// Two separate short version fields exist, workloadworkloadingversion and workloadversion,
        /// and assigning one never changes the other.
        /// </summary>
        private short workloadworkloadingversion;
        /// <summary>
        /// The detail list is created with each instance, so a new object starts with an empty list
        /// and callers can Add lines without a null check; the setter replaces it with whatever is
        /// passed, including null.
        /// </summary>
        private List<WorkLoadDetailDTO> workloaddetailarray = new List<WorkLoadDetailDTO>();
        private short workloadsortorder;
        /// <summary>
        /// Status is a single byte, so it holds 0 to 255, and this class gives no meaning to any
        /// value.
        /// </summary>
        private byte workloadstatus;
        private short workloadversion;
        private int workloadcreatedbyid;
        private DateTime workloadcreatedon;
        private int workloadmodifiedbyid;
        private DateTime workloadmodifiedon;
        public int WorkLoadId { get { return workloadid; } set { workloadid = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public DateTime WorkLoadFromDate { get { return workloadfromdate; } set { workloadfromdate = value; } }
        public DateTime WorkLoadToDate { get { return workloadtodate; } set { workloadtodate = value; } }
        public short WorkLoadWorkLoadingVersion { get { return workloadworkloadingversion; } set { workloadworkloadingversion = value; } }

        public int UnitId { get { return unitid; } set { unitid = value; } }
        public string UnitCode { get { return unitcode; } set { unitcode = value; } }
        public string UnitName { get { return unitname; } set { unitname = value; } }
        public List<WorkLoadDetailDTO> WorkLoadDetailArray { get { return workloaddetailarray; } set { workloaddetailarray = value; } }
        public short WorkLoadSortOrder { get { return workloadsortorder; } set { workloadsortorder = value; } }
        public byte WorkLoadStatus { get { return workloadstatus; } set { workloadstatus = value; } }
        public short WorkLoadVersion { get { return workloadversion; } set { workloadversion = value; } }
        public int WorkLoadCreatedById { get { return workloadcreatedbyid; } set { workloadcreatedbyid = value; } }
        public DateTime WorkLoadCreatedOn { get { return workloadcreatedon; } set { workloadcreatedon = value; } }
        public int WorkLoadModifiedById { get { return workloadmodifiedbyid; } set { workloadmodifiedbyid = value; } }
        public DateTime WorkLoadModifiedOn { get { return workloadmodifiedon; } set { workloadmodifiedon = value; } }
    }
}
