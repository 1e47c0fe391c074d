/*
 * Flattens one challan into a single mutable object: its number and dates, an assessment year
 * range, the OU and its company, the OU's default address with city and country, contact strings,
 * the company TAN, the tax amounts, an amount split into Crores through Units strings, the paying
 * instrument with its bank and branch, and reference and acknowledgement values. Each property
 * only reads or writes its private field, so no value is checked, formatted or derived from
 * another. Related records appear as an int id beside code and name strings, and nothing keeps the
 * id and the strings in agreement.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSChallanReportDTO
    {
        /// <summary>
        /// TdsChallanId is 0 on a new instance, which is indistinguishable from an id explicitly
        /// set to 0.
        /// </summary>
        private int tdschallanid;
        private string challannumber;
        private System.DateTime challandate;
        private string typeofdeductees;
        /// <summary>
        /// FromAssessmentYear and ToAssessmentYear are plain strings beside AssessmentYearId, so
        /// the range is never parsed or compared here and any ordering between them depends on
        /// whoever fills them.
        /// </summary>
        private int assessmentyearid;
        private string fromassessmentyear;
        private string toassessmentyear;
        /// <summary>
        /// The OU block and the company block after it each hold an id plus code, name and short
        /// name; changing an id does not refresh the strings, so all four should be set together.
        /// </summary>
        private int ouid;
        private string oucode;
        private string ouname;
        private string oushortname;
        private int companyid;
        private string companycode;
        private string companyname;
        private string companyshortname;
        /// <summary>
        /// OUDefaultAddressId sits before the five address lines, zip code, city and country; any
        /// line not set stays null rather than an empty string.
        /// </summary>
        private int oudefaultaddressid;
        private string addressline1;
        private string addressline2;
        private string addressline3;
        private string addressline4;
        private string addressline5;
        private string zipcode;
        private int cityid;
        private string citycode;
        private string cityname;
        private int countryid;
        private string countrycode;
        private string countryname;
        /// <summary>
        /// Phone, Mobile, Fax, Web and Mail are unvalidated strings, so any format, including an
        /// empty string, is accepted.
        /// </summary>
        private string phone;
        private string mobile;
        private string fax;
        private string web;
        private string mail;
        /// <summary>
        /// CompanyTan and TypeOfPaymentCode are stored exactly as given, with no length or pattern
        /// check.
        /// </summary>
        private string companytan;
        private string typeofpaymentcode;
        /// <summary>
        /// The tax parts, Total and fee are decimal, so sums among them are exact in base ten, for
        /// example 100.10m + 0.20m is exactly 100.30m, unlike the double DetailNumbers below.
        /// </summary>
        private decimal incometax;
        private decimal surcharge;
        private decimal educationcess;
        private decimal interest;
        private decimal penalty;
        /// <summary>
        /// Total is stored on its own and is not recalculated from the parts: if IncomeTax is
        /// raised from 1000 to 1200, Total keeps its old value until it is set again.
        /// </summary>
        private decimal total;
        /// <summary>
        /// Crores, Lacs, Thousands, Hundreds, Tens and Units are strings with no link to Total or
        /// to each other, so setting Total leaves them unchanged and each must be filled
        /// separately.
        /// </summary>
        private string crores;
        private string lacs;
        private string thousands;
        private string hundreds;
        private string tens;
        private string units;
        /// <summary>
        /// An unset InstrumentDate reads as DateTime.MinValue, which callers can compare against to
        /// detect that no date was stored.
        /// </summary>
        private string instrumentnumber;
        private System.DateTime instrumentdate;
        /// <summary>
        /// BankId and BankBranchId each come with code and name strings, and nothing here checks
        /// that the branch belongs to the bank.
        /// </summary>
        private int bankid;
        private string bankcode;
        private string bankname;
        private int bankbranchid;
        private string bankbranchcode;
        private string bankbranchname;
        /// <summary>
        /// ReferenceNumber and ReferenceDate are independent of ChallanNumber and ChallanDate, so
        /// either pair can be set without the other.
        /// </summary>
        private string referencenumber;
        private System.DateTime referencedate;
        /// <summary>
        /// FormType and PeriodType accept any string; no fixed set of values is enforced, and
        /// comparisons with == are case-sensitive, so stored spelling and case must match exactly.
        /// </summary>
        private string formtype;
        private string periodtype;
        /// <summary>
        /// ChallanDate, DateDeposit, DateofChallan and InstrumentDate are four separate DateTime
        /// values; none is copied into another, so they can differ even when meant to describe the
        /// same day.
        /// </summary>
        private System.DateTime datedeposit;
        /// <summary>
        /// DetailNumbers is a double, so reading it as a whole number needs an explicit cast, and
        /// (int)3.0 gives 3 while (int)2.9999 gives 2.
        /// </summary>
        private double detailnumbers;
        private System.DateTime dateofchallan;
        /// <summary>
        /// The FEE property for this field is declared last in the class; member order has no
        /// effect on access by name.
        /// </summary>
        private decimal fee;
        /// <summary>
        /// AcknowledgementNumber is a string, so leading zeros in it are kept as entered.
        /// </summary>
        private string acknowledgementnumber;

        public int TdsChallanId
        {
            get { return this.tdschallanid; }
            set { this.tdschallanid = value; }
        }

        public string ChallanNumber
        {
            get { return this.challannumber; }
            set { this.challannumber = value; }
        }

        public System.DateTime ChallanDate
        {
            get { return this.challandate; }
            set { this.challandate = value; }
        }

        public string TypeOfDeductees
        {
            get { return this.typeofdeductees; }
            set { this.typeofdeductees = value; }
        }

        public int AssessmentYearId
        {
            get { return this.assessmentyearid; }
            set { this.assessmentyearid = value; }
        }

        public string FromAssessmentYear
        {
            get { return this.fromassessmentyear; }
            set { this.fromassessmentyear = value; }
        }

        public string ToAssessmentYear
        {
            get { return this.toassessmentyear; }
            set { this.toassessmentyear = value; }
        }

        public int OUId
        {
            get { return this.ouid; }
            set { this.ouid = value; }
        }

        public string OUCode
        {
            get { return this.oucode; }
            set { this.oucode = value; }
        }

        public string OUName
        {
            get { return this.ouname; }
            set { this.ouname = value; }
        }

        public string OUShortName
        {
            get { return this.oushortname; }
            set { this.oushortname = value; }
        }

        public int CompanyId
        {
            get { return this.companyid; }
            set { this.companyid = value; }
        }

        public string CompanyCode
        {
            get { return this.companycode; }
            set { this.companycode = value; }
        }

        public string CompanyName
        {
            get { return this.companyname; }
            set { this.companyname = value; }
        }

        public string CompanyShortName
        {
            get { return this.companyshortname; }
            set { this.companyshortname = value; }
        }

        public int OUDefaultAddressId
        {
            get { return this.oudefaultaddressid; }
            set { this.oudefaultaddressid = value; }
        }

        public string AddressLine1
        {
            get { return this.addressline1; }
            set { this.addressline1 = value; }
        }

        public string AddressLine2
        {
            get { return this.addressline2; }
            set { this.addressline2 = value; }
        }

        public string AddressLine3
        {
            get { return this.addressline3; }
            set { this.addressline3 = value; }
        }

        public string AddressLine4
        {
            get { return this.addressline4; }
            set { this.addressline4 = value; }
        }

        public string AddressLine5
        {
            get { return this.addressline5; }
            set { this.addressline5 = value; }
        }

        public string ZipCode
        {
            get { return this.zipcode; }
            set { this.zipcode = value; }
        }

        public int CityId
        {
            get { return this.cityid; }
            set { this.cityid = value; }
        }

        public string CityCode
        {
            get { return this.citycode; }
            set { this.citycode = value; }
        }

        public string CityName
        {
            get { return this.cityname; }
            set { this.cityname = value; }
        }

        public int CountryId
        {
            get { return this.countryid; }
            set { this.countryid = value; }
        }

        public string CountryCode
        {
            get { return this.countrycode; }
            set { this.countrycode = value; }
        }

        public string CountryName
        {
            get { return this.countryname; }
            set { this.countryname = value; }
        }

        public string Phone
        {
            get { return this.phone; }
            set { this.phone = value; }
        }

        public string Mobile
        {
            get { return this.mobile; }
            set { this.mobile = value; }
        }

        public string Fax
        {
            get { return this.fax; }
            set { this.fax = value; }
        }

        public string Web
        {
            get { return this.web; }
            set { this.web = value; }
        }

        public string Mail
        {
            get { return this.mail; }
            set { this.mail = value; }
        }

        public string CompanyTan
        {
            get { return this.companytan; }
            set { this.companytan = value; }
        }

        public string TypeOfPaymentCode
        {
            get { return this.typeofpaymentcode; }
            set { this.typeofpaymentcode = value; }
        }

        public decimal IncomeTax
        {
            get { return this.incometax; }
            set { this.incometax = value; }
        }

        public decimal Surcharge
        {
            get { return this.surcharge; }
            set { this.surcharge = value; }
        }

        public decimal EducationCess
        {
            get { return this.educationcess; }
            set { this.educationcess = value; }
        }

        public decimal Interest
        {
            get { return this.interest; }
            set { this.interest = value; }
        }

        public decimal Penalty
        {
            get { return this.penalty; }
            set { this.penalty = value; }
        }

        public decimal Total
        {
            get { return this.total; }
            set { this.total = value; }
        }

        public string Crores
        {
            get { return this.crores; }
            set { this.crores = value; }
        }

        public string Lacs
        {
            get { return this.lacs; }
            set { this.lacs = value; }
        }

        public string Thousands
        {
            get { return this.thousands; }
            set { this.thousands = value; }
        }

        public string Hundreds
        {
            get { return this.hundreds; }
            set { this.hundreds = value; }
        }

        public string Tens
        {
            get { return this.tens; }
            set { this.tens = value; }
        }

        public string Units
        {
            get { return this.units; }
            set { this.units = value; }
        }

        public string InstrumentNumber
        {
            get { return this.instrumentnumber; }
            set { this.instrumentnumber = value; }
        }

        public System.DateTime InstrumentDate
        {
            get { return this.instrumentdate; }
            set { this.instrumentdate = value; }
        }

        public int BankId
        {
            get { return this.bankid; }
            set { this.bankid = value; }
        }

        public string BankCode
        {
            get { return this.bankcode; }
            set { this.bankcode = value; }
        }

        public string BankName
        {
            get { return this.bankname; }
            set { this.bankname = value; }
        }

        public int BankBranchId
        {
            get { return this.bankbranchid; }
            set { this.bankbranchid = value; }
        }

        public string BankBranchCode
        {
            get { return this.bankbranchcode; }
            set { this.bankbranchcode = value; }
        }

        public string BankBranchName
        {
            get { return this.bankbranchname; }
            set { this.bankbranchname = value; }
        }

        public string ReferenceNumber
        {
            get { return this.referencenumber; }
            set { this.referencenumber = value; }
        }

        public System.DateTime ReferenceDate
        {
            get { return this.referencedate; }
            set { this.referencedate = value; }
        }

        public string FormType
        {
            get { return this.formtype; }
            set { this.formtype = value; }
        }

        public string PeriodType
        {
            get { return this.periodtype; }
            set { this.periodtype = value; }
        }

        public System.DateTime DateDeposit
        {
            get { return this.datedeposit; }
            set { this.datedeposit = value; }
        }

        public double DetailNumbers
        {
            get { return this.detailnumbers; }
            set { this.detailnumbers = value; }
        }

        /// <summary>
        /// DateofChallan is spelled with a lower-case o, and code that looks properties up by
        /// string name must use that exact spelling.
        /// </summary>
        public System.DateTime DateofChallan
        {
            get { return this.dateofchallan; }
            set { this.dateofchallan = value; }
        }

        public string AcknowledgementNumber
        {
            get { return this.acknowledgementnumber; }
            set { this.acknowledgementnumber = value; }
        }

        public decimal FEE
        {
            get { return this.fee; }
            set { this.fee = value; }
        }
    }
}
