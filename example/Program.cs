// What a caller of the payroll DAL does: says who is working where (LoginDTO), collects a screen's filters
// (CriteriaDTO), calls a DAL job against the database (PAYROLL_DB) and prints what comes back.
// Usage: dotnet run --project example -- [search text]
using System;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.CustomeCode.Advance;

var Search = args.Length > 0 ? args[0] : "";
var Login = new LoginDTO { UserId = 1, ClientId = 1, WorkOUId = 1, WorkPeriodId = 1, DatabaseName = "payroll" };
var Section = new SectionCriteriaDTO();
Section.AttributesCriteriaList.Add(new AttributesCriteriaDTO { FieldName = "AdvanceNumber", FieldValue = Search });
var Criteria = new CriteriaDTO();
Criteria.SectionCriteriaList.Add(Section);

var Advances = new AdvanceDAL().GetSelectListAdvanceEmployee(Criteria, Login);
Console.WriteLine($"{Advances.Count} advance(s) match \"{Search}\"");
foreach (var Advance in Advances)
{
    Console.WriteLine($"{Advance.AdvanceNumber}  {Advance.EmployeeCode} {Advance.EmployeeName}  {Advance.AdvanceAmount:0.00} (remaining {Advance.AdvanceAmountRemaining:0.00})  {Advance.PaymentStatus}");
}
