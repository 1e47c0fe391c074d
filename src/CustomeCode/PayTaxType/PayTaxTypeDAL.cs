/*
 * Reads pay tax type setup, employee tax values and report data from the payroll database, and
 * deletes a type's detail rows. Each Load method builds a fixed query text and passes it through a
 * private Apply helper twice: first with the caller's criteria, then with
 * LoginDTO.UserCriteriaDTO. It then runs the result on a new GenericNhibernateLazyLoadingFrameDAL.
 * GetPayTaxTypeReports picks a row query or a count query by Type and filters it the same way.
 * GetPeriodWiseSalaryDetailReport fills a session temp table and has the database build a pivot
 * query over it. It runs that query on the same session, uses SplitJsonValues to turn each row
 * into a keyed dictionary, and returns the result as JSON text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Evrenia.FrameworkDAL;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode;
using Evrenia.PayrollDAL.DTO.PayTaxType;
using NHibernate.Criterion;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using NHibernate.Transform;
using Evrenia.FrameworkDAL.DTO.AddOnField;
using Evrenia.PayrollDAL.DTO.PayTaxEmployee;
using Evrenia.PayrollDAL.DTO.PayTaxEmployeePeriodic;

namespace Evrenia.PayrollDAL.CustomeCode.PayTaxType
{
    /// <summary>
    /// Has no fields. Every method creates its own data access helpers, so calls share no state
    /// through the instance.
    /// </summary>
    public class PayTaxTypeDAL : IPayTaxTypeDAL
    {

        /// <summary>
        ///   Load PayTaxType details
        /// </summary>
        /// <param name="CriteriaDTO"> <see cref="CriteriaDTO"/> </param>
        /// <param name="LoginDTO"> <see cref="LoginDTO"/> </param>
        /// <returns> List of <see cref="PayTaxTypeLoadDTO"/> </returns>
        public List<PayTaxTypeLoadDTO> LoadPayTaxTypeDetails(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            // Declared outside the try block so the finally block can clear it whether or not the
            // query ran.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();

            try
            {
                // Query
                string HqlSelectQuery = " ";

                // The query below lists each detail row of every pay tax type together with its
                // optional setting row. The left outer join binds to pttd, the table named just
                // before it, so pttd must stay last in the FROM list for the ON clause to resolve.
                // A detail with no setting row still appears, and isnull makes its IsReadonly 0.
                // The text ends with a line break so that any text added later starts on a new
                // line.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                //Query 
                HqlSelectQuery = @"select  
              pttd.SECTION as PayTaxTypeDetailSection,
              pttd.displayname as PayTaxTypeDetailDisplayName,
              ptt.PAYTAXTYPEID as PayTaxTypeId,
              pttd.PAYTAXTYPEDETAILID as PayTaxTypeDetailId,
              pttd.SLNO as PayTaxTypeDetailSlNo,
              pttd.FIELDNAME as PayTaxTypeDetailFieldName,
              pttd.ENUMVALUES as PayTaxTypeDetailEnumValues,
              pttd.DEFAULTVALUE as PayTaxTypeDetailDefaultValues,
              isnull(pttds.isreadonly ,0) IsReadonly
              from
             MPAYTAXTYPE ptt,MPAYTAXTYPEDETAIL pttd
              left outer join MPAYTAXTYPEDETAILSETTING pttds on (pttd.PAYTAXTYPEDETAILID =pttds.PAYTAXTYPEDETAILID)
              where
              ptt.PAYTAXTYPEID=pttd.PAYTAXTYPEID 
";

                //Filter Value
                HqlSelectQuery = ApplyPayTaxTypeDetial(HqlSelectQuery, CriteriaDTO, LoginDTO);

                //User Criteria DTO
                HqlSelectQuery = ApplyPayTaxTypeDetial(HqlSelectQuery, LoginDTO.UserCriteriaDTO, LoginDTO);


                // ORDER BY is appended only after both criteria passes because it must close the
                // statement; anything added after it would break the query. Sorting by
                // DISPLAYORDER, a column that is not in the select list, fixes the row order the
                // caller sees.
                HqlSelectQuery = HqlSelectQuery + " order by pttd.DISPLAYORDER " + @"
";


                // Runs the finished text and returns its rows typed as PayTaxTypeLoadDTO. Unlike
                // the report methods, no paging arguments are passed here.
                List<PayTaxTypeLoadDTO> PayTaxTypeLoadDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayTaxTypeLoadDTO>(HqlSelectQuery, LoginDTO);

                return PayTaxTypeLoadDTOList;
            }
            catch (Exception Ex)
            {
                // The exception goes on to the caller. Nothing is rolled back, because this method
                // never calls Commit.
                throw Ex;
            }
            finally
            {
                // Clearing the locals only drops the references; this method calls no Close or
                // Dispose on either object.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }//LoadPayTaxTypeDetails

        /// <summary>
        /// Apply Pay Tax Detial 
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>string</returns>
        private string ApplyPayTaxTypeDetial(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null CriteriaDTO returns the text unchanged, so either argument may be unset.
                // For example, a login without UserCriteriaDTO adds nothing.
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the aliased column it stands for
                    // in the LoadPayTaxTypeDetails query. PeriodId targets the type table ptt, and
                    // PayTaxTypeDetailType targets the detail table pttd. A new filterable field
                    // needs a row here, and its alias must exist in that query.
                    string[,] HqlColumnArray = new string[,]{
                    {"PeriodId","ptt.PERIODID"},
                    {"PayTaxTypeDetailType","pttd.DETAILTYPE"}

                            };
                    // The mapping table, the criteria and the login go to ApplyCriteria, and its
                    // returned string replaces Hql. This helper does not read the criteria values
                    // itself.
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, HqlColumnArray, CriteriaDTO, LoginDTO);
                }

                // Returns either the untouched input or the text from ApplyCriteria; the caller
                // feeds this into the next pass.
                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }//ApplyPayTaxTypeDetial

        /// <summary>
        /// Load PayTax Employee
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>List<PayTaxEmployeeLoadDTO></returns>
        public List<PayTaxEmployeeLoadDTO> LoadPayTaxEmployee(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Query
                string HqlSelectQuery = " ";

                // The three Load methods create the DAL with true as the last argument and never
                // call Commit or Rollback. The delete and report methods pass false and call
                // Commit or Rollback themselves. The query below joins each employee tax header to
                // its detail rows, the employee and the type detail. Here isnull gives 1, so a
                // detail with no setting row counts as read-only, the opposite default of
                // LoadPayTaxTypeDetails.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                //Query 
                HqlSelectQuery = @"select 
                                      pte.PayTaxEmployeeId as PayTaxEmployeeId,
                                      pte.periodId as PeriodId,
                                      pte.EmployeeId as EmployeeId,
                                      pte.STATUS as PayTaxEmployeeStatus,
                                      pte.VERSION as PayTaxEmployeeVersion,
                                     pte.PaytaxTypeid as PayTaxTypeId,
                                     pted.paytaxemployeedetailid as PayTaxEmployeeDetailId,
                                     pted.paytaxtypedetailid as PayTaxTypeDetailId,
                                     pted.numericvalue as PayTaxEmployeeDetailNumericValue,
                                     pted.slno as PayTaxEmployeeDetailSlNo,
                                     pted.remarks as PayTaxEmployeeDetailRemarks,
                                     emp.EMPLOYEECODE as EmployeeCode,
                                     emp.EMPLOYEENAME as EmployeeName,
                                     pttd.SECTION as PayTaxTypeDetailSection,
                                     pttd.displayname as PayTaxTypeDetailDisplayName,
                                     pttd.DETAILTYPE as PayTaxTypeDetailType,
                                     pttd.ENUMVALUES as PayTaxTypeDetailEnumValues,
                                     isnull(pttds.isreadonly ,1) IsReadonly
                                     from 
                                     TPayTaxEmployee pte,TPayTaxEmployeeDetail pted,MEMPLOYEE emp,mpaytaxTypeDetail pttd
                                     left outer join MPAYTAXTYPEDETAILSETTING pttds on (pttd.PAYTAXTYPEDETAILID =pttds.PAYTAXTYPEDETAILID)
                                     where 
                                     pte.PayTaxEmployeeId=pted.PayTaxEmployeeId
                                     and pte.employeeid=emp.employeeid
                                     and pted.PaytaxTypeDetailid=pttd.PAYTAXTYPEDETAILID
";

                //Filter Value
                HqlSelectQuery = ApplyPayTaxEmployeeDetial(HqlSelectQuery, CriteriaDTO, LoginDTO);

                //User Criteria DTO
                HqlSelectQuery = ApplyPayTaxEmployeeDetial(HqlSelectQuery, LoginDTO.UserCriteriaDTO, LoginDTO);


                // No ORDER BY is added, so rows come back in whatever order the database returns
                // them.
                List<PayTaxEmployeeLoadDTO> PayTaxEmployeeLoadDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayTaxEmployeeLoadDTO>(HqlSelectQuery, LoginDTO);

                return PayTaxEmployeeLoadDTOList;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }//LoadPayTaxEmployee

        /// <summary>
        /// Apply Pay Tax Employee Detial
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>string</returns>
        private string ApplyPayTaxEmployeeDetial(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // EmployeeId is the only entry in this table, matched against the header
                    // column pte.EmployeeId. Other criteria field names have no column here.
                    string[,] HqlColumnArray = new string[,]{
                    {"EmployeeId","pte.EmployeeId"}
                            };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, HqlColumnArray, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }//ApplyPayTaxEmployeeDetial

        /// <summary>
        /// Load PayTaxEmployeePeriodic
        /// </summary>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>List<PayTaxEmployeePeriodicLoadDTO></returns>
        public List<PayTaxEmployeePeriodicLoadDTO> LoadPayTaxEmployeePeriodic(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // Query
                string HqlSelectQuery = " ";

                // Works like LoadPayTaxEmployee but reads the periodic header and detail tables.
                // It also inner joins MPAYPERIOD through ptep.Payperiodid, so a header whose pay
                // period row is missing drops out. The left join again attaches to pttd as the
                // last FROM table, and isnull again defaults IsReadonly to 1.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);

                //Query 
                HqlSelectQuery = @"select 
                                     ptep.PayTaxEmployeePeriodicId as PayTaxEmployeePeriodicId,
                                     ptep.periodId as PeriodId,
                                     ptep.EmployeeId as EmployeeId,
                                     ptep.STATUS as PayTaxEmployeePeriodicStatus,
                                     ptep.VERSION as PayTaxEmployeePeriodicVersion,
                                     ptep.PaytaxTypeid as PayTaxTypeId,
                                     ptepd.PayTaxEmployeePeriodicDetailId as PayTaxEmployeePeriodicDetailId,
                                     ptepd.paytaxtypedetailid as PayTaxTypeDetailId,
                                     ptepd.numericvalue as PayTaxEmployeePeriodicDetailNumericValue,
                                     ptepd.slno as PayTaxEmployeePeriodicDetailSlNo,
                                     ptepd.remarks as PayTaxEmployeePeriodicDetailRemarks,
                                     emp.EMPLOYEECODE as EmployeeCode,
                                     emp.EMPLOYEENAME as EmployeeName,
                                     pttd.SECTION as PayTaxTypeDetailSection,
                                     pttd.displayname as PayTaxTypeDetailDisplayName,
                                     pttd.DETAILTYPE as PayTaxTypeDetailType,
                                     pttd.ENUMVALUES as PayTaxTypeDetailEnumValues,
                                     pp.PAYPERIODCODE as PayPeriodCode,
                                     pp.PAYPERIODNAME as PayPeriodName,
                                     pp.PAYPERIODID as PayPeriodId,
                                     isnull(pttds.isreadonly ,1) IsReadonly
                                     from 
                                     TPayTaxEmployeePeriodic ptep,TPayTaxEmployeePeriodicDetail ptepd,MEMPLOYEE emp,MPAYPERIOD pp,mpaytaxTypeDetail pttd
                                     left outer join MPAYTAXTYPEDETAILSETTING pttds on (pttd.PAYTAXTYPEDETAILID=pttds.PAYTAXTYPEDETAILID)
                                     where 
                                     ptep.PayTaxEmployeePeriodicId=ptepd.PayTaxEmployeeperiodicId
                                     and ptep.employeeid=emp.employeeid
                                     and ptepd.PaytaxTypeDetailid=pttd.PAYTAXTYPEDETAILID
                                     and pp.PAYPERIODID=ptep.Payperiodid 
";

                //Filter Value
                HqlSelectQuery = ApplyPayTaxEmployeePeriodicDetial(HqlSelectQuery, CriteriaDTO, LoginDTO);

                //User Criteria DTO
                HqlSelectQuery = ApplyPayTaxEmployeePeriodicDetial(HqlSelectQuery, LoginDTO.UserCriteriaDTO, LoginDTO);


                // Runs with no ORDER BY and no paging arguments, and returns the rows typed as
                // PayTaxEmployeePeriodicLoadDTO.
                List<PayTaxEmployeePeriodicLoadDTO> PayTaxEmployeePeriodicLoadDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayTaxEmployeePeriodicLoadDTO>(HqlSelectQuery, LoginDTO);

                return PayTaxEmployeePeriodicLoadDTOList;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }//LoadPayTaxEmployeePeriodic

        /// <summary>
        /// Apply Pay Tax Employee Periodic Detial
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>string</returns>
        private string ApplyPayTaxEmployeePeriodicDetial(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Both keys map to the periodic header ptep. PayPeriodId uses the same pay
                    // period column that the query joins to MPAYPERIOD.
                    string[,] HqlColumnArray = new string[,]{
                    {"EmployeeId","ptep.EmployeeId"},
                    {"PayPeriodId","ptep.Payperiodid"}
                            };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, HqlColumnArray, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }//ApplyPayTaxEmployeePeriodicDetial

        /// <summary>
        /// Delete PayTaxTypeDetail
        /// </summary>
        /// <param name="PayTaxTypeId"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>Bool</returns>
        public bool DeletePayTaxTypeDetail(int PayTaxTypeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                // Both delete statements run through this one instance, which is then committed
                // once or rolled back.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Settings are deleted first because they are found through a subquery on
                // MPAYTAXTYPEDETAIL. If the detail rows went first, the subquery would match
                // nothing and the settings rows would remain. For type 7, the subquery yields that
                // type's detail ids and their settings are removed.
                string HqlDeleteQuery = "DELETE FROM MPAYTAXTYPEDETAILSETTING WHERE PAYTAXTYPEDETAILID IN(SELECT PAYTAXTYPEDETAILID from MPAYTAXTYPEDETAIL where  PAYTAXTYPEID='" + PayTaxTypeId.ToString() + "')";

                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(HqlDeleteQuery, LoginDTO);


                // With the settings gone, the type's detail rows are removed. The MPAYTAXTYPE row
                // itself is not touched, so the type remains with no details.
                HqlDeleteQuery = "DELETE FROM MPAYTAXTYPEDETAIL WHERE PAYTAXTYPEID='" + PayTaxTypeId.ToString() + "'";

                GenericLazyLoadingFrameDAL.ExceuteUpdateQuery(HqlDeleteQuery, LoginDTO);

                // Commit is reached only when both statements ran without an exception.
                GenericLazyLoadingFrameDAL.Commit();

                // The result is always true; a failure shows up as the rethrown exception, never
                // as false.
                return true;
            }
            catch (Exception Ex)
            {
                // The null check covers a failure inside the constructor, when there is no
                // instance to roll back.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }

                throw Ex;
            }
            finally
            {

                GenericLazyLoadingFrameDAL = null;

            }
        }//DeletePayTaxTypeDetail

        /// <summary>
        /// Get Pay Tax Type Reports
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="FirstNumber"></param>
        /// <param name="MaxResult"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <param name="Count"></param>
        /// <returns>List<PayTaxTypeReportDTO></returns>
        public List<PayTaxTypeReportDTO> GetPayTaxTypeReports(int Type, int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            // Used only by the count path's TotalCountSql; the row queries go through the
            // lazy-loading instance.
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();

            try
            {
                string hql = "";

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                // Count chooses a count query. Otherwise Type picks the columns: 0 for general
                // detail, 1 for calculation, 2 for the detail settings map. Any other value falls
                // back to the same text as 0.
                if (Count == false)
                {
                    if (Type == 0)  //General
                    {
                        // Joins each type to its detail rows and its period, giving one row per
                        // detail row. The CASE expressions turn stored codes into labels; for
                        // example, DATATYPE 2 shows as Number. A DATATYPE outside 0 to 3 gives
                        // NULL, because that CASE has no else, while an unknown DETAILTYPE gives
                        // an empty string. The 1=1 gives the where clause a fixed start, so each
                        // join condition can begin with and.
                        hql = @"select
                    a.PayTaxTypeId as PayTaxTypeId,
                     a.PAYTAXTYPECODE as PayTaxTypeCode,
                     a.PAYTAXTYPENAME  as PayTaxTypeName,
                     c.PERIODCODE as PeriodCode,
                     c.PERIODNAME as PeriodName,
                     a.REMARKS as PayTaxTypeRemarks,
                     b.slno as DetailSlNo,
                     b.displayorder as DisplayOrder,
                     b.SECTION as Section,
                     b.FIELDNAME as FieldName,
                     b.DISPLAYNAME as DisplayName,
                     b.DETAILSIZE as DetailSize,
                     case when b.DATATYPE =0 then 'Date'
                          when b.DATATYPE =1 then 'String'
                          when b.DATATYPE =2 then 'Number'
                          when b.DATATYPE =3 then 'ListofValues' end  as DataType,
                     case when b.DETAILTYPE=0 then 'Overall'
                          when b.DETAILTYPE=1 then 'Employee Setting'
                          when b.DETAILTYPE=2 then 'Employee Value'
                          when b.DETAILTYPE=3 then 'Employee PayPeriod-Setting'
                          when b.DETAILTYPE=4 then 'Employee PayPeriod-Values'
                          else '' end as DetailType,
                     b.FIELDREMARKS as FieldRemarks,
                     case when b.ISDETAIL =0 then 'Yes' else 'No' end as IsDetail,
                     case when b.ISATTACHMENT=0 then 'Yes' else 'No' end as IsAttachment

               from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and a.PERIODID =c.PERIODID
";

                    }
                    else if (Type == 1) //Calculation
                    {
                        // Reads MPAYTAXTYPECALCULATION instead of the detail table, giving one row
                        // per calculation line. Any VIEWTYPE other than 0 or 1 shows as Formula,
                        // and any NATURE other than 0 gives an empty string.
                        hql = @"select
                    a.PAYTAXTYPEID AS PayTaxTypeId,
                    a.PAYTAXTYPECODE as PayTaxTypeCode,
                    a.PAYTAXTYPENAME  as PayTaxTypeName,
                    c.PERIODCODE as PeriodCode,
                    c.PERIODNAME as PeriodName,
                    a.REMARKS as PayTaxTypeRemarks,
                    b.SLNO as CalculationSlNo,
                    b.CODE as CalculationCode,
                    b.PHASE as Phase,
                    b.PARTICULARS as CalculationParticulars,
                    b.REMARKS as CalculationRemarks,
                    b.FIELDNAME as CalculationFieldName,
                    b.FORMULA as CalculationFormula,
                    b.PERIODFORMULA as PeriodFormula,
                    case when b.NATURE =0 then 'N'  else '' end as Nature,                
                    b.MAXLIMIT as MaxLimit,
                    case when b.VIEWTYPE =0 then 'Header'
                         when b.VIEWTYPE =1 then 'Value'
                         else 'Formula' end
                     as  ViewType,
                    case when b.DATASOURCE =0 then 'Y'else 'N' end as DataSource,
                    case when b.ISZEROSUPPRESS =0 then 'Ýes' else 'No' end as ZeroSupress
              from MPAYTAXTYPE a,MPAYTAXTYPECALCULATION b,MPERIOD c
              where 1=1
                    and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                    and a.PERIODID =c.PERIODID
";
                    }
                    else if (Type == 2) //Map
                    {
                        // Adds MPAYTAXTYPEDETAILSETTING with an inner join, so only detail rows
                        // that have a settings row appear, unlike LoadPayTaxTypeDetails. TYPE and
                        // FIELDTYPE share one set of labels, and a code outside 0 to 2 gives NULL.
                        hql = @"select
                a.PAYTAXTYPEID AS PayTaxTypeId,
                 a.PAYTAXTYPECODE as PayTaxTypeCode,
                 a.PAYTAXTYPENAME  as PayTaxTypeName,
                 c.PERIODCODE as PeriodCode,
                 c.PERIODNAME as PeriodName,
                 a.REMARKS as PayTaxTypeRemarks,
                 b.SECTION as Section,
                 b.FIELDNAME as FieldName,
                 b.DISPLAYNAME as DisplayName,
                 b.DETAILSIZE as DetailSize,
                 case when b.DATATYPE =0 then 'Date'
                      when b.DATATYPE =1 then 'String'
                      when b.DATATYPE =2 then 'Number'
                      when b.DATATYPE =3 then 'ListofValues' end  as DataType,
                 case when b.DETAILTYPE=0 then 'Overall'
                      when b.DETAILTYPE=1 then 'Employee Setting'
                      when b.DETAILTYPE=2 then 'Employee Value'
                      when b.DETAILTYPE=3 then 'Employee PayPeriod-Setting'
                      when b.DETAILTYPE=4 then 'Employee PayPeriod-Values'
                      else '' end as DetailType,
                 b.FIELDREMARKS as FieldRemarks,
                 case when b.ISDETAIL =0 then 'Yes' else 'No' end as IsDetail,
                 case when b.ISATTACHMENT=0 then 'Yes' else 'No' end as IsAttachment,
                 case when d.TYPE =0 then 'No Map'
                      when d.TYPE =1 then 'PayProcess Map'
                      when d.TYPE =2 then 'HR Map' end as SettingType,
                 case when d.FIELDTYPE =0 then 'No Map'
                      when d.FIELDTYPE =1 then 'PayProcess Map'
                      when d.FIELDTYPE =2 then 'HR Map' end as FieldType,
                 d.FIELDCODE as SettingFieldCode,
                 case when d.POSTTYPE =0 then 'No '
                      when d.POSTTYPE =1 then 'From Payroll'
                      when d.POSTTYPE =2 then 'To Payroll' end as PostType,
                 case when d.ISSAMEPERIOD =0 then 'Yes' else 'No' end as IsSamePeriod,
                 case when d.ISREADONLY  =0 then 'Yes' else 'No' end as IsReadOnly
           from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c,MPAYTAXTYPEDETAILSETTING d
           where 1=1
                 and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                 and b.PAYTAXTYPEDETAILID =d.PAYTAXTYPEDETAILID 
                 and a.PERIODID =c.PERIODID 
";
                    }
                    else     //All
                    {
                        // Same text as the Type 0 query, so an unknown Type returns the general
                        // report.
                        hql = @"select
                    a.PayTaxTypeId as PayTaxTypeId,
                     a.PAYTAXTYPECODE as PayTaxTypeCode,
                     a.PAYTAXTYPENAME  as PayTaxTypeName,
                     c.PERIODCODE as PeriodCode,
                     c.PERIODNAME as PeriodName,
                     a.REMARKS as PayTaxTypeRemarks,
                     b.slno as DetailSlNo,
                     b.displayorder as DisplayOrder,
                     b.SECTION as Section,
                     b.FIELDNAME as FieldName,
                     b.DISPLAYNAME as DisplayName,
                     b.DETAILSIZE as DetailSize,
                     case when b.DATATYPE =0 then 'Date'
                          when b.DATATYPE =1 then 'String'
                          when b.DATATYPE =2 then 'Number'
                          when b.DATATYPE =3 then 'ListofValues' end  as DataType,
                     case when b.DETAILTYPE=0 then 'Overall'
                          when b.DETAILTYPE=1 then 'Employee Setting'
                          when b.DETAILTYPE=2 then 'Employee Value'
                          when b.DETAILTYPE=3 then 'Employee PayPeriod-Setting'
                          when b.DETAILTYPE=4 then 'Employee PayPeriod-Values'
                          else '' end as DetailType,
                     b.FIELDREMARKS as FieldRemarks,
                     case when b.ISDETAIL =0 then 'Yes' else 'No' end as IsDetail,
                     case when b.ISATTACHMENT=0 then 'Yes' else 'No' end as IsAttachment

               from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and a.PERIODID =c.PERIODID
";

                    }

                }
                else  //is count
                {
                    // Each count query has the same FROM and WHERE as its row query, so the total
                    // counts joined rows, not distinct types. A type with four detail rows adds 4
                    // here. This default text serves Type 0 and any unlisted Type.
                    hql = @"select
                   count( a.PayTaxTypeId) as PayTaxTypeId
               from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and a.PERIODID =c.PERIODID
";
                    // Types 1 and 2 replace the default text so that the count matches their row
                    // queries.
                    if (Type == 1) //Calculation
                    {
                        hql = @"select
                   count( a.PayTaxTypeId) as PayTaxTypeId
               from MPAYTAXTYPE a,MPAYTAXTYPECALCULATION b,MPERIOD c
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and a.PERIODID =c.PERIODID
";
                    }
                    else if (Type == 2) //Map
                    {
                        hql = @"select
                   count( a.PayTaxTypeId) as PayTaxTypeId
               from MPAYTAXTYPE a,MPAYTAXTYPEDETAIL b,MPERIOD c,MPAYTAXTYPEDETAILSETTING d
               where 1=1
                     and a.PAYTAXTYPEID =b.PAYTAXTYPEID 
                     and b.PAYTAXTYPEDETAILID =d.PAYTAXTYPEDETAILID 
                     and a.PERIODID =c.PERIODID
";
                    }
                }

                //Filter Value
                hql = ApplyPayTaxReports(hql, CriteriaDTO, LoginDTO);

                // The second pass applies the login's user criteria on top of the caller's
                // criteria; a null UserCriteriaDTO leaves the text unchanged.
                hql = ApplyPayTaxReports(hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                if (Count == false)
                {

                    // FirstNumber and MaxResult are passed through with the query for paging, and
                    // Commit follows the read before the rows are returned.
                    var ret1 = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayTaxTypeReportDTO>(hql, LoginDTO, FirstNumber, MaxResult);

                    GenericLazyLoadingFrameDAL.Commit();

                    return ret1;
                }
                else
                {
                    // The count path returns a one-item list whose only set value is
                    // NumberOfRecords. The query runs through GenericFrameDAL.TotalCountSql, not
                    // the lazy-loading instance, and FirstNumber and MaxResult are not used.
                    List<PayTaxTypeReportDTO> PayTaxTypeReportDTOList = new List<PayTaxTypeReportDTO>();
                    PayTaxTypeReportDTO PayTaxTypeReportDTO = new PayTaxTypeReportDTO();

                    int TotalCount = GenericFrameDAL.TotalCountSql(hql, LoginDTO, true);

                    PayTaxTypeReportDTO.NumberOfRecords = TotalCount;

                    PayTaxTypeReportDTOList.Add(PayTaxTypeReportDTO);

                    return PayTaxTypeReportDTOList;
                }

            }
            catch (Exception Ex)
            {
                // Rolls back only when the DAL was created, then passes the exception on.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }//GetPayTaxTypeReports

        /// <summary>
        /// Apply PayTax Reports
        /// </summary>
        /// <param name="Hql"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <returns>string</returns>
        private string ApplyPayTaxReports(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    // Every report and count query aliases MPAYTAXTYPE as a, so these two columns
                    // fit all of them.
                    string[,] HqlColumnArray = new string[,]{
                    {"PayTaxTypeId","a.PayTaxTypeId"},
                    {"PeriodId","a.PeriodId"}

                            };
                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, HqlColumnArray, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }//ApplyPayTaxReports

        /// <summary>
        /// Get Period Wise Salary Detail Report
        /// </summary>
        /// <param name="FirstNumber"></param>
        /// <param name="MaxResult"></param>
        /// <param name="CriteriaDTO"></param>
        /// <param name="LoginDTO"></param>
        /// <param name="Count"></param>
        /// <returns>string</returns>
        public string GetPeriodWiseSalaryDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();

            // AddOnFieldDTOList holds the column names read from the temp table, and ResponseList
            // collects one dictionary per pivoted row.
            IList<AddOnFieldDTO> AddOnFieldDTOList = new List<AddOnFieldDTO>();
            List<Dictionary<string, object>> ResponseList = new List<Dictionary<string, object>>();

            try
            {
                string hql = "";

                // The OU filter defaults to the login's work OU and is replaced when the criteria
                // carry OUId.
                string StrOUId = Convert.ToString(LoginDTO.WorkOUId);
                // The employee filter takes every employee (-1) when the criteria do not supply an
                // EmployeeId.
                string StrEmpId = "-1";

                #region Get OU ID

                if (CriteriaDTO != null)
                {
                    // Only the first section is scanned, so a non-null CriteriaDTO must have at
                    // least one entry in SectionCriteriaList. Names are compared in lower case, so
                    // OUID or ouid also match. If a name appears twice, the last value wins.
                    for (int x = 0; x < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; x++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[x].FieldName.ToLower() == "OUId".ToLower())
                        {
                            StrOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[x].FieldValue);
                        }//if

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[x].FieldName.ToLower() == "EmployeeId".ToLower())
                        {
                            StrEmpId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[x].FieldValue);
                        }//if
                    }//for
                }
                #endregion Get OU ID

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                {
                    // Rows whose NUMERICVALUE is 0 never reach #TempPaytax. A field that is zero
                    // for every selected employee therefore gets no column in the report.
                    hql = @"select
              a.employeecode,
               a.employeename,
              c.PAYPERIODCODE,
               c.PAYPERIODNAME,
              e.DISPLAYNAME,
              d.NUMERICVALUE
              into #TempPaytax
            from
              memployee a,
              TPAYTAXEMPLOYEEPERIODIC b,
              mpayperiod c,
              TPAYTAXEMPLOYEEPERIODICDETAIL d,
              MPAYTAXTYPEDETAIL e
              where
              a.employeeid=b.EMPLOYEEID
              and b.PAYPERIODID = c.PAYPERIODID
              and b.PAYTAXEMPLOYEEPERIODICID = d.PAYTAXEMPLOYEEPERIODICID
              and d.PAYTAXTYPEDETAILID = e.PAYTAXTYPEDETAILID
              and d.NUMERICVALUE <>0 
              and a.WORKOUID = :ouid
              and (b.EMPLOYEEID = :employeeid or -1 = :employeeid)
";
                    // Names and values pair by position: ouid takes the first value and employeeid
                    // the second. Convert.ToInt32 throws if either string is not an integer, for
                    // example an OUId value of abc.
                    string[] ColumnArray = new string[] { "ouid", "employeeid" };
                    object[] ValueArray = new object[] { Convert.ToInt32(StrOUId), Convert.ToInt32(StrEmpId) };

                    // The string returned by ChangedByNamedParam replaces hql and is the text that
                    // runs next.
                    hql = CommonFunctionFrameDAL.ChangedByNamedParam(hql, ColumnArray, ValueArray);

                    // This creates the session temp table #TempPaytax, which holds one row per
                    // employee of the OU (only the employee asked, when one is), pay period and
                    // field with a non-zero value. The later queries read this table, so they must run on the
                    // same session, which is why the SameSession calls are used.
                    GenericLazyLoadingFrameDAL.ExceuteQuery(hql, LoginDTO);

                    // Reads the distinct display names, with dots removed, as the add-on field
                    // names that become each row's JSON keys. Names that differ only by dots, such
                    // as Basic. and Basic, collapse to one name here but stay two pivot columns.
                    // The count check below then rejects every row.
                    hql = @"SELECT DISTINCT
             REPLACE( displayname,'.','')    as AddOnFieldFieldName 
             from  #temppaytax 
";

                    AddOnFieldDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<AddOnFieldDTO>(hql, LoginDTO);


                    // Builds the pivot query without running it. STUFF with FOR XML PATH joins the
                    // distinct display names as bracketed, comma-separated names and drops the
                    // leading comma; for Basic and HRA, @cols becomes [Basic],[HRA]. The pivot
                    // gives one row per employee code, name and pay period name, with one column
                    // per display name. A cell is NULL where that employee has no value. The last
                    // select returns the built text as one value.
                    hql = @"DECLARE @cols NVARCHAR(MAX), @query NVARCHAR(MAX);
SET @cols = STUFF(
(
SELECT DISTINCT
','+QUOTENAME(c.[displayname])
FROM #temppaytax c FOR XML PATH(''), TYPE
).value('.', 'nvarchar(max)'), 1, 1, '');
SET @query = 'SELECT employeecode,employeename,payperiodname, '+@cols+'from (SELECT
[employeecode],
[employeename], 
[payperiodname],
[numericvalue] AS [amount],
[Displayname] AS [category]
FROM #temppaytax
)x pivot (max(amount) for category in ('+@cols+')) p';
select @query  as AddOnFieldFieldDescription
";

                    IList FinalQueryList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(hql, LoginDTO); ;
                    // No row means there is no query text to run, so the method stops with an
                    // exception.
                    if (FinalQueryList.Count == 0)
                    {
                        throw new MethodNotAllowedException("Something went wrong pl check..Dynamic Query does not return expression..");
                    }


                    // The first row's value is the whole pivot statement as text.
                    string FinalQuery = Convert.ToString(FinalQueryList[0]);

                    if (Count == false)
                    {

                        // Runs the built pivot and passes FirstNumber and MaxResult for paging.
                        IList FinalQueryDataList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(FinalQuery, LoginDTO,
                              FirstNumber,
                            MaxResult);

                        // Commit follows the paged read; the conversion below works on the rows
                        // already returned in the list.
                        GenericLazyLoadingFrameDAL.Commit();

                        for (int i = 0; i < FinalQueryDataList.Count; i++)
                        {
                            // Each row becomes JSON text. Then every [ and ] is removed, including
                            // any inside a text value, before the split.
                            string ConvertedJSON = CommonFunctionFrameDAL.SerializeJson(FinalQueryDataList[i]);

                            ConvertedJSON = ConvertedJSON.Replace("[", "");
                            ConvertedJSON = ConvertedJSON.Replace("]", "");

                            // SplitJsonValues keeps the quotes on text values, so a code comes
                            // back as "E01" with its quotes, while numbers stay as plain text such
                            // as 12.5.
                            string[] SplittedArray = SplitJsonValues(ConvertedJSON);

                            // Each pivoted row is serialized to JSON, its brackets stripped and
                            // the result split on the commas between values. The parts must be the three fixed
                            // columns plus one per add-on field, otherwise the row is rejected.
                            // For example, with add-on fields "Basic" and "HRA" every row must
                            // split into 5 parts.
                            if (SplittedArray.Length != AddOnFieldDTOList.Count + 3)
                            {
                                throw new MethodNotAllowedException("Something went wrong..Addon Fields count and query select field is not matching..");
                            }

                            Dictionary<string, object> tempDictionary = new Dictionary<string, object>();

                            // Values are taken by position. The first three are the pivot's fixed
                            // columns in select order, and value y+3 belongs to
                            // AddOnFieldDTOList[y]. The names list and the pivot columns must be
                            // in the same order for each value to land under the right key.
                            object objAmount = SplittedArray[0];
                            tempDictionary.Add("EmployeeCode", objAmount);

                            objAmount = SplittedArray[1];
                            tempDictionary.Add("EmployeeName", objAmount);

                            objAmount = SplittedArray[2];
                            tempDictionary.Add("PayperiodCode", objAmount);

                            for (int y = 0; y < AddOnFieldDTOList.Count; y++)
                            {
                                objAmount = SplittedArray[y + 3];
                                // A missing pivot cell serializes as null, so its part is the text
                                // null. It is stored as 0 so that every key holds a value.
                                if (objAmount == null || objAmount.ToString() == "null")
                                {
                                    tempDictionary.Add(AddOnFieldDTOList[y].AddOnFieldFieldName, 0);
                                }
                                else
                                {
                                    // Dictionary.Add throws if an add-on name equals one of the
                                    // three fixed keys, such as EmployeeCode.
                                    tempDictionary.Add(AddOnFieldDTOList[y].AddOnFieldFieldName, objAmount);
                                }
                            }

                            ResponseList.Add(tempDictionary);
                        }

                        // The list of dictionaries is serialized into one JSON text for the
                        // caller.
                        string ReturnValue = CommonFunctionFrameDAL.SerializeJosn(ResponseList);
                        return ReturnValue;
                    }
                    else
                    {
                        // The count path runs the full pivot without paging and returns the row
                        // count as text, such as 12. It skips the JSON conversion.
                        IList FinalQueryDataList = GenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession(FinalQuery, LoginDTO);

                        return FinalQueryDataList.Count.ToString();
                    }
                }
            }
            catch (Exception Ex)
            {
                // Rolls back when the DAL exists, then passes the exception on. This includes the
                // two MethodNotAllowedException cases above.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw Ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }//GetPeriodWiseSalaryDetailReport

        /// <summary>
        /// Splits text at commas that lie outside double-quoted strings. Inside a string, a
        /// backslash skips the next character, so an escaped quote does not end the string. For
        /// example, "E01","X, Y","Jan",12.5,null splits into five parts and keeps the comma inside
        /// "X, Y". Parts keep their quotes and are not trimmed, and empty input gives one empty
        /// part.
        /// </summary>
        private static string[] SplitJsonValues(string Json)
        {
            List<string> Parts = new List<string>();
            // InString flips on each quote that is not escaped; commas count as separators only
            // while it is false.
            bool InString = false;
            int Start = 0;
            for (int i = 0; i < Json.Length; i++)
            {
                // Skipping the escaped character stops an escaped quote from flipping InString. A
                // backslash as the last character just ends the loop.
                if (InString && Json[i] == '\\')
                {
                    i++;
                    continue;
                }
                if (Json[i] == '"')
                {
                    InString = !InString;
                }
                else if (Json[i] == ',' && !InString)
                {
                    // Takes the text from Start up to, but not including, the comma; Start then
                    // moves past the comma so it is not in the next part.
                    Parts.Add(Json.Substring(Start, i - Start));
                    Start = i + 1;
                }
            }
            // The text after the last separator is added after the loop, so n separating commas
            // always give n+1 parts.
            Parts.Add(Json.Substring(Start));
            return Parts.ToArray();
        }
    }//PayTaxTypeDAL
}//Namespace
