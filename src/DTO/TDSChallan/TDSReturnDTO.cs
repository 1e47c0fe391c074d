/*
 * Holds the header of a TDS return: file type, date and sequence, batch count, TAN and PAN, an
 * OUId and PeriodId, version, status and audit stamps. Each value sits in a plain field behind a
 * get/set property, with no checks. TdsReturnId is a long here, while TDSReturnEmployeeDTO,
 * TDSSalaryDetailDTO and TDSReturnBatchDTO hold it as an int, so copying it onto those types needs
 * an explicit cast.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSReturnDTO
    {
        private long tdsreturnid;
        private string filetype;
        private System.DateTime filedate;
        private long filesequence;
        private int totalbatches;
        private string tan;
        private string pan;
        private int ouid;
        private int periodid;
        private int version;
        private int status;
        private int createdid;
        private System.DateTime createdon;
        private int modifiedid;
        private System.DateTime modifiedon;
        private int tdschallanid;

        public long TdsReturnId { get { return tdsreturnid; } set { tdsreturnid = value; } }
        public string FileType { get { return filetype; } set { filetype = value; } }
        public System.DateTime FileDate { get { return filedate; } set { filedate = value; } }
        public long FileSequence { get { return filesequence; } set { filesequence = value; } }
        /// <summary>
        /// TotalBatches is a stored count only; nothing compares it with the batch objects that
        /// carry this TdsReturnId.
        /// </summary>
        public int TotalBatches { get { return totalbatches; } set { totalbatches = value; } }
        public string TAN { get { return tan; } set { tan = value; } }
        public string PAN { get { return pan; } set { pan = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public int PeriodId { get { return periodid; } set { periodid = value; } }
        public int Version { get { return version; } set { version = value; } }
        /// <summary>
        /// Status and Version are plain ints; this class enforces no allowed values or transitions.
        /// </summary>
        public int Status { get { return status; } set { status = value; } }
        /// <summary>
        /// The audit fields are never filled automatically; CreatedOn and ModifiedOn stay
        /// DateTime.MinValue until they are assigned.
        /// </summary>
        public int CreatedById { get { return createdid; } set { createdid = value; } }
        public System.DateTime CreatedOn { get { return createdon; } set { createdon = value; } }
        public int ModifiedById { get { return modifiedid; } set { modifiedid = value; } }
        public System.DateTime ModifiedOn { get { return modifiedon; } set { modifiedon = value; } }
        public int TdsChallanId { get { return tdschallanid; } set { tdschallanid = value; } }
        public TDSReturnDTO()
        {
        }
    }//class
}//namespace
