/*
 * Carries the header data of one accounting voucher for printing. This is its id, number and date,
 * plus an id and name for its business transaction class, subclass and type. Each property only
 * reads or writes a private field, so the object does no validation and keeps whatever the caller
 * sets.
 */
using System;

namespace PayrollDAL.DTO.PayProcess
{
    public class AccountPostDocumentPrintingDTO
    {

        private int voucherid;
        private string vouchernumber;
        /// <summary>
        /// A DateTime is a value type, so an unset instance reports DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime voucherdate;
        /// <summary>
        /// Class, subclass and type are each stored as a separate id and name that are set
        /// independently, so nothing here keeps a name in step with its id.
        /// </summary>
        private int biztransactionclassid;
        private string biztransactionclassname;
        private int biztransactionsubclassid;
        private string biztransactionsubclassname;
        private int biztransactiontypeid;
        private string biztransactiontypename;

        public int VoucherId
        {
            get { return voucherid; }
            set { voucherid = value; }
        }

        public string VoucherNumber
        {
            get { return vouchernumber; }
            set { vouchernumber = value; }
        }

        public DateTime VoucherDate
        {
            get { return voucherdate; }
            set { voucherdate = value; }
        }

        public int BiztransactionClassId
        {
            get { return biztransactionclassid; }
            set { biztransactionclassid = value; }
        }

        public string BiztransactionClassName
        {
            get { return biztransactionclassname; }
            set { biztransactionclassname = value; }
        }

        public int BiztransactionSubClassId
        {
            get { return biztransactionsubclassid; }
            set { biztransactionsubclassid = value; }
        }

        public string BiztransactionSubClassName
        {
            get { return biztransactionsubclassname; }
            set { biztransactionsubclassname = value; }
        }

        public int BiztransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }

        public string BiztransactionTypeName
        {
            get { return biztransactiontypename; }
            set { biztransactiontypename = value; }
        }


        public AccountPostDocumentPrintingDTO()
        {

        }

    }
}
