/*
 * Holds a TDS section master record. It carries a list of TDSSectionDetailDTO sub-entries, a pay
 * tax type reference with code and name, and audit fields. TDSSectionPicklistDTO is a struct with
 * an id and two text fields. All members are plain get/set pairs. The only starting values set
 * here are PayTaxTypeId at -1 instead of 0 and the detail list, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.TDSSection
{
    public class TDSSectionDTO
    {
        private int tdssectionid;

        public int TDSSectionId
        {
            get { return tdssectionid; }
            set { tdssectionid = value; }
        }
        /// <summary>
        /// This text field and TDSSectionSection below are two independent strings, with no check
        /// between them.
        /// </summary>
        private string tdssectionstdssection;

        public string TDSSectionsTDSSection
        {
            get { return tdssectionstdssection; }
            set { tdssectionstdssection = value; }
        }
        private string tdssectionsection;

        public string TDSSectionSection
        {
            get { return tdssectionsection; }
            set { tdssectionsection = value; }
        }
        private string tdssectionremarks;

        public string TDSSectionRemarks
        {
            get { return tdssectionremarks; }
            set { tdssectionremarks = value; }
        }
        /// <summary>
        /// A double with no range check, so zero or negative limits are kept as given.
        /// </summary>
        private double tdssectionmaxlimit;

        public double TDSSectionMaxLimit
        {
            get { return tdssectionmaxlimit; }
            set { tdssectionmaxlimit = value; }
        }
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a new record that never had this id
        /// assigned reads -1, not 0.
        /// </summary>
        private int paytaxtypeid = -1;

        public int PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }
        private string paytaxtypecode;

        public string PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }
        private string paytaxtypename;

        public string PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }
        /// <summary>
        /// Starts empty, so a new record never returns null here unless the setter is given null;
        /// the getter hands back the live list.
        /// </summary>
        private List<TDSSectionDetailDTO> tdssectiondetailarray = new List<TDSSectionDetailDTO>();

        public List<TDSSectionDetailDTO> TDSSectionDetailArray
        {
            get { return tdssectiondetailarray; }
            set { tdssectiondetailarray = value; }
        }
        /// <summary>
        /// Source type, sort order, status and version are small integer codes stored without
        /// checks.
        /// </summary>
        private byte tdssectionsourcetype;

        public byte TDSSectionSourceType
        {
            get { return tdssectionsourcetype; }
            set { tdssectionsourcetype = value; }
        }
        private short tdssectionsortorder;

        public short TDSSectionSortOrder
        {
            get { return tdssectionsortorder; }
            set { tdssectionsortorder = value; }
        }
        private byte tdssectionstatus;

        public byte TDSSectionStatus
        {
            get { return tdssectionstatus; }
            set { tdssectionstatus = value; }
        }
        private short tdssectionversion;

        public short TDSSectionVersion
        {
            get { return tdssectionversion; }
            set { tdssectionversion = value; }
        }
        private int tdssectioncreatedbyid;

        public int TDSSectionCreatedById
        {
            get { return tdssectioncreatedbyid; }
            set { tdssectioncreatedbyid = value; }
        }
        private DateTime tdssectioncreatedon;

        public DateTime TDSSectionCreatedOn
        {
            get { return tdssectioncreatedon; }
            set { tdssectioncreatedon = value; }
        }
        private int tdssectionmodifiedbyid;

        public int TDSSectionModifiedById
        {
            get { return tdssectionmodifiedbyid; }
            set { tdssectionmodifiedbyid = value; }
        }
        private DateTime tdssectionmodifiedon;

        public DateTime TDSSectionModifiedOn
        {
            get { return tdssectionmodifiedon; }
            set { tdssectionmodifiedon = value; }
        }
    }
    /// <summary>
    /// A value type, so a default instance has Id 0 and null strings; it has no -1 start value like
    /// PayTaxTypeId in the class.
    /// </summary>
    public struct TDSSectionPicklistDTO
    {
        private int id;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string tdssections;

        public string TDSSections
        {
            get { return tdssections; }
            set { tdssections = value; }
        }
        private string section;

        public string Section
        {
            get { return section; }
            set { section = value; }
        }
    }
}
