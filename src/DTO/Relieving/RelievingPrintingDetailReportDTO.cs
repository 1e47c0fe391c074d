/*
 * Holds one printable particulars line of a relieving: its RelievingId, a text label, a Type
 * string and decimal ToPay and ToCollect amounts, each a plain stored property.
 * RelievingPrintingReportDTO keeps a list of these in RelievingDetailReportArray.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.PayrollDAL.DTO;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
    public class RelievingPrintingDetailReportDTO
    {
        private int  relievingid;
        private string  particulars;
        private string  type;
        /// <summary>
        /// ToPay and ToCollect are independent decimals; nothing nets one against the other or
        /// prevents both from being non-zero.
        /// </summary>
        private decimal  topay;
        private decimal  tocollect;
        #region RelievingId
        public int RelievingId
        {
            get { return relievingid; }
            set { relievingid = value; }
        }
        #endregion

        #region Particulars
        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        #endregion

        #region Type
       
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        #endregion

        #region ToCollect
        public decimal ToCollect
        {
            get { return tocollect; }
            set { tocollect = value; }
        }
        #endregion

        #region ToPay
        public decimal ToPay
        {
            get { return topay; }
            set { topay = value; }
        }
        #endregion
    }
}
