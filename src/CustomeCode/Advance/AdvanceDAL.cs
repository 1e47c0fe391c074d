/*
 * Reads and updates payroll advance records through a generic NHibernate data layer, returning
 * either a JSON string or lists of DTOs. Each read method builds query text, then runs it through
 * one of the Apply helpers twice: first with the caller's criteria, then with the criteria held on
 * the login. Each helper pairs criterion field names with query paths and passes the table to
 * ApplyCriteria. GetAdvance works on mapped entities, so its paths are entity properties, while
 * the other read methods write raw SQL against table columns. The two update methods build an HQL
 * update with named values and execute it.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using System.Collections.Generic;
using System;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.DTO.Advance;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.Poco.Reporting;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;

namespace Evrenia.PayrollDAL.CustomeCode.Advance
{
    /// <summary>
    /// Holds no fields; every method creates its own DAL helpers, so calls share no state.
    /// </summary>
    public class AdvanceDAL : IAdvanceDAL
    {
        /// <summary>
        /// Returns one page of AdvanceReport entities, from FirstNumber for MaxResult rows, as a
        /// JSON string, ordered by advance date and then number.
        /// </summary>
        public string GetAdvance(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Stays null until the query is about to run, so a failure before then skips the
            // rollback in the catch block.
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionsFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                //Declare Variaables
                string Sql = " ";
                string strOuid = "";
                
                if (CriteriaDTO != null)
                {
                    // A criteria object with no sections is rejected, because the OU lookup below
                    // reads the first section unconditionally.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0173);
                    }

                    //To Get OuId From Criteria.
                    for (int j = 0; j < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; j++)
                    {
                        // Only the first section is searched, and the name match ignores case, so
                        // "OUID" and "ouId" both match; when several attributes match, the last
                        // one wins.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldName.ToLower() == "ouid".ToLower())
                        {
                            strOuid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[j].FieldValue);
                        }
                    }
                }

                // The Employee and CodeDefine joins give the criteria mappings the emp and
                // codedefine aliases they refer to.
                Sql = @"Select distinct
               advancereport as AdvanceReport
             from 
               AdvanceReport advancereport,CodeDefine codedefine,Employee emp
             where 1=1
               and emp.CodeDefineId = codedefine.Id
               and advancereport.Employee.Id = emp.Id 
";
                Sql = ApplyGetAdvance(Sql, CriteriaDTO, LoginDTO);
                // LoginDTO must not be null here, even when CriteriaDTO is; a null UserCriteriaDTO
                // leaves the text unchanged.
                Sql = ApplyGetAdvance(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The name and value arrays pair by index: "ouid" goes with strOuid, which is an
                // empty string when no criterion named it.
                string[] Var1 = new string[1] { "ouid" };
                object[] Var2 = new object[1] { strOuid };
                Sql = CommonFunctionsFrameDAL.ChangedByNamedParam(Sql, Var1, Var2);

                // The ordering goes on only after both criteria passes, so no condition is
                // appended after the order by clause.
                Sql += " order by \r\n";
                Sql += "   advancereport.AdvanceDate,advancereport.AdvanceNumber\r\n";

                GenericFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                List<AdvanceReport> AdvanceReports = GenericFrameDAL.GetDistinctFieldsFromEachTableFutureLoadQuery<AdvanceReport>(Sql, LoginDTO, FirstNumber, MaxResult, null);
                string AdvanceReportsJson = CommonFunctionsFrameDAL.SerializeJson<List<AdvanceReport>>(AdvanceReports);

                // The read is committed only after serialization succeeds; any earlier exception
                // reaches the rollback below.
                GenericFrameDAL.Commit();

                return AdvanceReportsJson;

            }
            catch (Exception exception)
            {
                if (GenericFrameDAL != null)
                {
                    GenericFrameDAL.Rollback();
                }
                // An exception thrown before the DAL exists, such as the missing-section error, is
                // rethrown without a rollback.
                throw exception;
            }
            finally
            {
                // Setting the locals to null only drops the references; it does not close or
                // dispose the DAL objects.
                GenericFrameDAL = null;
                CommonFunctionsFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns the HQL unchanged when CriteriaDTO is null; otherwise returns whatever
        /// ApplyCriteria makes of it using the entity-path mapping below.
        /// </summary>
        public string ApplyGetAdvance(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionsFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Name_PropertyMapping = { 
                                                {"BizTransactionId","advancereport.BizTransactionType.BIZTransaction.Id"},
                                                {"BIZTransactionTypeId","advancereport.BizTransactionType.Id"},
                                                {"BIZTransactionClassId","advancereport.BizTransactionType.BIZTransactionTypeClass.Id"},
                                                {"BIZTransactionSubClassId","advancereport.BizTransactionType.BIZTransactionTypeSubClass.Id"},
                                                {"OUId","advancereport.OU.Id"},
                                                {"EmployeeId","advancereport.Employee.Id"},
                                                {"FromDocumentNumber","advancereport.AdvanceNumber"},
                                                {"ToDocumentNumber","advancereport.AdvanceNumber"},
                                                {"PeriodFromDate","advancereport.AdvanceDate"},
                                                {"PeriodToDate","advancereport.AdvanceDate"},
                                                {"AdvanceType","advancereport.AdvanceType"},
                                                {"PaymentStatus","advancereport.PaymentStatus"},
                                                {"Repayment","advancereport.IsRepayment"},
                                                {"InterestType","advancereport.InterestType"},
                                                {"InstrumentType","advancereport.InstrumentType"},
                                                {"AccountPost","advancereport.IsAccountPost"},
                                                {"Status","advancereport.Status"},
                                                {"EmployeeTypeId","emp.EmployeeType.Id"},
                                                {"StaffTypeId","emp.StaffType.Id"},
                                                {"PayGroupId","emp.PayGroup.Id"},
                                                {"WorkTypeId","emp.WorkType.Id"},
                                                {"WorkOUId","emp.WorkOU.Id"},
                                                {"CodedefineId","codedefine.Id"},
                                                {"DepartmentId","emp.Department.Id"}
                                    };
                    Hql = CommonFunctionsFrameDAL.ApplyCriteria(Hql, Name_PropertyMapping, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CommonFunctionsFrameDAL = null;
            }
        }

        /// <summary>
        /// Sets AmountRemaining on a single advance and returns the query text after the named
        /// values are applied, not a count of changed rows.
        /// </summary>
        public string UpdateAdvance(int AdvanceId, double Amount, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sqlQuery = @"UPDATE Advance advance SET advance.AmountRemaining=:amount
            where advance.Id=:advanceid 
";
                // Names and values pair by index: advanceid with AdvanceId and amount with Amount,
                // matching the :advanceid and :amount markers in the update.
                string[] Var1 = new string[2] { "advanceid", "amount" };
                object[] Var2 = new object[2] { AdvanceId, Amount };
                sqlQuery = CommonFunctionFrameDAL.ChangedByNamedParam(sqlQuery, Var1, Var2);

                GenericFrameDAL.ExceuteUpdateHqlQuery(sqlQuery, LoginDTO, null);

                return sqlQuery;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Lists advances with employee code and name, filtered by both criteria passes and by a
        /// free-text search on the "advancenumber" field, newest advance id first.
        /// </summary>
        public List<TempAdvanceDTO> GetSelectListAdvanceEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string strAdvanceNumber = "";

                if (CriteriaDTO != null)
                {
                    // Unlike GetAdvance, every section is scanned; the last attribute named
                    // "advancenumber", in any case, supplies the search text.
                    for (int a = 0; a < CriteriaDTO.SectionCriteriaList.Count; a++)
                    {
                        for (int b = 0; b < CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList.Count; b++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "advancenumber")
                            {
                                strAdvanceNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                        }
                    }
                }
                // Doubles each single quote, the SQL way to write a quote inside a string literal,
                // because the search text is placed directly inside the LIKE patterns below.
                strAdvanceNumber = strAdvanceNumber.Replace("'", "''");

                string sqlQuery = "";
                GenericFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The CASE turns PAYMENTSTATUS codes 0 to 4 into Pending, Accepted, Rejected, Paid
                // and Repayment; any other value, including null, shows as Closed.
                sqlQuery = @"select 
              advance.ADVANCEID as AdvanceId,
              employee.EMPLOYEECODE as EmployeeCode,
              employee.EMPLOYEENAME as EmployeeName,
              advance.ADVANCENUMBER as AdvanceNumber,
              advance.NUMBEROFINSTALLMENT as NumberOfInstallment,
              advance.INSTALLMENTREMAINING as InstallmentRemaining,
              advance.ADVANCEDATE as AdvanceDate,
              advance.AMOUNTREQUIRED as AdvanceAmount,
              advance.AMOUNTREMAINING as AdvanceAmountRemaining,
			  advance.MONTHDEDUCTION as AdvanceMonthDeduction,
              case advance.PAYMENTSTATUS  when 0 then 'Pending' when 1 then 'Accepted' when 2 then 'Rejected' when 3 then 'Paid' when 4 then 'Repayment' else 'Closed' end as PaymentStatus
              from  
              TADVANCE advance,MEMPLOYEE employee
              where 
              advance.EMPLOYEEID=employee.EMPLOYEEID
";
                // Both criteria passes run before the search clause and ordering are appended, so
                // their conditions stay inside the where clause.
                sqlQuery = ApplyAdvanceEmployee(sqlQuery, CriteriaDTO, LoginDTO);
                sqlQuery = ApplyAdvanceEmployee(sqlQuery, LoginDTO.UserCriteriaDTO, LoginDTO);
                // One search text is tried against three columns joined by OR: for "A01", each
                // column is tested with '%A01%'. An empty search gives '%%', which matches any
                // non-null value, so nearly every row passes.
                sqlQuery += " and (advance.ADVANCENUMBER like'%" + strAdvanceNumber + "%' or employee.EMPLOYEECODE like '%" + strAdvanceNumber + "%' or employee.EMPLOYEENAME like '%" + strAdvanceNumber + "%') order by advance.ADVANCEID desc";

                List<TempAdvanceDTO> TempAdvanceDTOList = GenericFrameDAL.ExceuteSelectQuery<TempAdvanceDTO>(sqlQuery, LoginDTO, -1, -1, null);
                return TempAdvanceDTOList;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Mirrors ApplyGetAdvance, but its mapping targets raw TADVANCE columns through the
        /// advance alias used in GetSelectListAdvanceEmployee, so it only fits SQL that declares
        /// that alias.
        /// </summary>
        private string ApplyAdvanceEmployee(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionsFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Only these five criterion names are mapped; criteria under other names get
                    // no mapping here.
                    string[,] Name_PropertyMapping = {
                                                {"BizTransactionTypeId","advance.BIZTRANSACTIONTYPEID"},
                                                {"InstallmentRemaining","advance.INSTALLMENTREMAINING"},
                                                {"IsRepayment","advance.ISREPAYMENT"},
                                                {"PaymentStatus","advance.PAYMENTSTATUS"},
                                                {"EmployeeId","advance.EMPLOYEEID"}
                                    };
                    Hql = CommonFunctionsFrameDAL.ApplyCriteria(Hql, Name_PropertyMapping, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CommonFunctionsFrameDAL = null;
            }
        }

        /// <summary>
        /// Sets both the remaining amount and the remaining installment count of one advance in a
        /// single update, returning the query text after the values are applied.
        /// </summary>
        public string UpdateAdvanceAmount(int AdvanceId, double Amount, double InstallmetRemaining, LoginDTO LoginDTO)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string sqlQuery = @"UPDATE Advance advance SET advance.AmountRemaining=:amount, advance.InstallmentRemaining=:installmetremaining
               where advance.Id=:advanceid
";
                // Names and values pair by index with the :advanceid, :amount and
                // :installmetremaining markers; the spelling of the third must match the marker in
                // the update text.
                string[] Var1 = new string[3] { "advanceid", "amount", "installmetremaining" };
                object[] Var2 = new object[3] { AdvanceId, Amount, InstallmetRemaining };
                sqlQuery = CommonFunctionFrameDAL.ChangedByNamedParam(sqlQuery, Var1, Var2);

                GenericFrameDAL.ExceuteUpdateHqlQuery(sqlQuery, LoginDTO, null);

                return sqlQuery;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }


        /// <summary>
        /// Lists the advances that can still be repaid, searched by advance number. No criteria
        /// pass runs here; only the fixed conditions and the search text filter the rows.
        /// </summary>
        public List<AdvanceDTO> GetSelectListAdvanceNew(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string strAdvanceNumber = "";

                if (CriteriaDTO != null)
                {
                    for (int a = 0; a < CriteriaDTO.SectionCriteriaList.Count; a++)
                    {
                        for (int b = 0; b < CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList.Count; b++)
                        {
                            // The attribute name checked is "advanceadvancenumber", which is the
                            // lower-case form of the AdvanceAdvanceNumber column alias below.
                            if (CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldName.ToLower() == "advanceadvancenumber")
                            {
                                strAdvanceNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[a].AttributesCriteriaList[b].FieldValue);
                            }
                        }
                    }
                }
                // Doubles single quotes as in GetSelectListAdvanceEmployee, because the value is
                // written directly into the LIKE literal.
                strAdvanceNumber = strAdvanceNumber.Replace("'", "''");

                string sqlQuery = "";
                GenericFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // Keeps advances with installments left, PAYMENTSTATUS 3 (shown as Paid in
                // GetSelectListAdvanceEmployee) and ISREPAYMENT 0.
                sqlQuery = @"select 
               advance.ADVANCEID as AdvanceId,
               advance.ADVANCENUMBER as AdvanceAdvanceNumber,
               advance.ADVANCEDATE as AdvanceAdvanceDate,
               advance.REFERENCENUMBER as AdvanceReferenceNumber,
               advance.REFERENCEDATE as AdvanceReferenceDate 
               from TADVANCE advance 
               where 
               advance.INSTALLMENTREMAINING > 0 
               and advance.PAYMENTSTATUS = 3 
               and advance.ISREPAYMENT = 0
";
                // Ordering is ascending by advance id, the reverse of
                // GetSelectListAdvanceEmployee.
                sqlQuery += " and (advance.ADVANCENUMBER like'%" + strAdvanceNumber + "%') order by advance.ADVANCEID ";

                List<AdvanceDTO> AdvanceDTOList = GenericFrameDAL.ExceuteSelectQuery<AdvanceDTO>(sqlQuery, LoginDTO, -1, -1, null);
                return AdvanceDTOList;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                GenericFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns either one page of the loan and advance report or, when Count is true, only the
        /// number of matching rows. Both results come from the same filtered query.
        /// </summary>
        public List<LoanandAdvanceReportDTO> GetLoanandAdvanceReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL GenericFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionsFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";

                // Unlike GetAdvance, a null criteria object is rejected here rather than treated
                // as no filter.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0077);
                }

                GenericFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                // Two values are computed in SQL. ReceivableAmount adds the monthly deduction and
                // interest, so 500 and 25 give 525. ClosingAmount takes the monthly deduction from
                // the sanctioned amount, so 10000 and 500 give 9500. The amountremaining > 0
                // condition keeps only advances with a balance left.
                Hql = @"SELECT 
                a.employeeid as EmployeeId,
                b.employeecode as EmployeeCode,
                b.employeename as EmployeeName,
                a.advancetypeid as AdvanceTypeId,
                c.gcmcode as AdvanceCode, 
                c.gcmname as AdvanceName,
                a.advancenumber as AdvanceNumber,
                a.AdvanceDate as AdvanceDate,
                a.amountpaid as AmountPaid,
                a.paymentdate as PaymentDate,
                a.remarks as Remarks,
                a.numberofinstallment as NoOfInstallment,
                a.installmentremaining as InstallmentRemaining,
                a.amountremaining as AmountRemaining,
                a.AMOUNTSANCTIONED as ReceivedAmount,
                a.MONTHDEDUCTION as MonthlyRepayment,
                a.INTERESTAMOUNT as InterestAmount,
                a.INTERESTPERCENTAGE as InterestPerc,
                (a.MONTHDEDUCTION+a.INTERESTAMOUNT) as ReceivableAmount,
                (a.AMOUNTSANCTIONED-a.MONTHDEDUCTION) as ClosingAmount
            from 
                tadvance a ,
                memployee b,
                mgcm c
            where 
                a.employeeid = b.employeeid
                and a.advancetypeid = c.gcmid 
                and amountremaining >0
";
                GenericFrameDAL.ExceuteQuery(Hql, LoginDTO, null);

                Hql = ApplyLoanandAdvanceReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyLoanandAdvanceReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // Both branches commit the session before returning.
                if (Count == false)
                {                    
                    List<LoanandAdvanceReportDTO> LoanandAdvanceReportDTOList = GenericFrameDAL.ExceuteSelectQuerySameSession<LoanandAdvanceReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult, null);
                    GenericFrameDAL.Commit();
                    return LoanandAdvanceReportDTOList;
                }
                else
                {
                    // In the count branch the list holds a single DTO whose only set field is
                    // NumberOfRecords; FirstNumber and MaxResult are not used.
                    List<LoanandAdvanceReportDTO> TempLoanandAdvanceList = new List<LoanandAdvanceReportDTO>();

                    LoanandAdvanceReportDTO TempLoanandAdvanceReportDTO = new LoanandAdvanceReportDTO();


                    // The count runs on the fully filtered query in the same session, so it counts
                    // the rows the page branch would page over.
                    int NumberOfRecords = GenericFrameDAL.TotalCountSqlSameSession(Hql, LoginDTO, false);
                    TempLoanandAdvanceReportDTO.NumberOfRecords = NumberOfRecords;
                    TempLoanandAdvanceList.Add(TempLoanandAdvanceReportDTO);
                    GenericFrameDAL.Commit();
                    return TempLoanandAdvanceList;
                }

            }
            catch (Exception exception)
            {
                if (GenericFrameDAL != null)
                {
                    GenericFrameDAL.Commit();
                }
                throw exception;
            }
            finally
            {
                CommonFunctionsFrameDAL = null;
                GenericFrameDAL = null;
            }
        }

        /// <summary>
        /// Applies the report's criteria to SQL that uses aliases a for tadvance and b for
        /// memployee; it returns the SQL unchanged when CriteriaDTO is null.
        /// </summary>
        public string ApplyLoanandAdvanceReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionsFrameDAL = new CommonFunctionFrameDAL();
            try
            {

                if (CriteriaDTO != null)
                {
                    // PeriodFromDate and PeriodToDate both map to a.AdvanceDate, and UnitId
                    // filters on the employee's unit through alias b.
                    string[,] Name_PropertyMapping = { 
                                                {"PeriodFromDate","a.AdvanceDate"},
                                                {"PeriodToDate","a.AdvanceDate"},
                                                {"AdvanceTypeId","a.AdvanceTypeId"},
                                                {"EmployeeId","a.EmployeeId"},
                                                {"UnitId","b.UnitId"}
                                    };
                    Sql = CommonFunctionsFrameDAL.ApplyCriteria(Sql, Name_PropertyMapping, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CommonFunctionsFrameDAL = null;
            }
        }
    }
}
