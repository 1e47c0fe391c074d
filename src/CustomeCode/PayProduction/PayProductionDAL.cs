/*
 * Reads pay production rows for a picklist and builds the SQL that removes one production. The
 * picklist search collects filter values from the criteria sections, then builds a SELECT … INTO a
 * temp table with a text OR group and optional numeric filters. It runs that statement, reads the
 * temp table back one page at a time on the same session, and commits. Text values are placed in
 * the SQL as quoted literals after EscapeSqlLiteral doubles their quotes, while numbers are
 * appended as they are. The delete method runs nothing; it only returns a two-statement DELETE
 * script.
 */
using Evrenia.FrameworkDAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Union.PayrollDAL.DTO.PayProd;

namespace Evrenia.PayrollDAL.CustomeCode.PayProduction
{
	public class PayProductionDAL: IPayProductionDAL
	{

         #region Utility
        /// <summary>
        /// FirstNumber and MaxResult are passed unchanged to the paged read of the temp table. A
        /// null CriteriaDTO leaves every filter at its default, so the query compares the
        /// transaction type with 0 and the text group matches all three columns with '%%'.
        /// </summary>
        public List<PayProductionPicklistDTO> GetSelectListPayProduction(int FirstNumber,int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
                ICommonFunctionFrameDAL commonFunctionDAL = new CommonFunctionFrameDAL();
                IGenericLazyLoadingFrameDAL LazyDAL=null;
                try
                {
                    String SQLString = " ";
                    string Number = "";
                    string EmployeeCode = "";
                    string EmployeeName = "";

                    int Id = 0;
                    int OUId = 0;
                    byte Status = 0;
                    int BizTransactionTypeId = 0;
                    if (CriteriaDTO != null)
                    {
                        // Field names are matched without regard to case through ToLower, and
                        // names not listed here are ignored. When a name appears more than once,
                        // the last value read wins. Convert.ToInt32 and Convert.ToByte turn a null
                        // value into 0 but throw on text that is not a number, and ToByte also
                        // throws above 255.
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList.Count; j++)
                        {
                            for (int i = 0; i < CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList.Count; i++)
                            {
                                if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "number")
                                {
                                    Number = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                                else if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeecode")
                                {
                                    EmployeeCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                                else if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "employeename")
                                {
                                    EmployeeName = Convert.ToString(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                                else if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "id")
                                {
                                    Id = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                                else if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "ouid")
                                {
                                    OUId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                                else if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "status")
                                {
                                    Status = Convert.ToByte(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                                else if (CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldName.ToLower() == "biztransactiontypeid")
                                {
                                    BizTransactionTypeId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[j].AttributesCriteriaList[i].FieldValue);
                                }
                            }
                        }
                    }


                    LazyDAL = new GenericNhibernateLazyLoadingFrameDAL( LoginDTO, false,false);
                    // DISTINCT works over the joined rows, so a production with three employees
                    // gives three rows. The left joins keep a production that has no detail rows,
                    // with its employee and department columns null. INTO #payprodtemp creates a
                    // temp table that exists only in this database session.
                    SQLString = @"Select distinct
                p.PAYPRODUCTIONID as Id, 
                p.PAYPRODUCTIONNUMBER as Number,
                p.PAYPRODUCTIONDATE as Date,
                p.REFERENCENUMBER as ReferenceNumber,
                p.BIZTRANSACTIONTYPEID as BizTransactionTypeId,
                emp.EMPLOYEECODE as EmployeeCode,
                emp.EMPLOYEENAME as EmployeeName,
                dpt.DEPARTMENTCODE as DepartmentCode,
                dpt.DEPARTMENTNAME as DepartmentName
               into #payprodtemp
              from TPAYPRODUCTION p
                left outer join TPAYPRODUCTIONDETAIL PD  on ( p.PAYPRODUCTIONID = pd.PAYPRODUCTIONID)
				left outer join MEMPLOYEE emp on (emp.EMPLOYEEID=pd.EMPLOYEEID)
				left outer join MDEPARTMENT dpt on (dpt.DEPARTMENTID = emp.DEPARTMENTID)
              where
                p.BIZTRANSACTIONTYPEID=:biztransactiontypeid 
";
                    string[] ParameterDeclarationName = { "biztransactiontypeid" };
                    object[] ValueToBeChanged = { BizTransactionTypeId };
                    // The transaction type is bound here even when it is 0. The numeric filter
                    // further down repeats the same test only when the value is non-zero.
                    SQLString = commonFunctionDAL.ChangedByNamedParam(SQLString, ParameterDeclarationName, ValueToBeChanged);
                        
                   
                    // An empty criterion becomes '%%', which matches every non-null value. A blank
                    // criterion is left out of the OR group when another one is given; with all
                    // three blank, any entry whose number is not null matches.
                    bool AnyText = !string.IsNullOrEmpty(Number) || !string.IsNullOrEmpty(EmployeeCode) || !string.IsNullOrEmpty(EmployeeName);
                    // With only Number "PP1" given, this appends " and (p.PAYPRODUCTIONNUMBER
                    // like'%PP1%' or 1=0 or 1=0)". Single quotes in a value are doubled, but % and
                    // _ in a value still act as LIKE wildcards.
                    SQLString = SQLString + " and (" + (AnyText && string.IsNullOrEmpty(Number) ? "1=0" : "p.PAYPRODUCTIONNUMBER like'%" + EscapeSqlLiteral(Number) + "%'") + " or " + (AnyText && string.IsNullOrEmpty(EmployeeCode) ? "1=0" : "emp.EMPLOYEECODE like '%"+EscapeSqlLiteral(EmployeeCode)+"%'") + " or " + (AnyText && string.IsNullOrEmpty(EmployeeName) ? "1=0" : "emp.EMPLOYEENAME like '%"+EscapeSqlLiteral(EmployeeName)+"%'") + ")";

                    // For every numeric criterion, 0 means "no filter", so a status of 0 can't be
                    // searched for. The values are integers, so they are appended without quotes.
                    if (Id != 0)
                    {
                        SQLString = SQLString + " AND (p.PAYPRODUCTIONID IN (" + Id + "))\r\n";
                    }

                    if (OUId != 0)
                    {
                        SQLString = SQLString + " AND (p.OUID IN (" + OUId + "))\r\n";
                    }

                    if (Status != 0)
                    {
                        SQLString = SQLString + " AND (p.STATUS IN (" + Status + "))\r\n";
                    }

                    if (BizTransactionTypeId != 0)
                    {
                        SQLString = SQLString + " AND (p.BIZTRANSACTIONTYPEID IN (" + BizTransactionTypeId + "))\r\n";
                    }
                    
                    // This call only fills the temp table and returns no rows. The read below has
                    // to use the same session, or #payprodtemp would not be visible to it.
                    LazyDAL.ExceuteQuery(SQLString, LoginDTO, (EventLogDTO)null);
                    
                    SQLString = @"Select
                 Id, 
                 Number,
                 Date,
                 ReferenceNumber,
                 BizTransactionTypeId,
                 EmployeeCode,
                 EmployeeName,
                 DepartmentCode,
                 DepartmentName
                
              from #payprodtemp 
               
";
                    // Paging applies to this second query, after DISTINCT, so it counts result
                    // rows and not productions. The commit comes only after the rows have been
                    // read.
                    List<PayProductionPicklistDTO> LstPayProductionPicklistDTO = LazyDAL.ExceuteSelectQuerySameSession<PayProductionPicklistDTO>(SQLString, LoginDTO, FirstNumber, MaxResult, (EventLogDTO)null);
                    LazyDAL.Commit();
                    return LstPayProductionPicklistDTO;
                }
                catch (Exception Ex)
                {
                    throw Ex;
                }
                finally
                {
                    LazyDAL = null;
                }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; for example, a'b
        /// becomes a''b. A null value becomes an empty string, so the pattern it builds is '%%'.
        /// </summary>
        private static string EscapeSqlLiteral(string Value)
        {
            return Value == null ? "" : Value.Replace("'", "''");
        }
        #endregion


        /// <summary>
        /// Returns the SQL text without running it, so the caller decides when and how it is
        /// executed. For an id of 42, it returns "DELETE  FROM TPAYPRODUCTIONDETAIL WHERE
        /// PAYPRODUCTIONID ='42' DELETE  FROM TPAYPRODUCTION WHERE PAYPRODUCTIONID ='42' ".
        /// </summary>
        public string DeletePayProduction(int PayProductionId)
        {
            try
            {
                // The detail rows are deleted before their header row, so the child rows are gone
                // by the time the parent row is removed.
                string SQLString = @"DELETE  FROM TPAYPRODUCTIONDETAIL WHERE PAYPRODUCTIONID ='" + PayProductionId.ToString() + "' ";
                // The two statements are joined by the trailing space of the first, so they are
                // sent together as a single batch.
                SQLString = SQLString + @"DELETE  FROM TPAYPRODUCTION WHERE PAYPRODUCTIONID ='" + PayProductionId.ToString() + "' ";
                return SQLString;

            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }
    }
}
