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
        int employeeid;
        int settlementid;
        int relivingid;
        int slno;
        string operationtype;
        int setllementamounttypeid;
        string setllementamounttypecode;
        string setllementamounttypename;
        decimal amount;
        string remarks;

        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public int SettlementId { get { return settlementid; } set { settlementid = value; } }
        public int RelivingId { get { return relivingid; } set { relivingid = value; } }
        public int Slno { get { return slno; } set { slno = value; } }
        public string OperationType { get { return operationtype; } set { operationtype = value; } }
        public int SetllementAmountTypeId { get { return setllementamounttypeid; } set { setllementamounttypeid = value; } }
        public string SetllementAmountTypeCode { get { return setllementamounttypecode; } set { setllementamounttypecode = value; } }
        public string SetllementAmountTypeName { get { return setllementamounttypename; } set { setllementamounttypename = value; } }
        public decimal Amount { get { return amount; } set { amount = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
    }
}
