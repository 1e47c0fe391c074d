/*
 * Holds one detail line of a visitor pass: its own id, the parent pass id, a serial number,
 * particulars, remarks, a location and two byte-coded type fields. Each is exposed through a plain
 * get/set property with no checks.
 */
namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    public class VisitorPassDetailDTO
    {
        #region Private Variables

        private int visitorpassdetailid;
        /// <summary>
        /// Starts at -1, so a line not yet linked to a pass reports -1, while
        /// VisitorPassDTO.VisitorPassId starts at 0. The two differ until both are assigned.
        /// </summary>
        private int visitorpassid=-1;
        /// <summary>
        /// Detail type and applicable type are bytes (0 to 255); this class gives no meaning to
        /// individual values.
        /// </summary>
        private byte visitorpassdetaildetailtype;
        /// <summary>
        /// Serial number as a short, so -32768 to 32767; this class does not enforce ordering or
        /// uniqueness across lines.
        /// </summary>
        private short visitorpassdetailslno;
        private string visitorpassdetailparticulars;
        private string visitorpassdetailremarks;
        private byte visitorpassdetailapplicabletype;
        private string visitorpassdetaillocation;

        #endregion
        #region Public Variables

        public int VisitorPassDetailId
        {
            get { return visitorpassdetailid; }
            set { visitorpassdetailid = value; }
        }

        public int VisitorPassId
        {
            get { return visitorpassid; }
            set { visitorpassid = value; }
        }

        public byte VisitorPassDetailDetailType
        {
            get { return visitorpassdetaildetailtype; }
            set { visitorpassdetaildetailtype = value; }
        }

        public string VisitorPassDetailParticulars
        {
            get { return visitorpassdetailparticulars; }
            set { visitorpassdetailparticulars = value; }
        }

        public string VisitorPassDetailRemarks
        {
            get { return visitorpassdetailremarks; }
            set { visitorpassdetailremarks = value; }
        }

        public short VisitorPassDetailSlNo
        {
            get { return visitorpassdetailslno; }
            set { visitorpassdetailslno = value; }
        }

        public byte VisitorPassDetailApplicableType
        {
            get { return visitorpassdetailapplicabletype; }
            set { visitorpassdetailapplicabletype = value; }
        }

        public string VisitorPassDetailLocation
        {
            get { return visitorpassdetaillocation; }
            set { visitorpassdetaillocation = value; }
        }

        #endregion
    }
}
