// What a caller of the payroll DAL does: says who is working where (LoginDTO), collects a screen's filters
// (CriteriaDTO), calls a DAL job against the database (PAYROLL_DB) and prints what comes back.
// Usage: dotnet run --project example -- [search text]
using System;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.CustomeCode.Advance;

var login = new LoginDTO { UserId = 1, ClientId = 1, WorkOUId = 1, WorkPeriodId = 1, DatabaseName = "payroll" };
var section = new SectionCriteriaDTO();
section.AttributesCriteriaList.Add(new AttributesCriteriaDTO { FieldName = "AdvanceNumber", FieldValue = args.Length > 0 ? args[0] : "" });
var criteria = new CriteriaDTO();
criteria.SectionCriteriaList.Add(section);

var advances = new AdvanceDAL().GetSelectListAdvanceEmployee(criteria, login);
Console.WriteLine($"{advances.Count} advance(s) match \"{(args.Length > 0 ? args[0] : "")}\"");
foreach (var advance in advances)
    Console.WriteLine($"{advance.AdvanceNumber}  {advance.EmployeeCode} {advance.EmployeeName}  {advance.AdvanceAmount:0.00} (remaining {advance.AdvanceAmountRemaining:0.00})  {advance.PaymentStatus}");
