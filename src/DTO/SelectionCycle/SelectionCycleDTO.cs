/*
 * Holds one selection cycle with its list of cycle detail lines as plain get/set properties.
 * Besides code, name and remarks, it carries audit stamps, a base id, sort order, status, version,
 * source type and the details, each a SelectionCycleDetailDTO. The detail list starts empty and is
 * exposed as the same instance, so callers add rows to it directly. The class does not check that
 * each detail's SelectionCycleId matches this cycle's id.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.SelectionCycle
{
    public class SelectionCycleDTO
    {
        private Int32 selectioncycleid;
        /// <summary>
        /// Code, name and remarks have no default and read null until set, unlike the "NONE"
        /// defaults in the pay-tax classes.
        /// </summary>
        private String selectioncyclecode;
        private String selectioncyclename;
        private String selectioncycleremarks;
        private Int32 selectioncyclecreatedbyid;
        /// <summary>
        /// The created and modified stamps are DateTime, so they read DateTime.MinValue rather than
        /// null when never set.
        /// </summary>
        private DateTime selectioncyclecreatedon;
        private Int32 selectioncyclemodifiedbyid;
        private DateTime selectioncyclemodifiedon;
        private Int32 selectioncyclebaseclinetid;
        /// <summary>
        /// Int16, so sort order runs from -32768 to 32767; this class does not order anything by
        /// it.
        /// </summary>
        private Int16 selectioncyclesortorder;
        /// <summary>
        /// Status and source type are Bytes (0 to 255) and version an Int16; no values are checked
        /// here.
        /// </summary>
        private Byte selectioncyclestatus;
        private Int16 selectioncycleversion;
        private Byte selectioncyclesourcetype;
        /// <summary>
        /// Built with each instance, so SelectionCycleDetailArray starts as an empty list rather
        /// than null.
        /// </summary>
        private List<SelectionCycleDetailDTO> selectioncycledetailarray = new List<SelectionCycleDetailDTO>();

        /// <summary>
        /// SelectionCycleId
        /// </summary>
        public Int32 SelectionCycleId
        {
            get { return selectioncycleid; }
            set { selectioncycleid = value; }
        } 

        /// <summary>
        /// SelectionCycleCode
        /// </summary>
        public String SelectionCycleCode
        {
            get { return selectioncyclecode; }
            set { selectioncyclecode = value; }
        } 

        /// <summary>
        /// SelectionCycleName
        /// </summary>
        public String SelectionCycleName
        {
            get { return selectioncyclename; }
            set { selectioncyclename = value; }
        } 

        /// <summary>
        /// SelectionCycleRemarks
        /// </summary>
        public String SelectionCycleRemarks
        {
            get { return selectioncycleremarks; }
            set { selectioncycleremarks = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailArray
        /// </summary>
        public List<SelectionCycleDetailDTO> SelectionCycleDetailArray
        {
            // Returns the stored list itself, so changes made through it change this cycle's
            // details.
            get { return selectioncycledetailarray; }
            // Replaces the list wholesale and accepts null, after which the getter returns null.
            set { selectioncycledetailarray = value; }
        } 

        /// <summary>
        /// SelectionCycleCreatedById
        /// </summary>
        public Int32 SelectionCycleCreatedById
        {
            get { return selectioncyclecreatedbyid; }
            set { selectioncyclecreatedbyid = value; }
        } 

        /// <summary>
        /// SelectionCycleCreatedOn
        /// </summary>
        public DateTime SelectionCycleCreatedOn
        {
            get { return selectioncyclecreatedon; }
            set { selectioncyclecreatedon = value; }
        } 

        /// <summary>
        /// SelectionCycleModifiedById
        /// </summary>
        public Int32 SelectionCycleModifiedById
        {
            get { return selectioncyclemodifiedbyid; }
            set { selectioncyclemodifiedbyid = value; }
        } 

        /// <summary>
        /// SelectionCycleModifiedOn
        /// </summary>
        public DateTime SelectionCycleModifiedOn
        {
            get { return selectioncyclemodifiedon; }
            set { selectioncyclemodifiedon = value; }
        } 

        /// <summary>
        /// SelectionCycleBaseClinetId
        /// </summary>
        public Int32 SelectionCycleBaseClinetId
        {
            get { return selectioncyclebaseclinetid; }
            set { selectioncyclebaseclinetid = value; }
        } 

        /// <summary>
        /// SelectionCycleSortOrder
        /// </summary>
        public Int16 SelectionCycleSortOrder
        {
            get { return selectioncyclesortorder; }
            set { selectioncyclesortorder = value; }
        } 

        /// <summary>
        /// SelectionCycleStatus
        /// </summary>
        public Byte SelectionCycleStatus
        {
            get { return selectioncyclestatus; }
            set { selectioncyclestatus = value; }
        } 

        /// <summary>
        /// SelectionCycleVersion
        /// </summary>
        public Int16 SelectionCycleVersion
        {
            get { return selectioncycleversion; }
            set { selectioncycleversion = value; }
        } 

        /// <summary>
        /// SelectionCycleSourceType
        /// </summary>
        public Byte SelectionCycleSourceType
        {
            get { return selectioncyclesourcetype; }
            set { selectioncyclesourcetype = value; }
        }
    }
}
