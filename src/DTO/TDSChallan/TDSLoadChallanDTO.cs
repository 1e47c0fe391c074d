/*
 * Holds one employee's tax amounts and deduction and payment dates as a mutable object whose
 * properties each read and write a private field without checks. Every amount is decimal, so
 * ITAmount, SCAmount, CessAmount, TDSAmount, TDSInterestAmount and TDSOtherAmount can be added or
 * compared without casts. TDSTotalDeductedAmount and AmountPaid are stored rather than computed,
 * so they keep whatever was last set even when the parts change.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSLoadChallanDTO
    {
        /// <summary>
        /// EmployeeId, EmployeeCode and EmployeeName are set independently, so a changed id leaves
        /// the old code and name in place.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private decimal itamount;
        private decimal scamount;
        private decimal cessamount;
        private decimal tdsamount;
        private decimal tdsinterestamount;
        private decimal tdsotheramount;
        private decimal tdstotaldeductedamount;
        /// <summary>
        /// DateOfDeduction and DateOfPayment are separate values with no order enforced between
        /// them, and either reads as DateTime.MinValue until set.
        /// </summary>
        private System.DateTime dateofdeduction;
        private System.DateTime dateofpayment;
        /// <summary>
        /// AmountPaid is not compared with TDSTotalDeductedAmount, so a difference between them is
        /// never detected or corrected here.
        /// </summary>
        private decimal amountpaid;

        public int EmployeeId
        {
            get { return this.employeeid; }
            set { this.employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return this.employeecode; }
            set { this.employeecode = value; }
        }

        public string EmployeeName
        {
            get { return this.employeename; }
            set { this.employeename = value; }
        }

        public decimal ITAmount
        {
            get { return this.itamount; }
            set { this.itamount = value; }
        }

        public decimal SCAmount
        {
            get { return this.scamount; }
            set { this.scamount = value; }
        }

        public decimal CessAmount
        {
            get { return this.cessamount; }
            set { this.cessamount = value; }
        }

        public decimal TDSAmount
        {
            get { return this.tdsamount; }
            set { this.tdsamount = value; }
        }

        public decimal TDSInterestAmount
        {
            get { return this.tdsinterestamount; }
            set { this.tdsinterestamount = value; }
        }

        public decimal TDSOtherAmount
        {
            get { return this.tdsotheramount; }
            set { this.tdsotheramount = value; }
        }

        public decimal TDSTotalDeductedAmount
        {
            get { return this.tdstotaldeductedamount; }
            set { this.tdstotaldeductedamount = value; }
        }

        public System.DateTime DateOfDeduction
        {
            get { return this.dateofdeduction; }
            set { this.dateofdeduction = value; }
        }

        public System.DateTime DateOfPayment
        {
            get { return this.dateofpayment; }
            set { this.dateofpayment = value; }
        }

        public decimal AmountPaid
        {
            get { return this.amountpaid; }
            set { this.amountpaid = value; }
        }
    }
}
