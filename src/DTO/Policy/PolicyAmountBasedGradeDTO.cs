/*
 * Carries one row of a paged report that joins a policy version with one of its detail lines. The
 * row holds the version's date range and remarks, the detail's eligible amount and remarks, and
 * the travel mode and vehicle type attached to that detail. Each property only reads and writes
 * its backing field, with no validation or derived values. Paging members come from
 * ReportPaginationDTO.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Policy
{
    public class PolicyAmountBasedGradeDTO : ReportPaginationDTO
    {
        private int policyversionid;
        private DateTime fromdate;
        private DateTime todate;
        private string policyversionremarks;
        private int policyversiondetailid;
        private decimal eligibleamount;
        private string policyversiondetailremarks;

        /// <summary>
        /// Held as a byte, not a bool, so any value from 0 to 255 can be stored; nothing here
        /// limits it, and the same holds for IsVehicleType and IsDistance.
        /// </summary>
        private byte ismode;
        private int modeid;
        private string modecode;
        private string modename;

        private byte isvehicletype;
        private int vehicletypeid;
        private string vehicletypecode;
        private string vehicletypename;
        private byte isdistance;
        public int PolicyVersionId { get { return policyversionid; } set { policyversionid = value; } }
        /// <summary>
        /// FromDate and ToDate are set independently, and nothing checks that FromDate falls on or
        /// before ToDate. Either one reads as DateTime.MinValue if it is never assigned.
        /// </summary>
        public DateTime FromDate { get { return fromdate; } set { fromdate = value; } }
        public DateTime ToDate { get { return todate; } set { todate = value; } }
        public string PolicyVersionRemarks { get { return policyversionremarks; } set { policyversionremarks = value; } }
        public int PolicyVersionDetailId { get { return policyversiondetailid; } set { policyversiondetailid = value; } }
        public decimal EligibleAmount { get { return eligibleamount; } set { eligibleamount = value; } }
        public string PolicyVersionDetailRemarks { get { return policyversiondetailremarks; } set { policyversiondetailremarks = value; } }
        public byte IsMode { get { return ismode; } set { ismode = value; } }
        public int ModeId { get { return modeid; } set { modeid = value; } }
        public string ModeCode { get { return modecode; } set { modecode = value; } }
        public string ModeName { get { return modename; } set { modename = value; } }
        public byte IsVehicleType { get { return isvehicletype; } set { isvehicletype = value; } }
        public int VehicleTypeId { get { return vehicletypeid; } set { vehicletypeid = value; } }
        public string VehicleTypeCode { get { return vehicletypecode; } set { vehicletypecode = value; } }
        public string VehicleTypeName { get { return vehicletypename; } set { vehicletypename = value; } }

        public byte IsDistance { get { return isdistance; } set { isdistance = value; } }

    }
}
