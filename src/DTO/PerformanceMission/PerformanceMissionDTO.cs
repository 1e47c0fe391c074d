/*
 * Holds one performance mission record: its id, code, name and remarks, a vision id, an active
 * flag, a sort order, and status, version and created/modified audit values. Every member is a
 * private field behind a get/set property with no checks, so any int, byte, short or DateTime is
 * stored exactly as given.
 */
using System;
namespace Evrenia.PayrollDAL.DTO.PerformanceMission
{
    #region ASPX.CS HELPER DTO

    public class PerformanceMissionDTO
    {

        #region Private fields
       
        private int performancemissionid;
        private string performancemissioncode;
        private string performancemissionname;
        /// <summary>
        /// Refers to a vision by id only, with no vision object held; it reads 0 until set.
        /// </summary>
        private int visionid;
        /// <summary>
        /// A byte rather than a bool, so values other than 0 and 1 are stored unchanged and readers
        /// decide how to treat them.
        /// </summary>
        private byte performancemissionisactive;
        private string performancemissionremarks;
        private short performancemissionsortorder;
        private byte performancemissionstatus;
        private short performancemissionversion;
        private int performancemissioncreatedbyid;
        /// <summary>
        /// The DateTime audit fields read as DateTime.MinValue until assigned.
        /// </summary>
        private DateTime performancemissioncreatedon;
        /// <summary>
        /// Backing field of PerformanceMissionModifiedById; search by this field name when tracing
        /// where that value is stored.
        /// </summary>
        private int performancemissionpmodifiedbyid;
        private DateTime performancemissionmodifiedon;

        #endregion

        #region Public Properties

        public int PerformanceMissionId
        {
            get { return performancemissionid; }
            set { performancemissionid = value; }
        }

        public string PerformanceMissionCode
        {
            get { return performancemissioncode; }
            set { performancemissioncode = value; }
        }

        public string PerformanceMissionName
        {
            get { return performancemissionname; }
            set { performancemissionname = value; }
        }

        public int VisionId
        {
            get { return visionid; }
            set { visionid = value; }
        }

        public byte PerformanceMissionIsActive
        {
            get { return performancemissionisactive; }
            set { performancemissionisactive = value; }
        }

        public string PerformanceMissionRemarks
        {
            get { return performancemissionremarks; }
            set { performancemissionremarks = value; }
        }

        public short PerformanceMissionSortOrder
        {
            get { return performancemissionsortorder; }
            set { performancemissionsortorder = value; }
        }

        public byte PerformanceMissionStatus
        {
            get { return performancemissionstatus; }
            set { performancemissionstatus = value; }
        }

        public short PerformanceMissionVersion
        {
            get { return performancemissionversion; }
            set { performancemissionversion = value; }
        }

        public int PerformanceMissionCreatedById
        {
            get { return performancemissioncreatedbyid; }
            set { performancemissioncreatedbyid = value; }
        }

        public DateTime PerformanceMissionCreatedOn
        {
            get { return performancemissioncreatedon; }
            set { performancemissioncreatedon = value; }
        }

        public int PerformanceMissionModifiedById
        {
            get { return performancemissionpmodifiedbyid; }
            set { performancemissionpmodifiedbyid = value; }
        }

        public DateTime PerformanceMissionModifiedOn
        {
            get { return performancemissionmodifiedon; }
            set { performancemissionmodifiedon = value; }
        }

        #endregion
    }

    #endregion

}
