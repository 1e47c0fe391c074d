namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// One settlement line (TRELIEVINGSETTLEMENT) of a relieved employee, as
    /// GetSettlementSheetForIndividual reads it: OperationType is 'Add' or 'Sub', and the sheet sums
    /// Amount into its additions or deductions. Names, RelivingId and SetllementAmountType
    /// included, follow the query's aliases.
    /// </summary>
    public class SettlementDTO
    {
        public int EmployeeId { get; set; }
        public int SettlementId { get; set; }
        public int RelivingId { get; set; }
        public int Slno { get; set; }
        public string OperationType { get; set; }
        public int SetllementAmountTypeId { get; set; }
        public string SetllementAmountTypeCode { get; set; }
        public string SetllementAmountTypeName { get; set; }
        public decimal Amount { get; set; }
        public string Remarks { get; set; }
    }
}
