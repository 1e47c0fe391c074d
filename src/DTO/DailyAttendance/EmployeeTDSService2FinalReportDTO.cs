/*
 * Holds one employee's per-period salary components, paid amounts and per-month amounts as plain
 * get/set wrappers over private fields, with no calculation anywhere. Most property names are
 * upper case, but FromDate, MonthYear and PeriodType are Pascal case, so code binding by name must
 * match each spelling exactly. MonthYear is a string beside the DateTime FromDate, and the class
 * does not keep the two in agreement.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeTDSService2FinalReportDTO
    {
        private string employeecode;
        public string EMPLOYEECODE { get { return employeecode; } set { employeecode = value; } }

        private int employeeid;
        public int EMPLOYEEID { get { return employeeid; } set { employeeid = value; } }

        private string employeename;
        public string EMPLOYEENAME { get { return employeename; } set { employeename = value; } }

        private string payperiodname;
        public string PAYPERIODNAME { get { return payperiodname; } set { payperiodname = value; } }

        private DateTime fromdate;
        public DateTime FromDate { get { return fromdate; } set { fromdate = value; } }

        private string monthyear;
        public string MonthYear { get { return monthyear; } set { monthyear = value; } }

        /// <summary>
        /// PeriodType is a bare int with no enum or range check; any value the filler assigns is
        /// kept.
        /// </summary>
        private int periodtype;
        public int PeriodType { get { return periodtype; } set { periodtype = value; } }

        private decimal gross;
        public decimal GROSS { get { return gross; } set { gross = value; } }

        /// <summary>
        /// The paid totals and per-month amounts are separate decimals; none is derived from
        /// another here.
        /// </summary>
        private decimal totalsalarytdspaid;
        public decimal TOTALSALARYTDSPAID { get { return totalsalarytdspaid; } set { totalsalarytdspaid = value; } }

        private decimal tdspermonth;
        public decimal TDSPERMONTH { get { return tdspermonth; } set { tdspermonth = value; } }

        private decimal basic;
        public decimal BASIC { get { return basic; } set { basic = value; } }

        private decimal da;
        public decimal DA { get { return da; } set { da = value; } }

        private decimal hra;
        public decimal HRA { get { return hra; } set { hra = value; } }

        private decimal lta;
        public decimal LTA { get { return lta; } set { lta = value; } }

        private decimal tds;
        public decimal TDS { get { return tds; } set { tds = value; } }

        private decimal edu;
        public decimal EDU { get { return edu; } set { edu = value; } }

        private decimal hostel;
        public decimal HOSTEL { get { return hostel; } set { hostel = value; } }

        private decimal ptax;
        public decimal PTAX { get { return ptax; } set { ptax = value; } }

        /// <summary>
        /// Employer and employee shares are held as two separate decimals with no link between
        /// them.
        /// </summary>
        private decimal pfemployer;
        public decimal PFEMPLOYER { get { return pfemployer; } set { pfemployer = value; } }

        private decimal pfemployee;
        public decimal PFEMPLOYEE { get { return pfemployee; } set { pfemployee = value; } }

        private decimal otherallowance;
        public decimal OTHERALLOWANCE { get { return otherallowance; } set { otherallowance = value; } }

        private decimal entertainment;
        public decimal ENTERTAINMENT { get { return entertainment; } set { entertainment = value; } }

        private decimal uniallowance;
        public decimal UNIALLOWANCE { get { return uniallowance; } set { uniallowance = value; } }

        /// <summary>
        /// REMAINMONTH is decimal, not int, so fractional values are kept; the per-month fields
        /// that follow are not computed from it.
        /// </summary>
        private decimal remainmonth;
        public decimal REMAINMONTH { get { return remainmonth; } set { remainmonth = value; } }

        private decimal itpermonth;
        public decimal ITPERMONTH { get { return itpermonth; } set { itpermonth = value; } }

        /// <summary>
        /// ITPERMONTH, SCPERMONTH and CESSPERMONTH are stored independently and are not summed into
        /// TDSPERMONTH by this class.
        /// </summary>
        private decimal scpermonth;
        public decimal SCPERMONTH { get { return scpermonth; } set { scpermonth = value; } }

        private decimal cesspermonth;
        public decimal CESSPERMONTH { get { return cesspermonth; } set { cesspermonth = value; } }

        /// <summary>
        /// The paid fields likewise sit apart from TOTALSALARYTDSPAID; no property adds ITPAID,
        /// SCPAID and CESSPAID together.
        /// </summary>
        private decimal itpaid;
        public decimal ITPAID { get { return itpaid; } set { itpaid = value; } }

        private decimal scpaid;
        public decimal SCPAID { get { return scpaid; } set { scpaid = value; } }

        private decimal cesspaid;
        public decimal CESSPAID { get { return cesspaid; } set { cesspaid = value; } }
    }
}
