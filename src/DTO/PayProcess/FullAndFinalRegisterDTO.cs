using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// One relieved employee's full and final figures: gratuity, leave encashment and bonus side
    /// by side. Like EmployeeBonusDTO it carries its own TotalCount, which the count call fills.
    /// </summary>
    public class FullAndFinalRegisterDTO
    {
        public int EmployeeId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public DateTime DateOfJoining { get; set; }
        public DateTime DateofResignation { get; set; }
        public DateTime DateofConfirmation { get; set; }
        public int DepartmentId { get; set; }
        public string DepartmentCode { get; set; }
        public string DepartmentName { get; set; }
        public int DesignationId { get; set; }
        public string DesignationCode { get; set; }
        public string DesignationName { get; set; }
        public int UnitId { get; set; }
        public string UnitCode { get; set; }
        public string UnitName { get; set; }
        public int GratuityYears { get; set; }
        public decimal FinalGratuityAmount { get; set; }
        public decimal LeaveBalance { get; set; }
        public decimal BalanceAmount { get; set; }
        public decimal BonusonPercentage { get; set; }
        public DateTime BonusPaidTill { get; set; }
        public decimal BonusonAmount { get; set; }
        public decimal BonusAmount { get; set; }
        public int TotalCount { get; set; }
    }
}
