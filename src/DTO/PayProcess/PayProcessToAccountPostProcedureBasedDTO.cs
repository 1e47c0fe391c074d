/*
 * Holds one line of an account posting in a single-account layout: one account with separate debit
 * and credit amounts, header and detail narration, a merge flag, a cost centre and dimension ids.
 * PayProcessToAccountPostDTO instead pairs two accounts with one shared amount.
 */
using System;


namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessToAccountPostProcedureBasedDTO
    {
        #region Properties and Attributes
        private int slno;
        private string fieldcode;
        /// <summary>
        /// The field is headernarration but the property is HeadNarration; the property reads and
        /// writes that same field.
        /// </summary>
        private string headernarration;
        private string detailnarration;
        /// <summary>
        /// Debit and Credit are separate decimals, both 0 by default, and nothing stops both being
        /// nonzero on the same line.
        /// </summary>
        private decimal debit;
        private decimal credit;
        /// <summary>
        /// IsMerge is an int with no range check, defaulting to 0.
        /// </summary>
        private int ismerge;
        private int accountid;
        private string accountname;
        private int costcenterid;

        /// <summary>
        /// The dimension set id and L1Id to L5Id start at -1, so an unset one reads -1 rather than
        /// 0.
        /// </summary>
        private int bizdimensionvaluesetid = -1;
        private int l1id = -1;
        private int l2id = -1;
        private int l3id = -1;
        private int l4id = -1;
        private int l5id = -1;

        public int SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public string FieldCode
        {
            get { return fieldcode; }
            set { fieldcode = value; }
        }

        public string HeadNarration
        {
            get { return headernarration; }
            set { headernarration = value; }
        }

        public string DetailNarration
        {
            get { return detailnarration; }
            set { detailnarration = value; }
        }

        public decimal Debit
        {
            get { return debit; }
            set { debit = value; }
        }

        public decimal Credit
        {
            get { return credit; }
            set { credit = value; }
        }

        public int AccountId
        {
            get { return accountid; }
            set { accountid = value; }
        }

        public string AccountName
        {
            get { return accountname; }
            set { accountname = value; }
        }

        public int IsMerge
        {
            get { return ismerge; }
            set { ismerge = value; }
        }

        public Int32 CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }

        public Int32 BizDimensionValueSetId
        {
            get { return bizdimensionvaluesetid; }
            set { bizdimensionvaluesetid = value; }
        }

        public Int32 L1Id
        {
            get { return l1id; }
            set { l1id = value; }
        }

        public Int32 L2Id
        {
            get { return l2id; }
            set { l2id = value; }
        }

        public Int32 L3Id
        {
            get { return l3id; }
            set { l3id = value; }
        }

        public Int32 L4Id
        {
            get { return l4id; }
            set { l4id = value; }
        }

        public Int32 L5Id
        {
            get { return l5id; }
            set { l5id = value; }
        }
        #endregion
    }
}
