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
        public int Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string DeductionCode { get; set; }
        public string DeductionName { get; set; }
        public string PayConfigCode { get; set; }
        public string PayConfigName { get; set; }
        public int PayPeriodId { get; set; }
        public string PayPeriodCode { get; set; }
        public string PayPeriodName { get; set; }
        public int TotalEmployee { get; set; }
        public decimal OutputAmount { get; set; }
        public decimal InputAmount { get; set; }
        public decimal DifferenceValue { get; set; }
    }
}
