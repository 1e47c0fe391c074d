/*
 * Holds one employee's wage rate for a service rule and work type over an effective date range, as
 * plain auto-properties with no logic.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeWageDetailDTO
    {
        public int EmployeeId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int ServiceRuleId { get; set; }
        public string ServiceRuleCode { get; set; }
        public string ServiceRuleName { get; set; }
        public string WorkTypeName { get; set; }
        public string WorkSubTypeName { get; set; }
        /// <summary>
        /// Nothing checks that EffectiveFrom precedes EffectiveTo.
        /// </summary>
        public DateTime EffectiveFrom { get; set; }
        public DateTime EffectiveTo { get; set; }
        public decimal WageRate { get; set; }
    }
}
