/*
 * Holds one row of the addition/deduction detail report as plain get/set pairs over private
 * fields, with no logic. Id, Code and Name identify the organisation unit. The pay configuration
 * and the addition/deduction field carry only a code and a name, while the pay period carries its
 * id as well.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// One row of the addition/deduction detail report: per organisation unit (Id, Code, Name),
    /// pay configuration, pay period and addition/deduction field, the employee count and the
    /// entered (InputAmount) and processed (OutputAmount) totals with their difference.
    /// </summary>
    public class TAdditionDeductionDetailReportDTO : ReportPaginationDTO
    {
        int id;
        string code;
        string name;
        string deductioncode;
        string deductionname;
        string payconfigcode;
        string payconfigname;
        int payperiodid;
        string payperiodcode;
        string payperiodname;
        int totalemployee;
        /// <summary>
        /// OutputAmount, InputAmount and DifferenceValue are three stored decimals. DifferenceValue
        /// is not computed from the other two here, so editing either amount leaves it unchanged.
        /// </summary>
        decimal outputamount;
        decimal inputamount;
        decimal differencevalue;

        public int Id { get { return id; } set { id = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string DeductionCode { get { return deductioncode; } set { deductioncode = value; } }
        public string DeductionName { get { return deductionname; } set { deductionname = value; } }
        public string PayConfigCode { get { return payconfigcode; } set { payconfigcode = value; } }
        public string PayConfigName { get { return payconfigname; } set { payconfigname = value; } }
        public int PayPeriodId { get { return payperiodid; } set { payperiodid = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public string PayPeriodName { get { return payperiodname; } set { payperiodname = value; } }
        /// <summary>
        /// TotalEmployee is an int count kept apart from the amounts, and nothing here averages or
        /// checks it against them.
        /// </summary>
        public int TotalEmployee { get { return totalemployee; } set { totalemployee = value; } }
        public decimal OutputAmount { get { return outputamount; } set { outputamount = value; } }
        public decimal InputAmount { get { return inputamount; } set { inputamount = value; } }
        public decimal DifferenceValue { get { return differencevalue; } set { differencevalue = value; } }
    }
}
