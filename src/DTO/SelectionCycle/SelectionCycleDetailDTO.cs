/*
 * Holds one line of a selection cycle, linking the cycle to a selection round, as plain get/set
 * properties. Besides the two ids it repeats each side's code, name and remarks, so the line
 * carries those texts alongside the ids. It adds a serial number, a weightage, and its own audit,
 * base id, sort order, status, version and source type fields. These lines sit in
 * SelectionCycleDTO's detail list, and no field here is kept in step with the parent cycle or with
 * the round it names.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.SelectionCycle
{
    public class SelectionCycleDetailDTO
    {
        private Int32 selectioncycledetailid;
        /// <summary>
        /// Parent cycle id, held apart from the owning SelectionCycleDTO's id; matching the two is
        /// up to whoever fills the line.
        /// </summary>
        private Int32 selectioncycleid;
        /// <summary>
        /// Copies of the cycle's code, name and remarks; they default to null and are not refreshed
        /// if the cycle changes.
        /// </summary>
        private String selectioncyclecode;
        private String selectioncyclename;
        private String selectioncycleremarks;
        /// <summary>
        /// Id of the round this line points to. The round's code, name and remarks below are copies
        /// held beside it and read null until set.
        /// </summary>
        private Int32 selectionroundid;
        private String selectionroundcode;
        private String selectionroundname;
        private String selectionroundremarks;
        /// <summary>
        /// Int16 serial number, up to 32767.
        /// </summary>
        private Int16 selectioncycledetailslno;
        /// <summary>
        /// Double weightage with no range check, so negative, zero or NaN values are all stored as
        /// given. Sums of several weightages can carry small binary rounding errors, for example
        /// 0.1 + 0.2 giving 0.30000000000000004.
        /// </summary>
        private Double selectioncycledetailweightage;
        private Int32 selectioncycledetailcreatedbyid;
        /// <summary>
        /// Audit stamps read DateTime.MinValue until set, and ids read 0.
        /// </summary>
        private DateTime selectioncycledetailcreatedon;
        private Int32 selectioncycledetailmodifiedbyid;
        private DateTime selectioncycledetailmodifiedon;
        /// <summary>
        /// Base id field, named as in SelectionCycleDTO; it is an Int32 and reads 0 until set.
        /// </summary>
        private Int32 selectioncycledetailbaseclinetid;
        /// <summary>
        /// Sort order and version are Int16, while status and source type are Bytes (0 to 255);
        /// this class checks none of them.
        /// </summary>
        private Int16 selectioncycledetailsortorder;
        private Byte selectioncycledetailstatus;
        private Int16 selectioncycledetailversion;
        private Byte selectioncycledetailsourcetype;

        /// <summary>
        /// SelectionCycleDetailId
        /// </summary>
        public Int32 SelectionCycleDetailId
        {
            get { return selectioncycledetailid; }
            set { selectioncycledetailid = value; }
        } 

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
        /// SelectionCycleDetailSlNo
        /// </summary>
        public Int16 SelectionCycleDetailSlNo
        {
            get { return selectioncycledetailslno; }
            set { selectioncycledetailslno = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailWeightage
        /// </summary>
        public Double SelectionCycleDetailWeightage
        {
            get { return selectioncycledetailweightage; }
            set { selectioncycledetailweightage = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailCreatedById
        /// </summary>
        public Int32 SelectionCycleDetailCreatedById
        {
            get { return selectioncycledetailcreatedbyid; }
            set { selectioncycledetailcreatedbyid = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailCreatedOn
        /// </summary>
        public DateTime SelectionCycleDetailCreatedOn
        {
            get { return selectioncycledetailcreatedon; }
            set { selectioncycledetailcreatedon = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailModifiedById
        /// </summary>
        public Int32 SelectionCycleDetailModifiedById
        {
            get { return selectioncycledetailmodifiedbyid; }
            set { selectioncycledetailmodifiedbyid = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailModifiedOn
        /// </summary>
        public DateTime SelectionCycleDetailModifiedOn
        {
            get { return selectioncycledetailmodifiedon; }
            set { selectioncycledetailmodifiedon = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailBaseClinetId
        /// </summary>
        public Int32 SelectionCycleDetailBaseClinetId
        {
            get { return selectioncycledetailbaseclinetid; }
            set { selectioncycledetailbaseclinetid = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailSortOrder
        /// </summary>
        public Int16 SelectionCycleDetailSortOrder
        {
            get { return selectioncycledetailsortorder; }
            set { selectioncycledetailsortorder = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailStatus
        /// </summary>
        public Byte SelectionCycleDetailStatus
        {
            get { return selectioncycledetailstatus; }
            set { selectioncycledetailstatus = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailVersion
        /// </summary>
        public Int16 SelectionCycleDetailVersion
        {
            get { return selectioncycledetailversion; }
            set { selectioncycledetailversion = value; }
        } 

        /// <summary>
        /// SelectionCycleDetailSourceType
        /// </summary>
        public Byte SelectionCycleDetailSourceType
        {
            get { return selectioncycledetailsourcetype; }
            set { selectioncycledetailsourcetype = value; }
        }
    }
}
