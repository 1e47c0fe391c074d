/*
 * Builds the search filters and assembles the individual settlement sheet for the payroll
 * pay-process data layer. Seven private helpers each pair criteria field names with SQL column
 * expressions for one settlement-related report and hand that table, the query text and the
 * criteria to ApplyCriteria, which returns the query text with the criteria applied.
 * GetSettlementSheetForIndividual first reads the pay period, organization units and report type
 * from the criteria. It then loads the payslip rows through GetPaySlipReport and runs two
 * settlement queries for the same period and units. Finally it attaches each employee's settlement
 * lines and computes that employee's totals and amount in words; in count mode it returns only a
 * single placeholder row holding the total.
 */
namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    #region NameSpaces used

    #region SystemNameSpaces
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    #region FrameWorkNameSpaces
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
    using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
    using Evrenia.FrameworkDAL.DTO.Criteria;
    using Evrenia.FrameworkDAL.DTO.Login;
    #endregion

    #region CommonDALNamespaces
    #endregion

    #region ModuleNameSpaces
    using Evrenia.MMDAL.DTO;
    #endregion
    #endregion
    using System.Data;
    using Evrenia.PayrollDAL.DTO.PayProcess;

    public partial class PayProcessDAL : IPayProcessDAL
    {
        #region ApplySearchCriteria
        /// <summary>
        /// Builds the gratuity criteria map and applies it to Hql. Of these helpers, only this map
        /// includes PayConfigurationId, which maps to d.PayConfigId. Its period keys are PeriodFrom
        /// and PeriodTo, not the PeriodFromDate and PeriodToDate spellings. A null CriteriaDTO
        /// returns Hql unchanged.
        /// </summary>
        private string ApplyEmployeeGratuitySqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                // Without criteria there is nothing to map, so the caller's query text comes back
                // as it was passed in.
                if (CriteriaDTO != null)
                {
                    // Left column is the criteria field name, right column the column expression
                    // it filters. The expressions use aliases a, rel, ou and d, which the query
                    // text passed in must define for them to resolve. Both period keys point at
                    // rel.SEPARATIONDATE, so a from and a to criterion both filter that one
                    // column.
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"PayConfigurationId" , "d.PayConfigId"},
										{"EmployeeId" , "a.EmployeeId"},
										{"DepartmentId" , "a.DepartmentId"},
										{"PeriodFrom" , "rel.SEPARATIONDATE"},
										{"PeriodTo" , "rel.SEPARATIONDATE"},
										{"PayGroupId" , "a.PAYGROUPID"},
										{"StaffTypeId" , "a.STAFFTYPEID"},
										{"EmployeeType" , "a.EMPLOYEETYPEID"},
										{"SalaryGrade" , "a.SALARYGRADEID"},
										{"WorkingUnit" , "a.UNITID"},
										{"WorkType" , "a.WORKTYPEID"},
										{"Location" , "a.LOCATIONID"},
										{"Segment", "a.SEGMENTID"},
										{"WorkingOrganizationUnit", "rel.OUID"},
										{"WokingDivision" , "ou.DIVISIONID"},
										{"Branch" , "ou.BRANCHID"},
								};

                    // The map is rebuilt on every call and used only for this one ApplyCriteria
                    // call.
                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;

            }
            finally
            {
                CommonFunctionFrameDal = null;
            }
        }

        /// <summary>
        /// Same pattern as the gratuity helper, but period bounds arrive as PeriodFromDate and
        /// PeriodToDate, and there is no pay configuration key. So a criterion named PeriodFrom or
        /// PayConfigurationId has no entry in this map.
        /// </summary>
        private string ApplyEmployeeServiceBreakUpSqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // The division and branch keys resolve through alias ou, and the working
                    // organization unit through rel.OUID. The caller's query must join those
                    // aliases.
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"EmployeeId" , "a.EmployeeId"},
										{"DepartmentId" , "a.DepartmentId"},
										{"PeriodFromDate" , "rel.SEPARATIONDATE"},
										{"PeriodToDate" , "rel.SEPARATIONDATE"},
										{"PayGroupId" , "a.PAYGROUPID"},
										{"StaffTypeId" , "a.STAFFTYPEID"},
										{"EmployeeType" , "a.EMPLOYEETYPEID"},
										{"SalaryGrade" , "a.SALARYGRADEID"},
										{"WorkingUnit" , "a.UNITID"},
										{"WorkType" , "a.WORKTYPEID"},
										{"Location" , "a.LOCATIONID"},
										{"Segment", "a.SEGMENTID"},
										{"WorkingOrganizationUnit", "rel.OUID"},
										{"WokingDivision" , "ou.DIVISIONID"},
										{"Branch" , "ou.BRANCHID"}
								};

                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunctionFrameDal = null;
            }

        }

        /// <summary>
        /// Bonus criteria map. It accepts both period spellings, PeriodFromDate/PeriodToDate and
        /// PeriodFrom/PeriodTo, and all four point at the same separation date column. Callers can
        /// therefore send either naming.
        /// </summary>
        private string ApplyEmployeeBonusSqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"EmployeeId" , "a.EmployeeId"},
										{"DepartmentId" , "a.DepartmentId"},
										{"PeriodFromDate" , "rel.SEPARATIONDATE"},
										{"PeriodToDate" , "rel.SEPARATIONDATE"},
										{"PeriodFrom" , "rel.SEPARATIONDATE"},
										{"PeriodTo" , "rel.SEPARATIONDATE"},
										{"PayGroupId" , "a.PAYGROUPID"},
										{"StaffTypeId" , "a.STAFFTYPEID"},
										{"EmployeeType" , "a.EMPLOYEETYPEID"},
										{"SalaryGrade" , "a.SALARYGRADEID"},
										{"WorkingUnit" , "a.UNITID"},
										{"WorkType" , "a.WORKTYPEID"},
										{"Location" , "a.LOCATIONID"},
										{"Segment", "a.SEGMENTID"},
										{"WorkingOrganizationUnit", "rel.OUID"},
										{"WokingDivision" , "ou.DIVISIONID"},
										{"Branch" , "ou.BRANCHID"}
								};

                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunctionFrameDal = null;
            }

        }

        /// <summary>
        /// Leave balance map in which division and branch come from alias a, as a.DIVISIONID and
        /// a.OURBRANCHID, rather than from ou. The query text it is applied to needs no ou alias
        /// for those two keys.
        /// </summary>
        private string TempApplyEmployeeLeaveBalanceSqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Compared with ApplyEmployeeLeaveBalanceSqlCriteria, this map has no
                    // IsEncashable entry. WokingDivision and Branch also point at different
                    // columns, so the two helpers cannot be swapped on the same query text.
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"EmployeeId" , "a.EmployeeId"},
										{"DepartmentId" , "a.DepartmentId"},
										{"PeriodFromDate" , "rel.SEPARATIONDATE"},
										{"PeriodToDate" , "rel.SEPARATIONDATE"},
										{"PayGroupId" , "a.PAYGROUPID"},
										{"StaffTypeId" , "a.STAFFTYPEID"},
										{"EmployeeType" , "a.EMPLOYEETYPEID"},
										{"WokingDivision" , "a.DIVISIONID"},
										{"SalaryGrade" , "a.SALARYGRADEID"},
										{"WorkingUnit" , "a.UNITID"},
										{"WorkType" , "a.WORKTYPEID"},
										{"Location" , "a.LOCATIONID"},
										{"Segment", "a.SEGMENTID"},
										{"WorkingOrganizationUnit", "rel.OUID"},
										{"Branch",	  "a.OURBRANCHID"}
								};

                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunctionFrameDal = null;
            }

        }

        /// <summary>
        /// Leave balance map that adds IsEncashable on alias c. The query text must therefore join
        /// a table aliased c in addition to a, rel and ou.
        /// </summary>
        private string ApplyEmployeeLeaveBalanceSqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // IsEncashable maps to c.ISENCASHABLE. Without a c alias in the caller's
                    // query, any criteria that use it would reference an unknown table.
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"EmployeeId" , "a.EmployeeId"},
										{"DepartmentId" , "a.DepartmentId"},
										{"PeriodFromDate" , "rel.SEPARATIONDATE"},
										{"PeriodToDate" , "rel.SEPARATIONDATE"},
										{"PayGroupId" , "a.PAYGROUPID"},
										{"StaffTypeId" , "a.STAFFTYPEID"},
										{"EmployeeType" , "a.EMPLOYEETYPEID"},
										{"SalaryGrade" , "a.SALARYGRADEID"},
										{"WorkingUnit" , "a.UNITID"},
										{"WorkType" , "a.WORKTYPEID"},
										{"Location" , "a.LOCATIONID"},
										{"Segment", "a.SEGMENTID"},
										{"WorkingOrganizationUnit", "rel.OUID"},
										{"IsEncashable" , "c.ISENCASHABLE"},
										{"WokingDivision" , "ou.DIVISIONID"},
										{"Branch" , "ou.BRANCHID"},
								};

                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunctionFrameDal = null;
            }
        }

        /// <summary>
        /// Leave salary map built on different aliases: employee columns on emp, the organization
        /// unit on a.OUID and IsEncashable on e. There are no period keys, so date criteria have no
        /// entry here.
        /// </summary>
        private string ApplyEmployeeLeaveSalarySqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Every employee attribute uses emp here, whereas the other helpers use a.
                    // Reusing this table with a query that aliases the employee as a would not
                    // resolve.
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"EmployeeId" , "emp.EmployeeId"},
										{"DepartmentId" , "emp.DepartmentId"},
										{"PayGroupId" , "emp.PAYGROUPID"},
										{"StaffTypeId" , "emp.STAFFTYPEID"},
										{"EmployeeType" , "emp.EMPLOYEETYPEID"},
										{"SalaryGrade" , "emp.SALARYGRADEID"},
										{"WorkingUnit" , "emp.UNITID"},
										{"WorkType" , "emp.WORKTYPEID"},
										{"Location" , "emp.LOCATIONID"},
										{"Segment", "emp.SEGMENTID"},
										{"WorkingOrganizationUnit", "a.OUID"},
										{"IsEncashable" , "e.ISENCASHABLE"},
										{"WokingDivision" , "ou.DIVISIONID"},
										{"Branch" , "ou.BRANCHID"},
								};

                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunctionFrameDal = null;
            }
        }

        /// <summary>
        /// Full and final register map. It combines the separation-date period keys with
        /// IsEncashable on alias c, and division and branch on alias ou.
        /// </summary>
        private string ApplyFullAndFinalRegisterSqlCriteria(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Entry order differs from the other maps; the last entry is IsEncashable.
                    string[,] CriteriaMapTable = new string[,] 
								{ 
										{"EmployeeId" , "a.EmployeeId"},
										{"DepartmentId" , "a.DepartmentId"},
										{"PeriodFromDate" , "rel.SEPARATIONDATE"},
										{"PeriodToDate" , "rel.SEPARATIONDATE"},
										{"PayGroupId" , "a.PAYGROUPID"},
										{"StaffTypeId" , "a.STAFFTYPEID"},
										{"EmployeeType" , "a.EMPLOYEETYPEID"},
										{"WokingDivision" , "ou.DIVISIONID"},
										{"SalaryGrade" , "a.SALARYGRADEID"},
										{"WorkingUnit" , "a.UNITID"},
										{"WorkType" , "a.WORKTYPEID"},
										{"Location" , "a.LOCATIONID"},
										{"Segment", "a.SEGMENTID"},
										{"WorkingOrganizationUnit", "rel.OUID"},
										{"Branch" , "ou.BRANCHID"},
										{"IsEncashable", "c.ISENCASHABLE"}
								};

                    Hql = CommonFunctionFrameDal.ApplyCriteria(Hql, CriteriaMapTable, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                CommonFunctionFrameDal = null;
            }

        }
        #endregion


        /// <summary>
        /// Returns one page of settlement sheet rows, each a PaySlipReportDTO enriched with that
        /// employee's settlement additions, deductions, relieving details and computed totals. When
        /// Count is true, it returns a one-element list whose Totalcount carries the record count.
        /// FirstNumber and MaxResult are passed straight to GetPaySlipReport. Any exception is
        /// rethrown.
        /// </summary>
        public List<PaySlipReportDTO> GetSettlementSheetForIndividual(Int32 FirstNumber, Int32 MaxResult,
            CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            List<PaySlipReportDTO> PaySlipReportDTOs = new List<PaySlipReportDTO>();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDal = new CommonFunctionFrameDAL();
            try
            {
                #region Variable Declaration
                // Defaults hold when the matching criterion is absent. For example,
                // SettlementReportType stays 0 unless supplied, which makes pay configuration
                // totals part of the result further down.
                Int32 PayPeriodId = 0;
                Int32 PayConfigurationId = 0;
                String EmployeeId = "";
                String DepartmentId = "";
                String PayGroupId = "";
                String StaffTypeId = "";
                String AddOnType = "";
                Int32 OrderBy = -1;
                string PeriodFrom = "";
                string PeriodTo = "";
                Int32 MonthlyWage = -1;
                string EmployeeType = "";
                string WokingDivision = "";
                string SalaryGrade = "";
                string WorkingUnit = "";
                string WorkType = "";
                string Location = "";
                string Segment = "";
                string WorkingOrganizationUnit = "";
                string Branch = "";
                string OUId = "";
                int SettlementReportType = 0;

                #endregion

                #region Read Search criteria - Supplied through SearchCriteriaDTO and initialize Variables
                //----------------------------------------------------------------------
                // if search criteria not supplied then select all the records
                // for single search -> specify proper field name and operator to get single /  specific records in SearchCriteriaDTO.cs
                //---------------------------------------------------------------------- 
                if (CriteriaDTO != null)
                {
                    // A CriteriaDTO with no sections is rejected with NotFoundException. A null
                    // CriteriaDTO skips this block entirely and leaves every default in place.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0159);
                    }
                    // Only the first section is read; attributes in any later section are not
                    // consulted here.
                    for (Int32 j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        // Names are lowercased before comparing, so "PayPeriodId" and
                        // "payperiodid" both match. If a name appears twice, the later attribute
                        // overwrites the earlier value. Convert.ToInt32 throws on a non-numeric
                        // value, and that exception is rethrown by the catch below.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid")
                        {
                            PayPeriodId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "payconfigurationid")
                        {
                            PayConfigurationId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "employeeid")
                        {
                            EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "departmentid")
                        {
                            DepartmentId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "paygroupid")
                        {
                            PayGroupId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "stafftypeid")
                        {
                            StaffTypeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "addontype")
                        {
                            AddOnType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "orderby")
                        {
                            OrderBy = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodfrom")
                        {
                            // The period values arrive as epoch numbers and are converted through
                            // FromEpoch into "yyyy/MM/dd" text.
                            PeriodFrom = CommonFunctionFrameDal.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd");
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "periodto")
                        {
                            PeriodTo = CommonFunctionFrameDal.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd");
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "monthlywage")
                        {
                            MonthlyWage = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "employeetype")
                        {
                            EmployeeType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "wokingdivision")
                        {
                            WokingDivision = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "salarygrade")
                        {
                            SalaryGrade = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "workingunit")
                        {
                            WorkingUnit = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "worktype")
                        {
                            WorkType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "location")
                        {
                            Location = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "segment")
                        {
                            Segment = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "workingorganizationunit")
                        {
                            WorkingOrganizationUnit = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "branch")
                        {
                            Branch = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                        {
                            OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "settlementreporttype")
                        {
                            SettlementReportType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }
                }
                #endregion

                #region Response
                // In report mode the payslip rows come from GetPaySlipReport as a JSON string,
                // deserialized into the list, with false and 1 passed as its last two arguments.
                // Settlement data is then attached to each row.
                if (!Count)
                {
                    //get report data
                    PaySlipReportDTOs = CommonFunctionFrameDal.JsonDeserializerString<List<PaySlipReportDTO>>(GetPaySlipReport(FirstNumber, MaxResult, CriteriaDTO, LoginDTO, false, 1));

                    // The lazy-loading DAL is created only in report mode, so in count mode it
                    // stays null until the finally block.
                    GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                    // Settlement lines for relievings whose separation date falls inside the
                    // selected pay period and whose head row belongs to one of the given
                    // organization units. The CASE turns OPERATIONTYPE 0 into 'Add' and every
                    // other value into 'Sub'; the loops below depend on exactly those two strings.
                    // MGCM supplies the code and name of each settlement amount type.
                    string HQL = @"SELECT head.EmployeeId          AS EmployeeId,
a.SETTLEMENTID           AS SettlementId,
a.RELIEVINGID            AS RelivingId,
SLNO                     AS Slno,
CASE
  WHEN OPERATIONTYPE = 0 THEN 'Add'
  ELSE 'Sub'
END                      AS OperationType,
a.SETTLEMENTAMOUNTTYPEID AS SetllementAmountTypeId,
b.GCMCODE AS SetllementAmountTypeCode,
b.GCMNAME AS SetllementAmountTypeName,
a.AMOUNT                 AS Amount,
a.REMARKS                AS Remarks
FROM   TRELIEVINGSETTLEMENT a,
       TRELIEVING head,
       MGCM b, MPAYPERIOD d 
WHERE  a.SETTLEMENTAMOUNTTYPEID = b.GCMID
       AND a.RELIEVINGID = head.RELIEVINGID
 and  d.PAYPERIODID=:payperiodid and head.ouid in(:ouid)
 and head.SEPARATIONDATE between d.FROMDATE and d.TODATE
";

                    // only numeric organization unit ids may reach the query text
                    if (!string.IsNullOrEmpty(OUId))
                    {
                        long ParsedOUId;
                        // Splits the comma-separated unit list, trims each piece and keeps only
                        // pieces that parse as Int64. For example, "12, 7,x" becomes "12,7". An
                        // input with no numeric pieces ends up as an empty string.
                        OUId = string.Join(",", OUId.Split(',').Select(Id => Id.Trim()).Where(Id => Int64.TryParse(Id, out ParsedOUId)));
                    }

                    // Names and values are matched by position, so ouid pairs with OUId and
                    // payperiodid with PayPeriodId. Both arrays must change together if a
                    // parameter is added.
                    string[] paramName = { "ouid", "payperiodid" };
                    object[] paramVal = { OUId, PayPeriodId };
                    // ChangedByNamedParam returns a new query string, so the result must be
                    // reassigned to HQL before it is executed.
                    HQL = CommonFunctionFrameDal.ChangedByNamedParam(HQL, paramName, paramVal);
                    List<SettlementDTO> SettlementDTOs = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<SettlementDTO>(HQL, LoginDTO);

                    // Second query over the same period and units, returning one row per relieving
                    // with its settlement amount, relieving date and separation date. It reuses
                    // paramName and paramVal, so both queries filter identically.
                    HQL = @"SELECT
head.RELIEVINGID      as RelievingId,
head.EmployeeId       as EmployeeId,
head.SETTLEMENTAMOUNT as SettlementAmount
,head.RELIEVINGDATE   as RelievingDate
,head.SEPARATIONDATE  as SeparationDate
FROM  
 TRELIEVING head,
 MPAYPERIOD d 
WHERE  1=1
 and  d.PAYPERIODID in (:payperiodid) and head.ouid in(:ouid)
 and head.SEPARATIONDATE between d.FROMDATE and d.TODATE
";
                    HQL = CommonFunctionFrameDal.ChangedByNamedParam(HQL, paramName, paramVal);
                    List<SettlementRelatedOtherDetailsDTO> SettlementRelatedOtherDetailsDTOs = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<SettlementRelatedOtherDetailsDTO>(HQL, LoginDTO);

                    // Commit runs after both selects, once the settlement data has been read.
                    GenericLazyLoadingFrameDAL.Commit();


                    // Lambdas capture i but run synchronously inside FindAll, so each filter sees
                    // the current row's employee id.
                    for (int i = 0; i < PaySlipReportDTOs.Count; i++)
                    {
                        PaySlipReportDTOs[i].SettlementReportType = SettlementReportType;

                        // Matches case-insensitively against the 'Add' and 'Sub' produced by the
                        // CASE expression. Each settlement line goes to exactly one of the two
                        // lists for its employee. Lines whose employee has no payslip row on this
                        // page are left unattached.
                        List<SettlementDTO> AddSettlementDTOs = SettlementDTOs.FindAll(DTO => DTO.OperationType.ToLower() == "add" && DTO.EmployeeId == PaySlipReportDTOs[i].PayprocessReport.Employee.Id);
                        List<SettlementDTO> SubSettlementDTOs = SettlementDTOs.FindAll(DTO => DTO.OperationType.ToLower() == "sub" && DTO.EmployeeId == PaySlipReportDTOs[i].PayprocessReport.Employee.Id);
                        List<SettlementRelatedOtherDetailsDTO> EmployeeSettlementRelatedOtherDetailsDTOs = SettlementRelatedOtherDetailsDTOs.FindAll(DTO => DTO.EmployeeId == PaySlipReportDTOs[i].PayprocessReport.Employee.Id);
                        PaySlipReportDTOs[i].AddSettlementDTOs = AddSettlementDTOs;
                        PaySlipReportDTOs[i].SubSettlementDTOs = SubSettlementDTOs;
                        PaySlipReportDTOs[i].SettlementRelatedOtherDetailsDTOs = EmployeeSettlementRelatedOtherDetailsDTOs;
                    }

                    // Accumulators declared once and reset at the start of every row, so one
                    // employee's sums never leak into the next.
                    decimal PayAdditionVal = 0;
                    decimal PayDeductionVal = 0;
                    decimal Addition = 0;
                    decimal Deduction = 0;
                    decimal TotalAmount = 0;
                    decimal LeaveAmount = 0;
                    decimal BonusAmount = 0;
                    decimal GratuityAmount = 0;
                    for (int i = 0; i < PaySlipReportDTOs.Count; i++)
                    {
                        PayAdditionVal = 0;
                        PayDeductionVal = 0;
                        Addition = 0;
                        Deduction = 0;
                        TotalAmount = 0;
                        LeaveAmount = 0;
                        BonusAmount = 0;
                        GratuityAmount = 0;
                        // Pay configuration amounts count only when SettlementReportType is 0. For
                        // any other type, PayAdditionVal and PayDeductionVal stay 0 and the total
                        // comes from settlement lines alone.
                        if (SettlementReportType == 0)
                        {
                            for (int j = 0; j < PaySlipReportDTOs[i].EmployeePayconfigurationDetailReportDTOs.Count; j++)
                            {
                                // Operation type 0 adds and 1 deducts; detail rows with any other
                                // type are not summed.
                                if (PaySlipReportDTOs[i].EmployeePayconfigurationDetailReportDTOs[j].PayConfigurationDetailOperationType == 0)
                                {
                                    PayAdditionVal = PayAdditionVal + PaySlipReportDTOs[i].EmployeePayconfigurationDetailReportDTOs[j].FieldValue;
                                }
                                else if (PaySlipReportDTOs[i].EmployeePayconfigurationDetailReportDTOs[j].PayConfigurationDetailOperationType == 1)
                                {
                                    PayDeductionVal = PayDeductionVal + PaySlipReportDTOs[i].EmployeePayconfigurationDetailReportDTOs[j].FieldValue;
                                }
                            }
                        }
                        // Settlement additions and deductions are summed from the lists attached
                        // in the previous loop. Since that loop sets them for every row, neither
                        // list is null here.
                        for (int j = 0; j < PaySlipReportDTOs[i].AddSettlementDTOs.Count; j++)
                        {
                            Addition = Addition + PaySlipReportDTOs[i].AddSettlementDTOs[j].Amount;
                        }
                        for (int j = 0; j < PaySlipReportDTOs[i].SubSettlementDTOs.Count; j++)
                        {
                            Deduction = Deduction + PaySlipReportDTOs[i].SubSettlementDTOs[j].Amount;
                        }
                        // Example: pay additions 5000, pay deductions 800, settlement additions
                        // 1200 and settlement deductions 300 give (5000 - 800) + (1200 - 300) =
                        // 5100. With a nonzero report type, the same settlement lines give 900.
                        TotalAmount = (PayAdditionVal - PayDeductionVal) + (Addition - Deduction) + LeaveAmount + BonusAmount + GratuityAmount;

                        // The amount in words is built from the decimal total's string form. The
                        // second argument to ChangeToWords is an empty string.
                        PaySlipReportDTOs[i].FinalAmountinWords = CommonFunctionFrameDal.ChangeToWords(Convert.ToString(TotalAmount), "");
                        PaySlipReportDTOs[i].PayAdditionVal = PayAdditionVal;
                        PaySlipReportDTOs[i].PayDeductionVal = PayDeductionVal;
                        PaySlipReportDTOs[i].Addition = Addition;
                        PaySlipReportDTOs[i].Deduction = Deduction;
                        PaySlipReportDTOs[i].TotalAmount = TotalAmount;
                        PaySlipReportDTOs[i].LeaveAmount = LeaveAmount;
                        PaySlipReportDTOs[i].BonusAmount = BonusAmount;
                        PaySlipReportDTOs[i].GratuityAmount = GratuityAmount;
                    }
                }
                else
                {
                    //get count - fist element record in this list will be Total count
                    string count = GetPaySlipReport(FirstNumber, MaxResult, CriteriaDTO, LoginDTO, Count, 1);

                    // GetPaySlipReport with Count true returns the total as a string.
                    // Convert.ToInt32 throws if that string is not an integer.
                    PaySlipReportDTO PaySlipReportDTO = new PaySlipReportDTO(); //Dummy entity - since we can input only entity so we are using this. this is first record with Total Record Count
                    PaySlipReportDTO.Totalcount = Convert.ToInt32(count);
                    PaySlipReportDTOs.Add(PaySlipReportDTO);


                }
                #endregion

                // The return value is captured before the finally block runs. Setting
                // PaySlipReportDTOs to null there does not affect the list handed back to the
                // caller.
                return PaySlipReportDTOs;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            finally
            {
                // Nulls the local references. GenericLazyLoadingFrameDAL may already be null when
                // the count branch ran.
                GenericLazyLoadingFrameDAL = null;
                PaySlipReportDTOs = null;
                CommonFunctionFrameDal = null;
            }

        }

    }
}
