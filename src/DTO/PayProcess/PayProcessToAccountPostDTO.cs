/*
 * Describes one voucher line for moving payroll amounts to accounts: a debit and a credit account
 * sharing a single amount and narration, merge and cost-centre values for each side, the employee,
 * period code and field it came from, and dimension ids. Nothing here checks that the two accounts
 * differ or that the amount is positive.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessToAccountPostDTO
    {
        private int slno;
        private int debitaccountid;
        private int creditaccountid;
        /// <summary>
        /// One VoucherAmount serves both DebitAccountId and CreditAccountId, so a row holding 1500
        /// gives that one figure to both sides; the class keeps no separate debit and credit
        /// amounts.
        /// </summary>
        private decimal voucheramount;
        private string vouchernarration;
        /// <summary>
        /// DebitMerge, CreditMerge, DebitCC and CreditCC are plain ints defaulting to 0, with no
        /// check on their values.
        /// </summary>
        private int debitmerge;
        private int creditmerge;
        /// <summary>
        /// PayPeriodCode is a string, not an int period id like the one PayProcessPostDTO uses.
        /// </summary>
        private string payperiodcode;
        private int employeeid;
        private int costcenterid;
        private string fieldname;
        private int debitcc;
        private int creditcc;
        /// <summary>
        /// The dimension set id and L1Id to L5Id start at -1 rather than 0, so an unset one reads
        /// -1, while the other ints here start at 0.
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

        public int DebitAccountId
        {
            get { return debitaccountid; }
            set { debitaccountid = value; }
        }

        public int CreditAccountId
        {
            get { return creditaccountid; }
            set { creditaccountid = value; }
        }

        public decimal VoucherAmount
        {
            get { return voucheramount; }
            set { voucheramount = value; }
        }

        public string VoucherNarration
        {
            get { return vouchernarration; }
            set { vouchernarration = value; }
        }

        public int DebitMerge
        {
            get { return debitmerge; }
            set { debitmerge = value; }
        }
        public int CreditMerge
        {
            get { return creditmerge; }
            set { creditmerge = value; }
        }

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public int CostCenterId
        {
            get { return costcenterid; }
            set { costcenterid = value; }
        }

        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        public int DebitCC
        {
            get { return debitcc; }
            set { debitcc = value; }
        }

        public int CreditCC
        {
            get { return creditcc; }
            set { creditcc = value; }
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
    }
}
