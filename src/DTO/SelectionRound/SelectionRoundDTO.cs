/*
 * Holds one selection round with its detail lines as plain get/set properties. It carries code,
 * name, remarks, audit stamps, sort order, status, version, source type and a list of
 * SelectionRoundDetailDTO, matching SelectionCycleDTO's shape minus the base id field. The detail
 * list starts empty and is handed out as the same instance, so callers fill it in place. Nothing
 * checks that each detail's SelectionRoundId equals this round's.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.SelectionRound
{
    public class SelectionRoundDTO
    {
        /// <summary>
        /// Id reads 0 until set.
        /// </summary>
        private Int32 selectionroundid;
        /// <summary>
        /// No default, so code, name and remarks read null until set.
        /// </summary>
        private String selectionroundcode;
        private String selectionroundname;
        private String selectionroundremarks;
        private Int32 selectionroundcreatedbyid;
        /// <summary>
        /// The created and modified stamps read DateTime.MinValue rather than null when never set.
        /// </summary>
        private DateTime selectionroundcreatedon;
        private Int32 selectionroundmodifiedbyid;
        private DateTime selectionroundmodifiedon;
        /// <summary>
        /// Sort order and version are Int16 (up to 32767) and status and source type are Bytes (0
        /// to 255); none is checked here.
        /// </summary>
        private Int16 selectionroundsortorder;
        private Byte selectionroundstatus;
        private Int16 selectionroundversion;
        private Byte selectionroundsourcetype;
        /// <summary>
        /// Initialised per instance, so SelectionRoundDetailArray is an empty list, not null, until
        /// reassigned.
        /// </summary>
        private List<SelectionRoundDetailDTO> selectionrounddetailarray = new List<SelectionRoundDetailDTO>();

        /// <summary>
        /// SelectionRoundId
        /// </summary>
        public Int32 SelectionRoundId
        {
            get { return selectionroundid; }
            set { selectionroundid = value; }
        } 

        /// <summary>
        /// SelectionRoundCode
        /// </summary>
        public String SelectionRoundCode
        {
            get { return selectionroundcode; }
            set { selectionroundcode = value; }
        } 

        /// <summary>
        /// SelectionRoundName
        /// </summary>
        public String SelectionRoundName
        {
            get { return selectionroundname; }
            set { selectionroundname = value; }
        } 

        /// <summary>
        /// SelectionRoundRemarks
        /// </summary>
        public String SelectionRoundRemarks
        {
            get { return selectionroundremarks; }
            set { selectionroundremarks = value; }
        } 

        /// <summary>
        /// SelectionRoundDetailArray
        /// </summary>
        public List<SelectionRoundDetailDTO> SelectionRoundDetailArray
        {
            // Returns the stored list, so additions through it land in this round directly.
            get { return selectionrounddetailarray; }
            // Accepts any list, including null, which the getter then returns as is.
            set { selectionrounddetailarray = value; }
        } 

        /// <summary>
        /// SelectionRoundCreatedById
        /// </summary>
        public Int32 SelectionRoundCreatedById
        {
            get { return selectionroundcreatedbyid; }
            set { selectionroundcreatedbyid = value; }
        } 

        /// <summary>
        /// SelectionRoundCreatedOn
        /// </summary>
        public DateTime SelectionRoundCreatedOn
        {
            get { return selectionroundcreatedon; }
            set { selectionroundcreatedon = value; }
        } 

        /// <summary>
        /// SelectionRoundModifiedById
        /// </summary>
        public Int32 SelectionRoundModifiedById
        {
            get { return selectionroundmodifiedbyid; }
            set { selectionroundmodifiedbyid = value; }
        } 

        /// <summary>
        /// SelectionRoundModifiedOn
        /// </summary>
        public DateTime SelectionRoundModifiedOn
        {
            get { return selectionroundmodifiedon; }
            set { selectionroundmodifiedon = value; }
        } 

        /// <summary>
        /// SelectionRoundSortOrder
        /// </summary>
        public Int16 SelectionRoundSortOrder
        {
            get { return selectionroundsortorder; }
            set { selectionroundsortorder = value; }
        } 

        /// <summary>
        /// SelectionRoundStatus
        /// </summary>
        public Byte SelectionRoundStatus
        {
            get { return selectionroundstatus; }
            set { selectionroundstatus = value; }
        } 

        /// <summary>
        /// SelectionRoundVersion
        /// </summary>
        public Int16 SelectionRoundVersion
        {
            get { return selectionroundversion; }
            set { selectionroundversion = value; }
        } 

        /// <summary>
        /// SelectionRoundSourceType
        /// </summary>
        public Byte SelectionRoundSourceType
        {
            get { return selectionroundsourcetype; }
            set { selectionroundsourcetype = value; }
        }
    }
}
