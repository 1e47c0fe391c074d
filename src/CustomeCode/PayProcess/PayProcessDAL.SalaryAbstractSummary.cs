/*
 * Builds and runs a salary abstract report and returns the rows as PayProcessNewDTO objects.
 * SalaryAbstractSummary reads the request criteria into locals, validates them and loads the pay
 * configuration. It turns the configuration's detail rows into a SQL CASE expression, then picks
 * one of five SQL templates by sub-period id and abstract type. It narrows the query to the
 * caller's accessible OUs and fills the grouping placeholders for the requested type before one
 * execution. OU-wise requests with OU type 0 also get a second query of per-bank net salary rows,
 * appended to the result. ToSalaryAbstractIdList reduces comma-separated id text to its numeric
 * parts before that text is pasted into the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.PayProcess;
namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {

        /// <summary>
        /// Returns the aggregated report rows for the requested abstract type. FirstNumber and
        /// MaxResult are passed unchanged to both query executions. A null CriteriaDTO, missing
        /// period inputs or a zero configuration id throw NotFoundException. Any exception raised
        /// after the DAL is opened rolls back the current DAL and is rethrown.
        /// </summary>
        public List<PayProcessNewDTO> SalaryAbstractSummary(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            // Starts as null so the catch block can tell whether a DAL was ever opened. Validation
            // errors are thrown before it is created, so they reach the catch with nothing to roll
            // back.
            FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            // Created before the criteria loop because the date criteria pass through its
            // FromEpoch. It is also used for the named-parameter step of both queries.
            FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionDAL = new FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
            try
            {
                // Filled with one of the templates below, then narrowed by appended filters,
                // placeholder replacements and GROUP BY / ORDER BY text, in that order.
                string Sqlquery = "";
                // A value of 0 means no configuration was sent, and the check after the period
                // rules rejects it.
                int int_PayconfigID = 0;
                // Selects both the template and the grouping block further down. When no type is
                // sent it stays 0, which gives the department-wise branch.
                int int_SalaryAbstractType = 0;
                // 0 selects one of the four pay-period templates. Any other value selects the
                // sub-period template and is bound to :gbperiodid.
                int gbPeriodId = 0;
                // The defaults decide how an absent criterion is checked. The pay period starts
                // at 0, so its zero check below fires when no pay period is sent or it is sent
                // as 0. MonthlyWage starts at -1, so leaving it out takes the
                // non-monthly branch.
                int int_PayPeriodId = 0;
                // Holds the cleaned OU id list. When it is left empty, both the main OU filter and
                // the bank query fall back to LoginDTO.WorkOUId.
                string str_OUId = "";
                // Read only by the bank-wise query, where a non-empty list adds an EmployeeId IN
                // filter through :replacefield.
                string str_EmployeeId = "";
                // Defaults to 1, so the bank-wise rows are added only when OU type 0 is sent
                // explicitly together with abstract type 2.
                int OUTYPE = 1;
                // Bound to :periodtype, which only the type 8 template contains. When the
                // criterion is sent it passes through ToSalaryAbstractIdList, so text with no
                // numeric part leaves nothing to compare against.
                string PeriodType = "2";
                // Left empty when no from date was sent. The validation below and the date
                // literals of types 8 and 9 both read this variable.
                string str_PeriodFromDate = "";
                string str_PeriodToDate = "";
                int MonthlyWage = -1;

                // Every attribute of every section is compared against each known name after
                // lowercasing. Names therefore match case-insensitively, unknown names are
                // ignored, and a name sent twice keeps the value of its last occurrence. Numeric
                // values go through Convert.ToInt32, so a null value becomes 0, while non-numeric
                // text throws FormatException, which the catch rethrows.
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payconfigurationid")
                            {
                                int_PayconfigID = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "salaryabstracttype")
                            {
                                int_SalaryAbstractType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "gbperiodid")
                            {
                                gbPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                // The OU list is cleaned because it is pasted into IN lists in
                                // both queries. For example, "4, x,9" becomes "4,9".
                                str_OUId = ToSalaryAbstractIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid")
                            {
                                int_PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                            {
                                // Cleaned the same way as the OU list, since the bank query pastes
                                // it into an IN list.
                                str_EmployeeId = ToSalaryAbstractIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "outype")
                            {
                                OUTYPE = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtype")
                            {
                                PeriodType = ToSalaryAbstractIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                // The date is kept as text because it is later pasted into a
                                // cast(... as Date) literal in the type 8 and type 9 templates.
                                // Both the month abbreviation and the "/" separator in this format
                                // follow the invariant culture.
                                str_PeriodFromDate = CommonFunctionDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                str_PeriodToDate = CommonFunctionDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "monthlywage")
                            {
                                MonthlyWage = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }
                else
                {
                    // This is the only path for a null criteria object. It fails before any DAL is
                    // opened.
                    throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0165);

                }
                // A monthly wage value of exactly 0 requires both dates. Any other value,
                // including none, only requires that the pay period id, the sub-period id and both
                // dates are not all missing at once.
                if (MonthlyWage == 0)
                {
                    if (str_PeriodFromDate == "")
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0168);
                    }
                    if (str_PeriodToDate == "")
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0169);
                    }
                }
                else
                {
                    if (int_PayPeriodId == 0 && gbPeriodId == 0 && str_PeriodFromDate == "" && str_PeriodToDate == "")
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0170);
                    }
                }
                // The configuration id is checked after the period rules, so a request missing
                // both reports the period error first.
                if (int_PayconfigID == 0)
                {
                    throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0166);

                }
                List<PayProcessNewDTO> PayProcessNewDTOList = new List<PayProcessNewDTO>();
                string AddOnValues = "";
                // Opened only after validation, with the caller's login. The same instance loads
                // the configuration, reads the access rights and runs the main report, and it is
                // committed only after that report.
                GenericLazyLoadingFrameDAL = new FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // The detail rows of this configuration decide which addon columns the FieldValue
                // expression can read.
                Evrenia.PayrollDAL.Poco.PayConfiguration payconfigmaster = GenericLazyLoadingFrameDAL.Get<Evrenia.PayrollDAL.Poco.PayConfiguration>(int_PayconfigID, LoginDTO);

                // Type 7 weights each addon value by the cost-center share. Weight is 1 when
                // COSTCENTERTYPE is 0, else ALLOCATIONPERCENTAGE/100.0, so an allocation of 40
                // multiplies the value by 0.4. The 100.0 keeps the division decimal: with an
                // integer column, 40/100 would give 0 in SQL Server.
                if (int_SalaryAbstractType == 7)
                {
                    AddOnValues = "sum((case when employee.COSTCENTERTYPE = 0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end) * case payconfigurationdetail.Fieldcode \r\n";
                }
                else
                {
                    // For every other type the addon value is summed with no weight.
                    AddOnValues = "sum(case payconfigurationdetail.Fieldcode";
                }
                // Builds one WHEN per usable detail row. With fields BASIC (type 0) and HRA (type
                // 1), the result reads "sum(case payconfigurationdetail.Fieldcode when 'BASIC'
                // then payprocessaddon.BASIC when 'HRA' then payprocessaddon.F_HRA end) AS
                // FieldValue".
                for (int i = 0; i < payconfigmaster.PayConfigurationDetailArray.Count; i++)
                {
                    // Field type 0 reads the column named by the code itself, type 1 the F_ column
                    // and type 3 the A_ column. Other field types add no WHEN branch, and since
                    // the CASE has no ELSE, their detail rows get a NULL FieldValue.
                    if (payconfigmaster.PayConfigurationDetailArray[i].FieldType == 0)
                    {
                        AddOnValues = AddOnValues + " when '" + payconfigmaster.PayConfigurationDetailArray[i].FieldCode + "'" + " then payprocessaddon." + payconfigmaster.PayConfigurationDetailArray[i].FieldCode;
                    }
                    else if (payconfigmaster.PayConfigurationDetailArray[i].FieldType == 1)
                    {
                        AddOnValues = AddOnValues + " when '" + payconfigmaster.PayConfigurationDetailArray[i].FieldCode + "'" + " then payprocessaddon.F_" + payconfigmaster.PayConfigurationDetailArray[i].FieldCode;
                    }
                    else if (payconfigmaster.PayConfigurationDetailArray[i].FieldType == 3)
                    {
                        AddOnValues = AddOnValues + " when '" + payconfigmaster.PayConfigurationDetailArray[i].FieldCode + "'" + " then payprocessaddon.A_" + payconfigmaster.PayConfigurationDetailArray[i].FieldCode;

                    }

                }
                // The closing text ends both the CASE and the SUM opened above. It names the
                // result FieldValue, the same alias the bank query uses for its amount.
                if (payconfigmaster.PayConfigurationDetailArray.Count > 0)
                {
                    AddOnValues += " end) AS FieldValue";
                }
                // A zero sub-period id chooses among the pay-period templates by type. Any other
                // id uses the single sub-period template for every type.
                if (gbPeriodId == 0)
                {
                    // Without a sub-period, types 7, 8 and 9 each have their own template, and
                    // every other type, 0 to 6 included, uses this general one.
                    if (int_SalaryAbstractType != 8 && int_SalaryAbstractType != 7 && int_SalaryAbstractType != 9)
                    {

                        // Pay processes are joined to every detail row of their configuration, so
                        // each pay process appears once per configured field. The AddOnValues CASE
                        // then reads the addon column whose code matches that detail row, and
                        // FieldName takes its label from MADDITIONDEDUCTION, MFORMULA or MGCM by
                        // field type. The left joins are chained onto MPAYCONFIGURATIONDETAIL
                        // because an ON clause can refer only to tables in its own join chain, not
                        // to comma-listed ones.
                        Sqlquery = @"Select 
                   :HeaderReplacePart
                   '' as MonthName,
                    payconfigurationdetail.slno as PayConfigurationDetailSlNo,
                   case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
                   else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
                   else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
                   else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
                   else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName ,
                   payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,
                   payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType,
                   sum( payprocess.totaldays) as TotalDays,
                    sum(payprocess.workingdays) as WorkingDays,
                    sum(payprocess.TOTALEARNINGS) as TotalEarnings,
                    sum(payprocess.TOTALDEDUCTIONS) as TotalDeductions,
                    count(*) as NoofCount,
                    sum(payprocess.NETSALARY) as NetSalary, 
                   sum( payprocess. C2C) as C2C, 
                       :AddOnValuesReplacePart  
                       from
                    TPAYPROCESS payprocess ,
                    TPAYPROCESSADDON payprocessaddon,
                    MPAYCONFIGURATIONDETAIL payconfigurationdetail
                   left outer join MADDITIONDEDUCTION addded on(payconfigurationdetail.fieldcode=addded.FIELDCODE and payconfigurationdetail.FIELDTYPE=0 )
                   left outer join MFORMULA formula on(payconfigurationdetail.fieldcode=formula.FormulaCode and payconfigurationdetail.FIELDTYPE=1 )
                   left outer join MGCM adv on(payconfigurationdetail.fieldcode=adv.GCMCODE   and adv.GCMTYPEID=-1399999983 and payconfigurationdetail.FIELDTYPE=3),
                    MEMPLOYEE employee,
                    MPAYPERIOD payperiod,
                    MUSER users,
                    MDEPARTMENT department,
                     MORGANIZATIONUNIT orgunit,
                    MGCM gcm,
                    MGCM worktypegcm,
                    MGCM stafftypegcm,
                    MCOSTCENTER costcenter,
                   MPAYGROUP paygroup,
                      :CountReplacePart 
                    where 1=1
                      :DownReplacePart 
                    and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
                    and payprocess.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID
                    and payprocess.EMPLOYEEID=employee.EMPLOYEEID
                    and payprocess.PAYPERIODID=payperiod.PAYPERIODID
                    and payprocess.paidby=users.userid
                    and department.departmentid=employee.departmentid
                    and orgunit.OUID=payprocess.OUID
                   AND employee.PAYGROUPID=paygroup.PAYGROUPID
                    and employee.costcenterid=costcenter.costcenterid
                    and employee.worktypeid=worktypegcm.gcmid
                    and employee.stafftypeid=stafftypegcm.gcmid
                    and payperiod.PERIODTYPE=0 
                    and employee.employeetypeid=gcm.gcmid
                    and payprocess.IsInternal=1  
           ";

                    }
                    else if (int_SalaryAbstractType == 7)
                    {
                        // This cost-center template multiplies every day and money total by the
                        // same weight as the addon sum. The cost center comes from the employee
                        // when COSTCENTERTYPE is 0 and from the pattern detail row otherwise, so
                        // an employee on a pattern is spread across its cost centers. It also
                        // labels OPERATIONTYPE as text, joins MBRANCH through the OU, and has no
                        // count, down or pay group parts.
                        Sqlquery = @"Select 
                   :HeaderReplacePart
                   '' as MonthName,
                    payconfigurationdetail.slno as PayConfigurationDetailSlNo,
                   case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
                   else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
                   else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
                   else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
                   else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName ,
                   payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,
                   payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType,
                   Sum(payprocess.totaldays * (case when employee.COSTCENTERTYPE = 0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end)) AS TotalDays,
                   Sum(payprocess.workingdays * (case when employee.COSTCENTERTYPE = 0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end)) AS WorkingDays,
                   Sum(payprocess.TOTALEARNINGS * (case when employee.COSTCENTERTYPE = 0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end)) AS TotalEarnings,
                   Sum(payprocess.TOTALDEDUCTIONS * (case when employee.COSTCENTERTYPE = 0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end))      AS TotalDeductions,
                   Count(*) AS NoofCount,
                   Sum(payprocess.NETSALARY * (case when employee.COSTCENTERTYPE =  0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end)) AS NetSalary,
                   Sum(payprocess. C2C * (case when employee.COSTCENTERTYPE = 0 then 1 else ccpd.ALLOCATIONPERCENTAGE/100.0 end)) AS C2C,
                   case when payconfigurationdetail.OPERATIONTYPE=0 then 'Addition' 
                     else  case when payconfigurationdetail.OPERATIONTYPE=1 then 'Deduction' 
                     else  case when payconfigurationdetail.OPERATIONTYPE=2 then 'General'
                     else  case when payconfigurationdetail.OPERATIONTYPE=3 then 'Benefits'
                     else 'Others' end  end   end  end  As  PayConfigurationOperationType,
                       :AddOnValuesReplacePart 
                       from
                    TPAYPROCESS payprocess ,
                    TPAYPROCESSADDON payprocessaddon,
                    MPAYCONFIGURATIONDETAIL payconfigurationdetail
                   left outer join MADDITIONDEDUCTION addded on(payconfigurationdetail.fieldcode=addded.FIELDCODE and payconfigurationdetail.FIELDTYPE=0 )
                   left outer join MFORMULA formula on(payconfigurationdetail.fieldcode=formula.FormulaCode and payconfigurationdetail.FIELDTYPE=1 )
                   left outer join MGCM adv on(payconfigurationdetail.fieldcode=adv.GCMCODE   and adv.GCMTYPEID=-1399999983 and payconfigurationdetail.FIELDTYPE=3),
                    MEMPLOYEE employee,
                    MPAYPERIOD payperiod,
                    MUSER users,
                    MDEPARTMENT department,
                    MORGANIZATIONUNIT orgunit,
                    MGCM gcm,
                    MGCM worktypegcm,
                    MGCM stafftypegcm,
                    MCOSTCENTER costcenter,
                   mcostcenterpatterndetail ccpd,
                    MBRANCH branch
                    where 1=1
                    and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
                    and payprocess.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID
                    and payprocess.EMPLOYEEID=employee.EMPLOYEEID
                    and payprocess.PAYPERIODID=payperiod.PAYPERIODID
                    and payprocess.paidby=users.userid
                    and department.departmentid=employee.departmentid
                    and orgunit.OUID=payprocess.OUID
                    and orgunit.branchid=branch.branchid
                   and case when employee.COSTCENTERTYPE=0 then  employee.costcenterid else ccpd. costcenterid  end  = costcenter.costcenterid
                   and  employee.COSTCENTERPATTERNID = ccpd.COSTCENTERPATTERNID
                    and employee.worktypeid=worktypegcm.gcmid
                    and employee.stafftypeid=stafftypegcm.gcmid
                    and payperiod.PERIODTYPE=0 
                    and employee.employeetypeid=gcm.gcmid
                    and payprocess.IsInternal=1  
           ";
                    }
                    else if (int_SalaryAbstractType == 9)
                    {
                        // Type 9 keeps the general template's columns and filters. It also echoes
                        // the two request dates as PayPeriodFromDate and PayPeriodToDate. It
                        // left-joins gbp and gbpd onto payperiod with period type fixed at 2
                        // rather than :periodtype, chained there for the same ON-scoping reason as
                        // the label joins.
                        Sqlquery = @" Select 
                   :HeaderReplacePart
                   '' as MonthName,
                   cast (':periodfromdate' as Date) as PayPeriodFromDate,
                    cast (':periodtodate'as Date) as PayPeriodToDate,
                    payconfigurationdetail.slno as PayConfigurationDetailSlNo,
                   case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
                   else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
                   else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
                   else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
                   else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName ,
                   payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,
                   payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType,
                   sum( payprocess.totaldays) as TotalDays,
                    sum(payprocess.workingdays) as WorkingDays,
                    sum(payprocess.TOTALEARNINGS) as TotalEarnings,
                    sum(payprocess.TOTALDEDUCTIONS) as TotalDeductions,
                    count(*) as NoofCount,
                    sum(payprocess.NETSALARY) as NetSalary, 
                   sum( payprocess. C2C) as C2C, 
                       :AddOnValuesReplacePart  
                       from
                    TPAYPROCESS payprocess ,
                    TPAYPROCESSADDON payprocessaddon,
                    MPAYCONFIGURATIONDETAIL payconfigurationdetail
                   left outer join MADDITIONDEDUCTION addded on(payconfigurationdetail.fieldcode=addded.FIELDCODE and payconfigurationdetail.FIELDTYPE=0 )
                   left outer join MFORMULA formula on(payconfigurationdetail.fieldcode=formula.FormulaCode and payconfigurationdetail.FIELDTYPE=1 )
                   left outer join MGCM adv on(payconfigurationdetail.fieldcode=adv.GCMCODE   and adv.GCMTYPEID=-1399999983 and payconfigurationdetail.FIELDTYPE=3),
                    MPAYPERIOD payperiod
                   left outer join MGBPERIOD gbp on(1=1 and gbp.gbperiodfromdate <=payperiod.fromdate and gbp.gbperiodtodate >=payperiod.todate and gbp.PERIODTYPE = 2)
                   left outer join MGBPERIODdetail gbpd on(gbpd.gbperiodid= gbp.gbperiodid and payperiod.fromdate <=gbpd.subperiodtodate and  payperiod.todate >=gbpd.subperiodfromdate),
                    MEMPLOYEE employee,
                    MUSER users,
                    MDEPARTMENT department,
                     MORGANIZATIONUNIT orgunit,
                    MGCM gcm,
                    MGCM worktypegcm,
                    MGCM stafftypegcm,
                    MCOSTCENTER costcenter,
                   MPAYGROUP paygroup,
                      :CountReplacePart 
                    where 1=1
                      :DownReplacePart 
                    and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
                    and payprocess.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID
                    and payprocess.EMPLOYEEID=employee.EMPLOYEEID
                    and payprocess.PAYPERIODID=payperiod.PAYPERIODID
                    and payprocess.paidby=users.userid
                    and department.departmentid=employee.departmentid
                    and orgunit.OUID=payprocess.OUID
                   AND employee.PAYGROUPID=paygroup.PAYGROUPID
                    and employee.costcenterid=costcenter.costcenterid
                    and employee.worktypeid=worktypegcm.gcmid
                    and employee.stafftypeid=stafftypegcm.gcmid
                    and payperiod.PERIODTYPE=0 
                    and employee.employeetypeid=gcm.gcmid
                    and payprocess.IsInternal=1  
           ";
                    }
                    else
                    {

                        // Reached only for type 8, since types 7 and 9 are taken above and the
                        // first branch takes all other types. It joins no employee, department or
                        // cost center table, so header and grouping text here may use only the pay
                        // process, configuration, pay period, gbp, gbpd, count and orgunit tables.
                        // CompSlNo numbers rows per field name in order of sub-period start. The
                        // comma after :CountReplacePart means the count text must be a complete
                        // table expression.
                        Sqlquery = @"Select 
                   :HeaderReplacePart
                   '' as MonthName,
                   cast (':periodfromdate' as Date) as PayPeriodFromDate,
                    cast (':periodtodate'as Date) as PayPeriodToDate,
                   row_number() over (Partition by 
                   case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
                    else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
                    else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
                    else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
                    else payconfigurationdetail.FIELDCODE end  end   end  end 
                    order by (gbpd.SUBPERIODFROMDATE)) CompSlNo,
                   
                    payconfigurationdetail.slno as PayConfigurationDetailSlNo,
                   case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
                   else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
                   else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
                   else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
                   else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName ,
                   payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,
                   payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType,
                   sum( payprocess.totaldays) as TotalDays,
                    sum(payprocess.workingdays) as WorkingDays,
                    sum(payprocess.TOTALEARNINGS) as TotalEarnings,
                    sum(payprocess.TOTALDEDUCTIONS) as TotalDeductions,
                    count(*) as NoofCount,
                    sum(payprocess.NETSALARY) as NetSalary, 
                   sum( payprocess. C2C) as C2C, 
                      :AddOnValuesReplacePart 
                       from
                    TPAYPROCESS payprocess ,
                    TPAYPROCESSADDON payprocessaddon,
                    MPAYCONFIGURATIONDETAIL payconfigurationdetail
                   left outer join MADDITIONDEDUCTION addded on(payconfigurationdetail.fieldcode=addded.FIELDCODE and payconfigurationdetail.FIELDTYPE=0 )
                   left outer join MFORMULA formula on(payconfigurationdetail.fieldcode=formula.FormulaCode and payconfigurationdetail.FIELDTYPE=1 )
                   left outer join MGCM adv on(payconfigurationdetail.fieldcode=adv.GCMCODE   and adv.GCMTYPEID=-1399999983 and payconfigurationdetail.FIELDTYPE=3),
                    MPAYPERIOD payperiod
                    left outer join MGBPERIOD gbp on (1=1 and gbp.gbperiodfromdate <=payperiod.fromdate and gbp.gbperiodtodate >=payperiod.todate and gbp.PERIODTYPE =:periodtype )
                   left outer join MGBPERIODdetail gbpd on (gbpd.gbperiodid=gbp.gbperiodid and payperiod.fromdate <=gbpd.subperiodtodate and  payperiod.todate >=gbpd.subperiodfromdate),
                      :CountReplacePart 
                   ,MORGANIZATIONUNIT orgunit
                    where 1=1
                      :DownReplacePart 
                    and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
                    and payprocess.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID
                     and payprocess.ouid=orgunit.ouid
                    and payprocess.PAYPERIODID=payperiod.PAYPERIODID
                    and payprocess.IsInternal=1  
                    and payperiod.PERIODTYPE=0 
           ";

                    }
                }
                else
                {
                    // This sub-period template is used for every type when the sub-period id is
                    // non-zero. :gbperiodid is filled in by the named-parameter step below, and
                    // the OU by the IN lists appended after it. Together, the two FROMDATE conditions match pay periods starting
                    // within the sub-period. MonthName needs no aggregation because
                    // payperiod.FROMDATE is in every GROUP BY appended for this template.
                    Sqlquery = @"Select 
                    :HeaderReplacePart
                    perioddetail.SUBPERIODNAME as SubPeriodName,
                    Datename(MONTH, payperiod.FROMDATE) as MonthName,
                    payperiod.payperiodname as PayPeriodName,
                    perioddetail.SlNo as SlNo,
                    sum(payprocess.TOTALEARNINGS) as TotalEarnings,
                    sum(payprocess.TOTALDEDUCTIONS) as TotalDeductions,
                    sum(payprocess. NETSALARY) as NetSalary, 
                   sum(payprocess.C2C) as C2C
                    from
                    TPAYPROCESS payprocess ,
                    TPAYPROCESSADDON payprocessaddon,
                    MEMPLOYEE employee
                   left outer join MGCM worktypegcm on(employee.worktypeid=worktypegcm.gcmid)
                   left outer join MGCM stafftypegcm on(employee.stafftypeid=stafftypegcm.gcmid)
                   left outer join MCOSTCENTER costcenter on(employee.costcenterid=costcenter.costcenterid)
                   left outer join MPAYGROUP paygroup on(employee.PAYGROUPID=paygroup.PAYGROUPID),
                    MPAYPERIOD payperiod,
                    MUSER users,
                    MDEPARTMENT department,
                     MORGANIZATIONUNIT orgunit,
                    MGCM gcm,
                   MGBPERIOD gbperiod, MGBPERIODDETAIL perioddetail
                    where 1=1
                    and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
                    and payprocess.EMPLOYEEID=employee.EMPLOYEEID
                    and payprocess.PAYPERIODID=payperiod.PAYPERIODID
                    and payprocess.paidby=users.userid
                   and department.departmentid=employee.departmentid
                   and orgunit.OUID=payprocess.OUID
                    and employee.employeetypeid=gcm.gcmid and gbperiod.GBPERIODID=perioddetail.GBPERIODID 
                   and gbperiod.GBPERIODID=:gbperiodid
                    and payprocess.IsInternal=1  
                   and payperiod.FROMDATE>=   perioddetail.SUBPERIODFROMDATE
                    and payperiod.FROMDATE<=   perioddetail.SUBPERIODTODATE 
                ";
                }
                // Collects the OU ids the logged-in user has rights to. They become a second,
                // mandatory OU filter on top of the requested OUs.
                string UserAccessOUId = "";
                string Querys = "";
                // :userid is replaced with the numeric user id by plain text replacement, not
                // through the named-parameter step.
                Querys = "select\r\na.OUId\r\nfrom MUSERACCESSRIGHTS a\r\nwhere 1=1\r\nand a.userid in (:userid)\r\n";
                Querys = Querys.Replace(":userid", LoginDTO.UserId.ToString());
                List<UserAccessOUReportDTO> UserAccessOUReportDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<UserAccessOUReportDTO>(Querys, LoginDTO);

                // Joins the ids with commas, leaving no comma after the last one; OU ids 3, 5 and
                // 9 become "3,5,9".
                for (int i = 0; i < UserAccessOUReportDTOList.Count; i++)
                {
                    if (i == UserAccessOUReportDTOList.Count - 1)
                    {
                        UserAccessOUId += UserAccessOUReportDTOList[i].OUId.ToString();
                    }
                    else
                    {
                        UserAccessOUId += UserAccessOUReportDTOList[i].OUId.ToString() + ",";
                    }
                }
                // Both OU filters are applied together, so a row must lie in the caller's
                // accessible OUs and in the requested OUs, or in the work OU when none is
                // requested. The first clause follows the template's trailing whitespace, and the
                // second follows ")", which SQL treats as a token boundary.
                Sqlquery += "and payprocess.OUId IN(" + UserAccessOUId + ")";
                if (str_OUId == "")
                {
                    Sqlquery += "and payprocess.ouid IN(" + LoginDTO.WorkOUId.ToString() + ")";
                }
                else
                {
                    Sqlquery += "and payprocess.ouid IN(" + str_OUId + ")";
                }
                // The query text goes through SalaryAbstractEmployeeeAnalysisReport first with the
                // request criteria, then with the login's own UserCriteriaDTO. Each call takes and
                // returns the whole SQL text, so the second call works on the first call's result.
                Sqlquery = SalaryAbstractEmployeeeAnalysisReport(Sqlquery, CriteriaDTO, LoginDTO);
                Sqlquery = SalaryAbstractEmployeeeAnalysisReport(Sqlquery, LoginDTO.UserCriteriaDTO, LoginDTO);
                // Only the four pay-period templates contain this placeholder; in the sub-period
                // template the Replace finds nothing.
                Sqlquery = Sqlquery.Replace(":AddOnValuesReplacePart", AddOnValues);
                // Names and values sit at matching positions, so adding a parameter means adding
                // to both arrays at the same index. Of these names, the templates in this method
                // contain :gbperiodid (sub-period) and :periodtype (type 8).
                string[] para = { "gbperiodid", "ouid", "periodtype", "userouid" };
                object[] values = { gbPeriodId, str_OUId, PeriodType, UserAccessOUId };
                Sqlquery = CommonFunctionDAL.ChangedByNamedParam(Sqlquery, para, values);


                // From here each type block fills the header and grouping for its template. The
                // blocks for types 0 to 7 branch on the sub-period id, because the two template
                // families expose different tables and columns.
                if (int_SalaryAbstractType == 0)
                {
                    string HeaderReplace = "";
                    // Without a sub-period, rows are grouped by department and field, with a
                    // headcount. With one, they are grouped by department and by each pay period
                    // inside a sub-period, tagged with a fixed Type label.
                    if (gbPeriodId == 0)
                    {
                        //Department wise abstract
                        HeaderReplace += "department.departmentcode as Code,\r\n";
                        // TotalCount comes from a per-department headcount over all of MEMPLOYEE,
                        // joined to each row through DownReplacePart. The value is the same for
                        // every row of a group, and max() only lets it appear in an aggregated
                        // select without being grouped.
                        HeaderReplace += "department.departmentname as Name,\r\n";
                        HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount,DEPARTMENTID   from MEMPLOYEE group by DEPARTMENTID) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.DEPARTMENTID=employee.DEPARTMENTID\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        // The FieldName CASE is repeated in full because SQL Server does not
                        // accept a select alias in GROUP BY. The repeated text must stay the same
                        // expression as the select-list one.
                        Sqlquery += " group by \r\n";
                        Sqlquery += "department.departmentcode,department.departmentname,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        Sqlquery += " ORDER BY \r\n";
                        // Orders by department code and then by the configuration's field serial
                        // number, so each department's fields come out in configuration order.
                        Sqlquery += "department.departmentcode,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {
                        //Department wise analysis
                        HeaderReplace += "department.departmentcode as Code,\r\n";
                        HeaderReplace += "department.departmentname as Name,\r\n";
                        HeaderReplace += "'Department' as Type,\r\n";
                        // The sub-period template already has its own MonthName and SubPeriodName
                        // columns, so the header adds only Code, Name and Type.
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "department.departmentcode,department.departmentname,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by department.departmentcode, payperiod.FROMDATE\r\n";
                    }

                }
                // Employee-type grouping, where gcm is the employee type reached through
                // employeetypeid.
                if (int_SalaryAbstractType == 1)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        // PayPeriodName is selected and grouped, so each pay period in the range
                        // gets its own set of field rows. SortOrder drives the final ordering.
                        HeaderReplace += "gcm.GCMCODE  as Code,\r\n";
                        HeaderReplace += "gcm.GCMNAME  as Name,\r\n";
                        HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                        HeaderReplace += "gcm.sortorder as SortOrder,\r\n";
                        HeaderReplace += "payperiod.PayPeriodName as PayPeriodName,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        // The GROUP BY is appended before the count and down placeholders are
                        // filled. The order does not matter here because those placeholders sit
                        // inside the template text, not in the appended part.
                        Sqlquery += " group by \r\n";
                        Sqlquery += "gcm.sortorder,gcm.gcmcode,gcm.gcmname,payperiod.PayPeriodName,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount,EmployeeTypeID   from MEMPLOYEE group by EmployeeTypeId) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.EmployeeTypeID=employee.EmployeeTypeID\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "gcm.sortorder,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {
                        HeaderReplace += "gcm.GCMCODE as Code,\r\n";
                        HeaderReplace += "gcm.GCMNAME as Name,\r\n";
                        HeaderReplace += "'EmployeeTypewise' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "gcm.GCMCODE,gcm.GCMNAME,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by gcm.GCMCODE, payperiod.FROMDATE\r\n";
                    }

                }
                // OU grouping on the organization unit of the pay process row.
                if (int_SalaryAbstractType == 2)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        //OU wise abstract
                        HeaderReplace += "orgunit.ORGANIZATIONUNITCODE as Code,\r\n";
                        HeaderReplace += "orgunit.ORGANIZATIONUNITNAME as Name,\r\n";
                        // TotalCount counts employees by their WORKOUID and is matched on
                        // employee.WORKOUID. The rows themselves are grouped by the OU carried on
                        // the pay process.
                        HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "orgunit.ORGANIZATIONUNITCODE,orgunit.ORGANIZATIONUNITNAME,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount, WORKOUID   from MEMPLOYEE group by WORKOUID) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.WORKOUID=employee.WORKOUID\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "orgunit.ORGANIZATIONUNITCODE,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {
                        HeaderReplace += "orgunit.ORGANIZATIONUNITCODE as Code,\r\n";
                        HeaderReplace += "orgunit.ORGANIZATIONUNITNAME as Name,\r\n";
                        HeaderReplace += "'OUWise' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "orgunit.ORGANIZATIONUNITCODE,orgunit.ORGANIZATIONUNITNAME,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by orgunit.ORGANIZATIONUNITCODE, payperiod.FROMDATE\r\n";
                    }


                }
                // Overall totals with no grouping column beyond the field itself.
                if (int_SalaryAbstractType == 3)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        // The empty header leaves rows with only field and sum columns, and no
                        // TotalCount. The count subquery returns a single row, so joining it
                        // without a condition keeps the row count unchanged.
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", "(Select COUNT(*) As TotalCount   from MEMPLOYEE ) subdept\r\n");
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", "");
                        Sqlquery += " group by \r\n";
                        Sqlquery += "payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "payconfigurationdetail.slno\r\n";
                    }
                    else
                    {
                        // In the sub-period template only the fixed Type label is added, and rows
                        // are grouped by pay period alone.
                        HeaderReplace += "'OverAll' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by  payperiod.FROMDATE\r\n";
                    }

                }
                // Staff-type grouping through stafftypegcm. Its headcount and down condition both
                // key on stafftypeid.
                if (int_SalaryAbstractType == 4)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        HeaderReplace += "stafftypegcm.GCMCODE as Code,\r\n";
                        HeaderReplace += "stafftypegcm.GCMNAME as Name,\r\n";
                        HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount,stafftypeid   from MEMPLOYEE group by stafftypeid) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.stafftypeid=employee.stafftypeid\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "stafftypegcm.GCMCODE,stafftypegcm.GCMNAME,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "stafftypegcm.GCMCODE,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {
                        HeaderReplace += "stafftypegcm.GCMCODE as Code,\r\n";
                        HeaderReplace += "stafftypegcm.GCMNAME as Name,\r\n";
                        HeaderReplace += "'StaffType' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "stafftypegcm.GCMCODE,stafftypegcm.GCMNAME,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by stafftypegcm.GCMCODE, payperiod.FROMDATE\r\n";
                    }

                }
                // Work-type grouping through worktypegcm. Its headcount and down condition both
                // key on worktypeid.
                if (int_SalaryAbstractType == 5)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        HeaderReplace += "worktypegcm.GCMCODE as Code,\r\n";
                        HeaderReplace += "worktypegcm.GCMNAME as Name,\r\n";
                        HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount,worktypeid   from MEMPLOYEE group by worktypeid) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.worktypeid=employee.worktypeid\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "worktypegcm.GCMCODE,worktypegcm.GCMNAME,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "worktypegcm.GCMCODE,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {

                        HeaderReplace += "worktypegcm.GCMCODE as Code,\r\n";
                        HeaderReplace += "worktypegcm.GCMNAME as Name,\r\n";
                        HeaderReplace += "'WorkType' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", str_PeriodFromDate);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "worktypegcm.GCMCODE,worktypegcm.GCMNAME,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by worktypegcm.GCMCODE, payperiod.FROMDATE\r\n";
                    }

                }
                // Pay group grouping.
                if (int_SalaryAbstractType == 6)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        // EmployeeId is both selected and grouped, so this type yields one row per
                        // employee per field within each pay group, not one row per pay group.
                        HeaderReplace += "payprocess.EmployeeId as EmployeeId,\r\n";
                        HeaderReplace += "paygroup.paygroupcode as Code,\r\n";
                        HeaderReplace += "paygroup.paygroupname as Name,\r\n";
                        HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount,PAYGROUPID   from MEMPLOYEE group by PAYGROUPID) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.PAYGROUPID=employee.PAYGROUPID\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "payprocess.EmployeeId,paygroup.paygroupcode,paygroup.paygroupname,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "paygroup.paygroupcode,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {

                        HeaderReplace += "paygroup.paygroupcode as Code,\r\n";
                        HeaderReplace += "paygroup.paygroupname as Name,\r\n";
                        HeaderReplace += "'Paygroup' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "paygroup.paygroupcode,paygroup.paygroupname,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by paygroup.paygroupcode, payperiod.FROMDATE\r\n";
                    }

                }
                // Cost-center grouping on the weighted template. Its header carries no TotalCount.
                if (int_SalaryAbstractType == 7)
                {
                    string HeaderReplace = "";
                    if (gbPeriodId == 0)
                    {
                        HeaderReplace += "costcenter.costcentercode as Code,\r\n";
                        HeaderReplace += "costcenter.costcentername as Name,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        string CountReplace = "";
                        CountReplace += "(Select COUNT(*) As TotalCount,costcenterid   from MEMPLOYEE group by costcenterid) subdept\r\n";
                        Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                        string DownReplacePart = "";
                        DownReplacePart += "and subdept.costcenterid=employee.costcenterid\r\n";
                        Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "costcenter.costcentercode,costcenter.costcentername,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                        Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                        // Rows are ordered by operation type first, which the template labels 0
                        // Addition, 1 Deduction, 2 General and 3 Benefits, then by cost center and
                        // field.
                        Sqlquery += " ORDER BY \r\n";
                        Sqlquery += "payconfigurationdetail.OPERATIONTYPE,costcenter.costcentercode,payconfigurationdetail.slno\r\n";
                    }
                    else
                    {
                        HeaderReplace += "costcenter.costcentercode as Code,\r\n";
                        HeaderReplace += "costcenter.costcentername as Name,\r\n";
                        HeaderReplace += "'CostCenter' as Type,\r\n";
                        Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                        Sqlquery += " group by \r\n";
                        Sqlquery += "costcenter.costcentercode,costcenter.costcentername,\r\n";
                        Sqlquery += "perioddetail.SUBPERIODNAME, payperiod.FROMDATE,payperiod.payperiodname, perioddetail.SlNo\r\n";
                        Sqlquery += "  order by costcenter.costcentercode, payperiod.FROMDATE\r\n";
                    }
                }
                // Groups by period code and sub-period. The header, count and date replacements
                // here do not branch on the sub-period id.
                if (int_SalaryAbstractType == 8)
                {
                    string HeaderReplace = "";
                    HeaderReplace += "gbp.GBPERIODCODE  as Code,\r\n";
                    HeaderReplace += "gbpd.SUBPERIODNAME as Name,\r\n";
                    HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                    HeaderReplace += "gbpd.SUBPERIODFROMDATE  as FromDate,\r\n";
                    Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                    // The formatted dates go inside the template's quotes, producing cast('...' as
                    // Date) literals that repeat the requested range on every row.
                    Sqlquery = Sqlquery.Replace(":periodfromdate", str_PeriodFromDate);
                    Sqlquery = Sqlquery.Replace(":periodtodate", str_PeriodToDate);

                    string CountReplace = "";
                    // A single total headcount over MEMPLOYEE, so every row's TotalCount is the
                    // same, and the down condition is cleared.
                    CountReplace += "(Select COUNT(*) As TotalCount   from MEMPLOYEE ) subdept\r\n";
                    Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                    string DownReplacePart = "";
                    Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                    Sqlquery += " group by \r\n";
                    Sqlquery += "gbp.GBPERIODCODE,gbpd.SUBPERIODNAME,gbpd.SUBPERIODFROMDATE,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                    Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                    Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                    Sqlquery += " ORDER BY \r\n";
                    // Orders each field's rows by sub-period start, matching the CompSlNo
                    // numbering in the template.
                    Sqlquery += "payconfigurationdetail.slno,gbpd.SUBPERIODFROMDATE\r\n";
                }
                // Uses the same employee-type header, grouping and headcount as type 1, but on the
                // type 9 template, which adds the date columns. It does not branch on the
                // sub-period id.
                if (int_SalaryAbstractType == 9)
                {
                    string HeaderReplace = "";
                    HeaderReplace += "gcm.GCMCODE  as Code,\r\n";
                    HeaderReplace += "gcm.GCMNAME  as Name,\r\n";
                    HeaderReplace += "max(subdept.TotalCount) as TotalCount,\r\n";
                    HeaderReplace += "gcm.sortorder as SortOrder,\r\n";
                    HeaderReplace += "payperiod.PayPeriodName as PayPeriodName,\r\n";
                    Sqlquery = Sqlquery.Replace(":HeaderReplacePart", HeaderReplace);
                    Sqlquery = Sqlquery.Replace(":periodfromdate", str_PeriodFromDate);
                    Sqlquery = Sqlquery.Replace(":periodtodate", str_PeriodToDate);
                    Sqlquery += " group by \r\n";
                    Sqlquery += "gcm.sortorder,gcm.gcmcode,gcm.gcmname,payperiod.PayPeriodName,payconfigurationdetail.slno,case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME\r\n";
                    Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE\r\n";
                    Sqlquery += "else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname else payconfigurationdetail.FIELDCODE end  end   end  end ,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE\r\n";
                    string CountReplace = "";
                    CountReplace += "(Select COUNT(*) As TotalCount,EmployeeTypeID   from MEMPLOYEE group by EmployeeTypeId) subdept\r\n";
                    Sqlquery = Sqlquery.Replace(":CountReplacePart", CountReplace);
                    string DownReplacePart = "";
                    DownReplacePart += "and subdept.EmployeeTypeID=employee.EmployeeTypeID\r\n";
                    Sqlquery = Sqlquery.Replace(":DownReplacePart", DownReplacePart);
                    Sqlquery += " ORDER BY \r\n";
                    Sqlquery += "gcm.sortorder,payconfigurationdetail.slno\r\n";
                }
                // The finished text runs with the paging arguments. Commit runs only after the
                // rows are read, so an error in the query leaves the rollback to the catch block.
                PayProcessNewDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayProcessNewDTO>(Sqlquery, LoginDTO, FirstNumber, MaxResult); GenericLazyLoadingFrameDAL.Commit();
                // For OU-wise reports with OU type 0, per-bank net salary rows are added for each
                // OU.
                if (int_SalaryAbstractType == 2 && OUTYPE == 0)
                {
                    // A fresh DAL instance runs the bank query, since the first one is already
                    // committed. From here on, the catch rolls back this new instance.
                    GenericLazyLoadingFrameDAL = new FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                    string BankWiseReplace = "";
                    // The filter text is passed as the :replacefield value and lands among the AND
                    // conditions of the salary subquery.
                    if (str_EmployeeId != "")
                    {
                        BankWiseReplace = " and a.EmployeeId in (" + str_EmployeeId + ")";
                    }
                    // The sub derived table lists every OU and bank-label pair for the requested
                    // OUs. The b derived table sums net salary per OU and label. The left join
                    // with ISNULL gives 0 for a label that has no salary in that OU, so each OU
                    // shows every label. The lines starting with -- are SQL comments, so the query
                    // returns only Code, Name, TotalCount, MonthName, FieldName and FieldValue.
                    Querys = @"  SELECT 
Sub.ORGANIZATIONUNITCODE as Code, 
SUB.ORGANIZATIONUNITNAME as Name,
0 as TotalCount,
'' as MonthName,
--1 as PayConfigurationDetailSlNo,
sub.BANKNAME as FieldName, 
--0 as PayConfigurationDetailFieldType,
--0 as PayConfigurationDetailOperationType,
--0 as TotalDays,
--0 as WorkingDays,
--0 as TotalEarnings,
--0 as TotalDeductions,
--0 as NoofCount,
ISNULL(b.NetSalary,0) as FieldValue
--,0 as C2C,
--0 as FieldValue
FROM   (SELECT b.ouid,B.ORGANIZATIONUNITCODE,b.ORGANIZATIONUNITName,
               CASE
                 WHEN GCMID IN( -1399999810, -1399999816, -1399999831, -1399999836,
                                -1399999814, -1, -1399999811 ) THEN
                   CASE
                     WHEN GCMID = -1 THEN 'Cheque'
                     ELSE GCMNAME
                   END
                 ELSE 'Personal Account'
               END BANKNAME
        FROM   MGCM a,
               MORGANIZATIONUNIT b
        WHERE  ( GCMTYPEID = -1799999993
                  OR GCMID = -1 )
               AND b.OUID IN ( :ouid )
        GROUP  BY b.OUID,B.ORGANIZATIONUNITCODE,b.ORGANIZATIONUNITName,
                  CASE
                    WHEN GCMID IN( -1399999810, -1399999816, -1399999831, -1399999836,
                                   -1399999814, -1, -1399999811 ) THEN
                      CASE
                        WHEN GCMID = -1 THEN 'Cheque'
                        ELSE GCMNAME
                      END
                    ELSE 'Personal Account'
                  END)sub
       LEFT OUTER JOIN (SELECT CASE
                                 WHEN bb.BANKID IN( -1399999810, -1399999816, -1399999831, -1399999836,
                                                   -1399999814, -1, -1399999811 ) THEN
                                   CASE
                                     WHEN bb.BANKID = -1 THEN 'Cheque'
                                     ELSE b.GCMNAME
                                   END
                                 ELSE 'Personal Account'
                               END             BANKNAME,
                               c.OUID,
                               Sum(c.NETSALARY)NETSALARY
                        FROM   MEMPLOYEE a,
                               MGCM b,
                               TPAYPROCESS c,
                               MPAYPERIOD d,MBANKBRANCH bb
                        WHERE  1 = 1
                              AND a.EMPLOYEEBANKBRANCHID = bb.BANKBRANCHID
                               AND bb.bankid = b.GCMID
                               AND a.EMPLOYEEID = c.EMPLOYEEID
                               AND c.PAYPERIODID = d.PAYPERIODID
                               :replacefield
                               AND c.ouid IN( :ouid )
                               AND d.PayPeriodId IN( :payperiodid )
                               AND c.PAYCONFIGID IN( :payconfigid )
                               AND d.FromDate >= d.FROMDATE 
                               AND d.ToDate <= d.TODATE
                        GROUP  BY CASE
                                    WHEN bb.BANKID IN( -1399999810, -1399999816, -1399999831, -1399999836,
                                                      -1399999814, -1, -1399999811 ) THEN
                                      CASE
                                        WHEN bb.BANKID = -1 THEN 'Cheque'
                                        ELSE b.GCMNAME
                                      END
                                    ELSE 'Personal Account'
                                  END,
                                  c.ouid
                       --order by  c.OUID,case when  bb.BANKID in(-1399999810,-1399999816,-1399999831,-1399999836,-1399999814,-1,-1399999811) then case when a.BANKID=-1 then 'Cheque' Else  b.GCMNAME end else 'Personal Account' end 
                       ) b
         ON( sub.BANKNAME = b.BANKNAME
             AND sub.OUID = b.ouid )
ORDER  BY sub.OUID,
          b.BANKNAME 
";

                    // The OU value falls back to the work OU exactly as the main query does. The
                    // pay period and configuration ids are bound as sent.
                    string[] para1 = { "ouid", "payperiodid", "payconfigid", "replacefield" };
                    object[] values1 = { str_OUId == "" ? LoginDTO.WorkOUId.ToString() : str_OUId, int_PayPeriodId, int_PayconfigID, BankWiseReplace };
                    Querys = CommonFunctionDAL.ChangedByNamedParam(Querys, para1, values1);
                    // Paging is applied to this query separately, with the same FirstNumber and
                    // MaxResult as the main report.
                    List<PayProcessNewDTO> OUWiseBank = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayProcessNewDTO>(Querys, LoginDTO, FirstNumber, MaxResult); GenericLazyLoadingFrameDAL.Commit();
                    // Bank rows go after all report rows, each marked with SlNo 100 and
                    // PayConfigurationDetailFieldType 6. Type 6 is not one of the field types 0, 1
                    // and 3 that the addon CASE reads.
                    for (int i = 0; i < OUWiseBank.Count; i++)
                    {
                        OUWiseBank[i].SlNo = 100;
                        OUWiseBank[i].PayConfigurationDetailFieldType = 6;
                        PayProcessNewDTOList.Add(OUWiseBank[i]);
                    }
                }
                return PayProcessNewDTOList;
            } 
            catch (Exception ex)
            {
                // Null only when the failure came before the DAL was created. Otherwise it holds
                // whichever instance was opened last.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // Only clears the local references; nothing is closed or disposed here.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionDAL = null;
            }
        }

        /// <summary>
        /// Turns comma-separated id text into a list of whole numbers that is safe to paste into
        /// the SQL text. For example, "12, ,x, 007" becomes "12,7".
        /// </summary>
        private static string ToSalaryAbstractIdList(string value)
        {
            // Null or empty input comes back unchanged, so a null stays null.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            List<string> ids = new List<string>();
            foreach (string part in value.Split(','))
            {
                long id;
                // Each part is trimmed and kept only if it parses as a long. Empty parts and
                // non-numeric parts are dropped, and re-rendering with ToString removes leading
                // zeros and a plus sign.
                if (long.TryParse(part.Trim(), out id))
                {
                    ids.Add(id.ToString());
                }
            }
            // When no part parses, the join of an empty list returns an empty string.
            return string.Join(",", ids);
        }
    }
}
