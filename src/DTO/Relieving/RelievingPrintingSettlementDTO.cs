/*
 * Holds one settlement line for a relieving printout and is the element type of
 * RelievingPrintingReportDTO.RelievingPrintingSettlementArray. It stores a RelievingId, a decimal
 * amount, particulars, category, remarks and an int operation type, all as plain properties.
 */
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.PayrollDAL.DTO;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
    public class RelievingPrintingSettlementDTO
    {
        private int  relievingid;
        private decimal  amount;
        private string  particulars;
        private string  category;
        private string  remarks;
        /// <summary>
        /// operationtype is an int here but a byte on RelievingSettlementDTO; copying from there
        /// widens implicitly, while copying back needs an explicit cast that can overflow.
        /// </summary>
        private int operationtype;
        #region OperationType
        public int OperationType
        {
            get { return operationtype; }
            set { operationtype = value; }
        }
        #endregion

        #region Amount
        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        #endregion

        #region Remarks
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        #endregion

        #region Category
        public string Category
        {
            get { return category; }
            set { category = value; }
        }
        #endregion

        #region Particulars
        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        #endregion

        #region RelievingId
        public int RelievingId
        {
            get { return relievingid; }
            set { relievingid = value; }
        }
        #endregion       

    }
}
