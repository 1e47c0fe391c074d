/*
 * Holds one challan row of a TDS return as a mutable record: each property reads or writes its own
 * private field, with no validation, conversion or computation. TdsReturnId, TdsReturnBatchId and
 * TdsChallanId repeat ids that TDSReturnDTO and TDSReturnBatchDTO also carry. TdsReturnChallanId
 * is repeated on the employee and salary detail DTOs, so rows of those types can be matched to
 * this one on equal values. Nothing in the class checks that those ids exist or agree with each
 * other.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSReturnChallanDTO
    {
        private long tdsreturnchallanid;
        private long tdsreturnid;
        private long tdsreturnbatchid;
        private int slno;
        private int runslno;
        private int countofdeductee;
        /// <summary>
        /// Flag kept as an int; the setter accepts any int, so nothing here limits it to 0 or 1,
        /// and the same holds for IsBookOrCash.
        /// </summary>
        private int isnillchallan;
        private string challanserialnumber;
        private int lastchallannumber;
        private int ddoserialnumber;
        private string bankbranchcCode;
        /// <summary>
        /// Stays DateTime.MinValue when never set, because the constructor assigns nothing; a
        /// caller looking for a missing date has to test for that value, not for null.
        /// </summary>
        private System.DateTime dateofbankchallan;
        private decimal itamount;
        private decimal scamount;
        private decimal cessamount;
        private decimal interestamount;
        private decimal otheramount;
        /// <summary>
        /// TotalAmount is stored exactly as given and is not derived from ITAmount, SCAmount,
        /// CessAmount, InterestAmount, OtherAmount or FeeAmount. If a sum of the parts is wanted,
        /// for example 1000 + 100 + 40 = 1140, the caller computes it and assigns it.
        /// </summary>
        private decimal totalamount;
        /// <summary>
        /// The Annexure amounts form a second, independent set of figures; no property links them
        /// to the amounts above or to each other, including AnnexureTotal.
        /// </summary>
        private decimal annexuredeposit;
        private decimal annexureit;
        private decimal annexuresc;
        private decimal annexurecess;
        private decimal annexuretotal;
        private decimal annexureinterest;
        private decimal annexureothers;
        private int isbookorcash;
        private decimal feeamount;
        /// <summary>
        /// Held as a short, so values outside -32,768 to 32,767 cannot be assigned without an
        /// explicit cast.
        /// </summary>
        private short minorchallanhead;
        private int tdschallanid;

        public long TdsReturnChallanId { get { return tdsreturnchallanid; } set { tdsreturnchallanid = value; } }
        public long TdsReturnId { get { return tdsreturnid; } set { tdsreturnid = value; } }
        public long TdsReturnBatchId { get { return tdsreturnbatchid; } set { tdsreturnbatchid = value; } }
        public int SlNo { get { return slno; } set { slno = value; } }
        public int RunSlNo { get { return runslno; } set { runslno = value; } }
        public int CountOfDeductee { get { return countofdeductee; } set { countofdeductee = value; } }
        public int IsNillChallan { get { return isnillchallan; } set { isnillchallan = value; } }
        public string ChallanSerialNumber { get { return challanserialnumber; } set { challanserialnumber = value; } }
        public int LastChallanNumber { get { return lastchallannumber; } set { lastchallannumber = value; } }
        public int DDOSerialNumber { get { return ddoserialnumber; } set { ddoserialnumber = value; } }
        public string BankBranchCode { get { return bankbranchcCode; } set { bankbranchcCode = value; } }
        public System.DateTime DateOfBankChallan { get { return dateofbankchallan; } set { dateofbankchallan = value; } }
        public decimal ITAmount { get { return itamount; } set { itamount = value; } }
        public decimal SCAmount { get { return scamount; } set { scamount = value; } }
        public decimal CessAmount { get { return cessamount; } set { cessamount = value; } }
        public decimal InterestAmount { get { return interestamount; } set { interestamount = value; } }
        public decimal OtherAmount { get { return otheramount; } set { otheramount = value; } }
        public decimal TotalAmount { get { return totalamount; } set { totalamount = value; } }
        public decimal AnnexureDeposit { get { return annexuredeposit; } set { annexuredeposit = value; } }
        public decimal AnnexureIt { get { return annexureit; } set { annexureit = value; } }
        public decimal AnnexureSc { get { return annexuresc; } set { annexuresc = value; } }
        public decimal AnnexureCess { get { return annexurecess; } set { annexurecess = value; } }
        public decimal AnnexureTotal { get { return annexuretotal; } set { annexuretotal = value; } }
        public decimal AnnexureInterest { get { return annexureinterest; } set { annexureinterest = value; } }
        public decimal AnnexureOthers { get { return annexureothers; } set { annexureothers = value; } }
        public int IsBookOrCash { get { return isbookorcash; } set { isbookorcash = value; } }
        public decimal FeeAmount { get { return feeamount; } set { feeamount = value; } }
        public short MinorChallanHead { get { return minorchallanhead; } set { minorchallanhead = value; } }
        public int TdsChallanId { get { return tdschallanid; } set { tdschallanid = value; } }
        /// <summary>
        /// Leaves every field at its default: ids, counts and amounts 0, strings null, and the date
        /// DateTime.MinValue.
        /// </summary>
        public TDSReturnChallanDTO()
        {
        }
    }//class
}//namespace
