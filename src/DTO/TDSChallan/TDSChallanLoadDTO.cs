/*
 * Holds one employee's row of party, branch, amounts and dates as a mutable set of properties,
 * each of which reads and writes its own private field with no checks, conversions or side
 * effects. No property is linked to any other, so TotalDeducted is only what a caller stores and
 * does not follow TDS, SC, Cess, Interest or Others. A new instance starts with zeros, null
 * strings and DateTime.MinValue dates, so a caller that needs other defaults must set each
 * property it reads.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSChallanLoadDTO
    {
        /// <summary>
        /// EmployeeId, PartyId and PartyBranchId each sit beside code and name strings that are set
        /// separately, so changing an id leaves the old code and name in place until they are
        /// overwritten too.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int partyid;
        private string partycode;
        private string partyname;
        private int partybranchid;
        private string partybranchcode;
        private string partybranchname;
        private System.DateTime crdate;
        /// <summary>
        /// CRAmount, TaxableAmount and TotalDeducted are double while TaxRate, TDS, SC and Cess are
        /// decimal; C# has no implicit conversion between the two, so mixed arithmetic needs an
        /// explicit cast, for example (decimal)TaxableAmount * TaxRate.
        /// </summary>
        private double cramount;
        private double taxableamount;
        private decimal taxrate;
        private decimal tds;
        private decimal sc;
        private decimal cess;
        /// <summary>
        /// Interest and Others are int, so a fractional amount must be converted before it is
        /// stored, and a cast truncates toward zero: (int)12.75 gives 12.
        /// </summary>
        private int interest;
        private int others;
        private double totaldeducted;
        /// <summary>
        /// DateOfDeduction and CRDate are independent; no order between them is enforced and either
        /// reads as DateTime.MinValue when never set.
        /// </summary>
        private System.DateTime dateofdeduction;
        private string certificate;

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

        public int PartyId
        {
            get { return this.partyid; }
            set { this.partyid = value; }
        }

        public string PartyCode
        {
            get { return this.partycode; }
            set { this.partycode = value; }
        }

        public string PartyName
        {
            get { return this.partyname; }
            set { this.partyname = value; }
        }

        public int PartyBranchId
        {
            get { return this.partybranchid; }
            set { this.partybranchid = value; }
        }

        public string PartyBranchCode
        {
            get { return this.partybranchcode; }
            set { this.partybranchcode = value; }
        }

        public string PartyBranchName
        {
            get { return this.partybranchname; }
            set { this.partybranchname = value; }
        }

        public System.DateTime CRDate
        {
            get { return this.crdate; }
            set { this.crdate = value; }
        }

        public double CRAmount
        {
            get { return this.cramount; }
            set { this.cramount = value; }
        }

        public double TaxableAmount
        {
            get { return this.taxableamount; }
            set { this.taxableamount = value; }
        }

        public decimal TaxRate
        {
            get { return this.taxrate; }
            set { this.taxrate = value; }
        }

        public decimal TDS
        {
            get { return this.tds; }
            set { this.tds = value; }
        }

        public decimal SC
        {
            get { return this.sc; }
            set { this.sc = value; }
        }

        public decimal Cess
        {
            get { return this.cess; }
            set { this.cess = value; }
        }

        public int Interest
        {
            get { return this.interest; }
            set { this.interest = value; }
        }

        public int Others
        {
            get { return this.others; }
            set { this.others = value; }
        }

        public double TotalDeducted
        {
            get { return this.totaldeducted; }
            set { this.totaldeducted = value; }
        }

        public System.DateTime DateOfDeduction
        {
            get { return this.dateofdeduction; }
            set { this.dateofdeduction = value; }
        }

        public string Certificate
        {
            get { return this.certificate; }
            set { this.certificate = value; }
        }
    }
}
