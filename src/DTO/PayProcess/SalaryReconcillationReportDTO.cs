using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// One row of the salary reconciliation report, holding the columns of its three forms: the
    /// per-unit summary of a pay period against the one before (headcounts as int, earnings as
    /// decimal), the per-employee reconciliation, and the list of employees paid before joining
    /// or after resigning (BeforeDOJ, AfterDOR).
    /// </summary>
    public class SalaryReconcillationReportDTO : ReportPaginationDTO
    {
        public int OUId { get; set; }
        public string OUCode { get; set; }
        public long SlNo { get; set; }
        public string PayPeriodCode { get; set; }
        public int PreviousEmployee { get; set; }
        public int NewJoineeEmployee { get; set; }
        public int PreviousResigned { get; set; }
        public int Number { get; set; }
        public int Calculated { get; set; }
        public int Difference { get; set; }
        public int Resigned { get; set; }
        public decimal PreviousEarnings { get; set; }
        public decimal NewJoineeEarnings { get; set; }
        public decimal PreviousResignedEarnings { get; set; }
        public decimal ResignedEarnings { get; set; }
        public decimal TotalEarnings { get; set; }
        public decimal CalculatedEarnings { get; set; }
        public decimal DiffEarnings { get; set; }
        public decimal IncrementDifference { get; set; }
        public decimal LeaveLossDiff { get; set; }
        public int EmployeeId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public DateTime DOJ { get; set; }
        public DateTime DOR { get; set; }
        public byte EmployeeStatus { get; set; }
        public decimal LeaveLossDays { get; set; }
        public decimal LeaveLoss { get; set; }
        public decimal PreWorkingDays { get; set; }
        public decimal PreAttendanceDays { get; set; }
        public decimal PreLeaveLossDays { get; set; }
        public decimal PreLeaveLoss { get; set; }
        public decimal NetSalary { get; set; }
        public string BeforeDOJ { get; set; }
        public string AfterDOR { get; set; }
    }
}
