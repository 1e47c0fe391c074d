/*
 * Holds one sub-entry of a TDS section and is the element type of
 * TDSSectionDTO.TDSSectionDetailArray. Particulars start as an empty string and PayTaxTypeDetailId
 * starts at -1, matching the start value of TDSSectionDTO.PayTaxTypeId; the other fields keep
 * language defaults.
 */
namespace Evrenia.PayrollDAL.DTO.TDSSection
{
    public class TDSSectionDetailDTO
    {
        private int tdssectiondetailid ;
        public int TDSSectionDetailId
        {
            get { return tdssectiondetailid; }
            set { tdssectiondetailid = value; }
        }
        /// <summary>
        /// Adding this entry to a section's list does not set this id; the caller must copy the
        /// parent's TDSSectionId into it.
        /// </summary>
        private int tdssectionid ;
        public int TDSSectionId
        {
            get { return tdssectionid; }
            set { tdssectionid = value; }
        }
        private string tdssectiondetailsectiondetail ;
        public string TDSSectionDetailSectionDetail
        {
            get { return tdssectiondetailsectiondetail; }
            set { tdssectiondetailsectiondetail = value; }
        }
        private string tdssectiondetailremarks ;
        public string TDSSectionDetailRemarks
        {
            get { return tdssectiondetailremarks; }
            set { tdssectiondetailremarks = value; }
        }
        /// <summary>
        /// A double limit with no range check.
        /// </summary>
        private double tdssectiondetaildetailmaxlimit ;
        public double TDSSectionDetailDetailMaxLimit
        {
            get { return tdssectiondetaildetailmaxlimit; }
            set { tdssectiondetaildetailmaxlimit = value; }
        }
        private string tdssectiondetailparticulars = "";
        public string TDSSectionDetailParticulars
        {
            get { return tdssectiondetailparticulars; }
            set { tdssectiondetailparticulars = value; }
        }
        /// <summary>
        /// Starts at -1, so a new entry whose detail id was never assigned reads -1 rather than 0.
        /// </summary>
        private int paytaxtypedetailid = -1;
        public int PayTaxTypeDetailId
        {
            get { return paytaxtypedetailid; }
            set { paytaxtypedetailid = value; }
        }
    }
}
