/*
 * Holds one settlement line tied to a Relieving: a long serial number, a byte operation code, two
 * Gcm references for the amount type and category, an amount, remarks and an int pay-process id.
 * Each value sits in a private field behind a virtual get/set property that stores whatever it is
 * given.
 */
using System;
using Evrenia.FrameworkDAL.Poco.Lov;
using Evrenia.FrameworkDAL.Poco.Gcm;

namespace Evrenia.PayrollDAL.Poco
{
    public class RelievingSettlement
    {
        #region Variables
        private int id;
        /// <summary>
        /// Declared long, unlike the short serial numbers of the other detail classes here, so it
        /// accepts values beyond 32767.
        /// </summary>
        private long slno;
        private Relieving relieving;
        private byte operationtype;
        private Gcm settlementamounttype;
        /// <summary>
        /// A double with no sign check, so a negative amount is stored as given; OperationType is a
        /// separate byte, and the class does not combine the two.
        /// </summary>
        private Double amount;
        private string remarks;
        private Gcm settlementcategory;
        private int payprocessid;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual long Slno
        {
            get { return slno; }
            set { slno = value; }
        }
        public virtual Relieving Relieving
        {
            get { return relieving; }
            set { relieving = value; }
        }
        public virtual byte OperationType
        {
            get { return operationtype; }
            set { operationtype = value; }
        }
        public virtual Gcm SettlementAmountType
        {
            get { return settlementamounttype; }
            set { settlementamounttype = value; }
        }
        public virtual Double Amount
        {
            get { return amount; }
            set { amount = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public virtual Gcm SettlementCategory
        {
            get { return settlementcategory; }
            set { settlementcategory = value; }
        }
        public virtual int PayprocessId
        {
            get { return payprocessid; }
            set { payprocessid = value; }
        }
        #endregion Properties
        #region Constructors
        #endregion Constructors
    }
}
