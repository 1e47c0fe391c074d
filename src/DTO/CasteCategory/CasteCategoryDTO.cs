/*
 * Holds one caste category master record and a lightweight pick-list entry for the same category.
 * CasteCategoryDTO pairs each private field with a public property that reads and writes it
 * directly, with no checks or derived values. Alongside the code, name, reservation percentage,
 * source type, sort order, status and version, it carries audit fields (creator and modifier id,
 * name and time) and a list of CasteCategoryDetailDTO rows. That detail type is reached through
 * the PayrollDAL.DTO.CasteCategory using directive. CasteCategoryPicklistDTO is a struct carrying
 * only id, code and name.
 */
using System;
using System.Collections.Generic;
using PayrollDAL.DTO.CasteCategory;

namespace Evrenia.PayrollDAL.DTO.CasteCategory
{
    /// <summary>
    /// Caste Category master DTO
    /// </summary>
    public class CasteCategoryDTO
    {
        /// <summary>
        /// CasteCategoryId
        /// </summary>
        private int castecategoryid;

        /// <summary>
        ///  CasteCategoryCode
        /// </summary>
        private string castecategorycode;

        /// <summary>
        ///  CasteCategoryName
        /// </summary>
        private string castecategoryname;

        /// <summary>
        ///  CasteCategoryReservationPercentage
        /// </summary>
        private double castecategoryreservationpercentage;

        /// <summary>
        /// CasteCategorySourceType
        /// </summary>
        private byte castecategorysourcetype;

        /// <summary>
        ///  CasteCategorySortOrder
        /// </summary>
        private short castecategorysortorder;

        /// <summary>
        ///  CasteCategoryStatus
        /// </summary>
        private byte castecategorystatus;

        /// <summary>
        ///  CasteCategoryVersion
        /// </summary>
        private short castecategoryversion;

        /// <summary>
        ///  CasteCategoryCreatedById
        /// </summary>
        private int castecategorycreatedbyid;

        /// <summary>
        /// CasteCategoryCreatedOn
        /// </summary>
        private DateTime castecategorycreatedon;

        /// <summary>
        ///  CasteCategoryCreatedByName
        /// </summary>
        private string castecategorycreatedbyname;

        /// <summary>
        ///  CasteCategoryModifiedById
        /// </summary>
        private int castecategorymodifiedbyid;

        /// <summary>
        ///  CasteCategoryModifiedOn
        /// </summary>
        private DateTime castecategorymodifiedon;

        /// <summary>
        ///  CasteCategoryModifiedByName
        /// </summary>
        private string castecategorymodifiedbyname;

        /// <summary>
        ///  CasteCategoryDetailArray
        /// </summary>
        private List<CasteCategoryDetailDTO> castecategorydetailarray = new List<CasteCategoryDetailDTO>();

        /// <summary>
        ///  CasteCategoryId
        /// </summary>
        public int CasteCategoryId
        {
            // Reads 0 until something assigns it. The setter accepts any int, including 0 and
            // negative values.
            get { return castecategoryid; }
            set { castecategoryid = value; }
        }

        /// <summary>
        /// CasteCategoryCode
        /// </summary>
        public string CasteCategoryCode
        {
            // Starts as null, because reference fields are not initialised here. Null, empty and
            // whitespace codes are all stored as given.
            get { return castecategorycode; }
            set { castecategorycode = value; }
        }

        /// <summary>
        ///  CasteCategoryName
        /// </summary>
        public string CasteCategoryName
        {
            get { return castecategoryname; }
            set { castecategoryname = value; }
        }

        /// <summary>
        ///  CasteCategoryReservationPercentage
        /// </summary>
        public double CasteCategoryReservationPercentage
        {
            // Kept as a double with no bounds, so 7.5 reads back as 7.5 and 150 is stored just the
            // same. Binary floating point cannot hold some decimals exactly; for example, 0.1 +
            // 0.2 reads back as 0.30000000000000004.
            get { return castecategoryreservationpercentage; }
            set { castecategoryreservationpercentage = value; }
        }

        /// <summary>
        /// CasteCategorySourceType
        /// </summary>
        public byte CasteCategorySourceType
        {
            // A byte holds 0 to 255. Assigning from an int needs a cast, and in an unchecked
            // context (int)256 cast to byte becomes 0.
            get { return castecategorysourcetype; }
            set { castecategorysourcetype = value; }
        }

        /// <summary>
        ///  CasteCategorySortOrder
        /// </summary>
        public short CasteCategorySortOrder
        {
            // A short holds -32768 to 32767, and nothing here keeps sort orders unique across
            // records.
            get { return castecategorysortorder; }
            set { castecategorysortorder = value; }
        }

        /// <summary>
        /// CasteCategoryStatus
        /// </summary>
        public byte CasteCategoryStatus
        {
            get { return castecategorystatus; }
            set { castecategorystatus = value; }
        }

        /// <summary>
        /// CasteCategoryVersion
        /// </summary>
        public short CasteCategoryVersion
        {
            // Nothing in this type increments the version when other properties change, so callers
            // must set it themselves.
            get { return castecategoryversion; }
            set { castecategoryversion = value; }
        }

        /// <summary>
        ///  CasteCategoryCreatedById
        /// </summary>
        public int CasteCategoryCreatedById
        {
            get { return castecategorycreatedbyid; }
            set { castecategorycreatedbyid = value; }
        }

        /// <summary>
        ///  CasteCategoryCreatedOn
        /// </summary>
        public DateTime CasteCategoryCreatedOn
        {
            // A DateTime that is never set reads as DateTime.MinValue (0001-01-01 00:00:00), not
            // as null.
            get { return castecategorycreatedon; }
            set { castecategorycreatedon = value; }
        }

        /// <summary>
        ///  CasteCategoryCreatedByName
        /// </summary>
        public string CasteCategoryCreatedByName
        {
            // The creator name is held apart from CasteCategoryCreatedById, so setting the id
            // leaves the name unchanged.
            get { return castecategorycreatedbyname; }
            set { castecategorycreatedbyname = value; }
        }

        /// <summary>
        ///  CasteCategoryModifiedById
        /// </summary>
        public int CasteCategoryModifiedById
        {
            get { return castecategorymodifiedbyid; }
            set { castecategorymodifiedbyid = value; }
        }

        /// <summary>
        /// CasteCategoryModifiedOn
        /// </summary>
        public DateTime CasteCategoryModifiedOn
        {
            // Like the created timestamp, this reads as DateTime.MinValue until assigned.
            get { return castecategorymodifiedon; }
            set { castecategorymodifiedon = value; }
        }

        /// <summary>
         /// CasteCategoryModifiedByName
         /// </summary>
        public string CasteCategoryModifiedByName
        {
            get { return castecategorymodifiedbyname; }
            set { castecategorymodifiedbyname = value; }
        }

        /// <summary>
        /// CasteCategoryDetailArray
        /// </summary>
        public List<CasteCategoryDetailDTO> CasteCategoryDetailArray
        {
            // Each instance starts with its own empty list, so a fresh object reports a Count of 0
            // rather than null. The getter hands back that same list, so calling Add on the result
            // changes this object.
            get { return castecategorydetailarray; }
            // Replaces the list reference outright. Assigning null makes later reads return null,
            // and an Add on that result then throws NullReferenceException.
            set { castecategorydetailarray = value; }

        }

    }

    /// <summary>
    /// CasteCategoryPicklistDTO
    /// </summary>
    public struct CasteCategoryPicklistDTO
    {
        /// <summary>
        ///  id
        /// </summary>
        private int id;

        /// <summary>
        /// code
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
            // As a struct, each assignment or argument pass copies all three fields.
            // default(CasteCategoryPicklistDTO) gives an Id of 0 with null Code and Name.
            get { return id; }
            // Setting a property on a struct read from a List indexer is compiler error CS1612.
            // Setting it on a local copy changes only that copy.
            set { id = value; }
        }

        /// <summary>
        ///  code
        /// </summary>
        public string Code
        {
            // Null by default, and any string is accepted without trimming or checks.
            get { return code; }
            set { code = value; }
        }

        /// <summary>
        ///  name
        /// </summary>
        public string Name
        {
            // Stored independently of Code, so the two can disagree.
            get { return name; }
            set { name = value; }
        }

    }
}
