/*
 * Represents a wage group header together with its nested rows, forming a three-level tree:
 * WageGroupDTO holds WageGroupDetailDTO items, and each of those holds WageGroupWorkTypeDTO items.
 * The header carries its OU reference, validity dates, sort order, status, version values and
 * created/modified audit fields, all as plain properties with no logic. The detail list starts
 * empty rather than null, so rows can be appended to a new header immediately.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Evrenia.PayrollDAL.DTO.WageGroup
{
    /// <summary>
    /// Field values are never cross-checked, so WageGroupFromDate may fall after WageGroupToDate
    /// without any error.
    /// </summary>
    public class WageGroupDTO
    {
        /// <summary>
        /// Created empty at construction. The getter returns this same list, so adding through
        /// WageGroupDetailArray changes the header directly. A setter call swaps the whole
        /// reference, after which the old list is no longer seen.
        /// </summary>
        private List<WageGroupDetailDTO> wagegroupdetailarray = new List<WageGroupDetailDTO>();

        private int wagegroupid;

        private int ouid;

        private string oucode;

        private string ouname;

        private string wagegroupwageversion;

        private DateTime wagegroupfromdate;

        private DateTime wagegrouptodate;

        private string wagegroupremarks;

        /// <summary>
        /// A short, so the sort order ranges from -32768 to 32767, and nothing here rejects
        /// negative values.
        /// </summary>
        private short wagegroupsortorder;

        /// <summary>
        /// A byte status code from 0 to 255, stored as given. No named values are defined in this
        /// class.
        /// </summary>
        private byte wagegroupstatus;

        /// <summary>
        /// Distinct from WageGroupWageVersion: this is a short counter and that one is a string.
        /// Neither is updated automatically when other fields change.
        /// </summary>
        private short wagegroupversion;

        private int wagegroupcreatedbyid;

        /// <summary>
        /// Defaults to DateTime.MinValue until assigned, so an unset audit date can be detected by
        /// comparing against that value. WageGroupModifiedOn behaves the same way.
        /// </summary>
        private DateTime wagegroupcreatedon;

        private string wagegroupcreatedbyname;

        private int wagegroupmodifiedbyid;

        private DateTime wagegroupmodifiedon;

        private string wagegroupmodifiedbyname;

        public int WageGroupId
        {
            get
            {
                return wagegroupid;
            }
            set
            {
                wagegroupid = value;
            }
        }

        public int OUId
        {
            get
            {
                return ouid;
            }
            set
            {
                ouid = value;
            }
        }

        public string OUCode
        {
            get
            {
                return oucode;
            }
            set
            {
                oucode = value;
            }
        }

        public string OUName
        {
            get
            {
                return ouname;
            }
            set
            {
                ouname = value;
            }
        }

        public string WageGroupWageVersion
        {
            get
            {
                return wagegroupwageversion;
            }
            set
            {
                wagegroupwageversion = value;
            }
        }

        public DateTime WageGroupFromDate
        {
            get
            {
                return wagegroupfromdate;
            }
            set
            {
                wagegroupfromdate = value;
            }
        }

        public DateTime WageGroupToDate
        {
            get
            {
                return wagegrouptodate;
            }
            set
            {
                wagegrouptodate = value;
            }
        }

        public string WageGroupRemarks
        {
            get
            {
                return wagegroupremarks;
            }
            set
            {
                wagegroupremarks = value;
            }
        }

        public short WageGroupSortOrder
        {
            get
            {
                return wagegroupsortorder;
            }
            set
            {
                wagegroupsortorder = value;
            }
        }

        public byte WageGroupStatus
        {
            get
            {
                return wagegroupstatus;
            }
            set
            {
                wagegroupstatus = value;
            }
        }

        public short WageGroupVersion
        {
            get
            {
                return wagegroupversion;
            }
            set
            {
                wagegroupversion = value;
            }
        }

        public int WageGroupCreatedById
        {
            get
            {
                return wagegroupcreatedbyid;
            }
            set
            {
                wagegroupcreatedbyid = value;
            }
        }

        public DateTime WageGroupCreatedOn
        {
            get
            {
                return wagegroupcreatedon;
            }
            set
            {
                wagegroupcreatedon = value;
            }
        }

        public string WageGroupCreatedByName
        {
            get
            {
                return wagegroupcreatedbyname;
            }
            set
            {
                wagegroupcreatedbyname = value;
            }
        }

        public int WageGroupModifiedById
        {
            get
            {
                return wagegroupmodifiedbyid;
            }
            set
            {
                wagegroupmodifiedbyid = value;
            }
        }

        public DateTime WageGroupModifiedOn
        {
            get
            {
                return wagegroupmodifiedon;
            }
            set
            {
                wagegroupmodifiedon = value;
            }
        }

        public string WageGroupModifiedByName
        {
            get
            {
                return wagegroupmodifiedbyname;
            }
            set
            {
                wagegroupmodifiedbyname = value;
            }
        }

        /// <summary>
        /// Null is accepted here. After that, reading WageGroupDetailArray returns null, and
        /// iterating it throws.
        /// </summary>
        public List<WageGroupDetailDTO> WageGroupDetailArray
        {
            get
            {
                return wagegroupdetailarray;
            }
            set
            {
                wagegroupdetailarray = value;
            }
        }
    }
}
