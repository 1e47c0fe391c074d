/*
 * Holds one shift pattern as the top of a three-level tree: the pattern has a list of
 * ShiftPatternDaysDTO, and each of those has its own list of ShiftPatternDetailDTO. Alongside the
 * list it carries code, name, a type byte, a dates string, a days byte, sort order, status,
 * version and audit stamps. All are plain get/set properties with no validation. The days list
 * starts empty and is exposed as the same instance, so callers build the tree by adding to it in
 * place.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.ShiftPattern
{
    public class ShiftPatternDTO
    {
        private Int32 shiftpatternid;
        /// <summary>
        /// Code and name have no default and read null until set.
        /// </summary>
        private String shiftpatterncode;
        private String shiftpatternname;
        /// <summary>
        /// Byte type code (0 to 255); this class attaches no meaning to its values.
        /// </summary>
        private Byte shiftpatterntype;
        /// <summary>
        /// Dates held as a single string; this class neither parses it nor checks its format.
        /// </summary>
        private String shiftpatterndates;
        /// <summary>
        /// Byte, so the count it holds cannot go above 255; nothing here ties it to the number of
        /// entries in ShiftPatternDaysArray.
        /// </summary>
        private Byte shiftpatterndays;
        /// <summary>
        /// Sort order and version are Int16, and status is a Byte.
        /// </summary>
        private Int16 shiftpatternsortorder;
        private Byte shiftpatternstatus;
        private Int16 shiftpatternversion;
        private Int32 shiftpatterncreatedbyid;
        /// <summary>
        /// Audit stamps read DateTime.MinValue until set.
        /// </summary>
        private DateTime shiftpatterncreatedon;
        private Int32 shiftpatternmodifiedbyid;
        private DateTime shiftpatternmodifiedon;
        /// <summary>
        /// New empty list per instance, so ShiftPatternDaysArray is never null unless a caller
        /// assigns null through the setter.
        /// </summary>
        private List<ShiftPatternDaysDTO> shiftpatterndaysarray = new List<ShiftPatternDaysDTO>();

        /// <summary>
        /// ShiftPatternId
        /// </summary>
        public Int32 ShiftPatternId
        {
            get { return shiftpatternid; }
            set { shiftpatternid = value; }
        } 

        /// <summary>
        /// ShiftPatternCode
        /// </summary>
        public String ShiftPatternCode
        {
            get { return shiftpatterncode; }
            set { shiftpatterncode = value; }
        } 

        /// <summary>
        /// ShiftPatternName
        /// </summary>
        public String ShiftPatternName
        {
            get { return shiftpatternname; }
            set { shiftpatternname = value; }
        } 

        /// <summary>
        /// ShiftPatternType
        /// </summary>
        public Byte ShiftPatternType
        {
            get { return shiftpatterntype; }
            set { shiftpatterntype = value; }
        } 

        /// <summary>
        /// ShiftPatternDates
        /// </summary>
        public String ShiftPatternDates
        {
            get { return shiftpatterndates; }
            set { shiftpatterndates = value; }
        } 

        /// <summary>
        /// ShiftPatternDays
        /// </summary>
        public Byte ShiftPatternDays
        {
            get { return shiftpatterndays; }
            set { shiftpatterndays = value; }
        } 

        /// <summary>
        /// ShiftPatternSortOrder
        /// </summary>
        public Int16 ShiftPatternSortOrder
        {
            get { return shiftpatternsortorder; }
            set { shiftpatternsortorder = value; }
        } 

        /// <summary>
        /// ShiftPatternStatus
        /// </summary>
        public Byte ShiftPatternStatus
        {
            get { return shiftpatternstatus; }
            set { shiftpatternstatus = value; }
        } 

        /// <summary>
        /// ShiftPatternVersion
        /// </summary>
        public Int16 ShiftPatternVersion
        {
            get { return shiftpatternversion; }
            set { shiftpatternversion = value; }
        } 

        /// <summary>
        /// ShiftPatternCreatedById
        /// </summary>
        public Int32 ShiftPatternCreatedById
        {
            get { return shiftpatterncreatedbyid; }
            set { shiftpatterncreatedbyid = value; }
        } 

        /// <summary>
        /// ShiftPatternCreatedOn
        /// </summary>
        public DateTime ShiftPatternCreatedOn
        {
            get { return shiftpatterncreatedon; }
            set { shiftpatterncreatedon = value; }
        } 

        /// <summary>
        /// ShiftPatternModifiedById
        /// </summary>
        public Int32 ShiftPatternModifiedById
        {
            get { return shiftpatternmodifiedbyid; }
            set { shiftpatternmodifiedbyid = value; }
        } 

        /// <summary>
        /// ShiftPatternModifiedOn
        /// </summary>
        public DateTime ShiftPatternModifiedOn
        {
            get { return shiftpatternmodifiedon; }
            set { shiftpatternmodifiedon = value; }
        } 

        /// <summary>
        /// ShiftPatternDaysArray
        /// </summary>
        public List<ShiftPatternDaysDTO> ShiftPatternDaysArray
        {
            // Returns the stored list itself, so edits through it change this pattern directly.
            get { return shiftpatterndaysarray; }
            set { shiftpatterndaysarray = value; }
        }
    }
}
