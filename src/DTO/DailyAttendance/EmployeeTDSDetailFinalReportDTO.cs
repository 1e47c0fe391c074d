/*
 * Holds one employee's salary, exemption and income figures for a pay period as plain get/set
 * wrappers over private fields. Property names are all upper case; since C# names are
 * case-sensitive, code that matches them by name has to use this exact casing. No figure is
 * computed here, so totals such as TOTALSALARY or BALANCEAFTEREXEMPT are stored as assigned, not
 * derived from their parts.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeTDSDetailFinalReportDTO
    {
        private string employeecode;
        public string EMPLOYEECODE { get { return employeecode; } set { employeecode = value; } }

        private int employeeid;
        public int EMPLOYEEID { get { return employeeid; } set { employeeid = value; } }

        private string employeename;
        public string EMPLOYEENAME { get { return employeename; } set { employeename = value; } }

        private string payperiodname;
        public string PAYPERIODNAME { get { return payperiodname; } set { payperiodname = value; } }

        /// <summary>
        /// FROMDATE is a non-nullable DateTime, so an unset value reads as DateTime.MinValue;
        /// PAYPERIODNAME is a separate string and is not derived from it.
        /// </summary>
        private DateTime fromdate;
        public DateTime FROMDATE { get { return fromdate; } set { fromdate = value; } }

        private decimal gross;
        public decimal GROSS { get { return gross; } set { gross = value; } }

        private decimal perquisites;
        public decimal PERQUISITES { get { return perquisites; } set { perquisites = value; } }

        private decimal profits;
        public decimal PROFITS { get { return profits; } set { profits = value; } }

        private decimal otherexemption;
        public decimal OTHEREXEMPTION { get { return otherexemption; } set { otherexemption = value; } }

        /// <summary>
        /// The individual exemption fields below are separate decimals; nothing in the class
        /// requires them to add up to TOTEXEMPTEDALLOWANCES.
        /// </summary>
        private decimal hraexemption;
        public decimal HRAEXEMPTION { get { return hraexemption; } set { hraexemption = value; } }

        private decimal ceduexemption;
        public decimal CEDUEXEMPTION { get { return ceduexemption; } set { ceduexemption = value; } }

        private decimal ltaexemption;
        public decimal LTAEXEMPTION { get { return ltaexemption; } set { ltaexemption = value; } }

        private decimal uniformexemption;
        public decimal UNIFORMEXEMPTION { get { return uniformexemption; } set { uniformexemption = value; } }

        private decimal totexemptedallowances;
        public decimal TOTEXEMPTEDALLOWANCES { get { return totexemptedallowances; } set { totexemptedallowances = value; } }

        private decimal totalsalary;
        public decimal TOTALSALARY { get { return totalsalary; } set { totalsalary = value; } }

        /// <summary>
        /// BALANCEAFTEREXEMPT is not computed from TOTALSALARY minus the exemptions; whatever is
        /// assigned is returned unchanged, so the caller must set it consistently.
        /// </summary>
        private decimal balanceafterexempt;
        public decimal BALANCEAFTEREXEMPT { get { return balanceafterexempt; } set { balanceafterexempt = value; } }

        // total deductions
        private decimal totalsalarydedn;
        public decimal TOTALSALARYDEDN { get { return totalsalarydedn; } set { totalsalarydedn = value; } }

        private decimal totalsalaryincome;
        public decimal TOTALSALARYINCOME { get { return totalsalaryincome; } set { totalsalaryincome = value; } }

        private decimal benefits;
        public decimal BENEFITS { get { return benefits; } set { benefits = value; } }

        
    }
}
