/*
 * Holds query text for advance records as string constants. Some queries name mapped entities and
 * properties such as Advance.AmountRemaining, while others are SQL against the TADVANCE, MEMPLOYEE
 * and MGCM tables, with column aliases that name the result fields. The colon-prefixed names in
 * the updates are parameters that must be bound before they run.
 */
using System.Linq;
using Evrenia.PayrollDAL.Query;
namespace Evrenia.PayrollDAL.Query
{
public class AdvanceQueryBuilder
{
/// <summary>
/// The always-true 1=1 lets every join and filter after it begin with "and". The text ends on a
/// line break after the last condition, so further "and" clauses can be appended. Distinct keeps
/// one AdvanceReport per match even when the joins repeat it.
/// </summary>
public const string GET_ADVANCE = "Select distinct\r\n               advancereport as AdvanceReport\r\n             from \r\n               AdvanceReport advancereport,CodeDefine codedefine,Employee emp\r\n             where 1=1\r\n               and emp.CodeDefineId = codedefine.Id\r\n               and advancereport.Employee.Id = emp.Id \r\n";
/// <summary>
/// Sets only the remaining amount of one advance and leaves InstallmentRemaining unchanged, unlike
/// UPDATE_TADVANCE_AMOUNTBALANCE.
/// </summary>
public const string UPDATE_TADVANCE_AMOUNT = "UPDATE Advance advance SET advance.AmountRemaining=:amount\r\n            where advance.Id=:advanceid \r\n";
/// <summary>
/// PAYMENTSTATUS is turned into a label in SQL: 0 Pending, 1 Accepted, 2 Rejected, 3 Paid, 4
/// Repayment. Any other value, null included, falls to the else branch and shows as Closed. Only
/// the employee join filters rows, so every advance with a matching employee is listed.
/// </summary>
public const string PICKLIST_ADVANCEEMPLOYEEBASED = "select \r\n              advance.ADVANCEID as AdvanceId,\r\n              employee.EMPLOYEECODE as EmployeeCode,\r\n              employee.EMPLOYEENAME as EmployeeName,\r\n              advance.ADVANCENUMBER as AdvanceNumber,\r\n              advance.NUMBEROFINSTALLMENT as NumberOfInstallment,\r\n              advance.INSTALLMENTREMAINING as InstallmentRemaining,\r\n              advance.ADVANCEDATE as AdvanceDate,\r\n              advance.AMOUNTREQUIRED as AdvanceAmount,\r\n              advance.AMOUNTREMAINING as AdvanceAmountRemaining,\r\n\t\t\t  advance.MONTHDEDUCTION as AdvanceMonthDeduction,\r\n              case advance.PAYMENTSTATUS  when 0 then 'Pending' when 1 then 'Accepted' when 2 then 'Rejected' when 3 then 'Paid' when 4 then 'Repayment' else 'Closed' end as PaymentStatus\r\n              from  \r\n              TADVANCE advance,MEMPLOYEE employee\r\n              where \r\n              advance.EMPLOYEEID=employee.EMPLOYEEID\r\n";
/// <summary>
/// The parameter is spelled installmetremaining and must be bound under exactly that name.
/// </summary>
public const string UPDATE_TADVANCE_AMOUNTBALANCE = "UPDATE Advance advance SET advance.AmountRemaining=:amount, advance.InstallmentRemaining=:installmetremaining\r\n               where advance.Id=:advanceid\r\n";
/// <summary>
/// Lists advances that still have installments due, PAYMENTSTATUS 3 (Paid in the labels above) and
/// ISREPAYMENT 0.
/// </summary>
public const string PICKLIST_ADVANCENEW = "select \r\n               advance.ADVANCEID as AdvanceId,\r\n               advance.ADVANCENUMBER as AdvanceAdvanceNumber,\r\n               advance.ADVANCEDATE as AdvanceAdvanceDate,\r\n               advance.REFERENCENUMBER as AdvanceReferenceNumber,\r\n               advance.REFERENCEDATE as AdvanceReferenceDate \r\n               from TADVANCE advance \r\n               where \r\n               advance.INSTALLMENTREMAINING > 0 \r\n               and advance.PAYMENTSTATUS = 3 \r\n               and advance.ISREPAYMENT = 0\r\n";
/// <summary>
/// Only rows with amountremaining above zero are returned, and the inner joins drop advances that
/// have no matching employee or mgcm row. ReceivableAmount is the monthly deduction plus interest,
/// e.g. 500 + 25 = 525. ClosingAmount is the sanctioned amount minus one deduction, e.g. 10000 -
/// 500 = 9500.
/// </summary>
public const string LOAN_AND_ADVANCE_REPORT = "SELECT \r\n                a.employeeid as EmployeeId,\r\n                b.employeecode as EmployeeCode,\r\n                b.employeename as EmployeeName,\r\n                a.advancetypeid as AdvanceTypeId,\r\n                c.gcmcode as AdvanceCode, \r\n                c.gcmname as AdvanceName,\r\n                a.advancenumber as AdvanceNumber,\r\n                a.AdvanceDate as AdvanceDate,\r\n                a.amountpaid as AmountPaid,\r\n                a.paymentdate as PaymentDate,\r\n                a.remarks as Remarks,\r\n                a.numberofinstallment as NoOfInstallment,\r\n                a.installmentremaining as InstallmentRemaining,\r\n                a.amountremaining as AmountRemaining,\r\n                a.AMOUNTSANCTIONED as ReceivedAmount,\r\n                a.MONTHDEDUCTION as MonthlyRepayment,\r\n                a.INTERESTAMOUNT as InterestAmount,\r\n                a.INTERESTPERCENTAGE as InterestPerc,\r\n                (a.MONTHDEDUCTION+a.INTERESTAMOUNT) as ReceivableAmount,\r\n                (a.AMOUNTSANCTIONED-a.MONTHDEDUCTION) as ClosingAmount\r\n            from \r\n                tadvance a ,\r\n                memployee b,\r\n                mgcm c\r\n            where \r\n                a.employeeid = b.employeeid\r\n                and a.advancetypeid = c.gcmid \r\n                and amountremaining >0\r\n";

}
}
