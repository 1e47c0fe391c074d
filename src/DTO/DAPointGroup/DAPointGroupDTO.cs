/*
 * Holds one dearness-allowance point group record and a three-field pick-list entry for it.
 * DAPointGroupDTO exposes each private field through a public property that reads or writes it
 * directly, with no checks or calculation. Besides code, name and a set string, it carries a base
 * index and a rate per point, sort order, status, version, and creator and modifier ids with
 * timestamps; it has no name fields for either user. DAPointGroupPicklistDTO is a struct with id,
 * code and name.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DAPointGroup
{
    /// <summary>
    /// DAPointGroup DTO
    /// </summary> 
    public class DAPointGroupDTO
    {
        /// <summary>
        /// DAPointGroupId
        /// </summary>
        private int dapointgroupid;

        /// <summary>
        ///  DAPointGroupCode
        /// </summary>
        private string dapointgroupcode;

        /// <summary>
        ///  DAPointGroupName
        /// </summary>
        private string dapointgroupname;

        /// <summary>
        ///  DAPointGroupDAPointGroupSet
        /// </summary>
        private string dapointgroupdapointgroupset;

        /// <summary>
        ///  DAPointGroupBaseIndex
        /// </summary>
        private double dapointgroupbaseindex;

        /// <summary>
        /// DAPointGroupRatePerPoint
        /// </summary>
        private double dapointgrouprateperpoint;

        /// <summary>
        ///  DAPointGroupSortOrder
        /// </summary>
        private short dapointgroupsortorder;

        /// <summary>
        ///  DAPointGroupStatus
        /// </summary>
        private byte dapointgroupstatus;

        /// <summary>
        ///  DAPointGroupVersion
        /// </summary>
        private short dapointgroupversion;

        /// <summary>
        ///  DAPointGroupCreatedById
        /// </summary>
        private int dapointgroupcreatedbyid;

        /// <summary>
        ///  DAPointGroupCreatedOn
        /// </summary>
        private DateTime dapointgroupcreatedon;

        /// <summary>
        /// DAPointGroupModifiedById
        /// </summary>
        private int dapointgroupmodifiedbyid;

        /// <summary>
        ///  DAPointGroupModifiedOn
        /// </summary>
        private DateTime dapointgroupmodifiedon;

        /// <summary>
        ///  DAPointGroupId
        /// </summary>
        public int DAPointGroupId
        {
            // Reads 0 until assigned, and any int is accepted.
            get { return dapointgroupid; }
            set { dapointgroupid = value; }
        }

        /// <summary>
        /// DAPointGroupCode
        /// </summary>
        public string DAPointGroupCode
        {
            // Null unless set, since the class gives its strings no initial value.
            get { return dapointgroupcode; }
            set { dapointgroupcode = value; }
        }

        /// <summary>
        ///  DAPointGroupName
        /// </summary>
        public string DAPointGroupName
        {
            get { return dapointgroupname; }
            set { dapointgroupname = value; }
        }

        /// <summary>
        ///  DAPointGroupDAPointGroupSet
        /// </summary>
        public string DAPointGroupDAPointGroupSet
        {
            // Kept as free text with no parsing or format check.
            get { return dapointgroupdapointgroupset; }
            set { dapointgroupdapointgroupset = value; }
        }

        /// <summary>
        /// DAPointGroupBaseIndex
        /// </summary>
        public double DAPointGroupBaseIndex
        {
            // Stored as a double and never combined with the rate per point inside this type. Both
            // values only come back exactly as they were set.
            get { return dapointgroupbaseindex; }
            set { dapointgroupbaseindex = value; }
        }

        /// <summary>
        ///  DAPointGroupRatePerPoint
        /// </summary>
        public double DAPointGroupRatePerPoint
        {
            // No product of points and rate is computed here. For example, setting the base index
            // to 100 and the rate to 2.5 leaves both fields as given, and nothing derives 250 from
            // them.
            get { return dapointgrouprateperpoint; }
            set { dapointgrouprateperpoint = value; }
        }

        /// <summary>
        ///  DAPointGroupSortOrder
        /// </summary>
        public short DAPointGroupSortOrder
        {
            // A short range of -32768 to 32767 applies, and duplicate sort orders are not
            // rejected.
            get { return dapointgroupsortorder; }
            set { dapointgroupsortorder = value; }
        }

        /// <summary>
        ///  DAPointGroupStatus
        /// </summary>
        public byte DAPointGroupStatus
        {
            // A byte status holds 0 to 255, and any value in that range is stored.
            get { return dapointgroupstatus; }
            set { dapointgroupstatus = value; }
        }

        /// <summary>
        ///  DAPointGroupVersion
        /// </summary>
        public short DAPointGroupVersion
        {
            // Does not change by itself when other properties are written.
            get { return dapointgroupversion; }
            set { dapointgroupversion = value; }
        }

        /// <summary>
        /// DAPointGroupCreatedById
        /// </summary>
        public int DAPointGroupCreatedById
        {
            // Only an id is held for the creator; no name property exists alongside it.
            get { return dapointgroupcreatedbyid; }
            set { dapointgroupcreatedbyid = value; }
        }

        /// <summary>
        /// DAPointGroupCreatedOn
        /// </summary>
        public DateTime DAPointGroupCreatedOn
        {
            // Reads as DateTime.MinValue (0001-01-01) until set, never null.
            get { return dapointgroupcreatedon; }
            set { dapointgroupcreatedon = value; }
        }

        /// <summary>
        /// DAPointGroupModifiedById
        /// </summary>
        public int DAPointGroupModifiedById
        {
            // Holds only the modifier id, which can differ from or equal the creator id without
            // any check.
            get { return dapointgroupmodifiedbyid; }
            set { dapointgroupmodifiedbyid = value; }
        }

        /// <summary>
        /// DAPointGroupModifiedOn
        /// </summary>
        public DateTime DAPointGroupModifiedOn
        {
            // Has the same MinValue default as the created timestamp, so an unset value is not
            // distinguishable from a real date by nullness.
            get { return dapointgroupmodifiedon; }
            set { dapointgroupmodifiedon = value; }
        }
    }

    /// <summary>
    /// DAPointGroupPicklistDTO
    /// </summary>
    public struct DAPointGroupPicklistDTO
    {
        /// <summary>
        ///  id
        /// </summary>
        private int id;

        /// <summary>
        ///  code
        /// </summary>
        private string code;

        /// <summary>
        /// name
        /// </summary>
        private string name;

        /// <summary>
        /// id
        /// </summary>
        public int Id
        {
            // The struct copies on assignment, so editing a copy leaves the original entry in a
            // collection unchanged.
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// DAPointGroupCode
        /// </summary>
        public string Code
        {
            // Defaults to null inside default(DAPointGroupPicklistDTO).
            get { return code; }
            set { code = value; }
        }
        /// <summary>
        /// DAPointGroupName
        /// </summary>
        public string Name
        {
            // Independent of Code; no lookup ties the two together.
            get { return name; }
            set { name = value; }
        }

    }
}
