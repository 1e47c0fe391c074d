/*
 * Holds one row of a crew salary reconciliation report as plain data. It carries identifiers for
 * the organisation unit, party, party branch and pay group, plus a pay period code. For counts,
 * days, earnings, deductions, net salary, additions and pre-addition earnings it keeps a previous
 * value, a current value and a difference. Every property reads and writes its own private field,
 * with no checks and no links between fields. Unset members keep their defaults: 0 for numbers and
 * null for strings.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Derives from ReportPaginationDTO, but none of the members declared here reads or overrides
    /// anything from that base.
    /// </summary>
    public class CrewSalaryReconcillationReportDTO : ReportPaginationDTO
    {
        int ouid;
        string oucode;
        string ouname;
        int partyid;
        string partycode;
        string partyname;
        int partybranchid;
        string partybranchcode;
        string partybranchname;
        string paygroupname;
        /// <summary>
        /// The serial number is a long here, whereas EmployeeBankUploadingReportDTO keeps SlNo as a
        /// string, so the two cannot be swapped without conversion.
        /// </summary>
        long slno;
        string payperiodcode;
        /// <summary>
        /// Counts are whole ints, while the matching days and money figures are decimals that keep
        /// fractions such as 1.5 exactly, with no rounding in the setters.
        /// </summary>
        int previous;
        int number;
        int diffnumber;
        decimal previousdays;
        decimal totaldays;
        decimal diffdays;
        decimal previousearnings;
        decimal totalearnings;
        decimal diffearnings;
        decimal previousdeductions;
        decimal totaldeduction;
        decimal diffdeductions;
        decimal previousnetsalary;
        decimal totalnetsalary;
        decimal diffnetsalary;
        decimal previousadditions;
        decimal totaladditions;
        decimal previouspreadditionearnings;
        decimal preadditionearnings;
        decimal diffpreadditionearnings;
        decimal differenceadditions;
        string countryname;
        public string CountryName { get { return countryname; } set { countryname = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public string OUName { get { return ouname; } set { ouname = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
        public string PartyCode { get { return partycode; } set { partycode = value; } }
        public string PartyName { get { return partyname; } set { partyname = value; } }
        public int PartyId { get { return partyid; } set { partyid = value; } }
        public string PartyBranchCode { get { return partybranchcode; } set { partybranchcode = value; } }
        public string PartyBranchName { get { return partybranchname; } set { partybranchname = value; } }
        public int PartyBranchId { get { return partybranchid; } set { partybranchid = value; } }
        public string PayGroupName { get { return paygroupname; } set { paygroupname = value; } }
        public long SlNo { get { return slno; } set { slno = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public int Previous { get { return previous; } set { previous = value; } }
        public int Number { get { return number; } set { number = value; } }
        /// <summary>
        /// No difference property is computed. For example, setting Previous to 10 and Number to 12
        /// leaves DiffNumber at 0 until it is assigned 2, and the same holds for DiffDays,
        /// DiffEarnings and the rest.
        /// </summary>
        public int DiffNumber { get { return diffnumber; } set { diffnumber = value; } }
        public decimal PreviousDays { get { return previousdays; } set { previousdays = value; } }
        public decimal TotalDays { get { return totaldays; } set { totaldays = value; } }
        public decimal DiffDays { get { return diffdays; } set { diffdays = value; } }
        public decimal PreviousEarnings { get { return previousearnings; } set { previousearnings = value; } }

        public decimal TotalEarnings { get { return totalearnings; } set { totalearnings = value; } }
        public decimal DiffEarnings { get { return diffearnings; } set { diffearnings = value; } }

        public decimal PreviousDeductions { get { return previousdeductions; } set { previousdeductions = value; } }

        /// <summary>
        /// Spellings vary between sibling properties, such as TotalDeduction beside DiffDeductions
        /// and PreviousNetsalary beside TotalNetSalary, so code that names them must use each exact
        /// spelling.
        /// </summary>
        public decimal TotalDeduction { get { return totaldeduction; } set { totaldeduction = value; } }
        public decimal DiffDeductions { get { return diffdeductions; } set { diffdeductions = value; } }

        public decimal PreviousNetsalary { get { return previousnetsalary; } set { previousnetsalary = value; } }

        public decimal TotalNetSalary { get { return totalnetsalary; } set { totalnetsalary = value; } }
        public decimal DiffNetSalary { get { return diffnetsalary; } set { diffnetsalary = value; } }

        public decimal PreviousAdditions { get { return previousadditions; } set { previousadditions = value; } }

        public decimal TotalAdditions { get { return totaladditions; } set { totaladditions = value; } }

        /// <summary>
        /// Pre-addition earnings follow the same previous, current and difference pattern, but the
        /// current value is named PreAdditionEarnings with no Total prefix.
        /// </summary>
        public decimal PreviousPreAdditionEarnings { get { return previouspreadditionearnings; } set { previouspreadditionearnings = value; } }
        public decimal PreAdditionEarnings { get { return preadditionearnings; } set { preadditionearnings = value; } }

        public decimal DiffPreAdditionEarnings { get { return diffpreadditionearnings; } set { diffpreadditionearnings = value; } }
        /// <summary>
        /// Pairs with PreviousAdditions and TotalAdditions; unlike the other groups, its name
        /// begins with Difference rather than Diff.
        /// </summary>
        public decimal DifferenceAdditions { get { return differenceadditions; } set { differenceadditions = value; } }


       

    }
}
