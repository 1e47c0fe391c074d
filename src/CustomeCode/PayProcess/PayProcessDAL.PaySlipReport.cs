/*
 * Builds a pay slip report as a JSON string from a set of criteria. It first reads the filter
 * values from the first criteria section and checks the mandatory ones. It then runs a chain of
 * queries through one lazy-loading DAL instance: pay process rows, per-employee pay configuration
 * amounts, leave figures, advances, addresses, leave balances and pay revision dates. The results
 * are joined in memory by employee id into one PaySlipReportDTO per pay process row. When Count is
 * true it stops after the main query and returns only the row total. Several steps create SQL
 * Server temp tables, so those statements must run before, and in the same session as, the selects
 * that read them. The work ends with Commit, or with Rollback when any step throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Address;
using Evrenia.FrameworkDAL.DTO.DBObject;

//Project References
using Evrenia.PayrollDAL.DTO.DailyAttendance;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.PayrollDAL.DTO.PayRevision;

using Evrenia.PayrollDAL.CustomeCode.DailyAttendance;

using Evrenia.PayrollDAL.Poco;
using Evrenia.PayrollDAL.Poco.Reporting;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        /// <summary>
        /// FirstNumber and MaxResult page only the main pay process query; every later query passes
        /// -1 for both and is narrowed to the paged employees in memory. Type 0 takes internal pay
        /// process rows. Type 1 also requires a relieving record whose SeparationDate falls inside
        /// the row's pay period with SettlementType 1 or 2. The return value is either the total
        /// count as text or the serialized report.
        /// </summary>
        public String GetPaySlipReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false, int Type = 0)
        {
            // Stays null until the criteria pass validation, which is why the catch block checks
            // it before calling Rollback.
            IGenericLazyLoadingFrameDAL GenericLazyFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            List<DailyAttendanceReportDTO> DailyAttendanceReports = null;
            IDailyAttendanceDAL DailyAttendanceDAL = new DailyAttendanceDAL();
            try
            {
                // Each default marks a criterion as absent: 0 for ids, an empty string for text,
                // and -1 for orderby, monthlywage and payslipstatus. ismusterdetailsrequired
                // starts at 1, so the daily attendance section runs only when the caller sends 0
                // explicitly.
                int payperiodid = 0;
                int payconfigid = 0;
                string employeeid = "";
                string departmentid = "";
                string paygroupid = "";
                string stafftypeid = "";
                string addontype = "";
                int orderby = -1;
                string periodfrom = "";
                string periodto = "";
                string leaveavailedperiodfrom = "";
                string leaveavailedperiodto = "";
                int monthlywage = -1;
                string employeetype = "";
                string wokingdivision = "";
                string salarygrade = "";
                string workingunit = "";
                string worktype = "";
                string location = "";
                string segment = "";
                string workingorganizationunit = "";
                string branch = "";
                int ispaidleave = 0;
                // oufilter holds the normalized comma list of selected OU ids. When it is empty,
                // every OU condition below falls back to LoginDTO.WorkOUId.
                string oufilter = "";
                // These four strings collect OU conditions, each written for a different table
                // alias (emp, TLEAVE, a). They stay empty when no ouid is given, so their
                // placeholders are replaced with nothing.
                string replacefilter = "";
                string innerreplace = "";
                string leaveinsidereplace = "";
                string dailyouinsidereplace = "";
                // Both start as copies of periodto when it is supplied, and they are filled from
                // the pay period later only if the criteria left the leave dates empty.
                string allotedtodateto = "";
                string expiredperiodto = "";
                int payslipstatus = -1;
                int ismusterdetailsrequired = 1;
                if (CriteriaDTO != null)
                {
                    // A CriteriaDTO with no sections fails here with NotFoundException. A null
                    // CriteriaDTO fails in the else branch with a different message. Only section
                    // 0 is read.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0159);
                    }

                    // Each attribute is matched by its lowercased FieldName against fixed keys. If
                    // a key appears more than once, the last value wins for every plain field.
                    // Attributes with other names are ignored here but remain in CriteriaDTO,
                    // which the Apply...Criteria calls below receive whole.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        // A null FieldName throws NullReferenceException from ToLower, which the
                        // outer catch rethrows after rollback. A null FieldValue gives 0 through
                        // Convert.ToInt32, so a missing pay period id then fails validation.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid")
                        {
                            payperiodid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payconfigurationid")
                        {
                            payconfigid = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid")
                        {
                            employeeid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "departmentid")
                        {
                            departmentid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "paygroupid")
                        {
                            paygroupid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "stafftypeid")
                        {
                            stafftypeid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "addontype")
                        {
                            addontype = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "orderby")
                        {
                            orderby = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfrom")
                        {
                            // FieldValue is read as an epoch number, turned into a date by
                            // CommonFunction.FromEpoch, and formatted as dd-MMM-yyyy under the
                            // invariant culture, so the month abbreviation does not depend on the
                            // server culture. The same text seeds the start of the leave-availed
                            // range.
                            periodfrom = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            leaveavailedperiodfrom = periodfrom;
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodto")
                        {
                            // The end date is copied into three other variables because the leave
                            // queries take the expiry, allotment and availed upper bounds as
                            // separate placeholders.
                            periodto = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            expiredperiodto = periodto;
                            allotedtodateto = periodto;
                            leaveavailedperiodto = periodto;
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "monthlywage")
                        {
                            monthlywage = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeetype")
                        {
                            employeetype = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "wokingdivision")
                        {
                            wokingdivision = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "salarygrade")
                        {
                            salarygrade = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "workingunit")
                        {
                            workingunit = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "worktype")
                        {
                            worktype = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "location")
                        {
                            location = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "segment")
                        {
                            segment = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "workingorganizationunit")
                        {
                            workingorganizationunit = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "branch")
                        {
                            branch = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid")
                        {
                            oufilter = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                            if (oufilter != "")
                            {
                                // Each comma-separated part is trimmed and parsed as Int64, then
                                // the parts are rejoined. For example, " 12, 15" becomes "12,15".
                                // A trailing comma such as "12," leaves an empty part, and
                                // Convert.ToInt64 then throws FormatException. Only numeric ids
                                // therefore reach the IN lists built from oufilter.
                                oufilter = string.Join(",", oufilter.Split(',').Select(ou => Convert.ToInt64(ou.Trim())));
                                // The fragments are only appended when ouid is not empty.
                                replacefilter += " and  emp.WORKOUID in(" + oufilter + ")";
                                // The same id list is written once per alias because each leave
                                // query names its OU column on a different table.
                                innerreplace += " and TLEAVE.OUId in(" + oufilter + ")";
                                leaveinsidereplace += " and  a.OUId in(" + oufilter + ")";
                                dailyouinsidereplace += " and  TLEAVE.OUId in(" + oufilter + ")";
                            }
                            
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ispaidleave")
                        {
                            // The default 0 later limits the monthly leave query to leaves with
                            // LEaveType 1. Any other value drops that condition.
                            ispaidleave = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payslipstatus")
                        {
                            payslipstatus = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ismusterdetailsrequired")
                        {
                            // Only the exact value 0 enables the daily attendance lookup near the
                            // end.
                            ismusterdetailsrequired = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                else
                {
                    throw new NotFoundException(ExceptionMessages.UNID0167);
                }

                // monthlywage 0 selects period-range mode, which needs both dates. Any other
                // value, including the default -1 when the attribute is absent, needs a non-zero
                // payperiodid instead. payconfigid is required in both modes.
                if (monthlywage == 0)
                {
                    if (periodfrom == "")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0168);
                    }
                    if (periodto == "")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0169);
                    }
                }
                else
                {
                    if (payperiodid == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0170);
                    }
                }
                if (payconfigid == 0)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0171);
                }

                // This instance is created only after validation. Every query below runs through
                // it, and its Commit or Rollback ends the whole operation.
                GenericLazyFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                string UserAccessRightsOUIds = "";

                #region OU is Mandatory but No OU Selection

                string UserOUQuery = "";

                #region  User OU Query

                UserOUQuery = @"select
a.OUId
from MUSERACCESSRIGHTS a
where 1=1
and a.userid in (:userid)
";

                // The user id is placed into the IN list as text rather than bound as a parameter.
                UserOUQuery = UserOUQuery.Replace(":userid", LoginDTO.UserId.ToString());
                List<UserAccessOUReportDTO> UserAccessOUDTO = GenericLazyFrameDAL.ExceuteSelectQuery<UserAccessOUReportDTO>(UserOUQuery, LoginDTO, -1, -1);
                // The ids are joined with commas and no trailing comma. For example, rows 4, 9 and
                // 11 give "4,9,11". With no access rows, the string stays empty.
                for (int i = 0; i < UserAccessOUDTO.Count; i++)
                {
                    if (i == UserAccessOUDTO.Count - 1)
                    {
                        UserAccessRightsOUIds = UserAccessRightsOUIds + UserAccessOUDTO[i].OUId;
                    }
                    else
                    {
                        UserAccessRightsOUIds = UserAccessRightsOUIds + UserAccessOUDTO[i].OUId + ",";
                    }
                }
                #endregion
                #endregion

                List<PayProcessReport> PayProcessReports = new List<PayProcessReport>();

                #region Main Query
                string QueryText = "";
                // Both base queries end with a newline, so the first appended "and" clause starts
                // on its own line.
                if (Type == 0)
                {

                    QueryText = @"select 
payprocessreport
from 
PayProcessReport payprocessreport,PayPeriod payperiod
where 1=1 
and payprocessreport.PayPeriod.Id=payperiod.Id
and payprocessreport.IsInternal=1
";
                }
                else if (Type == 1)
                {
                    QueryText = @"select 
payprocessreport
from 
PayProcessReport payprocessreport,PayPeriod payperiod,Relieving relieving
where 1=1 
and payprocessreport.PayPeriod.Id=payperiod.Id and relieving.Employee.Id=payprocessreport.Employee.Id and relieving.SeparationDate between payperiod.FromDate and payperiod.ToDate and relieving.SettlementType in(1,2) 
and payprocessreport.IsInternal=1
";
                }
                // Two OU conditions are stacked. A row must belong to an OU the user has access
                // rights for, and also to the selected OUs, or to the login's WorkOUId when no
                // ouid was given.
                QueryText += "and payprocessreport.OU.Id IN(" + UserAccessRightsOUIds + ")";
                if (oufilter == "")
                {
                    QueryText += "and payprocessreport.OU.Id IN(" + LoginDTO.WorkOUId + ")";
                }
                else
                {
                    QueryText += "and payprocessreport.OU.Id IN(" + oufilter + ")";
                }

                // The request criteria are applied first, then the criteria stored on the login.
                // Both pass through the same method, so the user's standing criteria narrow the
                // result as well.
                QueryText = ApplyPayProcessCriteria(QueryText, CriteriaDTO, LoginDTO);
                QueryText = ApplyPayProcessCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);

                // orderby 0 sorts by department code. orderby 1 sorts by pay period, then
                // department code, then employee code. Any other value, including the default -1,
                // sorts by the employee's SortOrder.
                if (orderby == 0)
                {
                    QueryText += @"
order by payprocessreport.Employee.Department.Code";
                }
                else if (orderby == 1)
                {
                    QueryText += @"
order by payprocessreport.PayPeriod.Id,payprocessreport.Employee.Department.Code,payprocessreport.Employee.Code";
                }
                else
                {
                    QueryText += @"
order by payprocessreport.Employee.SortOrder";
                }
                // The two arrays are read in parallel, so the name at position k is replaced by
                // the value at position k. None of these three names occurs in the text built
                // above, so any replacement acts on fragments added by the two criteria calls.
                string[] replaceParam = { "ouid", "userouid", "payslipstatus" };
                object[] replaceValue = { oufilter, UserAccessRightsOUIds, payslipstatus };

                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam, replaceValue);
                // In count mode the method returns right after the total is computed. None of the
                // later sections run, Commit is not reached, and the finally block still clears
                // the references.
                if (!Count)
                {
                    // This is the only paged query. The rows returned here decide which employees
                    // appear in the report, because every later list is filtered down to them in
                    // the assembly loop.
                    PayProcessReports = (List<PayProcessReport>)GenericLazyFrameDAL.GetGenericCriteriaLoadQuery<PayProcessReport>(QueryText, LoginDTO, FirstNumber, MaxResult);
                }
                else
                {
                    int Total = GenericLazyFrameDAL.TotalCount(QueryText, LoginDTO);
                    return Total.ToString();
                }
                #endregion Main Query
                #region Payconfigurationdetail
                string selectcolumns = "";
                string actualselectcolumns = "";
                // The configuration's detail rows drive two CASE expressions over the
                // TPAYPROCESSADDON columns. One gives the amount for each field code; the other
                // gives the actual field value.
                Poco.PayConfiguration PayConfiguration = GenericLazyFrameDAL.Get<Poco.PayConfiguration>(payconfigid, LoginDTO);
                // Example: details BASIC (type 0) and HRA (type 1) give "SUM(case
                // payconfigurationdetail.Fieldcode when 'BASIC' then payprocessaddon.BASIC when
                // 'HRA' then payprocessaddon.F_HRA end) AS FieldValue".
                selectcolumns = "SUM(case payconfigurationdetail.Fieldcode \r\n";
                actualselectcolumns = "case payconfigurationdetail.ACTUALFIELDNAME \r\n";
                for (int i = 0; i < PayConfiguration.PayConfigurationDetailArray.Count; i++)
                {

                    // The column prefix depends on FieldType: none for 0, F_ for 1 and A_ for 3. A
                    // detail of any other type adds no WHEN branch, so its CASE yields NULL, which
                    // SUM ignores.
                    if (PayConfiguration.PayConfigurationDetailArray[i].FieldType == 0)
                    {
                        selectcolumns = selectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[i].FieldCode;
                    }
                    else if (PayConfiguration.PayConfigurationDetailArray[i].FieldType == 1)
                    {
                        selectcolumns = selectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode;
                    }
                    else if (PayConfiguration.PayConfigurationDetailArray[i].FieldType == 3)
                    {
                        selectcolumns = selectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode;
                    }
                }
                // The closing text is added only when at least one detail exists, because
                // otherwise no WHEN branch was written.
                if (PayConfiguration.PayConfigurationDetailArray.Count > 0)
                {
                    selectcolumns += " end) AS FieldValue";
                }
                for (int i = 0; i < PayConfiguration.PayConfigurationDetailArray.Count; i++)
                {

                    // ActualFieldType uses the same prefix scheme as FieldType. A blank or null
                    // ActualFieldName writes "when '' then 0", so the branch compiles but
                    // contributes 0.
                    if (PayConfiguration.PayConfigurationDetailArray[i].ActualFieldType == 0)
                    {
                        if (PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName == "" || PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName == null)
                        {
                            actualselectcolumns = actualselectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "' then 0 ";
                        }
                        else
                        {
                            actualselectcolumns = actualselectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "";
                        }
                    }
                    else if (PayConfiguration.PayConfigurationDetailArray[i].ActualFieldType == 1)
                    {
                        if (PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName == "" || PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName == null)
                        {
                            actualselectcolumns = actualselectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "' then 0";
                        }
                        else
                        {
                            actualselectcolumns = actualselectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "";
                        }
                    }
                    else if (PayConfiguration.PayConfigurationDetailArray[i].ActualFieldType == 3)
                    {
                        if (PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName == "" || PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName == null)
                        {
                            actualselectcolumns = actualselectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "' then  0";
                        }
                        else
                        {
                            actualselectcolumns = actualselectcolumns + " when '" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[i].ActualFieldName + "";
                        }
                    }
                }
                if (PayConfiguration.PayConfigurationDetailArray.Count > 0)
                {
                    // The opening "max(cast( " is supplied separately through the
                    // actualreplacement value. The final text is therefore "max(cast( case ... end
                    // as Numeric(18,4)) ) AS ActualFieldValue".
                    actualselectcolumns += " end as Numeric(18,4))  ) AS ActualFieldValue";
                }

                // The query returns one row per employee and configuration detail line. FieldName
                // and DisplayName are chosen by FIELDTYPE through the three left joins
                // (addition/deduction, formula, advance GCM), falling back to FIELDCODE. The two
                // placeholders receive the CASE expressions built above.
                QueryText = @"Select 
 employee.EmployeeId as EmployeeId ,
 employee.EmployeeCode as EmployeeCode, 
 payconfigurationdetail.slno as PayConfigurationDetailSlNo,
payconfigurationdetail.FIELDTYPE as PayConfigurationDetailFieldType ,
payconfigurationdetail.OPERATIONTYPE as PayConfigurationDetailOperationType,
case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
else payconfigurationdetail.FIELDCODE end  end   end  end As FieldName,
case when payconfigurationdetail.FIELDTYPE=0 then addded.DISPLAYNAME 
else  case when payconfigurationdetail.FIELDTYPE=1 then formula.PRINTINGNAME 
else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.ACTUALFIELDNAME 
else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
else payconfigurationdetail.FIELDCODE end  end   end  end As DisplayName,
payconfigurationdetail.PrintRequired as PrintRequired,
   :AddOnValuesReplacePart 
 ,:actualreplacement 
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
 MGCM gcm
 where 1=1
 and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
 and payprocess.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID
 and payprocess.EMPLOYEEID=employee.EMPLOYEEID
 and payprocess.PAYPERIODID=payperiod.PAYPERIODID
 and payprocess.paidby=users.userid
and department.departmentid=employee.departmentid
and orgunit.OUID=payprocess.OUID
 and employee.employeetypeid=gcm.gcmid
and payprocess.PAYPERIODID=:payperiodid
and payprocess.PAYCONFIGID=:payconfigid
 and payprocess.IsInternal=1  
";

                // The OU condition is appended after the verbatim text, which ends with a newline,
                // and before the group by is added.
                if (oufilter == "")
                {
                    QueryText += "and payprocess.OUId IN(" + LoginDTO.WorkOUId + ")";
                }
                else
                {
                    QueryText += "and payprocess.OUId IN(" + oufilter + ")";
                }

                // The SQL-side criteria are applied twice, first with the request criteria and
                // then with the login's own criteria, before the group by is appended.
                QueryText = ApplyPayProcessSqlCriteria(QueryText, CriteriaDTO, LoginDTO);
                QueryText = ApplyPayProcessSqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The five names pair by position with the five values. The last two insert the
                // SUM and MAX(CAST) expressions built from the pay configuration.
                string[] replaceString = { "ouid", "payconfigid", "payperiodid", "AddOnValuesReplacePart", "actualreplacement" };
                object[] replaceWith = { oufilter, payconfigid, payperiodid, selectcolumns, "max(cast( " + actualselectcolumns };

                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceString, replaceWith);


                // The group by repeats the FieldName and DisplayName CASE expressions because SQL
                // Server requires every non-aggregated select expression to be grouped. A change
                // to either expression in the select must be mirrored here.
                QueryText += @"  group by employee.EmployeeId,employee.EmployeeCode,payconfigurationdetail.slno,payconfigurationdetail.FIELDTYPE,payconfigurationdetail.OPERATIONTYPE , 
case when payconfigurationdetail.FIELDTYPE=0 then addded.FIELDNAME  
else  case when payconfigurationdetail.FIELDTYPE=1 then formula.FormulaName 
else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.FIELDCODE 
else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
else payconfigurationdetail.FIELDCODE end  end   end  end,
case when payconfigurationdetail.FIELDTYPE=0 then addded.DISPLAYNAME
else  case when payconfigurationdetail.FIELDTYPE=1 then formula.PRINTINGNAME 
else case when payconfigurationdetail.FIELDTYPE=2 then payconfigurationdetail.ACTUALFIELDNAME 
else  case when payconfigurationdetail.FIELDTYPE=3 then adv.gcmname
else payconfigurationdetail.FIELDCODE end  end   end  end,payconfigurationdetail.PrintRequired
";
                QueryText += @"Order by employee.EmployeeCode";

                // Every employee in the pay period and configuration is returned. The rows are
                // matched to slips by EmployeeId during assembly.
                List<EmployeePayConfigurationDetailReportDTO> EmployeePayConfigurationDetailReportDTO = GenericLazyFrameDAL.ExceuteSelectQuery<EmployeePayConfigurationDetailReportDTO>(QueryText, LoginDTO, -1, -1);
                #endregion Payconfigurationdetail

                #region Leave
                //Leave Start here
                PayPeriod PayPeriod = GenericLazyFrameDAL.Get<PayPeriod>(payperiodid, LoginDTO);

                // From here on, the leave and pay revision queries use the pay period's own dates
                // when one is loaded, otherwise the criteria's periodfrom and periodto.
                DateTime From = PayPeriod != null ? PayPeriod.FromDate : DateTime.ParseExact(periodfrom, "dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // ParseExact needs the dd-MMM-yyyy text built from the criteria. If that text is
                // empty, ParseExact throws FormatException.
                DateTime To = PayPeriod != null ? PayPeriod.ToDate : DateTime.ParseExact(periodto, "dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

                // The count includes both ends of the range. For example, a range from the 1st to
                // the 30th gives 29 + 1 = 30.
                int NoOfDays = (To.Subtract(From).Days) + 1;

                // These invariant-culture strings are the fromdate and todate values used by the
                // monthly leave and pay revision queries.
                string FromDateString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:dd-MMM-yyyy}", From);
                string ToDateString = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:dd-MMM-yyyy}", To);

                // periodfrom and periodto are overwritten with the resolved From and To. From here
                // on, the leave status queries use the pay period's range even when the criteria
                // supplied their own dates.
                periodfrom = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:dd-MMM-yyyy}", From);
                periodto = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:dd-MMM-yyyy}", To);
                allotedtodateto = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:dd-MMM-yyyy}", To);
                // The leave-availed range keeps the criteria dates when they were given. It falls
                // back to the resolved period only when the criteria had no periodfrom or
                // periodto.
                if (leaveavailedperiodfrom == "")
                {
                    leaveavailedperiodfrom = periodfrom;
                }
                if (leaveavailedperiodto == "")
                {
                    leaveavailedperiodto = periodto;
                    expiredperiodto = periodto;
                }


                ArrayList ArrayList = new ArrayList();

                // All Leave records are loaded and then filtered in memory to LeaveType 1. Each
                // remaining code is used as part of a column name (L_<code> and L_<code>OP) in
                // TMONTHLYATTENDANCEADDON, so every such code needs matching columns.
                List<Leave> Leaves = (List<Leave>)GenericLazyFrameDAL.LoadAllRecordsFromTable<Leave>(LoginDTO);
                Leaves = Leaves.FindAll(Poco => Poco.LeaveType == 1);
                // Example: leave codes CL and SL give "sum ( Case leave.LEAVECODE when 'CL' then
                // monthattendaddon.L_CL when 'SL' then monthattendaddon.L_SL else 0 end )".
                string LeaveTakenFields = @"  sum ( Case leave.LEAVECODE 
";
                for (int i = 0; i < Leaves.Count; i++)
                {
                    // The last code closes the CASE with "else 0 end )". If no leave of type 1
                    // exists, the fragments are closed after the loops.
                    if (Leaves.Count - 1 == i)
                    {
                        LeaveTakenFields = LeaveTakenFields + " when  '" + Leaves[i].Code + "' then  monthattendaddon.L_" + Leaves[i].Code + "\r\n else 0 end )";
                    }
                    else
                    {
                        LeaveTakenFields = LeaveTakenFields + " when  '" + Leaves[i].Code + "' then  monthattendaddon.L_" + Leaves[i].Code + "\r\n";
                    }
                }
                string LeaveOpeningFields = @"  sum ( Case leave.LEAVECODE 
";
                for (int i = 0; i < Leaves.Count; i++)
                {
                    if (Leaves.Count - 1 == i)
                    {
                        // DATEADD(yy, DATEDIFF(yy,0,date), 0) gives the first day of that date's
                        // year. The opening column counts only for a pay period that starts on
                        // that day. This CASE has no else, so codes that do not match give NULL,
                        // which SUM skips.
                        LeaveOpeningFields = LeaveOpeningFields + " when '" + Leaves[i].Code + "' then    case when payperiod.FROMDATE=DATEADD(yy, DATEDIFF(yy,0,':fromdate'), 0) then monthattendaddon.L_" + Leaves[i].Code + "OP else 0 end\r\n end )";
                    }
                    else
                    {
                        LeaveOpeningFields = LeaveOpeningFields + " when '" + Leaves[i].Code + "' then    case when payperiod.FROMDATE=DATEADD(yy, DATEDIFF(yy,0,':fromdate'), 0) then monthattendaddon.L_" + Leaves[i].Code + "OP else 0 end\r\n";
                    }
                }
                string AllotedLeaveFields1 = @"  sum ( Case leave.LEAVECODE 
";
                for (int i = 0; i < Leaves.Count; i++)
                {
                    if (Leaves.Count - 1 == i)
                    {
                        // The allotted fragment follows the same pattern, summing
                        // leavedet.NUMBEROFDAYS for each matching code.
                        AllotedLeaveFields1 = AllotedLeaveFields1 + " when '" + Leaves[i].Code + "' then  leavedet.NUMBEROFDAYS\r\n else 0 end )\r\n";
                    }
                    else
                    {
                        AllotedLeaveFields1 = AllotedLeaveFields1 + " when '" + Leaves[i].Code + "' then  leavedet.NUMBEROFDAYS\r\n\r\n";
                    }
                }

                // With no type-1 leaves, the loops never close the fragments. A dummy "when ''"
                // branch closes each CASE so the SQL still parses, and every sum comes out 0.
                if (Leaves.Count == 0)
                {
                    LeaveTakenFields = LeaveTakenFields + " when '' then 0\r\n else 0 end )";
                    LeaveOpeningFields = LeaveOpeningFields + " when '' then 0\r\n end )";
                    AllotedLeaveFields1 = AllotedLeaveFields1 + " when '' then 0\r\n else 0 end )\r\n";
                }
                string replacedailyouousfilter = "";
                string oureplace = "";
                if (ispaidleave == 0)
                {
                    replacedailyouousfilter = " and leave.LEaveType=1";
                }
                if (oufilter == "")
                {
                    oureplace += "\r\nand leave.ouid  IN(" + LoginDTO.WorkOUId + ")";
                }
                else
                {
                    oureplace += "\r\nand leave.ouid  IN(" + oufilter + ")";
                }

                // Leaves are joined to employees on 1=1 for every leave type other than 5, so each
                // employee gets one row per leave code. The subquery nets transactions dated
                // before fromdate: rows of the first listed class add their days and the other two
                // classes subtract. For example, 12 days added and 4 days from the others give
                // AllotedLeave 8. Only attendance from pay periods lying entirely inside From..To
                // is counted, and only employees with STATUS 1 and employeestatus 0 are included.
                QueryText = @"select  
            emp.EmployeeId, emp.EmployeeCode,emp.EmployeeName,emp.SortOrder 
           ,leave.LeaveCode,
           :LeaveTakenFields  as TakenLeave,
           :LeaveOpeningFields as Opening,
          max(subquery.AllotedLeave) as AllotedLeave
from   
           TMONTHLYATTENDANCE monthattend,TMONTHLYATTENDANCEADDON monthattendaddon,MLEAVE leave left outer join  MEMPLOYEE emp on(1=1 and leave.LeaveType <>5)
            left outer join (  
select     
           leavedet.EMPLOYEEID,mleave.LEAVECODE,  
Sum(CASE WHEN biztype.BIZTRANSACTIONCLASSID = -1399999898 THEN leavedet.NUMBEROFDAYS
ELSE -1 * leavedet.NUMBEROFDAYS
END)  as AllotedLeave
from        
           TLEAVE leave, TLEAVEDETAIL leavedet,MLEAVE mleave, MBIZTRANSACTIONTYPE biztype  
where      
            leave.LEAVEID=leavedet.LEAVEID 
           and mleave.LEAVEID=leavedet.LEAVETYPEID  
           and leave.BIZTRANSACTIONTYPEID=biztype.BIZTRANSACTIONTYPEID
            and  biztype.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 ) 
            and  leavedet.LEAVEDATE<' :fromdate'
            and  leave.STATUS in(0,1)
group by mleave.LEAVECODE,  leavedet.EMPLOYEEID )subquery 
           on(subquery.EMPLOYEEID=emp.EMPLOYEEID and leave.LEAVECODE=subquery.LEAVECODE),MPAYPERIOD payperiod 
where 1=1  
           and emp.EMPLOYEEID=monthattend.EMPLOYEEID  
           and monthattend.MONTHLYATTENDANCEID=monthattendaddon.MONTHLYATTENDANCEID  
           and leave.LEAVEID<>-1 
             and payperiod.PAYPERIODID=monthattend.PAYPERIODID 
             :AddonReplaceMent 
             and payperiod.TODATE<=':todate' --':fromdate'
             and payperiod.FromDate>=':fromdate' --DATEADD(yy, DATEDIFF(yy,0,':fromdate'), 0)
            and  emp.STATUS=1 and emp.employeestatus=0
            :replaceispaidfield
group by  
            emp.EmployeeId,leave.LEAVECODE,emp.EMPLOYEECODE,emp.EMPLOYEENAME,emp.SortOrder   
order  by   
            emp.SortOrder,leave.LEAVECODE 
";
                // The ten names pair by position with the ten values. AddonReplaceMent is replaced
                // with an empty string, so it adds no condition.
                string[] replaceParam1 = { "LeaveTakenFields", "LeaveOpeningFields", "AllotedLeaveFields", "ouid", "payperiodid", "fromdate", "AddonReplaceMent", "todate", "replaceispaidfield", "oureplace" };
                object[] replaceValue1 = { LeaveTakenFields, LeaveOpeningFields, AllotedLeaveFields1, oufilter, payperiodid, FromDateString, "", ToDateString, replacedailyouousfilter, oureplace };

                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam1, replaceValue1);

                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam1, replaceValue1);

                // The rows come back ordered by SortOrder and leave code, and they are grouped per
                // employee during assembly.
                List<EmployeeLeaveDetailReportDTO> EmployeeLeaveDetailReport = GenericLazyFrameDAL.ExceuteSelectQuery<EmployeeLeaveDetailReportDTO>(QueryText, LoginDTO, -1, -1);
                //Leave End here
                #endregion Leave

                #region Advance
                //Advances Start

                QueryText = @"Select 
employee.EMPLOYEEID as EmployeeId,
employee.EMPLOYEECODE as EmployeeCode,
 gcm.GCMName as AdvanceName,
a.NUMBEROFINSTALLMENT as NumberofInstallment, 
 a.INSTALLMENTREMAINING as NumberofInstallmentRemaining, 
 a.AMOUNTREQUIRED as AmountRequired, 
a.AMOUNTSANCTIONED as AmountSanctioned, 
 a.AMOUNTREMAINING as AmountRemaining 
from  
   TADVANCE a ,MEmployee employee,MGcm gcm,MGCMTYPE gcmtype,TPAYPROCESS payprocess 
 where  1=1 
 and a.EMPLOYEEID=employee.EmployeeId 
 and gcm.GCMTYPEID=gcmtype.GCMTYPEID  
  and gcmtype.GCMTYPEID= -1399999983 
  and gcm.GCMID=a.ADVANCETYPEID 
  and payprocess.EMPLOYEEID=employee.EMPLOYEEID 
  and payprocess.PAYPERIODID=:payperiodid
  and payprocess.PAYCONFIGID=:payconfigid 
and payprocess.IsInternal =1 
  and a.PAYMENTSTATUS <>5--closed 
";

                // The advance query above lists every advance not in PAYMENTSTATUS 5 for employees
                // who have an internal pay process in the selected period and configuration. The
                // advance type name comes from the GCM rows of a single GCMTYPEID. Criteria from
                // the request and from the login are applied in turn.
                QueryText = ApplyPayProcessSqlCriteria(QueryText, CriteriaDTO, LoginDTO);
                QueryText = ApplyPayProcessSqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);
                if (oufilter == "")
                {
                    QueryText += "and payprocess.OUId IN(" + LoginDTO.WorkOUId + ")";
                }
                else
                {
                    QueryText += "and payprocess.OUId IN(" + oufilter + ")";
                }


                // C# allows the trailing commas, so each array still has exactly three entries,
                // paired by position.
                string[] replaceParam3 = { "ouid", "payconfigid", "payperiodid", };
                object[] replaceValue3 = { oufilter, payconfigid, payperiodid, };
                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam3, replaceValue3);
                QueryText += @"Order by employee.EmployeeCode";
                // As with the other detail lists, these rows cover every matching employee and are
                // split per slip by EmployeeId.
                List<EmployeeAdvanceDetailReportDTO> EmployeeAdvanceDetailReport = GenericLazyFrameDAL.ExceuteSelectQuery<EmployeeAdvanceDetailReportDTO>(QueryText, LoginDTO, -1, -1);
                //Advances End

                #endregion Advance

                #region Employee Address
                //Employee Address Starts here
                List<AddressDTO> AddressDTOs = new List<AddressDTO>();
                // The address query reads every address of one ObjectTypeId, not only those of the
                // paged employees. Because the region, city and country joins are inner joins, an
                // address missing any of the three is not returned.
                QueryText = @"Select  
         address.Id as AddressId, 
         address.ObjectTypeId as AddressObjectTypeId, 
         address.ObjectId as AddressObjectId, 
         address.AddressType as AddressAddressType, 
         address.AddressNature as AddressAddressNature, 
         address.Line1 as AddressLine1, 
         address.Line2 as AddressLine2, 
         address.Line3 as AddressLine3, 
         address.Line4 as AddressLine4, 
         address.Line5 as AddressLine5, 
         address.ZipCode as AddressZipCode, 
         city.Id as CityId, city.Code as CityCode, city.Name as CityName,  
         country.Id as CountryId, country.Code as CountryCode, country.Name as CountryName,  
         address.Phone as AddressPhone, 
         address.Mobile as AddressMobile, 
         address.Fax as AddressFax, 
         address.Web as AddressWeb, 
         address.GeoCode as AddressGeoCode, 
         address.StandardRegion.Id as StandardRegionId, 
         address.Version as AddressVersion, 
         region.Code as StandardRegionCode, 
         region.Name as StandardRegionName  
       from  
         Address address, Region region,City city,Country country  
       Where 1=1  
         and address.ObjectTypeId =-1399999905  
         and address.StandardRegion.Id = region.Id  
         and address.City.Id = city.Id  
         and address.Country.Id = country.Id
";
                // Each slip later takes the first address whose AddressObjectId equals its
                // employee id.
                AddressDTOs = GenericLazyFrameDAL.GetDistinctFieldsFromEachTableQuery<AddressDTO>(QueryText, LoginDTO, -1, -1);
                //Employee Address End here

                #endregion Employee Address

                #region Bussiness Logic Section: LEAVE STARTS HERE
                //Business Rule add starts  here
                string replacefilter1 = "";
                // This fragment becomes :oufilterreplace and follows the same WorkOUId fallback as
                // the other OU conditions.
                if (oufilter == "")
                {
                    replacefilter1 += "\r\nand a.ouid  IN(" + LoginDTO.WorkOUId + ")";
                }
                else
                {
                    replacefilter1 += "\r\nand a.ouid  IN(" + oufilter + ")";
                }
                // The nine names pair by position with the nine values. leavereplace receives the
                // a.OUId fragment, which is empty when no ouid was given.
                string[] replaceParam4 = { "periodfrom", "periodto", "ouid", "expiredperiodto", "replacefilter", "innerreplace", "leavereplace", "allotedtodateto", "oufilterreplace" };
                object[] replaceValue4 = { periodfrom, periodto, oufilter, expiredperiodto, replacefilter, innerreplace, leaveinsidereplace, allotedtodateto, replacefilter1 };

                // The temp table #tempValidTillLeave sums credit days per employee, leave type and
                // VALIDTILL from the start of periodfrom's year onward. ROW_NUMBER ranks the rows
                // by VALIDTILL within each employee and leave type.
                QueryText = @"SELECT                     ROW_NUMBER() over( partition by b.employeeid,b.LEAVETYPEID order by b.VALIDTILL,b.employeeid,b.LEAVETYPEID ) as Slno,
                          b.VALIDTILL,
                          b.EMPLOYEEID,
                          b.LEAVETYPEID,
                          Sum(b.NumberofDays) ValidTillNumberofDays
                          into #tempValidTillLeave
                   FROM   TLEAVE a,
                          TLEAVEDETAIL b,
                          MBIZTRANSACTIONTYPE c
                   WHERE  1 = 1
                          AND a.LEAVEID = b.LEAVEID
                          AND a.BIZTRANSACTIONTYPEID = c.BIZTRANSACTIONTYPEID
                          AND c.BIZTRANSACTIONCLASSID IN( -1399999898 )--only credit
                          AND a.LEAVEDATE >=  DATEADD(yy, DATEDIFF(yy, 0, ':periodfrom'), 0)  --hardcoded year start
:leavereplace
                          AND a.STATUS in(0,1)
                          --AND b.EMPLOYEEID = emp.EMPLOYEEID
                          --AND B.LEAVETYPEID = e.LEAVEID
                   GROUP  BY b.VALIDTILL,
                             b.EMPLOYEEID,
                             b.LEAVETYPEID
";
                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam4, replaceValue4);
                // This executes the statement that creates the temp table. It is not a select, so
                // no result is read back.
                GenericLazyFrameDAL.ExceuteQuery(QueryText, LoginDTO);
                // This query gives one row per employee and type-1 leave. Opening nets the
                // transactions dated before the leave-availed start. AllotedLeave counts credits
                // with STATUS 1. AvailedLeave and AppliedLeave split the third class at
                // allotedtodateto. ApprovalPending sums status-0 details inside
                // periodfrom..periodto. The two expired columns read the temp tables built by the
                // two statements that follow. OpeningExpiredLeave is floored at 0. Employees with
                // BASICON 4 are excluded.
                QueryText = @"SELECT 
emp.EMPLOYEEID                                          AS EmployeeId,
emp.EMPLOYEECODE                                        AS EmployeeCode,
emp.EMPLOYEENAME                                        AS EmployeeName,
org.ORGANIZATIONUNITCODE                                AS OUCode,
org.ORGANIZATIONUNITNAME                                AS OUName,
Isnull(Max(opening.opening), 0)                         AS Opening,
Sum(CASE
      WHEN C.BIZTRANSACTIONCLASSID = -1399999898 and A.STATUS=1 THEN B.NUMBEROFDAYS
      ELSE 0
    END)                                              AllotedLeave,
 CASE WHEN Max(isnull(Openingexpiredleave.OpeningExpired,0)) <=0 THEN 0 ELSE    Max(isnull(Openingexpiredleave.OpeningExpired,0)) END               AS OpeningExpiredLeave,
 Max(isnull(expiredleave.Expired,0))                                AS ExpiredLeave,
 Sum(CASE
WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816 ) THEN B.NUMBEROFDAYS
ELSE 0
END)                                                       DebitLeave ,
Sum(CASE
     WHEN C.BIZTRANSACTIONCLASSID IN( -1399999955 ) AND B.LEAVEDATE<=':allotedtodateto'   THEN B.NUMBEROFDAYS
     ELSE 0
   END)                                                                          AvailedLeave ,
  Sum(CASE
 WHEN C.BIZTRANSACTIONCLASSID IN( -1399999955 ) AND B.LEAVEDATE>':allotedtodateto'   THEN B.NUMBEROFDAYS
  ELSE 0
  END)                                                                         AppliedLeave ,
Sum(CASE
      WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS
      ELSE 0
    END)                                              TakenLeave,
Isnull(Max(opening.opening), 0) + Sum(CASE
                WHEN C.BIZTRANSACTIONCLASSID = -1399999898 and A.STATUS=1  THEN B.NUMBEROFDAYS
                 ELSE 0
               END) - Max(isnull(0,0)) - Sum(CASE
                                                        WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS
                                                        ELSE 0
                                                      END) as LeaveBalance,
case when (Isnull(Max(opening.opening), 0)-  Sum(CASE
      WHEN C.BIZTRANSACTIONCLASSID = -1399999898 and A.STATUS=1  THEN B.NUMBEROFDAYS
      ELSE 0
    END))>0.0 then (Isnull(Max(opening.opening), 0)-  Sum(CASE
      WHEN C.BIZTRANSACTIONCLASSID = -1399999898 and A.STATUS=1  THEN B.NUMBEROFDAYS
      ELSE 0
    END)) else (Sum(CASE
      WHEN C.BIZTRANSACTIONCLASSID = -1399999898 and A.STATUS=1  THEN B.NUMBEROFDAYS
      ELSE 0
    END) - Sum(CASE
      WHEN C.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 ) THEN B.NUMBEROFDAYS
      ELSE 0
    END)) end as Balance,
E.LeaveCode                                           AS LeaveCode,
E.LEAVENAME                                           AS LeaveName,
E.LEAVETYPE                                           AS LeaveType,
E.LEAVEID                                             AS LeaveId,
MAX( vv.con)                                          AS ApprovalPending, 
d.DEPARTMENTID as DepartmentId,
d.DEPARTMENTCODE as DepartmentCode,
d.DEPARTMENTNAME as DepartmentName
FROM  MORGANIZATIONUNIT org,MDepartment d,MEMPLOYEE emp
        Left outer join  MLEAVE E on (  1=1)
       LEFT OUTER JOIN TLEAVEDETAIL B
         ON (E.LEAVEID=B.LEAVETYPEID AND emp.employeeid = b.employeeid  AND B.LEAVEDATE >= ':leaveexpiredperiodfrom' and B.LeaveDate<=':cutoffdate'  )
       LEFT OUTER JOIN TLEAVE A
         ON ( A.LEAVEID = B.LEAVEID  AND a.STATUS IN ( 0, 1 ))
       OUTER apply (SELECT Sum(CASE
                                 WHEN MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID = -1399999898 THEN TLEAVEDETAIL.NUMBEROFDAYS
                                 ELSE -1 * TLEAVEDETAIL.NUMBEROFDAYS
                               END) opening
                    FROM   TLEAVEDETAIL,
                           TLEAVE,
                           MBIZTRANSACTIONTYPE
                    WHERE  EMPLOYEEID = emp.EMPLOYEEID
                           AND LEAVETYPEID = e.LEAVEID
                           AND TLEAVE.STATUS in(0,1)
                           AND TLEAVEDETAIL.LEAVEDATE < ':leaveexpiredperiodfrom' 
                           AND TLEAVEDETAIL.LEAVEID = TLEAVE.LEAVEID
                           AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID
                           AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 ) :replacefilter ) opening
                           :withorwithoutdebitclassfilter
       outer apply(select isnull(sum(lvdtl.NumberofDays),0) con from TLEAVEDETAIL lvdtl,TLEAVE  lv,MLEAVE mleave 
      where lvdtl.EMPLOYEEID=emp.EMPLOYEEID and lv.LEAVEID=lvdtl.LEAVEID  and lv.STATUS=0 and lvdtl.LEAVEDATE >= ':periodfrom'    
          AND lvdtl.LEAVEDATE <= ':periodto'  
          and  mleave.LEAVETYPE=1 and mleave.LEAVEID=lvdtl.LEAVETYPEID and  mleave.LEAVEID=B.LEAVETYPEID) vv 
     OUTER apply (SELECT 
                   validtill.EMPLOYEEID,
                   validtill.LEAVETYPEID,
                   Sum (ISNULL(validtill.BeforeDateExpiredLeave,0)+ ISNULL(validtill.LeaveDateCreditLeave,0 )-ISNULL(expired.TakenNumberofDays,0) )   OpeningExpired
           FROM   (
					 SELECT     * from #openingexpired1  WHERE EMPLOYEEID=EMP.EMPLOYEEID   AND LEAVETYPEID=E.LEAVEID  
         ) validtill
                  OUTER apply (SELECT Sum(TLEAVEDETAIL.NUMBEROFDAYS) AS TakenNumberofDays
                               FROM   TLEAVE,
                                      TLEAVEDETAIL,
                                      MBIZTRANSACTIONTYPE
                               WHERE  1 = 1
                                      AND TLEAVE.LEAVEID = TLEAVEDETAIL.LEAVEID
                                      AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID
                                      AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 )---Debit and Leave App
                                      AND TLEAVEDETAIL.EMPLOYEEID = validtill.EMPLOYEEID
                                      AND TLEAVEDETAIL.LEAVETYPEID = validtill.LEAVETYPEID
                                      AND TLEAVE.STATUS IN (0,1)   --27335 ESS Days calculation issues Done by Sam on 16th Apr 2020
                                      AND TLEAVEDETAIL.LEAVEDATE >= validtill.Fromdate
                                      AND TLEAVEDETAIL.LEAVEDATE <= validtill.FINALVALIDTILL  )Expired
                                      
                                      
           GROUP  BY validtill.EMPLOYEEID,
                     validtill.LEAVETYPEID
                     
                     ) Openingexpiredleave
     OUTER apply (SELECT 
                   validtill.EMPLOYEEID,
                   validtill.LEAVETYPEID,
                   Sum (ISNULL(validtill.BeforeDateExpiredLeave,0)+ ISNULL(validtill.LeaveDateCreditLeave,0 )-ISNULL(expired.TakenNumberofDays,0) )   Expired
           FROM   (
		 select * from #withindateexpired1	 WHERE EMPLOYEEID=EMP.EMPLOYEEID   AND LEAVETYPEID=E.LEAVEID 
         ) validtill
                  OUTER apply (SELECT Sum(TLEAVEDETAIL.NUMBEROFDAYS) AS TakenNumberofDays
                               FROM   TLEAVE,
                                      TLEAVEDETAIL,
                                      MBIZTRANSACTIONTYPE
                               WHERE  1 = 1
                                      AND TLEAVE.LEAVEID = TLEAVEDETAIL.LEAVEID
                                      AND TLEAVE.BIZTRANSACTIONTYPEID = MBIZTRANSACTIONTYPE.BIZTRANSACTIONTYPEID
                                      AND MBIZTRANSACTIONTYPE.BIZTRANSACTIONCLASSID IN( -1399999816, -1399999955 )---Debit and Leave App
                                      AND TLEAVEDETAIL.EMPLOYEEID = validtill.EMPLOYEEID
                                      AND TLEAVEDETAIL.LEAVETYPEID = validtill.LEAVETYPEID
                                      AND TLEAVE.STATUS IN (0,1)   --27335 ESS Days calculation issues Done by Sam on 16th Apr 2020
                                      AND TLEAVEDETAIL.LEAVEDATE >= validtill.Fromdate
                                      AND TLEAVEDETAIL.LEAVEDATE <= validtill.FINALVALIDTILL )Expired
                                      
                                      
           GROUP  BY validtill.EMPLOYEEID,
                     validtill.LEAVETYPEID
                     
                     ) expiredleave
WHERE  1 = 1
AND emp.WorkOUID=org.OUID
and emp.DEPARTMENTID=d.DEPARTMENTID
:replacefilter
    -- and emp.EMPLOYEEid=-1799999695
  and emp.BASICON <> 4 
     and e.LEAVETYPE=1
";

                // The first step stores the credits whose VALIDTILL is before the leave-availed
                // start in #openingexpired, numbered per employee and leave type by LEAVEDATE. The
                // second step writes #openingexpired1, where FINALVALIDTILL is cut to the day
                // before the next credit's date. For example, a credit from day 1 valid to day 60,
                // followed by one from day 40, ends on day 39.
                String QueryDelete = @"SELECT                     ROW_NUMBER() OVER ( PARTITION BY   B.EMPLOYEEID ,B.LEAVETYPEID ORDER BY B.EMPLOYEEID ,B.LEAVETYPEID,B.LEAVEDATE) AS SLNO,                                    b.LEAVEDATE as FROMDATE,
									  b.VALIDTILL,
									  b.EMPLOYEEID,
									  b.LEAVETYPEID,
									  case when    b.VALIDTILL<':leaveexpiredperiodfrom' then   b.NumberofDays  else 0 end as BeforeDateExpiredLeave,
									  case when   ((':leaveexpiredperiodfrom' between b.LEAVEDATE and b.VALIDTILL)
												   and 
												   ( ':leaveexpiredperiodfrom' between b.LEAVEDATE and b.VALIDTILL)
												   )
									  then   b.NumberofDays  else 0 end as LeaveDateCreditLeave
                              into #openingexpired
							   FROM   TLEAVE a,
									  TLEAVEDETAIL b,
									  MBIZTRANSACTIONTYPE c
							   WHERE  1 = 1
									  AND a.LEAVEID = b.LEAVEID
									  AND a.BIZTRANSACTIONTYPEID = c.BIZTRANSACTIONTYPEID
									  AND c.BIZTRANSACTIONCLASSID IN( -1399999898 )--only credit
:leavereplace
									  --AND a.LEAVEDATE >=  DATEADD(yy, DATEDIFF(yy, 0, ':leaveexpiredperiodfrom'), 0)  --hardcoded year start
									  AND a.STATUS in(0,1)
									  and b.VALIDTILL<':leaveexpiredperiodfrom'
        SELECT
A.*,
CASE
              WHEN B.VALIDTILL IS NULL
              THEN A.VALIDTILL
              ELSE  CASE WHEN  A.VALIDTILL> DATEADD(DAY,-1, B.FROMDATE) THEN DATEADD(DAY,-1, B.FROMDATE) ELSE A.VALIDTILL END
              END AS FINALVALIDTILL
     into #openingexpired1
 FROM
  #openingexpired  A
OUTER APPLY(SELECT* FROM  #openingexpired B WHERE A.EMPLOYEEID=B.EMPLOYEEID AND A.LEAVETYPEID=B.LEAVETYPEID AND B.SLNO=A.SLNO+1) B
WHERE 1=1
order by A.EMPLOYEEID, A.LEAVETYPEID, A.FROMDATE
";

                // This is the same two-step build as the opening set, but for credits whose
                // VALIDTILL falls inside the leave-availed range (on or after its start and before
                // its end), written to #withindateexpired and #withindateexpired1.
                String QueryDelete1 = @"				  SELECT              ROW_NUMBER() OVER ( PARTITION BY   B.EMPLOYEEID ,B.LEAVETYPEID ORDER BY B.EMPLOYEEID ,B.LEAVETYPEID,B.LEAVEDATE) AS SLNO,b.LEAVEDATE as FROMDATE,
									  b.VALIDTILL,
									  b.EMPLOYEEID,
									  b.LEAVETYPEID,
									  case when    b.VALIDTILL<':leaveexpiredperiodto' then   b.NumberofDays  else 0 end as BeforeDateExpiredLeave,
									  case when   ((':leaveexpiredperiodto' between b.LEAVEDATE and b.VALIDTILL)
												   and 
												   ( ':leaveexpiredperiodto' between b.LEAVEDATE and b.VALIDTILL)
												   )
									  then   b.NumberofDays  else 0 end as LeaveDateCreditLeave
                                  into #withindateexpired
							   FROM   TLEAVE a,
									  TLEAVEDETAIL b,
									  MBIZTRANSACTIONTYPE c
							   WHERE  1 = 1
									  AND a.LEAVEID = b.LEAVEID
									  AND a.BIZTRANSACTIONTYPEID = c.BIZTRANSACTIONTYPEID
									  AND c.BIZTRANSACTIONCLASSID IN( -1399999898 )--only credit
									  --AND a.LEAVEDATE >=  DATEADD(yy, DATEDIFF(yy, 0, ':leaveexpiredperiodfrom'), 0)  --hardcoded year start
									  AND a.STATUS in(0,1)
:leavereplace
                                    and b.VALIDTILL>=':leaveexpiredperiodfrom'
									  and b.VALIDTILL<':leaveexpiredperiodto'
        SELECT
A.*,
CASE
              WHEN B.VALIDTILL IS NULL
              THEN A.VALIDTILL
              ELSE  CASE WHEN  A.VALIDTILL> DATEADD(DAY,-1, B.FROMDATE) THEN DATEADD(DAY,-1, B.FROMDATE) ELSE A.VALIDTILL END
              END AS FINALVALIDTILL
     into #withindateexpired1
 FROM
  #withindateexpired  A
OUTER APPLY(SELECT* FROM  #withindateexpired B WHERE A.EMPLOYEEID=B.EMPLOYEEID AND A.LEAVETYPEID=B.LEAVETYPEID AND B.SLNO=A.SLNO+1) B
WHERE 1=1
order by A.EMPLOYEEID, A.LEAVETYPEID, A.FROMDATE
";
                // The thirteen names pair by position with the thirteen values.
                // leaveexpiredperiodfrom and leaveexpiredperiodto take the leave-availed range,
                // and cutoffdate is fixed to a far-future value, so the detail join has
                // effectively no upper date bound.
                string[] replaceParam5 = { "periodfrom", "periodto", "ouid", "expiredperiodto", "replacefilter", "innerreplace", "leavereplace", "dailyououterreplace", "allotedtodateto", "leaveexpiredperiodfrom", "leaveexpiredperiodto", "cutoffdate", "oufilterreplace" };
                object[] replaceValue5 = { periodfrom, periodto, oufilter, expiredperiodto, replacefilter, innerreplace, leaveinsidereplace, dailyouinsidereplace, allotedtodateto, leaveavailedperiodfrom, leaveavailedperiodto, "31-Dec-9999", replacefilter1 };
                // The criteria are applied before the named replacement, so placeholders inside
                // the criteria text are also filled by the replacement that follows.
                QueryText = ApplyLeaveStatusNewReportCriteria(QueryText, CriteriaDTO, LoginDTO);
                QueryText = ApplyLeaveStatusNewReportCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);
                // All three texts receive the same values, so the temp tables and the select that
                // reads them share one date range.
                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam5, replaceValue5);
                QueryDelete = CommonFunction.ChangedByNamedParam(QueryDelete, replaceParam5, replaceValue5);
                QueryDelete1 = CommonFunction.ChangedByNamedParam(QueryDelete1, replaceParam5, replaceValue5);
                int WithOrWithoutDebitClass = 0;
                if (WithOrWithoutDebitClass == 0)
                {
                    // This is a plain string replace after the named replacement. The join
                    // supplies alias C, which the SUM CASE expressions test. Transactions of any
                    // other class leave C null and fall into ELSE 0.
                    string WithDebitQuery = @"Left outer join  MBIZTRANSACTIONTYPE C on (  A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID   AND C.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999816, -1399999955 ))";
                    QueryText = QueryText.Replace(":withorwithoutdebitclassfilter", WithDebitQuery);
                }
                else
                {
                    string WithOutDebitQuery = @"Left outer join  MBIZTRANSACTIONTYPE C on (  A.BIZTRANSACTIONTYPEID = C.BIZTRANSACTIONTYPEID   AND C.BIZTRANSACTIONCLASSID IN( -1399999898, -1399999955 ))";
                    QueryText = QueryText.Replace(":withorwithoutdebitclassfilter", WithOutDebitQuery);
                }
                // The group by is appended last, so it follows every filter added to the text
                // earlier.
                QueryText += @"
GROUP  BY emp.EMPLOYEEID,
emp.EMPLOYEECODE,
emp.EMPLOYEENAME,
E.LeaveCode,
E.LEAVENAME,
E.LEAVETYPE,
E.LEAVEID, 
org.ORGANIZATIONUNITCODE,
org.ORGANIZATIONUNITNAME,
d.DEPARTMENTID,
d.DEPARTMENTCODE,
d.DEPARTMENTNAME
";
                // Both temp-table scripts must run before the select. The select uses
                // ExceuteSelectQuerySameSession because # tables are visible only within the
                // session that created them.
                GenericLazyFrameDAL.ExceuteQuery(QueryDelete, LoginDTO);

                GenericLazyFrameDAL.ExceuteQuery(QueryDelete1, LoginDTO);
                List<LeaveStatusDTO> LeaveStatusDTO = GenericLazyFrameDAL.ExceuteSelectQuerySameSession<LeaveStatusDTO>(QueryText, LoginDTO, -1, -1);
                //Business Rule add End here
                #endregion Bussiness Logic Section: LEAVE ENDS HERE

                List<PaySlipReportDTO> PaySlipReportDTOs = new List<PaySlipReportDTO>();

                #region PaySlipDTOs
                // Each pay process row produces one slip. An employee with several rows in the
                // page therefore gets several slips, each carrying the same combined totals.
                for (int i = 0; i < PayProcessReports.Count; i++)
                {
                    PaySlipReportDTO PaySlipReportDTO = new PaySlipReportDTO();
                    // Totals are summed over all of the employee's rows on this page. For example,
                    // rows with net salary 1000 and 500 give TotalNetSalary 1500 on both slips.
                    var EmployeePayProcessReports = PayProcessReports.FindAll(payprocesspoco => payprocesspoco.Employee.Id == PayProcessReports[i].Employee.Id);
                    decimal TotalEarnings = 0;
                    decimal TotalDeductions = 0;
                    decimal TotalNetSalary = 0;
                    for (int j = 0; j < EmployeePayProcessReports.Count; j++)
                    {
                        TotalEarnings = TotalEarnings + Convert.ToDecimal(EmployeePayProcessReports[j].TotalEarnings);
                        TotalDeductions = TotalDeductions + Convert.ToDecimal(EmployeePayProcessReports[j].TotalDeductions);
                        TotalNetSalary = TotalNetSalary + Convert.ToDecimal(EmployeePayProcessReports[j].NetSalary);
                    }
                    PaySlipReportDTO.TotalEarnings = TotalEarnings;
                    PaySlipReportDTO.TotalDeductions = TotalDeductions;
                    PaySlipReportDTO.TotalNetSalary = TotalNetSalary;
                    // The total is passed as text with the currency code "INR" to be spelled out
                    // in words.
                    PaySlipReportDTO.TotalNetSalaryInWords = CommonFunction.ChangeToWords(Convert.ToString(TotalNetSalary), "INR");
                    PaySlipReportDTO.PayprocessReport = PayProcessReports[i];
                    // FindAll returns an empty list rather than null when nothing matches, so
                    // every slip gets a usable list.
                    PaySlipReportDTO.EmployeePayconfigurationDetailReportDTOs = EmployeePayConfigurationDetailReportDTO.FindAll(DTO => DTO.EmployeeId == PayProcessReports[i].Employee.Id);
                    PaySlipReportDTO.EmployeeLeaveDetailReportDTOs = EmployeeLeaveDetailReport.FindAll(DTO => DTO.EmployeeId == PayProcessReports[i].Employee.Id);
                    PaySlipReportDTO.EmployeeAdvanceDetailReportDTOs = EmployeeAdvanceDetailReport.FindAll(DTO => DTO.EmployeeId == PayProcessReports[i].Employee.Id);
                    List<AddressDTO> AddressDTO = AddressDTOs.FindAll(DTO => DTO.AddressObjectId == PayProcessReports[i].Employee.Id);
                    // When no address matches, an empty AddressDTO is assigned instead of null.
                    if (AddressDTO.Count > 0)
                    {
                        PaySlipReportDTO.AddressDTO = AddressDTO[0];
                    }
                    else
                    {
                        PaySlipReportDTO.AddressDTO = new AddressDTO();
                    }
                    List<LeaveStatusDTO> LeaveStatusDTOs = LeaveStatusDTO.FindAll(DTO => DTO.EmployeeId == PayProcessReports[i].Employee.Id);
                    if (LeaveStatusDTOs.Count > 0)
                    {
                        PaySlipReportDTO.LeaveStatusDTOs = LeaveStatusDTOs;
                    }
                    else
                    {
                        PaySlipReportDTO.LeaveStatusDTOs = new List<LeaveStatusDTO>();
                    }

                    PaySlipReportDTOs.Add(PaySlipReportDTO);
                }
                #endregion PaySlip DTOS

                if (ismusterdetailsrequired == 0)
                {
                    #region Daily Attendance Report
                    // The ReportType attribute with value 0 is added to the caller's own
                    // CriteriaDTO object, in section 0. A caller that reuses the object afterwards
                    // will see the extra attribute. It is added only when section 0 already has at
                    // least one attribute.
                    AttributesCriteriaDTO ReportTypeAttribute = new AttributesCriteriaDTO();
                    ReportTypeAttribute.FieldName = "ReportType";
                    ReportTypeAttribute.OperationType = CriteriaDTO.OperationType.EqualTo;
                    ReportTypeAttribute.FieldValue = 0;
                    if (CriteriaDTO != null)
                    {
                        if (CriteriaDTO.SectionCriteriaList != null)
                        {
                            if (CriteriaDTO.SectionCriteriaList.Count > 0)
                            {
                                if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList != null)
                                {
                                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count > 0)
                                    {
                                        CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Add(ReportTypeAttribute);
                                    }

                                }
                            }

                        }

                    }
                    // Attendance is fetched unpaged for the same criteria, and each slip keeps
                    // only the rows whose EmployeeId matches its employee.
                    DailyAttendanceReports = DailyAttendanceDAL.GetDailyAttendanceReport(-1, -1, CriteriaDTO, LoginDTO);
                    for (int i = 0; i < PaySlipReportDTOs.Count; i++)
                    {
                        PaySlipReportDTOs[i].DailyAttendanceReportDTOs = DailyAttendanceReports.FindAll(DTO => DTO.EmployeeId == PaySlipReportDTOs[i].PayprocessReport.Employee.Id);
                    }
                    #endregion Daily Attendance Report
                }

                #region return old format
                // This serialization is the return value unless the addon section below runs. That
                // section serializes each slip again, so its output also includes the pay revision
                // dates set next.
                string ReturnString = CommonFunction.SerializeJosn(PaySlipReportDTOs);
                #endregion return old format

                #region Effective Date from pay revision
                // With :ouid set to -1, "(OU.Id=-1 or -1=-1)" is always true, so no OU restriction
                // applies. Only revisions of Nature 0 that cover the whole From..To range are
                // kept, sorted so the latest EffectiveFrom comes first.
                QueryText = @"select 
payrevision.Employee.Id as EmployeeId,payrevision.EffectiveFrom as PayRevisionEffectiveFrom,payrevision.EffectiveTo as PayRevisionEffectiveTo
from 
PayRevision payrevision
where 1=1 
and  (payrevision.OU.Id=:ouid or :ouid=-1)
and  payrevision.PayConfiguration.Id=:payconfigid
and  payrevision.EffectiveFrom<=':fromdate'
and  payrevision.EffectiveTo>=':todate'
and payrevision.Nature=0
order by   payrevision.EffectiveFrom desc";

                string[] replaceParam6 = { "ouid", "payconfigid", "fromdate", "todate" };
                object[] replaceValue6 = { -1, payconfigid, FromDateString, ToDateString };
                QueryText = CommonFunction.ChangedByNamedParam(QueryText, replaceParam6, replaceValue6);
                List<PayRevisionDTO> EmployeePayRevision = GenericLazyFrameDAL.GetDistinctFieldsFromEachTableQuery<PayRevisionDTO>(QueryText, LoginDTO, -1, -1);
                for (int i = 0; i < PaySlipReportDTOs.Count; i++)
                {
                    // Position 0 is the revision with the latest EffectiveFrom among the matches
                    // for this employee.
                    List<PayRevisionDTO> EmployeePayRevisions = EmployeePayRevision.FindAll(DTO => DTO.EmployeeId == PaySlipReportDTOs[i].PayprocessReport.Employee.Id);
                    if (EmployeePayRevisions.Count > 0)
                    {
                        PaySlipReportDTOs[i].PayprocessReport.EffectiveFrom = EmployeePayRevisions[0].PayRevisionEffectiveFrom;
                        PaySlipReportDTOs[i].PayprocessReport.EffectiveTo = EmployeePayRevisions[0].PayRevisionEffectiveTo;
                    }
                    else
                    {
                        // When no covering revision exists, both dates are set to the same fixed
                        // early date parsed from text.
                        PaySlipReportDTOs[i].PayprocessReport.EffectiveFrom = Convert.ToDateTime("1800-01-01 00:00:00.000");
                        PaySlipReportDTOs[i].PayprocessReport.EffectiveTo = Convert.ToDateTime("1800-01-01 00:00:00.000");
                    }
                }
                #endregion Effective Date from pay revision


                // This section runs only for Type 0 and a non-empty page. It appends every
                // TPAYPROCESSADDON column, except the key, to each slip's JSON.
                if (!Count && PayProcessReports.Count>0 && Type==0)
                {
                    //Add Addon
                    #region Addon
                    string addonnames = "";
                    ArrayList Addon = new ArrayList();
                   // Column names are read from the SQL Server catalog. The same ordered list
                   // feeds both the select field list and the dictionary keys, so the values and
                   // names line up by position.
                   string addonquery = @"   SELECT a.name as DBObjectFieldsName
FROM   sys.columns a,
       sys.tables b
WHERE  a.object_id = b.object_id
       AND b.name = b.name
       AND b.name = 'Tpayprocessaddon'
       AND a.name <> 'PAYPROCESSID' 
";
                    IList<DBObjectFieldsDTO> Addonnames = GenericLazyFrameDAL.ExceuteSelectQuery<DBObjectFieldsDTO>(addonquery, LoginDTO, -1, -1);
                    for (int i = 0; i < Addonnames.Count; i++)
                    {
                        Addon.Add(Addonnames[i].DBObjectFieldsName);

                        if (i == Addonnames.Count - 1)
                        {
                            addonnames += Addonnames[i].DBObjectFieldsName;
                        }
                        else
                        {
                            addonnames += Addonnames[i].DBObjectFieldsName + ",";
                        }
                    }
                    QueryText = "";
                    // A SELECT INTO with the always-false WHERE 1<>1 creates an empty temp table
                    // with the column types of the source columns.
                    QueryText = "SELECT a.PAYPROCESSID,a.PAYPROCESSID as SLNO,b.PaySlipStatus as PaySlipStatus into #TPAYPROCESSADDON  from TPAYPROCESSADDON a, tpayprocess b WHERE 1<>1 and a.payprocessid=b.payprocessid";
                    GenericLazyFrameDAL.ExceuteQuery(QueryText, LoginDTO, null);
                    for (int i = 0; i < PaySlipReportDTOs.Count; i++)
                    {
                        // Each slip's PayProcessId is inserted with its list index as slno and its
                        // PaySlipStatus, one statement per slip.
                        QueryText = "INSERT INTO #TPAYPROCESSADDON values(:payprocessId,:slno,:payslipstatus)";
                        QueryText = QueryText.Replace(":payprocessId", PaySlipReportDTOs[i].PayprocessReport.PayProcessId.ToString());
                        QueryText = QueryText.Replace(":slno", i.ToString());
                        QueryText = QueryText.Replace(":payslipstatus", PaySlipReportDTOs[i].PayprocessReport.PaySlipStatus.ToString());
                        GenericLazyFrameDAL.ExceuteQuery(QueryText, LoginDTO, null);
                    }
                     QueryText = "SELECT a.PayProcessId :fields from TpayprocessAddon a,#TpayprocessAddon b  where a.PayProcessId=b.PayProcessId ";
                    QueryText = ApplyPayProcessAddonSqlCriteria(QueryText, CriteriaDTO, LoginDTO);
                    QueryText = ApplyPayProcessAddonSqlCriteria(QueryText, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // Sorting by slno returns the addon rows in the same order as
                    // PaySlipReportDTOs, so row i is paired with slip i below.
                    QueryText = QueryText + "order by b.slno\r\n";

                    // With no addon columns, only PayProcessId is selected and no leading comma is
                    // added.
                    if (addonnames == "")
                    {
                        QueryText = QueryText.Replace(":fields", addonnames);
                    }
                    else
                    {
                        QueryText = QueryText.Replace(":fields", "," + addonnames);
                    }

                    // The same session is required so the select can see #TPAYPROCESSADDON.
                    IList ReportParameterValues1 = GenericLazyFrameDAL.ExceuteSelectQuerySameSession(QueryText, LoginDTO, -1, -1, null);

                    List<object> addondtoobj = new List<object>();
                    for (int i = 0; i < PaySlipReportDTOs.Count; i++)
                    {
                        // Each row is serialized to a JSON array, its brackets are stripped, and
                        // it is split on commas. Element 0 is the PayProcessId, and element j+1
                        // holds the value of addon column j.
                        String ReportValues1 = CommonFunction.SerializeJson<object>(ReportParameterValues1[i]);
                        ReportValues1 = ReportValues1.Replace("[", "");
                        ReportValues1 = ReportValues1.Replace("]", "");
                        string[] ReportValues11 = ReportValues1.Split(',');
                        // A slip is added only when the first value equals its PayProcessId. A
                        // slip whose row does not match is left out of the returned list.
                        if (Convert.ToInt32(ReportValues11[0]) == PaySlipReportDTOs[i].PayprocessReport.PayProcessId)
                        {
                            Dictionary<string, Object> dictionary = new Dictionary<string, Object>();
                            for (int j = 0; j < Addon.Count; j++)
                            {
                                // Quotes are removed, so every addon value is stored as a string.
                                // For example, "\"12.5\"" becomes 12.5 as text.
                                Object s = ReportValues11[j + 1];
                                s = s.ToString().Replace("\"", "");
                                dictionary.Add(Addon[j].ToString(), s);
                            }
                            String PaySlipJson = CommonFunction.SerializeJosn(PaySlipReportDTOs[i]);
                            // The slip JSON loses its closing brace, and the addon pairs are added
                            // before a new one. For example, {"A":1} and {"BASIC":"100"} become
                            // {"A":1,"BASIC":"100"}.
                            PaySlipJson = PaySlipJson.Remove(PaySlipJson.Length - 1, 1);
                            String AddonJson = CommonFunction.SerializeJosn(dictionary);
                            AddonJson = AddonJson.Replace("{", "");
                            AddonJson = AddonJson.Replace("}", "");
                            String CombinedJson = PaySlipJson + "," + AddonJson + "}";
                            // Deserializing to object lets the final serialization emit one flat
                            // JSON object per slip.
                            Object CombinedObject = CommonFunction.JsonDeserializerString(CombinedJson, typeof(Object));
                            addondtoobj.Add(CombinedObject);
                        }
                    }
                    ReturnString = CommonFunction.SerializeJosn(addondtoobj);
                    #endregion Addon
                }
                // Commit is reached only in report mode. Count mode returns earlier, without a
                // commit.
                GenericLazyFrameDAL.Commit();
                return ReturnString;
            }
            catch (Exception ex)
            {
                // The DAL is null when validation failed before it was created, so nothing is
                // rolled back in that case.
                if (GenericLazyFrameDAL != null)
                {
                    GenericLazyFrameDAL.Rollback();
                }
                // After the rollback, the same exception object is rethrown to the caller.
                throw ex;
            }
            finally
            {
                // The finally block runs on success, on error and on the count-mode return alike.
                GenericLazyFrameDAL = null;
                CommonFunction = null;
                DailyAttendanceReports = null;
                DailyAttendanceDAL = new DailyAttendanceDAL();
            }
        }
    }

}
