/*
 * Holds one deductee line of a TDS return, with tax amounts, payment, deduction and deposit dates,
 * a section, a certificate number and remarks. It carries TdsReturnId, TdsReturnChallanId and
 * TdsChallanId so it can be matched to the return and challan DTOs. Every property passes straight
 * through to its field. Nothing checks that IT, SC and CESS add up to Total, or that the dates are
 * in any order.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSReturnEmployeeDTO
    {
        private long tdsreturnemployeeid;
        /// <summary>
        /// An int here but a long on TDSReturnDTO, so assigning from that type needs an explicit
        /// cast, and a value above 2,147,483,647 will not fit.
        /// </summary>
        private int tdsreturnid;
        private long tdsreturnchallanid;
        /// <summary>
        /// A long here, while TDSReturnChallanDTO keeps its SlNo as an int.
        /// </summary>
        private long slno;
        private int runslno;
        private string deducteecode;
        private int employeeid;
        private string ecode;
        private string ename;
        private string epan;
        private string epanref;
        private decimal it;
        private decimal sc;
        private decimal cess;
        /// <summary>
        /// Total and TotalDeposited are separate stored values, and neither is computed from IT, SC
        /// and CESS; a caller who wants 500 + 20 + 0 = 520 must assign it.
        /// </summary>
        private decimal total;
        private decimal totaldeposited;
        private decimal amountpaid;
        /// <summary>
        /// Each of the three dates stays DateTime.MinValue when not assigned.
        /// </summary>
        private System.DateTime datepaycredit;
        private System.DateTime datededuct;
        private System.DateTime datedeposit;
        private decimal ratetaxdeducted;
        private string remarks1;
        private string remarks2;
        private string remarks3;
        private string section;
        private string certificatenumber;
        private int tdschallanid;

        public long TdsReturnEmployeeId { get { return tdsreturnemployeeid; } set { tdsreturnemployeeid = value; } }
        public int TdsReturnId { get { return tdsreturnid; } set { tdsreturnid = value; } }
        public long TdsReturnChallanId { get { return tdsreturnchallanid; } set { tdsreturnchallanid = value; } }
        public long SlNo { get { return slno; } set { slno = value; } }
        public int RunSlNo { get { return runslno; } set { runslno = value; } }
        public string DeducteeCode { get { return deducteecode; } set { deducteecode = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string ECode { get { return ecode; } set { ecode = value; } }
        public string EName { get { return ename; } set { ename = value; } }
        /// <summary>
        /// EPan and EPanRef are free strings; no length or format is checked when they are set.
        /// </summary>
        public string EPan { get { return epan; } set { epan = value; } }
        public string EPanRef { get { return epanref; } set { epanref = value; } }
        public decimal IT { get { return it; } set { it = value; } }
        public decimal SC { get { return sc; } set { sc = value; } }
        public decimal CESS { get { return cess; } set { cess = value; } }
        public decimal Total { get { return total; } set { total = value; } }
        public decimal TotalDeposited { get { return totaldeposited; } set { totaldeposited = value; } }
        public decimal AmountPaid { get { return amountpaid; } set { amountpaid = value; } }
        public System.DateTime DatePayCredit { get { return datepaycredit; } set { datepaycredit = value; } }
        public System.DateTime DateDeduct { get { return datededuct; } set { datededuct = value; } }
        public System.DateTime DateDeposit { get { return datedeposit; } set { datedeposit = value; } }
        public decimal RateTaxDeducted { get { return ratetaxdeducted; } set { ratetaxdeducted = value; } }
        public string Remarks1 { get { return remarks1; } set { remarks1 = value; } }
        public string Remarks2 { get { return remarks2; } set { remarks2 = value; } }
        public string Remarks3 { get { return remarks3; } set { remarks3 = value; } }
        public string Section { get { return section; } set { section = value; } }
        public string CertificateNumber { get { return certificatenumber; } set { certificatenumber = value; } }
        public int TdsChallanId { get { return tdschallanid; } set { tdschallanid = value; } }
        /// <summary>
        /// Leaves all fields at their defaults: numbers 0, strings null, and dates
        /// DateTime.MinValue.
        /// </summary>
        public TDSReturnEmployeeDTO()
        {
        }
    }

}//namespace
