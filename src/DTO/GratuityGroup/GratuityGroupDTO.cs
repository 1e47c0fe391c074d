/*
 * Holds one gratuity group: its code and name, eligibility days and years, sort order, status,
 * version and audit fields, plus a list of GratuityGroupDetailDTO rows. All members are plain
 * get/set properties with no checks or calculations.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.GratuityGroup
{
    public class GratuityGroupDTO
    {
        #region Variables
        private int gratuitygroupid;
        private string gratuitygroupcode;
        private string gratuitygroupname;
        /// <summary>
        /// The eligibility days and years are doubles, so a value such as 4.5 years is stored as
        /// given; the class does not relate the two values to each other.
        /// </summary>
        private double gratuitygroupeligibilitydays;
        private double gratuitygroupeligibilityyears;
        private short gratuitygroupsortorder;
        private Byte gratuitygroupstatus; 
        /// <summary>
        /// Each new group starts with its own empty list, so callers can add details without
        /// creating one. The property hands out this same list, so adding to what it returns
        /// changes the group. The setter can replace the list with another one or with null.
        /// </summary>
        private List<GratuityGroupDetailDTO> gratuitygroupdetailarray = new List<GratuityGroupDetailDTO>();
        private short gratuitygroupversion; 
        private int gratuitygroupcreatedbyid;
        private DateTime gratuitygroupcreatedon;
        private int gratuitygroupmodifiedbyid;
        private DateTime gratuitygroupmodifiedon;
        #endregion

        #region Properties
        public int GratuityGroupId { get { return gratuitygroupid; } set { gratuitygroupid = value; } }
        public string GratuityGroupCode { get { return gratuitygroupcode; } set { gratuitygroupcode = value; } }
        public string GratuityGroupName { get { return gratuitygroupname; } set { gratuitygroupname = value; } }
        public double GratuityGroupEligibilityDays { get { return gratuitygroupeligibilitydays; } set { gratuitygroupeligibilitydays = value; } }
        public double GratuityGroupEligibilityYears { get { return gratuitygroupeligibilityyears; } set { gratuitygroupeligibilityyears = value; } }
        public short GratuityGroupSortOrder { get { return gratuitygroupsortorder; } set { gratuitygroupsortorder = value; } }
        public Byte GratuityGroupStatus { get { return gratuitygroupstatus; } set { gratuitygroupstatus = value; } }
        public List<GratuityGroupDetailDTO> GratuityGroupDetailArray { get { return gratuitygroupdetailarray; } set { gratuitygroupdetailarray = value; } }
        public short GratuityGroupVersion { get { return gratuitygroupversion; } set { gratuitygroupversion = value; } }
        public int GratuityGroupCreatedById { get { return gratuitygroupcreatedbyid; } set { gratuitygroupcreatedbyid = value; } }
        public DateTime GratuityGroupCreatedOn { get { return gratuitygroupcreatedon; } set { gratuitygroupcreatedon = value; } }
        public int GratuityGroupModifiedById { get { return gratuitygroupmodifiedbyid; } set { gratuitygroupmodifiedbyid = value; } }
        public DateTime GratuityGroupModifiedOn { get { return gratuitygroupmodifiedon; } set { gratuitygroupmodifiedon = value; } }

        #endregion
    }
}
