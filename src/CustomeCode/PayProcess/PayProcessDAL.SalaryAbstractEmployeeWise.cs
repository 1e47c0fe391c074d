/*
 * Builds and runs a per-employee salary abstract report query for one pay configuration, returning
 * each employee's pay process figures plus up to three chosen add-on columns.
 * SalaryAbstractEmployeeWise first reads the filter values from the criteria's sections and
 * attributes and rejects missing required values. It then checks the add-on names and ID lists
 * with the two character-check helpers before pasting them into SQL text. Two query shapes are
 * used: a flat pay period listing when no GB period is given, and a GB-period grid of sub-periods
 * per employee otherwise. The rows come back through the lazy-loading data access object, which is
 * committed on success and rolled back on failure.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        /// <summary>
        /// Returns one page of report rows, using FirstNumber and MaxResult for the page.
        /// CriteriaDTO must not be null and must carry a non-zero payconfigurationid and a
        /// non-empty addontype, or a NotFoundException is thrown. LoginDTO supplies the session for
        /// data access, the user's own criteria and the work OU id.
        /// </summary>
        public List<DTO.PayProcess.PayProcessNewDTO> SalaryAbstractEmployeeWise(int FirstNumber, int MaxResult, FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, FrameworkDAL.DTO.Login.LoginDTO LoginDTO)
        {
            // Starts as null so the catch block can tell whether a data access object was created.
            // Validation failures thrown before it is created skip the rollback.
            FrameworkDAL.CustomCode.GenericClass.IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL CommonFunctionFrameDAL
            = new FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();

            try
            {
                // Each filter starts at a "not given" value: 0 for numeric IDs, an empty string
                // for text lists, and -1 for EmployeeStatus, so that status 0 can still be
                // filtered on. Type starts as "0", so bonus columns are used only when criteria
                // set it to "1".
                int PayconfigurationID = 0;
                int GBperiodID = 0;
                string EmployeeId = "";
                int DepartmentId = 0;
                string PayGroupId = "";
                string StaffTypeId = "";
                string EmployTypeId = "";
                int DivisionId = 0;
                string SalaryGradeId = "";
                string UnitId = "";
                string WorkTypeId = "";
                int LocationId = 0;
                string SegmentId = "";
                int WorkingOrganizationId = 0;
                int BranchId = 0;
                string AddonType = "";
                string BonusType = "";
                string BonusType1 = "";
                string Type = "0";
                string BonusPercent = "";
                string OuId = "";
                int EmployeeStatus = -1;
                string daddonfieldtype = "";
                string ptaddonfieldtype = "";
                if (CriteriaDTO != null)
                {
                    // Scans every attribute in every section. The checks are independent ifs, so
                    // when a field name appears more than once, the last one read wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // Field names are lowered before comparing, so "PayConfigurationID"
                            // and "payconfigurationid" both match. Convert.ToInt32 turns a null
                            // FieldValue into 0 but throws FormatException for text such as "abc".
                            // A null FieldName throws NullReferenceException here.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payconfigurationid")
                            {
                                PayconfigurationID = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }



                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "gbperiodid")
                            {
                                GBperiodID = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                            {
                                EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "department")
                            {
                                DepartmentId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "paygroupid")
                            {
                                PayGroupId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "stafftypeid")
                            {
                                StaffTypeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "employeetype")
                            {
                                EmployTypeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "wokingdivision")
                            {
                                DivisionId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "salarygrade")
                            {
                                SalaryGradeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "workingunit")
                            {
                                UnitId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "worktype")
                            {
                                WorkTypeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "location")
                            {
                                LocationId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "segment")
                            {
                                SegmentId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "workingorganizationunit")
                            {
                                WorkingOrganizationId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "branch")
                            {
                                BranchId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "addontype")
                            {
                                AddonType = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            // The criterion names are offset by one from the variables:
                            // "bonustype1" fills BonusType and "bonustype2" fills BonusType1.
                            // These become the second and third add-on columns.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "bonustype1")
                            {
                                BonusType = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "bonustype2")
                            {
                                BonusType1 = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }

                            // Only the exact string "1" counts as bonus mode; any other value,
                            // such as "2", acts like the default "0".
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "type")
                            {
                                Type = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "bonuspercent")
                            {
                                BonusPercent = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                OuId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "daddonreplace")
                            {
                                daddonfieldtype = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }

                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ptaddonreplace")
                            {
                                ptaddonfieldtype = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                            // Fills EmployeeStatus. It is only used as a filter when it differs
                            // from the -1 default.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "isactive")
                            {
                                EmployeeStatus = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);

                            }
                        }
                    }
                }
                else
                {
                    // A null criteria object is refused outright, because the pay configuration
                    // and add-on type can come only from it.
                    throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0159);
                }

                // The pay configuration is required, because its details decide which add-on
                // column codes go into the CASE expressions below.
                if (PayconfigurationID == 0)
                {
                    throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0163);
                }



                if (AddonType == "")
                {
                    throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0200);
                }

                // In bonus mode at least one bonus column is required. If only one is given, the
                // other one falls back to AddonType further down.
                if (Type == "1")
                {
                    if (BonusType == "" && BonusType1 == "")
                    {
                        throw new FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0199);
                    }

                }

                // These three values become column names in SQL text, so each must hold only
                // letters, digits or underscores. For example "BASIC_PAY" passes and "BASIC PAY"
                // fails. An empty value passes, which lets the optional bonus columns stay empty.
                if (!IsSafeSqlIdentifier(AddonType) || !IsSafeSqlIdentifier(BonusType) || !IsSafeSqlIdentifier(BonusType1))
                {
                    throw new ArgumentException("Invalid addon field.");
                }


                string QueryForAddon = "";
                string QueryForAddon1 = "";
                string QueryForAddon2 = "";

                // Created only after validation has passed. From here on, any failure rolls back
                // the work done through this object.
                GenericLazyLoadingFrameDAL = new FrameworkDAL.CustomCode.GenericClass.Nhibernate.GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false
                        , false
                       );

                // Loads the pay configuration by its id. Its detail rows are read in the loop
                // below.
                Poco.PayConfiguration PayConfiguration = GenericLazyLoadingFrameDAL.Get<Poco.PayConfiguration>(PayconfigurationID, LoginDTO, null);

                // Each of the three strings starts a SQL CASE on its own Fieldcode column. They
                // differ only in the column tested and in the alias added at the end.
                QueryForAddon = "case Fieldcode \r\n";
                QueryForAddon1 = "case Fieldcode1 \r\n";
                QueryForAddon2 = "case Fieldcode2 \r\n";
                // Adds one WHEN per configuration detail, mapping the field code to an add-on
                // table column. FieldType 0 uses the code as it stands, 1 adds the prefix F_, and
                // 3 adds the prefix A_. Details of any other type add nothing. For example, BASIC
                // with type 0 and HRA with type 1 give "when 'BASIC' then payprocessaddon.BASIC
                // when 'HRA' then payprocessaddon.F_HRA".
                for (int i = 0; i < PayConfiguration.PayConfigurationDetailArray.Count; i++)
                {
                    if (PayConfiguration.PayConfigurationDetailArray[i].FieldType == 0)
                    {
                        QueryForAddon = QueryForAddon + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                        QueryForAddon1 = QueryForAddon1 + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                        QueryForAddon2 = QueryForAddon2 + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon." + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                    }
                    else if (PayConfiguration.PayConfigurationDetailArray[i].FieldType == 1)
                    {
                        QueryForAddon = QueryForAddon + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                        QueryForAddon1 = QueryForAddon1 + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                        QueryForAddon2 = QueryForAddon2 + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.F_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                    }
                    else if (PayConfiguration.PayConfigurationDetailArray[i].FieldType == 3)
                    {
                        QueryForAddon = QueryForAddon + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                        QueryForAddon1 = QueryForAddon1 + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                        QueryForAddon2 = QueryForAddon2 + " when '" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "' then payprocessaddon.A_" + PayConfiguration.PayConfigurationDetailArray[i].FieldCode + "";
                    }
                }

                // The CASE is closed with END and an alias only when the configuration has
                // details. With no details, each string stays as just its "case ..." opening.
                if (PayConfiguration.PayConfigurationDetailArray.Count > 0)
                {
                    QueryForAddon += " end AS FieldValue";
                    QueryForAddon1 += " end AS FieldValue1";
                    QueryForAddon2 += " end AS FieldValue2";
                }



                string QueryString = "";

                // Without a GB period, the report lists every matching pay process row directly.
                // With a GB period, it lays employees over that period's sub-periods instead.
                if (GBperiodID == 0)
                {
                    // Inner-joins the pay process rows to their add-on row, employee, department,
                    // designation, pay period, paying user and work type. A pay process row
                    // missing any of these links is left out. SlNo numbers the rows by employee
                    // code and then by period start. The :addontype, :bonustype1 and :bonustype2
                    // placeholders are replaced with add-on column names below.
                    QueryString = @"Select 
 payprocess.EMPLOYEEID as EmployeeId,
 employee.EMPLOYEECODE as EmployeeCode ,
 employee.EMPLOYEENAME as EmployeeName,
employee.DATEOFBIRTH as DateOfBirth,
 CAST (ROW_NUMBER () OVER(ORDER BY employee.EMPLOYEECODE,payperiod.FROMDATE ) as integer) as SlNo,
dept.departmentname as DepartmentName,
desg.gcmname as DesignationName,
SUBSTRING(datename(month, payperiod.fromdate), 1, 3) + '-' +cast(YEAR ( payperiod.fromdate ) as varchar) as MonthName,
 payperiod.payperiodname as PayPeriodName,
 payprocess.totaldays as TotalDays,
 payprocess.workingdays as WorkingDays,
 payprocess.presentdays as PresentDays,
 payprocess.workeddays as WorkedDays,
 payprocess.TOTALWORKEDDAYS as TotalworkedDays,
 payprocess.weeklyoffdays as WeeklyoffDays,
 payprocess.totalweeklyoffdays as TotalweeklyoffDays,
 payprocess.holidays as Holidays,
 payprocess.TOTALHOLIDAYS as TotalHolidays,
 payprocess.LEAVEDAYS as LeaveDays,
 payprocess.TOTALLEAVEDAYS as TotalLeaveDays,
 payprocess.TOTALABSENTDAYS as TotalAbsentDays,
 payprocess.PAIDDAYS as PaidDays,
 payprocess.WORKEDHOURS as WorkedHours ,
 payprocess.TOTALWORKEDHOURS as TotalWorkedHours,
 payprocess.LEAVEHOURS as LeaveHours,
 payprocess.PAIDHOURS as PaidHours,
 payprocess.OFFICIALPERMISSIONHOURS as OfficialPermissionHours,
 payprocess.PERSONALPERMISSIONHOURS as PersonalPermissionHours,
 payprocess.EARLYIN as EarlyIn,
 payprocess.EARLYOUT as EarlyOut, 
 payprocess.LATEIN as LateIn,
 payprocess.LATEOUT as LateOut,
 payprocess.SHORTAGEHOURS as ShortageHours,
 payprocess.EXTRAHOURS as ExtraHours,
 payprocess.GRACEHOURS as GraceHours,
 payprocess.TOTALGRACEHOURS as TotalGraceHours,
 payprocess.ACTUALHOURS as ActualHours,
 payprocess.OTHOURS as OtHours,
 payprocess.OTFACTORHOURS as OtfactorHours,
 payprocess.COMPENSATORYWORK as CompensatoryWork,
 payprocess.TOTALCOMPENSATORYWORK as TotalCompensatoryWork,
 payprocess.COMPENSATORYLEAVE as CompensatoryLeave,
 payprocess.TOTALCOMPENSATORYLEAVE as TotalCompensatoryLeave,
 payprocess.PAYMENTBATCH as PaymentBatch,
 payprocess.PAIDON as PaidOn,
 payprocess.PAIDBY as PaidBy,
 payprocess.PAYSLIPSTATUS as PaySlipStatus,
 payprocess.REASON as Reason,
 payprocess.REMARKS as Remarks, 
 payprocess.PAYMODE as PayMode ,
 payprocess.WORKTYPEID as WorkTypeId,
 payprocess.PFEMPLOYERPERCENTAGE as PFEmployerPercentage,
 payprocess.PFEMPLOYERACTUALPERCENTAGE as PFActualEmployerPercentage,
 payprocess.FPFEMPLOYERPERCENTAGE as FPFemployerPercentage,
 payprocess.FPFEMPLOYERACTUALPERCENTAGE as FPFEmployeractualPercentage,
 payprocess.DLIPERCENTAGE as DLIPercentage,
 payprocess.PFEMPLOYEEPERCENTAGE as PFEmployeePercentage, 
 payprocess.PFEMPLOYEEACTUALPERCENTAGE as PFEmployeeActualPercentage,
 payprocess.FPFEMPLOYEEACTUALPERCENTAGE as FPFEmployeeActualPercentage,
 payprocess.ESIEMPLOYERPERCENTAGE as ESIEmployerPercentage,
 payprocess.ESIEMPLOYEEPERCENTAGE as EsiEmployeepercentage,
 payprocess.KMETERS as Kmeters,
 payprocess.EMPLOYEEKMCHARGES as EmployeeKmCharges,
 payprocess.EMPLOYERKMCHARGES as EmployerKmCharges,
 payprocess.KMCHARGES as Kmcharges,
 payprocess.TOTALEARNINGS as TotalEarnings,
 payprocess.TOTALDEDUCTIONS as TotalDeductions,
 payprocess. NETSALARY as NetSalary, 
 payprocess. C2C as C2C, 
 payprocess.EMPLOYEEACCOUNTID as EmployeeAccountId,
 payperiod.payperiodname as MonthName,
 payprocessaddon.:addontype as AddonFieldValue,
 payprocessaddon.:bonustype1 as AddonFieldValue1,
 payprocessaddon.:bonustype2 as AddonFieldValue2,
 Convert(char(3),payperiod.FROMDATE) as Month,
 MONTH(payperiod.FROMDATE) as MonthOrder,
 cast(Year(payperiod.FROMDATE)  as varchar(20)) as Year 
 from
 TPAYPROCESS payprocess ,
 TPAYPROCESSADDON payprocessaddon,
 MEMPLOYEE employee,
 mdepartment dept,
mgcm desg,
 MPAYPERIOD payperiod,
 MUSER users,
 MGCM gcm
 where 1=1
 and payprocess.PAYPROCESSID =payprocessaddon.PAYPROCESSID
 and payprocess.EMPLOYEEID=employee.EMPLOYEEID
 and employee.departmentid=dept.departmentid
 and employee.designationid=desg.gcmid
 and payprocess.PAYPERIODID=payperiod.PAYPERIODID
 and payprocess.paidby=users.userid
 and payprocess.worktypeid=gcm.gcmid
";

                    // Runs the query text through SalaryAbstractEmployeeeAnalysisReport twice:
                    // first with the request criteria, then with the logged-in user's own
                    // criteria. Each pass takes the text produced by the pass before it.
                    QueryString = SalaryAbstractEmployeeeAnalysisReport(QueryString, CriteriaDTO, LoginDTO);

                    QueryString = SalaryAbstractEmployeeeAnalysisReport(QueryString, LoginDTO.UserCriteriaDTO, LoginDTO);

                    // Puts the CASE expressions in place of any matching placeholders in the text
                    // returned above. Replace leaves the text unchanged when a placeholder is
                    // absent.
                    QueryString = QueryString.Replace(":AddOnValuesReplacePart", QueryForAddon);
                    QueryString = QueryString.Replace(":AddOnValuesReplacePart", QueryForAddon);

                    QueryString = QueryString.Replace(":AddOnValuesReplacePart1", QueryForAddon1);
                    QueryString = QueryString.Replace(":AddOnValuesReplacePart1", QueryForAddon1);

                    QueryString = QueryString.Replace(":AddOnValuesReplacePart2", QueryForAddon2);
                    QueryString = QueryString.Replace(":AddOnValuesReplacePart2", QueryForAddon2);


                    // Places the validated add-on name as a column of the add-on table. For
                    // example, AddonType "BASIC" turns ":addontype" into "payprocessaddon.BASIC as
                    // AddonFieldValue".
                    QueryString = QueryString.Replace(":addontype", AddonType);
                    QueryString = QueryString.Replace(":type", Type);
                    // An empty bonus name falls back to AddonType, so AddonFieldValue1 and
                    // AddonFieldValue2 always name a real column instead of leaving a bare
                    // "payprocessaddon.".
                    if (BonusType != "")
                    {
                        QueryString = QueryString.Replace(":bonustype1", BonusType);
                    }
                    else
                    {
                        QueryString = QueryString.Replace(":bonustype1", AddonType);
                    }
                    if (BonusType1 != "")
                    {
                        QueryString = QueryString.Replace(":bonustype2", BonusType1);
                    }
                    else
                    {
                        QueryString = QueryString.Replace(":bonustype2", AddonType);
                    }
                    // The OU placeholder takes the login's work OU id, not the ouid value from the
                    // criteria.
                    QueryString = QueryString.Replace(":ouid", LoginDTO.WorkOUId.ToString());


                    // The order is added last so that nothing appended by the criteria passes ends
                    // up after ORDER BY.
                    QueryString = QueryString + @" order by employee.sortorder, payperiod.FROMDATE, Month, MonthOrder, Year
";
                }
                else
                {

                    string replacefields = "";
                    string oureplace = "";

                    // These lists are pasted into IN clauses, so each may hold only digits,
                    // commas, hyphens and spaces. For example "101, 102" passes and "101;102"
                    // fails. The numeric filters are already ints and need no check.
                    if (!IsSafeSqlIdList(EmployeeId) || !IsSafeSqlIdList(PayGroupId) || !IsSafeSqlIdList(StaffTypeId)
                        || !IsSafeSqlIdList(EmployTypeId) || !IsSafeSqlIdList(SalaryGradeId) || !IsSafeSqlIdList(UnitId)
                        || !IsSafeSqlIdList(WorkTypeId) || !IsSafeSqlIdList(SegmentId) || !IsSafeSqlIdList(OuId))
                    {
                        throw new ArgumentException("Invalid selection criteria.");
                    }



                    // Each filter that was given adds one "and ... in (...)" line. For example
                    // EmployeeId "101,102" adds "and employee.EmployeeId in(101,102)". Filters at
                    // their default add nothing.
                    if (EmployeeId != "")
                    {
                        replacefields = replacefields + "and employee.EmployeeId in(" + EmployeeId + ")\r\n";
                    }

                    // Single-valued numeric filters still use IN, so every filter line has the
                    // same form. A value of 0 means the filter was not given.
                    if (DepartmentId != 0)
                    {
                        replacefields = replacefields + "and employee.DEPARTMENTID in (" + DepartmentId.ToString() + ")\r\n";
                    }

                    if (PayGroupId != "")
                    {
                        replacefields = replacefields + "and employee.PAYGROUPID in (" + PayGroupId + ")\r\n";
                    }


                    if (StaffTypeId != "")
                    {
                        replacefields = replacefields + "and employee.STAFFTYPEID in (" + StaffTypeId + ")\r\n";
                    }

                    if (EmployTypeId != "")
                    {
                        replacefields = replacefields + "and employee.EMPLOYEETYPEID in (" + EmployTypeId + ")\r\n";
                    }

                    if (DivisionId != 0)
                    {
                        replacefields = replacefields + "and employee.DIVISIONID in (" + DivisionId.ToString() + ")\r\n";
                    }

                    if (SalaryGradeId != "")
                    {

                        replacefields = replacefields + "and employee.SALARYGRADEID in (" + SalaryGradeId + ")\r\n";
                    }

                    if (UnitId != "")
                    {

                        replacefields = replacefields + "and employee.UNITID in (" + UnitId + ")\r\n";
                    }

                    if (WorkTypeId != "")
                    {

                        replacefields = replacefields + "and employee.WORKTYPEID in (" + WorkTypeId + ")\r\n";
                    }

                    if (LocationId != 0)
                    {

                        replacefields = replacefields + "and employee.LOCATIONID in (" + LocationId.ToString() + ")\r\n";
                    }

                    if (SegmentId != "")
                    {

                        replacefields = replacefields + "and employee.SEGMENTID in (" + SegmentId + ")\r\n";
                    }

                    if (WorkingOrganizationId != 0)
                    {

                        replacefields = replacefields + "and employee.WORKOUID in (" + WorkingOrganizationId.ToString() + ")\r\n";
                    }

                    if (BranchId != 0)
                    {

                        replacefields = replacefields + "and employee.OURBRANCHID in (" + BranchId.ToString() + ")\r\n";
                    }


                    // The OU filter goes into its own fragment because it tests the pay process
                    // OU, while all the other filters test employee columns.
                    if (OuId != "")
                    {
                        oureplace = oureplace + "and payprocess.OUId in (" + OuId + ")\r\n";
                    }
                    // Compared with -1 rather than 0, so an explicit status of 0 still filters.
                    if (EmployeeStatus != -1)
                    {
                        replacefields = replacefields + "and employee.employeestatus in (" + EmployeeStatus.ToString() + ")\r\n";
                    }

                    // Chooses the columns behind AddonFieldValue1 and AddonFieldValue2 using the
                    // same fallback rule as the flat query. Both branches overwrite any
                    // daddonreplace or ptaddonreplace value read from the criteria. For example,
                    // with Type "1", BonusType "" and AddonType "BASIC", both become
                    // "payprocessaddonon.BASIC".
                    if (Type == "1")
                    {
                        daddonfieldtype = "payprocessaddonon." + (BonusType != "" ? BonusType : AddonType) + "\r\n";
                        ptaddonfieldtype = "payprocessaddonon." + (BonusType1 != "" ? BonusType1 : AddonType) + "\r\n";
                    }
                    else
                    {
                        daddonfieldtype = "payprocessaddonon." + AddonType + "\r\n";
                        ptaddonfieldtype = "payprocessaddonon." + AddonType + "\r\n";
                    }


                    // Every sub-period of the chosen GB period is paired with every employee
                    // through the join on 1=1. The subquery aliased payprocess then attaches the
                    // pay process row that starts on that sub-period's date. The Countcheck
                    // subquery counts each employee's matching pay process rows under the same
                    // filters. For employees with no such rows its count is NULL, so "Number<>0"
                    // drops them. Each remaining employee gets one row per sub-period, with NULL
                    // pay figures where no pay process row exists.
                    QueryString = @"select
employee.EMPLOYEEID as EmployeeId,
employee.EMPLOYEECODE as EmployeeCode ,
employee.EMPLOYEENAME as EmployeeName,
employee.DATEOFBIRTH as DateOfBirth,
dept.departmentname as DepartmentName,
desg.gcmname as DesignationName,
perioddetail.SUBPERIODNAME as SubPeriodName,
SUBSTRING(datename(month, payprocess.FROMDATE), 1, 3) + '-' +cast(YEAR ( payprocess.FROMDATE ) as varchar) as MonthName,
perioddetail.SlNo as SlNo,
payprocess.payperiodname as PayPeriodName,
payprocess.totaldays as TotalDays,
payprocess.workingdays as WorkingDays,
payprocess.presentdays as PresentDays,
payprocess.workeddays as WorkedDays,
payprocess.TOTALWORKEDDAYS as TotalworkedDays,
payprocess.weeklyoffdays as WeeklyoffDays,
payprocess.totalweeklyoffdays as TotalweeklyoffDays,
 payprocess.holidays as Holidays,
 payprocess.TOTALHOLIDAYS as TotalHolidays,
 payprocess.LEAVEDAYS as LeaveDays,
 payprocess.TOTALLEAVEDAYS as TotalLeaveDays,
 payprocess.TOTALABSENTDAYS as TotalAbsentDays,
 payprocess.PAIDDAYS as PaidDays,
 payprocess.WORKEDHOURS as WorkedHours ,
 payprocess.TOTALWORKEDHOURS as TotalWorkedHours,
 payprocess.LEAVEHOURS as LeaveHours,
 payprocess.PAIDHOURS as PaidHours,
 payprocess.OFFICIALPERMISSIONHOURS as OfficialPermissionHours,
 payprocess.PERSONALPERMISSIONHOURS as PersonalPermissionHours,
 payprocess.EARLYIN as EarlyIn,
 payprocess.EARLYOUT as EarlyOut, 
 payprocess.LATEIN as LateIn,
 payprocess.LATEOUT as LateOut,
 payprocess.SHORTAGEHOURS as ShortageHours,
 payprocess.EXTRAHOURS as ExtraHours,
 payprocess.GRACEHOURS as GraceHours,
 payprocess.TOTALGRACEHOURS as TotalGraceHours,
 payprocess.ACTUALHOURS as ActualHours,
 payprocess.OTHOURS as OtHours,
 payprocess.OTFACTORHOURS as OtfactorHours,
 payprocess.COMPENSATORYWORK as CompensatoryWork,
 payprocess.TOTALCOMPENSATORYWORK as TotalCompensatoryWork,
 payprocess.COMPENSATORYLEAVE as CompensatoryLeave,
 payprocess.TOTALCOMPENSATORYLEAVE as TotalCompensatoryLeave,
 payprocess.PAYMENTBATCH as PaymentBatch,
 payprocess.PAIDON as PaidOn,
 payprocess.PAIDBY as PaidBy,
 payprocess.PAYSLIPSTATUS as PaySlipStatus,
 payprocess.REASON as Reason,
 payprocess.REMARKS as Remarks, 
 payprocess.PAYMODE as PayMode ,
 payprocess.WORKTYPEID as WorkTypeId,
 payprocess.PFEMPLOYERPERCENTAGE as PFEmployerPercentage,
payprocess.PFEMPLOYERACTUALPERCENTAGE as PFActualEmployerPercentage,
payprocess.FPFEMPLOYERPERCENTAGE as FPFemployerPercentage,
payprocess.FPFEMPLOYERACTUALPERCENTAGE as FPFEmployeractualPercentage,
payprocess.DLIPERCENTAGE as DLIPercentage,
payprocess.PFEMPLOYEEPERCENTAGE as PFEmployeePercentage, 
payprocess.PFEMPLOYEEACTUALPERCENTAGE as PFEmployeeActualPercentage,
payprocess.FPFEMPLOYEEACTUALPERCENTAGE as FPFEmployeeActualPercentage,
payprocess.ESIEMPLOYERPERCENTAGE as ESIEmployerPercentage,
payprocess.ESIEMPLOYEEPERCENTAGE as EsiEmployeepercentage,
payprocess.KMETERS as Kmeters,
 payprocess.EMPLOYEEKMCHARGES as EmployeeKmCharges,
 payprocess.EMPLOYERKMCHARGES as EmployerKmCharges,
 payprocess.KMCHARGES as Kmcharges,
 payprocess.TOTALEARNINGS as TotalEarnings,
 payprocess.TOTALDEDUCTIONS as TotalDeductions,
 payprocess. NETSALARY as NetSalary, 
 payprocess. C2C as C2C, 
 payprocess.EMPLOYEEACCOUNTID as EmployeeAccountId,
 payprocess.AddonFieldValue  as AddonFieldValue,
 payprocess.AddonFieldValue1  as AddonFieldValue1,
 payprocess.AddonFieldValue2  as AddonFieldValue2
   from
   MGBPERIOD gbperiod,
   MGBPERIODDETAIL perioddetail
   left outer join  MEMPLOYEE employee on(1=1)
   left outer join  mdepartment dept on(employee.departmentid=dept.departmentid)
   left outer join  mgcm desg on(employee.designationid=desg.gcmid)
    left outer join 
   (
   Select 
        payprocess.*,payperiod.FROMDATE,payperiod.TODATE,payperiod.PAYPERIODNAME,:addonfieldtype as AddonFieldValue,:daddonreplace as AddonFieldValue1,:ptaddonreplace as AddonFieldValue2
   from
   Tpayprocess payprocess,MEmployee employee,
   TPAYPROCESSADDON payprocessaddonon,
   Mpayperiod payperiod 
   where   payprocess.PAYPROCESSID =payprocessaddonon.PAYPROCESSID
           and payprocess.PAYPERIODID =payperiod.PAYPERIODID
:oureplace
           :replacefields
           and payprocess.PAYCONFIGID IN(:payconfigid) and payprocess.Employeeid=employee.Employeeid)payprocess  on(payprocess.EMPLOYEEID=employee.EMPLOYEEID and  payprocess.FROMDATE=perioddetail.SUBPERIODFROMDATE)
       left outer join 
 (
       Select 
    COUNT(*) as Number,payprocess.EMPLOYEEID
 from
Tpayprocess payprocess,MEmployee employee,
TPAYPROCESSADDON payprocessaddonon,
Mpayperiod payperiod 
where   payprocess.PAYPROCESSID =payprocessaddonon.PAYPROCESSID
        and payprocess.PAYPERIODID =payperiod.PAYPERIODID
:oureplace
           :replacefields
        and payprocess.PAYCONFIGID IN(:payconfigid) and payprocess.Employeeid=employee.Employeeid group by  payprocess.EMPLOYEEID )Countcheck  on(Countcheck.EMPLOYEEID=employee.EMPLOYEEID )
   where 1=1
    and gbperiod.GBPERIODID=perioddetail.GBPERIODID 
    and gbperiod.GBPERIODID=:gbperiodid
        and   Countcheck.Number<>0
    --and employee.EMPLOYEEID IN(-1499999975) 
";
                    // The name and value arrays are paired by position, so a new placeholder needs
                    // an entry at the same index in both. The filter and OU fragments are passed
                    // as values so they can appear in both subqueries.
                    string[] name = {"gbperiodid","ouid","payconfigid","replacefields","addonfieldtype", "daddonreplace", "ptaddonreplace","type","oureplace"};
                    object[] value = { GBperiodID, OuId, PayconfigurationID, replacefields,"payprocessaddonon."+AddonType,daddonfieldtype,ptaddonfieldtype,Type,oureplace };

                    // The final SQL for this branch is whatever ChangedByNamedParam returns for
                    // the template and the paired names and values.
                    QueryString = CommonFunctionFrameDAL.ChangedByNamedParam(QueryString, name, value);


                    // Sorts each employee's rows by sub-period start, which keeps the grid in
                    // period order.
                    QueryString = QueryString + @" order by employee.sortorder,perioddetail.SUBPERIODFROMDATE
";
                }





                // Runs the finished SQL and maps each row onto PayProcessNewDTO, with paging taken
                // from FirstNumber and MaxResult.
                List<DTO.PayProcess.PayProcessNewDTO> PayProcessDTOarray = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<DTO.PayProcess.PayProcessNewDTO>(QueryString, LoginDTO, FirstNumber, MaxResult, null);

                // Stamps every row with the add-on names and bonus percent that were asked for, so
                // callers can label the three value columns. Unlike in the SQL, an empty bonus
                // name is stored here as empty, not replaced by AddonType.
                for (int i = 0; i < PayProcessDTOarray.Count; i++)
                {
                    PayProcessDTOarray[i].AddonType = AddonType;
                    PayProcessDTOarray[i].AddonType1 = BonusType;
                    PayProcessDTOarray[i].AddonType2 = BonusType1;
                    PayProcessDTOarray[i].BonusPercent = BonusPercent;

                }
                // Committed only after the rows have been read and stamped. Any exception before
                // this point takes the rollback path instead.
                GenericLazyLoadingFrameDAL.Commit();

                return PayProcessDTOarray;
            }
            catch (Exception ex)
            {
                // Rolls back only when the data access object exists. Validation errors thrown
                // before it is created go straight to the rethrow.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();

                }

                // The caught exception is thrown again after the rollback, so callers still see
                // the original error type and message.
                throw ex;
            }
            finally
            {
                // Drops both references whether the method returned or threw.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }

        }

        /// <summary>
        /// Accepts null, an empty string, or only characters for which char.IsLetterOrDigit is true
        /// (this includes non-Latin letters) plus underscores. Stops at the first other character
        /// and returns false.
        /// </summary>
        private static bool IsSafeSqlIdentifier(string Value)
        {
            // Empty passes, because the optional bonus names are empty when not given. Callers
            // decide separately whether empty is allowed.
            if (string.IsNullOrEmpty(Value))
            {
                return true;
            }
            for (int i = 0; i < Value.Length; i++)
            {
                if (!char.IsLetterOrDigit(Value[i]) && Value[i] != '_')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts null, an empty string, or only ASCII digits, commas, hyphens and spaces. It
        /// checks characters only, not layout, so "1,,2" and "--" pass as well.
        /// </summary>
        private static bool IsSafeSqlIdList(string Value)
        {
            if (string.IsNullOrEmpty(Value))
            {
                return true;
            }
            for (int i = 0; i < Value.Length; i++)
            {
                char c = Value[i];
                // The hyphen allows negative IDs such as "-5", and the space allows lists written
                // as "1, 2".
                if ((c < '0' || c > '9') && c != ',' && c != '-' && c != ' ')
                {
                    return false;
                }
            }
            return true;
        }
    }
}
