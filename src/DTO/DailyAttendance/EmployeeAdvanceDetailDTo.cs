/*
 * Carries one employee's advance record as plain auto-properties with no validation or logic, so
 * values such as AmountRemaining are only whatever the code filling the object assigned.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class EmployeeAdvanceDetailDTO
    {
        public int EmployeeId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string AdvanceName { get; set; }
        public string AdvanceNumber { get; set; }
        public DateTime AdvanceDate { get; set; }
        public DateTime RepaymentFromDate { get; set; }
        public decimal AmountPaid { get; set; }
        /// <summary>
        /// Installment counts are decimal, not int, so fractional values pass through unchanged.
        /// </summary>
        public decimal NumberOfInstallment { get; set; }
        public decimal InstallmentRemaining { get; set; }
        public decimal AmountRemaining { get; set; }
        public decimal MonthDeduction { get; set; }
        public string PaymentStatus { get; set; }
    }
}
