/*
 * Reads TDS challan and payroll data for screens and reports, and posts the challans of one unit,
 * period, form type and period type into the TTDSRETURN tables. Most public methods read their
 * filters from the first criteria section, default the unit to the user's working unit, and append
 * conditions as SQL text through ToNumericList or SqlText. PostingFromTDSToETDS sizes an id block
 * from count queries and GetNumber. It then walks return, batch, challan, employee, salary detail
 * and section rows, inserts them under ids from that block, and commits once at the end.
 */
namespace Evrenia.PayrollDAL.CustomeCode.TDSChallan
{
    #region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.DTO.AutoNumber;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.TDSChallan;

using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

#endregion


    /// <summary>
    /// Holds no fields. Each method creates its own data access and helper objects, so calls share
    /// no state through the instance. State built during one call, such as the id counters of the
    /// posting, lives only in that call's locals.
    /// </summary>
    public class TDSChallanDAL : ITDSChallanDAL 
    {

        #region Load
        /// <summary>
        /// TDSChallan Load
        /// </summary>
        public List<TDSChallanLoadDTO> LoadTDSChallanDetails(CriteriaDTO CriteriaDTO,LoginDTO LoginDTO)
        {
            // Returns one row per memployee row that matches the criteria. Only the employee id,
            // code and name come from the table. The other columns are literals in the SQL text,
            // so every row carries the same amounts, rate and empty certificate, together with the
            // database's current date.
            IGenericLazyLoadingFrameDAL GenericDAO = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            
            try
            {
                string hql = " ";
                // Created inside the try, so a constructor failure also reaches the catch. The
                // read methods pass true as the last argument. PostingFromTDSToETDS passes false
                // and later calls Commit or Rollback on its instance.
                GenericDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // The closing where 1=1 lets the criteria helper append its conditions without
                // checking whether a condition is the first one.
                hql = @"select 
                                a.employeeid as EmployeeId, 
                                a.employeecode as EmployeeCode, 
                                a.employeename as EmployeeName, 
                                -1  as PartyId, 
                                -1  as PartyBranchId, 
                                getdate()  as CRDate, 
                                1000  as CRAmount, 
                                1000  as TaxableAmount, 
                                10.00  as TaxRate, 
                                100.00  as TDS, 
                                10.00  as SC, 
                                3.00  as Cess, 
                                5  as Interest, 
                                2  as Others, 
                                120  as TotalDeducted, 
                                getdate ()  as DateOfDeduction , 
                                ''  as Certificate 
                                from 
                                 memployee a 
                                where 
                                1=1 
";

                // The request's criteria are applied first and the logged-in user's
                // UserCriteriaDTO second, through the same field map. Both sets narrow the same
                // query text, and a null set leaves the text unchanged.
                hql = ApplyTDSChallanDetail(hql, CriteriaDTO,LoginDTO);
                hql = ApplyTDSChallanDetail(hql, LoginDTO.UserCriteriaDTO,LoginDTO);
                List<TDSChallanLoadDTO> TDSChallanLoadList = GenericDAO.ExceuteSelectQuery<TDSChallanLoadDTO>(hql, LoginDTO, -1, -1);
               
                return TDSChallanLoadList;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                GenericDAO = null;
                CommonFunction = null;
            }
        }
         #region ApplyTDSChallanDetail
        /// <summary>
        /// Adds conditions for the OUId and PayPeriodId criteria by handing a name-to-column table
        /// to CommonFunction.ApplyCriteria, and returns the text that call produces. With null
        /// criteria the query text comes back exactly as it was passed in.
        /// </summary>
        private string ApplyTDSChallanDetail(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
           ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                // A null criteria set adds nothing here instead of throwing, so the caller can
                // pass LoginDTO.UserCriteriaDTO without checking it first.
                if (CriteriaDTO != null)
                {
                    // Each row pairs a criteria field name with the SQL column it restricts.
                    // Extending the filters means adding a row. The column text is written as
                    // given, so it has to name a column or alias of the query that receives it.
                    string[,] CriteriaField =
                       { 
                            {
                                "OUId", 
                                "a.WORKOUID"
                            },
							 {
                                "PayPeriodId ",
                                "E.PayPeriodId"
                            }
                        };

                    Hql = CommonFunction.ApplyCriteria(Hql, CriteriaField, CriteriaDTO, LoginDTO);
                }

                return Hql;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                CommonFunction = null;
            }
        }
        #endregion

        #region "TDSChallanLoad"
        /// <summary>
        /// Lists pay-process rows of employees whose TPAYPROCESSADDON total TDS is above zero, with
        /// the tax parts, deduction and payment dates, and net salary. The rows are narrowed by
        /// unit, pay period, the TAN of the unit's default address and a pay-period date range.
        /// Throws NotFoundException when no criteria object is given.
        /// </summary>
        public List<TDSLoadChallanDTO> TDSChallanLoad(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericDAO = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            string hql = "";
            string OUID = "";
            string FromDate = "";
            string ToDate = "";
            string TAN = "";
            string PayPeriodId = "";

            try
            {
                GenericDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                // Checked before the loop because the loop dereferences
                // CriteriaDTO.SectionCriteriaList. After this throw, the following != null test
                // can only be true.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Only the first section's attributes are read, so SectionCriteriaList must
                    // hold at least one entry. Names are compared in lower case, so OUID and ouid
                    // both match. When a name occurs twice the later entry wins, because each
                    // match overwrites the variable. Unknown names are ignored, and a null
                    // FieldName throws on ToLower.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUID = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {

                            // The value goes through Convert.ToInt64 and CommonFunction.FromEpoch.
                            // The date is then written as a two-digit day, the English
                            // three-letter month and a four-digit year, separated by slashes. The
                            // invariant culture keeps the month text the same whatever the server
                            // culture. A value that Convert.ToInt64 cannot read throws, and the
                            // exception propagates to the caller.
                            FromDate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            ToDate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "tan".ToLower())
                        {
                            TAN = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() =="payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                        }

                    }
                }
                // An empty OUID after the loop means either no ouid criterion or one whose value
                // converted to an empty string. The user's WorkOUId takes its place, so the unit
                // filter below is added whenever WorkOUId converts to non-empty text.
                if (OUID == "")
                {
                    OUID = Convert.ToString(LoginDTO.WorkOUId);
                }
                // The joins tie each pay-process row to its employee, organisation unit, add-on
                // amounts, pay period and the unit's default address. Rows whose F_TDSTOTALAMOUNT
                // is zero or negative are left out. Each condition appended below starts with AND
                // and ends with a line break.
                hql = @"Declare @ouid int 
             Declare @fromdate date 
             Declare @todate date 
             Declare @tan	nvarchar(100) 
             Declare @payperiodid int 
             Declare @minorheadid  int 
             Declare @formtype	tinyint                 
             Declare @paytaxtypeid   int             
             Select 
                a.employeeid as EmployeeId,
                a.employeecode as EmployeeCode,
                a.employeename as EmployeeName,
                D.F_ITAMOUNT as ITAmount,
                D.F_SCAMOUNT as SCAmount,
                D.F_CESSAMOUNT  as CessAmount,
                D. F_TDSAMOUNT as TDSAmount,
                D.F_TDSINTERESTAMOUNT  as TDSInterestAmount,
                D.F_TDSOTHERAMOUNT      as TDSOtherAmount,
                D.F_TDSTOTALAMOUNT   as  TDSTotalDeductedAmount,
                E.ACCOUNTDATE  as DateOfDeduction,          
                E.PAYDATE     as   DateOfPayment,
                B.NETSALARY   as   AmountPaid
             From 
                memployee a,
                TPAYPROCESS B,
                MORGANIZATIONUNIT C,
                TPAYPROCESSADDON D,
                MPAYPERIOD E,
                MADDRESS F 
             Where 
                A.EMPLOYEEID  = B.EMPLOYEEID 
                AND B.OUID  = C.OUID  
                AND B.PAYPROCESSID  =D.PAYPROCESSID  
                AND B.PAYPERIODID =  E.PAYPERIODID 
                AND C.DEFAULTADDRESSID = F.ADDRESSID  
                AND d.F_TDSTOTALAMOUNT>0  
";

                // ToNumericList parses the text back into whole numbers before it is concatenated,
                // so only digits, minus signs and commas reach the SQL. Text that is not a number
                // throws FormatException before any query runs. The condition uses =, so the
                // criterion has to hold a single pay period id.
                if (PayPeriodId != "")
                {
                    hql += " AND B.PAYPERIODID =" + ToNumericList(PayPeriodId) + "\r\n";
                }
                if(TAN !="")
                {
                    // The TAN is compared with the TAN of the default address of the pay-process
                    // row's unit. SqlText doubles any single quote, so the value stays inside the
                    // quoted literal.
                    hql += " AND F.TAN  ='" + SqlText(TAN) + "'\r\n";
                }
                if (OUID != "")
                {
                    // Written with = after ToNumericList, so the unit value, whether taken from
                    // the criteria or from WorkOUId, has to be one number.
                    hql += " AND B.OUID  =" + ToNumericList(OUID) + "\r\n";
                }

                if (FromDate != "")
                {
                    // Keeps pay periods that start on or after the from date and end on or before
                    // the to date, so a period that straddles either bound is left out. Both
                    // bounds come from the FromEpoch text formatted above, which contains no quote
                    // characters.
                    hql += " and E.FROMDATE >='" + FromDate + "'\r\n";
                }
                if (ToDate != "")
                {
                    hql += " and E.TODATE <='" +ToDate + "'\r\n";
                }
               
                List<TDSLoadChallanDTO> TDSChallanLoad = GenericDAO.ExceuteSelectQuery<TDSLoadChallanDTO>(hql, LoginDTO, -1, -1);

                return TDSChallanLoad;
            }

            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                GenericDAO = null;
                CommonFunction = null;
            }

        }
        #endregion
        #endregion
        #region PostingFromTDSToETDS

        /// <summary>
        /// Copies the challans of one unit, period, form type and period type from TTDSCHALLAN and
        /// TTDSCHALLANDETAIL into the return, batch, challan, employee, salary detail, section 16
        /// and section 6A tables. All of it runs through one data access object that is committed
        /// once at the end. Each run inserts its rows under ids from a new block, whether or not
        /// the same period was posted before. Success returns an empty string.
        /// </summary>
        public string PostingFromTDSToETDS(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericDAO = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            AutoNumberDTO AutoNumberDTO = new AutoNumberDTO();

            // TDSReturnList, TDSReturnBatchList and TDSReturnChallanList supply rows that are
            // inserted. The employee, salary detail and section lists at this level are read only
            // for their counts. The rows inserted for those levels come from narrower queries
            // inside the challan loop.
            IList<TDSReturnDTO> TDSReturnList = new List<TDSReturnDTO>();
            IList<TDSReturnBatchDTO> TDSReturnBatchList = new List<TDSReturnBatchDTO>();
            IList<TDSReturnChallanDTO> TDSReturnChallanList = new List<TDSReturnChallanDTO>();
            IList<TDSReturnEmployeeDTO> TDSReturnEmployeeList = new List<TDSReturnEmployeeDTO>();
            IList<TDSSalaryDetailDTO> TDSSalaryDetailList = new List<TDSSalaryDetailDTO>();
            IList<TDSSection16ADTO> TDSSection16AList = new List<TDSSection16ADTO>();
            IList<TDSSection6ADTO> TDSSection6AList = new List<TDSSection6ADTO>();

            string qryQuarterList = "";
            string Query = "";
            string SQL = "";
            string SQL1 = "";
            string SQL2 = "";
            string SQL3 = "";
            string SQL4 = "";
            string SQL5 = "";
            // Per-level counts taken from the list sizes and combined into TotalRecords, the
            // number of ids requested from GetNumber. A query that returns no rows leaves its
            // count unchanged, which is zero on the first pass of the return loop.
            int TotalReturns = 0;
            int TotalBatches = 0;
            int TotalChallans = 0;
            int TotalEmployees = 0;
            int TotalSalaryDetails = 0;
            int TotalSection16As = 0;
            int TotalSection6As = 0;
            int TotalRecords = 0;
            string OUId = "";                       
            string PeriodId = "";                      
            string FormType = "";                       
            string PeriodType = "";

            try
            {
                // A null criteria object throws before the data access object exists, so the catch
                // finds GenericDAO null and skips the rollback.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Reads ouid, periodid, formtype and periodtype with the same
                    // case-insensitive, last-one-wins matching as TDSChallanLoad. Only ouid gets a
                    // default below. The other three are passed on as they are, so a missing one
                    // stays an empty string in the parameters of every query.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                        {
                            PeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "formtype".ToLower())
                        {
                            FormType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtype".ToLower())
                        {
                            PeriodType = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                        }
                    }
                }
                // Falls back to the user's WorkOUId, as TDSChallanLoad does.
                if (OUId == "")
                {
                   OUId = Convert.ToString(LoginDTO.WorkOUId);
                }
                // Built only after the criteria have been read, so a bad criteria list fails
                // before anything is opened. Every query and insert of the posting runs through
                // this one instance, which the method either commits at the end or rolls back in
                // the catch.
                GenericDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                /*
                 Create The Batches  and Insert into DataBase
                 */
                Query = @"Select 
               -1500000001 + ROW_NUMBER() over ( order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE ) as TdsReturnId,
               case when ch.FORMTYPE = 0 then 'SL1' when ch.FORMTYPE =1 then 'NS1' when ch.FORMTYPE =3 then '27EQ' end as FileType, 
               GETDATE() as FileDate, 
               ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE )  as FileSequence,  
               1 as TotalBatches, 
               address.TAN as TAN,  
               address.PAN as PAN,
               ch.OUID as OUId,
               ch.PERIODID as PeriodId,
               1 as Version,
               1 as Status,
               -1 as CreatedById,
               GETDATE() as CreatedOn,
               -1 as ModifiedById,
               GETDATE() as ModifiedOn           
             from 
               (select distinct OUID,PERIODID,FORMTYPE,PERIODTYPE from TTDSCHALLAN where TDSCHALLANID <> -1) ch, MORGANIZATIONUNIT ou, MADDRESS address
             where 
               ch.OUID = ou.OUID
               and address.OBJECTTYPEID =-1899999977   
               and address.OBJECTID =ou.OUID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";
                // The return query above takes distinct unit, period, form type and period type
                // from TTDSCHALLAN. All four are fixed by the parameters, so the derived table
                // yields at most one row, and TDSReturnList gets one row per MADDRESS row of that
                // unit with the given object type. FileType is null for form type 2, which the
                // CASE does not list. The TdsReturnId computed here is not written; the insert
                // takes StartNumber.
                string[] ParameterNames =
                                            {                                           
                                            "ouid","periodid","formtype","periodtype",
                                            };

                object[] ParameterValues ={                                           
                                            OUId,PeriodId,FormType,PeriodType,
                                            };

                // ChangedByNamedParam receives the marker names and their values as two parallel
                // arrays, so both arrays must list the same names in the same order. In the query
                // text each name appears with a leading colon.
                Query = CommonFunction.ChangedByNamedParam(Query, ParameterNames, ParameterValues);
                TDSReturnList = GenericDAO.ExceuteSelectQuery<TDSReturnDTO>(Query, LoginDTO, -1, -1);
                if (TDSReturnList.Count != 0)
                {
                    TotalReturns = TDSReturnList.Count;
                }
                if (TDSReturnList.Count > 0)
                {

                    // Runs once per row of TDSReturnList. The batch, challan, employee, salary and
                    // section queries inside take only the four criteria as parameters. Each pass
                    // therefore reads the same rows again and inserts them again under the ids of
                    // the new return.
                    for (int i = 0; i < TDSReturnList.Count; i++)
                    {
                        // Groups the challans by unit, period, form type, period type, assessment
                        // year and financial year, counting them and summing TOTALTAXDEPOSITED. It
                        // joins the company, branch, state and city of the unit's address.
                        // AssessmentYear and FinancialYear keep characters 1 to 4 and 8 to 9 of
                        // the year code, so a code 1234-5678 becomes 123478. Columns given as
                        // empty strings or fixed numbers are written to the batch row as they are.
                        SQL = @"Select            
              -1500000000 + ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE,ch.ASSESSMENTYEARID,ch.FINANCIALYEARID  ) as    TdsReturnBatchId,           
              -1 as    TdsReturnId,
               ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE,ch.ASSESSMENTYEARID,ch.FINANCIALYEARID  ) as SlNo,
               ROW_NUMBER() over (order by ch.OUID,ch.PERIODID,ch.FORMTYPE,ch.PERIODTYPE,ch.ASSESSMENTYEARID,ch.FINANCIALYEARID  ) as RunSlNo,
               1 as BatchNumber,
               ch.NUMBEROFCHALLAN as NumberOfChallan, 
               case when ch.FORMTYPE = 0 then '24Q' when ch.FORMTYPE =1 then '26Q' when ch.FORMTYPE =2 then '27Q' when ch.FORMTYPE =3 then '27EQ' end as FormNumber, 
               1 as IsPreviousPeriodOfField, 
               '' as PreviousTokenNumber,
               address.TAN as TAN,
               address.PAN as PAN,           
               cast(substring(cast(assperiod.GCMCODE as nvarchar(10)),1,4)+ substring(cast(assperiod.GCMCODE as nvarchar(10)),8,2) as numeric(8)) as AssessmentYear,         
               cast(substring(cast(finperiod.GCMCODE as nvarchar(10)),1,4)+ substring(cast(finperiod.GCMCODE as nvarchar(10)),8,2) as numeric(8)) as FinancialYear,
               case when ch.PERIODTYPE =0 then 'Q1' when ch.PERIODTYPE =1 then 'Q2' when ch.PERIODTYPE = 2 then 'Q3' when ch.PERIODTYPE = 3 then 'Q4' end as Period,
               comp.COMPANYNAME as Name,
               brch.BRANCHNAME as Branch,
               address.ADDRESSLINE1 as Address1,
               address.ADDRESSLINE2 as Address2,
               address.ADDRESSLINE3 as Address3,
               address.ADDRESSLINE4 as Address4,
               address.ADDRESSLINE5 as Address5,
               stat.GSTSTATECODE as State,
               stat.STATENAME as StateName,
               address.ZIPCODE as PinCode,
               address.MAIL as EMail,
               city.STDCODE as StdCode, 
               address.PHONE as Phone,
               0 as IsAddressChanged, 
               '' as AlternateStdCode,  
               address.PHONE as AlternatePhone,
               address.MAIL as AlternateEMail,
               'K' as DeductorType, 
               '' as PersonName, 
               '' as Designation, 
               '' as PAddress1,
               '' as PAddress2,
               '' as PAddress3,
               '' as PAddress4,
               '' as PAddress5,
               '' as PState,
               '' as PPinCode,
               '' as PEMail,
               '' as PStdCode, 
               '' as PPhone,
               '' as PMobile,
               '' as PPan,
               0 as IsPAddressChanged, 
               '' as PAlternateSTDCode, 
               '' as PAlternatePhone, 
               '' as PAlrernateEMail, 
               ch.SUMOFTOTALTAXDEPOSITED as TotalDepositAmount,
               '0' as CountOfRecords,
               '' as TotalGrossInCome,
               '' as PAOCode, 
               '' as PAORegistrationNumber,    
               '' as DDOCode, 
               '' as DDORegistrationNumber,  
               '' as Ministry, 
               '' as MinistryNameOther,
               '' as AIN,  
               address.GSTIN as GSTIN
             From 
            
               (select  OUID,PERIODID,FORMTYPE,PERIODTYPE,ASSESSMENTYEARID,FINANCIALYEARID,count(TDSCHALLANID) as NUMBEROFCHALLAN,sum(TOTALTAXDEPOSITED) as SUMOFTOTALTAXDEPOSITED from TTDSCHALLAN where TDSCHALLANID <> -1 group by OUID,PERIODID,FORMTYPE,PERIODTYPE,ASSESSMENTYEARID,FINANCIALYEARID) ch,
               MORGANIZATIONUNIT ou, MADDRESS address,           
               MGCM assperiod,MGCM finperiod,
               MCOMPANY comp,MBRANCH brch,MSTATE stat,MCITY city 
             where 1=1 
               and ch.OUID =ou.ouid 
               and address.OBJECTTYPEID =-1899999977 
               and address.OBJECTID =ou.OUID             
               and ch.ASSESSMENTYEARID = assperiod.GCMID 
               and ch.FINANCIALYEARID = finperiod.GCMID 
               and ou.COMPANYID =comp.COMPANYID 
               and ou.BRANCHID = brch.BRANCHID 
               and address.STATEID = stat.STATEID 
               and address.cityid = city.cityid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";
                        string[] ParameterNamesBatch =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype",
                                            };

                        object[] ParameterValuesBatch =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,
                                            };

                        SQL = CommonFunction.ChangedByNamedParam(SQL, ParameterNamesBatch, ParameterValuesBatch);
                        TDSReturnBatchList = GenericDAO.ExceuteSelectQuery<TDSReturnBatchDTO>(SQL, LoginDTO, -1, -1);
                        if (TDSReturnBatchList.Count != 0)
                        {
                            TotalBatches = TDSReturnBatchList.Count;
                        }

                        /*
                         TDS Challans
                         */
                        // In challan number order, the order in which the employee query's SlNo
                        // numbers the challans, so the k-th challan is serial k + 1.
                        SQL1 = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnBatchId,
               chcount.total SlNo,
               chcount.total  as RunSlNo,
               chdet.total as CountOfDeductee,
               1 as IsNillChallan, 
               ch.ChallanNumber as ChallanSerialNumber,
               NULL as  LastChallanNumber,
               NULL as DDOSerialNumber,
               bnkbrh.IFSC as BankBranchCode,
               ch.DATEOFCHALLAN as DateOfBankChallan,
               ch.TOTALIT as ITAmount,
               ch.totalsc as SCAmount,
               ch.TOTALCESS as CessAmount,
               ch.TOTALINTEREST as InterestAmount,
               ch.TOTALOTHERS as OtherAmount,
               (ch.TOTALIT + ch.TOTALCESS + ch.TOTALINTEREST + ch.fee + ch.TOTALOTHERS) as TotalAmount,
               ch.TOTALTAXDEPOSITED as AnnexureDeposit,
               ch.TOTALIT as AnnexureIt, 
               ch.totalsc as AnnexureSc, 
               ch.TOTALCESS as AnnexureCess, 
               (ch.TotalIT +ch.TotalSC+ch.TotalCess) as AnnexureTotal, 
               ch.TOTALINTEREST as AnnexureInterest, 
               ch.TOTALOTHERS as AnnexureOthers, 
               case when ch.VOUCHERID = -1 then 0 else 1 end as  IsBookOrCash, 
               ch.FEE as FeeAmount, 
               NULL as MinorChallanHead, 
               ch.TDSCHALLANID  as TdsChallanId 
             From 
               TTDSCHALLAN ch,
               (select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
               (select TDSCHALLANID,count(*) total from TTDSCHALLANDETAIL  GROup by TDSCHALLANID) chdet,           
                 MBANKBRANCH bnkbrh
             where 1=1 
               and ch.TDSCHALLANID = chcount.TDSCHALLANID
               and ch.TDSCHALLANID =chdet.tdschallanid          
               and ch.BANKBRANCHID = bnkbrh.BANKBRANCHID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
             order by ch.CHALLANNUMBER
";
                        // In the challan query above, chdet is an inner join, so a challan with no
                        // TTDSCHALLANDETAIL rows drops out. CountOfDeductee is that challan's
                        // number of detail rows. TotalAmount adds IT, cess, interest, fee and
                        // others, while AnnexureTotal adds IT, surcharge and cess. IsBookOrCash is
                        // 0 when VOUCHERID is -1 and 1 otherwise.
                        string[] ParameterNameschallan =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype",
                                            };

                        object[] ParameterValueschallan =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,
                                            };

                        SQL1 = CommonFunction.ChangedByNamedParam(SQL1, ParameterNameschallan, ParameterValueschallan);
                        TDSReturnChallanList = GenericDAO.ExceuteSelectQuery<TDSReturnChallanDTO>
                        (SQL1, LoginDTO, -1, -1);
                        if (TDSReturnChallanList.Count != 0)
                        {
                            TotalChallans = TDSReturnChallanList.Count;
                        }
                        /*
                          TDS Returns Employee         
                          */
                        SQL2 = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnEmployeeId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               chcount.total SlNo,
               chdet.SLNO  as RunSlNo,
               null as DeducteeCode, 
               emp.EMPLOYEEID as EmployeeId,
               emp.EMPLOYEECODE as ECode,
               emp.EMPLOYEENAME as EName,
               emp.PANNUMBER as EPan,
               '' as EPanRef,
               chdet.IT as IT,
               chdet.SC as SC,
               chdet.CESS as CESS,
               chdet.TOTALTDS as Total,
               chdet.TAXDEPOSITED as TotalDeposited,
               chdet.AMOUNTPAID as AmountPaid,
               chdet.DATEPAYCREDIT as DatePayCredit,
               chdet.DATEDEDUCT as DateDeduct,
               ch.CHALLANDATE as DateDeposit,
               chdet.RATETAXDEDUCTED as RateTaxDeducted,
               chdet.CODEFORLOWERRATE as Remarks1,
               '' as Remarks2,
               '' as Remarks3,
               '' as Section,
               chdet.NONDEDUCTIONCERTIFICATE as CertificateNumber,
                ch.TDSCHALLANID  as    TdsChallanId 
             From 
               TTDSCHALLAN ch,         
               (select tdschallanid,ouid,PeriodId,FORMTYPE,PERIODTYPE,ROW_NUMBER() over (order by CHALLANNUMBER ) as total from TTDSCHALLAN Where TDSCHALLANID <> -1) chcount,
               TTDSCHALLANDETAIL  chdet,MEMPLOYEE emp
               where 1=1
               and ch.TDSCHALLANID = chcount.TDSCHALLANID
               and ch.TDSCHALLANID = chdet.tdschallanid
               and chdet.EMPLOYEEID =emp.EMPLOYEEID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";
                        // The employee query above returns one row per detail row of the selected
                        // challans, joined to its employee. At this level only the number of rows
                        // it returns is used, to size the id block.
                        string[] ParameterNameschallanDetail =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype",
                                            };

                        object[] ParameterValueschallanDetail =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,
                                            };

                        SQL2 = CommonFunction.ChangedByNamedParam(SQL2, ParameterNameschallanDetail, ParameterValueschallanDetail);
                        TDSReturnEmployeeList = GenericDAO.ExceuteSelectQuery<TDSReturnEmployeeDTO>(SQL2, LoginDTO, -1, -1);
                        if (TDSReturnEmployeeList.Count != 0)
                        {
                            TotalEmployees = TDSReturnEmployeeList.Count;
                        }

                        // Returns one row per challan detail row joined to its employee, mostly
                        // with zero or empty columns. ECategory tests SEX first, so any row with
                        // SEX 1 is W. Otherwise the age from DATEDIFF gives S for 60 to 79, O for
                        // 80 and over, and G below 60. DATEDIFF with year counts calendar-year
                        // boundaries, so someone who turns 60 later this year already counts as
                        // 60.
                        SQL3 = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsSalaryDetailId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               chdet.EMPLOYEEID AS TdsReturnEmployeeId,
               chdet.SLNO  as SlNo,
               'A' AS Mode,
               emp.PANNUMBER as EPan,
               '' As EPanRefNumber,
               chdet.EMPLOYEEID as EmployeeId,
               emp.EMPLOYEENAME as EName,
               Case when emp.SEX = 1 then 'W' 
                   when DATEDIFF (year,emp.DATEOFBIRTH,GETDATE())>= 60 and DATEDIFF (year,emp.DATEOFBIRTH,GETDATE())< 80  then 'S' 
                   when DATEDIFF (year,emp.DATEOFBIRTH,GETDATE())>= 80 then 'O' 
                   else 'G' end AS ECategory,
               emp.DATEOFJOINING AS EmploymentFrom,
               GETDATE() AS EmploymentTo,
               0 as TotalSalary,  
               0 as CountOfSalaryDetail, 
               0 as TotalDeduction, 
               0 as SalaryIncome, 
               0 as OtherIncome, 
               0 as GrossTotalIncome,
               0 as CountOf6ADetail,
               0 as GrossTotalDeduction6A,
               0 as TotalTaxableIncome,
               ch.TOTALIT as TotalIT,
               ch.TOTALSC as TotalSC,
               ch.TOTALCESS as TotalCess,
               0 as ITRelief,
               0 as NetItPayable,
               0 as TotalTDS,
               0 as ShortOrExcess,
               0 as TotalDeduction80,
               0 as CurrentTaxable,
               0 as PreviousTaxable,
               0 as CurrentTotalTDS,
               0 as PreviousTotalTDS,

               1 as IsHigerRate,
               1 as IsRentAbove,
               0 as CountOfLandLoardPan,
               '' as LL1Pan,
               '' as LL1Name,
               '' as LL2Pan,
               '' as LL2Name,
               '' as LL3Pan,
               '' as LL3Name,
               '' as LL4Pan,
               '' as LL4Name,
               1 as IsInterestPaid,
               0 as CountOfLenderPan,
               '' as Lender1Pan,
               '' as Lender1Name,
               '' as Lender2Pan,
               '' as Lender2Name,
               '' as Lender3Pan,
               '' as Lender3Name,
               '' as Lender4Pan,
               '' as Lender4Name,
               0 as IsSuperAnnuationByTrustees,
               ''  as FundName,
               GETDATE() as ContributionFromDate,
               GETDATE() as ContributionToDate,
               NULL as ContributionAmountRepaid,
               NULL as AvgRateOfTaxDeduction,
               NULL as SuperAnnuationTDS,
               NULL as GrossTotalOfSuperAnnuationFund,
               0 as GrossSalary,
               0 as Perquisites,
               0 as PrfitInLieu,
               0 as Travel,
               0 as Gratuity,
               0 as CommutedPension,
               0 as LeaveSalary,
               0 as HRA,
               0 as OtherExemption,
               0 as TotalExemption,
               0 as IncomeFromOtherResource,
               0 as Rebate,
               ch.TDSCHALLANID  as    TdsChallanId 
             From 
               TTDSCHALLAN ch,
               TTDSCHALLANDETAIL  chdet,MEMPLOYEE emp
             where 1=1
               and ch.TDSCHALLANID = chdet.tdschallanid
               and chdet.EMPLOYEEID =emp.EMPLOYEEID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

                        string[] ParameterNamesTDSSalaryDetail =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype",
                                            };

                        object[] ParameterValuesTDSSalaryDetail =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,
                                            };

                        SQL3 = CommonFunction.ChangedByNamedParam(SQL3, ParameterNamesTDSSalaryDetail, ParameterValuesTDSSalaryDetail);
                        TDSSalaryDetailList = GenericDAO.ExceuteSelectQuery<TDSSalaryDetailDTO>(SQL3, LoginDTO, -1, -1);
                        if (TDSSalaryDetailList.Count != 0)
                        {
                            TotalSalaryDetails = TDSSalaryDetailList.Count;
                        }


                        // Pairs each challan detail row with the MGCM row of its TDSSECTIONID, so
                        // a detail row contributes at most one row here. SlNo is the count of
                        // TTDSCHALLAN rows that share the challan id, and TotalDeduction is always
                        // 0.
                        SQL4 = @"Select 
                -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TDSSection16Id,
                ch.TDSCHALLANID  as    TDSSalaryDetailId,
                chcount.total  as SlNo,
                chdet.SLNO  as RunningSlNo,
                chdet.EmployeeId as EmployeeId,
                section.gcmcode as SectionId,
                0 as TotalDeduction   
             From
                TTDSCHALLAN ch,(select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
                TTDSCHALLANDETAIL  chdet,MGCM section
             where 1=1
                and ch.TDSCHALLANID = chdet.tdschallanid
                and ch.TDSCHALLANID = chcount.TDSCHALLANID
                and chdet.TDSSECTIONID = section.gcmid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";
                        string[] ParameterNamesSection16A =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype",
                                            };

                        object[] ParameterValuesSection16A =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,
                                            };

                        SQL4 = CommonFunction.ChangedByNamedParam(SQL4, ParameterNamesSection16A, ParameterValuesSection16A);
                        TDSSection16AList = GenericDAO.ExceuteSelectQuery<TDSSection16ADTO>(SQL4, LoginDTO, -1, -1);
                        if (TDSSection16AList.Count != 0)
                        {
                            TotalSection16As = TDSSection16AList.Count;
                        }

                        // Selects the same rows as the section 16 query; only the aliases
                        // Section6AId and TotalAmount differ. The section 6A count therefore
                        // equals the section 16 count, and the same sections are written to both
                        // tables.
                        SQL5 = @"Select 
                -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TDSSection6AId,
                ch.TDSCHALLANID  as    TDSSalaryDetailId,
                chcount.total  as SlNo,
                chdet.SLNO  as RunningSlNo,
                chdet.EmployeeId as EmployeeId,
                section.gcmcode as Section6AId,
                0 as TotalAmount
             From 
                TTDSCHALLAN ch,(select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
                TTDSCHALLANDETAIL  chdet,MGCM section
             where 1=1 
                and ch.TDSCHALLANID = chdet.tdschallanid
                and ch.TDSCHALLANID = chcount.TDSCHALLANID
                and chdet.TDSSECTIONID = section.gcmid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

                        string[] ParameterNamesSection6A =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype",
                                            };

                        object[] ParameterValuesSection6A =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,
                                            };

                        SQL5 = CommonFunction.ChangedByNamedParam(SQL5, ParameterNamesSection6A, ParameterValuesSection6A);
                        TDSSection6AList = GenericDAO.ExceuteSelectQuery<TDSSection6ADTO>(SQL5, LoginDTO, -1, -1);
                        if (TDSSection6AList.Count != 0)
                        {
                            TotalSection6As = TDSSection6AList.Count;
                        }
                        // Sizes the id block reserved for one return: one id for the return row
                        // plus, for each batch, one for the batch and one per row of each child
                        // list, as the challans and their rows are written under every batch. For
                        // example, 1 batch, 3 challans, 5 employees, 5 salary details, 2 section 16
                        // rows and 2 section 6A rows give 1+1*(1+3+5+5+2+2) = 19.
                        TotalRecords = 1 + TotalBatches * (1 + TotalChallans + TotalEmployees + TotalSalaryDetails + TotalSection16As + TotalSection6As);
                        // Always true here, since the return loop runs only while TDSReturnList
                        // has rows. Every insert for the current return happens inside this block.
                        if (TDSReturnList.Count > 0)
                        {

                            // Each return draws its own block from the "TDSRETURN" counter, so the
                            // next return or posting starts after this return's ids.
                            AutoNumberDTO = GenericDAO.GetNumber(TotalRecords, "TDSRETURN", LoginDTO);
                            // Each insert text is rebuilt for every row, starting with its column
                            // list. Its values part must list the same number of items, in the
                            // same order, as those columns.
                            string INSERTSQL = "";
                            string INSERTSQL1 = "";
                            string INSERTSQL2 = "";
                            string INSERTSQL3 = "";
                            string INSERTSQL4 = "";
                            string INSERTSQL5 = "";
                            string INSERTSQL6 = "";
                            // Every id starts at -1, meaning not yet assigned in this return. The
                            // challan, employee and salary-detail rules test tdssection16id and
                            // tdssection6aid against -1 to learn whether any section row has been
                            // written. These variables are declared inside the return loop, so
                            // they start again at -1 for each return.
                            int tdsid = -1;
                            int tdsbatchid = -1;
                            int tdschallanid = -1;
                            int tdsemployeeid = -1;
                            int tdssalarydetaillistid = -1;
                            int tdssection16id = -1;
                            int tdssection6aid = -1;
                            // Serial counters, all starting at 1. intslid is the return's
                            // position, intslid1 the batch's running serial and intslid3 the
                            // challan's serial. They are written to SLNO and RUNSLNO columns,
                            // never used as ids.
                            int intslid = 1;
                            int intslid1 = 1;
                            int intslid2 = 1;
                            int intslid3 = 1;
                            // Each return's id is the start of its own block: with StartNumber
                            // 5000, the return gets 5000.
                            tdsid = AutoNumberDTO.StartNumber;
                            // With i = 0 the first return writes serial 1, the second return 2,
                            // and so on. This serial becomes the SLNO of the batch and challan
                            // rows of that return.
                            intslid = intslid + i;
                            /*
                             Insert TDSReturn  
                             */
                            INSERTSQL = @"INSERT INTO TTDSRETURN ( TDSRETURNID,FILETYPE,FILEDATE,FILESEQUENCE,TOTALBATCHES,TAN,PAN,OUID,PERIODID,VERSION,STATUS,CREATEDBYID,CREATEDON,MODIFIEDBYID,MODIFIEDON)";

                            // The return row takes StartNumber as its id, and its other columns
                            // come from the return query's row. Dates use the invariant
                            // dd-MMM-yyyy form and text goes through SqlText, as in every insert
                            // below.
                            INSERTSQL += " values(" + AutoNumberDTO.StartNumber.ToString() + ",'" + SqlText(TDSReturnList[i].FileType) + "','" + TDSReturnList[i].FileDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "',";
                            INSERTSQL += TDSReturnList[i].FileSequence.ToString() + "," + TDSReturnList[i].TotalBatches.ToString() + ",'" + SqlText(TDSReturnList[i].TAN) + "','" + SqlText(TDSReturnList[i].PAN) + "',";
                            INSERTSQL += TDSReturnList[i].OUId.ToString() + "," + TDSReturnList[i].PeriodId.ToString() + "," + TDSReturnList[i].Version.ToString() + "," + TDSReturnList[i].Status.ToString() + ",";
                            INSERTSQL += TDSReturnList[i].CreatedById.ToString() + ",'" + TDSReturnList[i].CreatedOn.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'," + TDSReturnList[i].ModifiedById.ToString() + ",'" + TDSReturnList[i].ModifiedOn.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "')";
                            // Issued at once through the shared GenericDAO. The Commit after all
                            // the loops is the only commit in the method.
                            GenericDAO.ExceuteQuery(INSERTSQL, LoginDTO);


                            if (TDSReturnBatchList.Count > 0)
                            {

                                for (int j = 0; j < TDSReturnBatchList.Count; j++)
                                {
                                    // Batch j takes the id right after the return. With tdsid
                                    // 5000, the first batch is 5001 and a second would be 5002.
                                    // The challan id rule below starts from this batch id.
                                    tdsbatchid = tdsid + 1 + j;
                                    // Adds j to the running value, so j = 0, 1, 2, 3 give 1, 2, 4,
                                    // 7. That value is what the batch's RUNSLNO column receives.
                                    intslid1 = intslid1 + j;

                                    INSERTSQL1 = @"INSERT INTO TTDSRETURNBATCH ( TDSRETURNBATCHID,TDSRETURNID,SLNO,RUNSLNO,BATCHNUMBER,NUMBEROFCHALLAN,FORMNUMBER,ISPREVIOUSPERIODFILED,PREVIOUSTOKENNUMBER,TAN,PAN,ASSESMENTYEAR,";
                                    INSERTSQL1 += "FINANCIALYEAR,PERIOD,NAME,BRANCH,ADDRESS1,ADDRESS2,ADDRESS3,ADDRESS4,ADDRESS5,STATE,STATENAME,PINCODE,EMAIL,STDCODE,PHONE,ISADDRESSCHANGED,";
                                    INSERTSQL1 += "ALTERNATESTDCODE,ALTERNATEPHONE,ALTERNATEEMAIL,DEDUCTORTYPE,PERSONNAME,DESIGNATION,PADDRESS1,PADDRESS2,PADDRESS3,PADDRESS4,PADDRESS5,";
                                    INSERTSQL1 += "PSTATE,PPINCODE,PEMAIL,PSTDCODE,PPHONE,PMOBILE,PPAN,ISPADDRESSCHANGED,PALTERNATESTDCODE,PALTERNATEPHONE,PALTERNATEEMAIL,TOTALDEPOSITAMOUNT,";
                                    INSERTSQL1 += "COUNTOFRECORDS,TOTALGROSSINCOME,PAOCODE,PAOREGISTRATIONNUMBER,DDOCODE,DDOREGISTRATIONNUMBER,MINISTRYNAME,MINISTRYNAMEOTHER,AIN,GSTIN)";

                                    // The batch row's id repeats the tdsbatchid formula, and its
                                    // parent is the return id. SLNO is the return serial and
                                    // RUNSLNO the running value above. The batch query's own id
                                    // and serial columns are not written.
                                    INSERTSQL1 += " values (" + (tdsid + 1 + j) + "," + tdsid + "," + intslid.ToString() + "," 
                                    + intslid1.ToString() + "," 
                                    + TDSReturnBatchList[j].BatchNumber.ToString() + ",";
                                    // NumberOfChallan and TotalDepositAmount come from the batch
                                    // query's grouping: the number of challans and the sum of
                                    // their TOTALTAXDEPOSITED for that year pair.
                                    INSERTSQL1 +=TDSReturnBatchList[j].NumberOfChallan.ToString()+ ",'"
                                        +SqlText(TDSReturnBatchList[j].FormNumber)+"',"
                                        +TDSReturnBatchList[j].IsPreviousPeriodOfField.ToString()+ ",'";
                                    INSERTSQL1 +=SqlText(TDSReturnBatchList[j].PreviousTokenNumber)+ "','"
                                        +SqlText(TDSReturnBatchList[j].TAN)+"','"
                                        +SqlText(TDSReturnBatchList[j].PAN) + "',";
                                    INSERTSQL1 +=TDSReturnBatchList[j].AssessmentYear.ToString()+ "," 
                                        +TDSReturnBatchList[j].FinancialYear.ToString()+ ",'" 
                                        +SqlText(TDSReturnBatchList[j].Period)+ "','";
                                    INSERTSQL1 +=SqlText(TDSReturnBatchList[j].Name)+ "','"
                                        +SqlText(TDSReturnBatchList[j].Branch)+"','"
                                        +SqlText(TDSReturnBatchList[j].Address1)+ "','"
                                        +SqlText(TDSReturnBatchList[j].Address2) + "','"
                                        +SqlText(TDSReturnBatchList[j].Address3)+ "','"
                                        +SqlText(TDSReturnBatchList[j].Address4)+ "','"
                                        +SqlText(TDSReturnBatchList[j].Address5)+ "','"
                                        +SqlText(TDSReturnBatchList[j].State)+ "','"
                                        +SqlText(TDSReturnBatchList[j].StateName)+ "','";
                                    INSERTSQL1 +=SqlText(TDSReturnBatchList[j].PinCode)+ "','"
                                        +SqlText(TDSReturnBatchList[j].EMail)+ "','"
                                        +SqlText(TDSReturnBatchList[j].StdCode) + "','" 
                                        +SqlText(TDSReturnBatchList[j].Phone)+"',";
                                    INSERTSQL1+=TDSReturnBatchList[j].IsAddressChanged.ToString()+ ",'"
                                        +SqlText(TDSReturnBatchList[j].AlternateStdCode)+ "','"
                                        +SqlText(TDSReturnBatchList[j].AlternatePhone)+ "','";
                                    INSERTSQL1+=SqlText(TDSReturnBatchList[j].AlternateEMail)+ "','"
                                        +SqlText(TDSReturnBatchList[j].DeductorType)+ "','"
                                        +SqlText(TDSReturnBatchList[j].PersonName) + "','";
                                    INSERTSQL1+=SqlText(TDSReturnBatchList[j].Designation) + "','"
                                        +SqlText(TDSReturnBatchList[j].PAddress1) + "','"
                                        +SqlText(TDSReturnBatchList[j].PAddress2) + "','";
                                    INSERTSQL1+=SqlText(TDSReturnBatchList[j].PAddress3)+ "','"
                                        +SqlText(TDSReturnBatchList[j].PAddress4)+ "','"
                                        +SqlText(TDSReturnBatchList[j].PAddress5) + "','";
                                    INSERTSQL1+=SqlText(TDSReturnBatchList[j].PState) + "','"
                                        +SqlText(TDSReturnBatchList[j].PPinCode)+ "','"
                                        +SqlText(TDSReturnBatchList[j].PEMail)+ "','";
                                    INSERTSQL1 +=SqlText(TDSReturnBatchList[j].PStdCode) + "','" 
                                        +SqlText(TDSReturnBatchList[j].PPhone) + "','" 
                                        +SqlText(TDSReturnBatchList[j].PMobile) + "','"
                                        +SqlText(TDSReturnBatchList[j].PPan) + "',";
                                    INSERTSQL1 += TDSReturnBatchList[j].IsPAddressChanged.ToString()+ ",'"
                                        +SqlText(TDSReturnBatchList[j].PAlternateSTDCode)+ "','"
                                        +SqlText(TDSReturnBatchList[j].PAlternatePhone)+ "','" 
                                        +SqlText(TDSReturnBatchList[j].PAlrernateEMail)+ "',";
                                    INSERTSQL1 +=TDSReturnBatchList[j].TotalDepositAmount.ToString()+ ",'"
                                        +SqlText(TDSReturnBatchList[j].CountOfRecords)+ "','"
                                        +SqlText(TDSReturnBatchList[j].TotalGrossInCome)+ "','" 
                                        +SqlText(TDSReturnBatchList[j].PAOCode)+ "','";
                                    INSERTSQL1 += SqlText(TDSReturnBatchList[j].PAORegistrationNumber)+ "','" 
                                        +SqlText(TDSReturnBatchList[j].DDOCode)+ "','" 
                                        +SqlText(TDSReturnBatchList[j].DDORegistrationNumber)+ "','";
                                    INSERTSQL1 += SqlText(TDSReturnBatchList[j].Ministry)+ "','" 
                                        +SqlText(TDSReturnBatchList[j].MinistryNameOther)+ "','" 
                                        +SqlText(TDSReturnBatchList[j].AIN) + "','" 
                                        +SqlText(TDSReturnBatchList[j].GSTIN)+  "')";
                                    
                                    // The batch row is written before its challans, so each
                                    // challan row can name the batch id that was just inserted.
                                    GenericDAO.ExceuteQuery(INSERTSQL1, LoginDTO);
                                    if (TDSReturnChallanList.Count > 0)
                                    {
                                        // Walks the challans in the order of the challan query,
                                        // which sorts by CHALLANNUMBER. The id each challan gets
                                        // depends on how many employee, salary and section rows
                                        // the challans before it wrote.
                                        for (int k = 0; k < TDSReturnChallanList.Count; k++)
                                        {
                                            // Once section 16 or 6A rows have been written, the
                                            // next challan id continues after the last of those
                                            // ids or the last salary detail id, whichever is
                                            // later (a detail without sections writes none). That
                                            // keeps ids increasing in the order the rows are
                                            // inserted. Until then, challan ids follow the batch
                                            // id offset by k, or the last salary detail id.
                                            if (tdssection16id != -1)
                                            {
                                                if (tdssection6aid != -1)
                                                {
                                                    tdschallanid = Math.Max(tdssection6aid, tdssalarydetaillistid) + 1;
                                                }
                                                else 
                                                    tdschallanid = Math.Max(tdssection16id, tdssalarydetaillistid) + 1;
                                            }
                                            else
                                                tdschallanid = Math.Max(tdsbatchid + k, tdssalarydetaillistid) + 1;
                                            // The challan's serial in the posting: 1, 2, 3 for k = 0, 1, 2.
                                            intslid3 = 1 + k;
                                            // A worked example with tdsid 5000 and one batch at
                                            // 5001. The first challan gets 5002. Its single detail
                                            // row writes an employee at 5003, a salary detail at
                                            // 5004, a section 16 row at 5005 and a section 6A row
                                            // at 5006. The next challan then gets Math.Max(5006,
                                            // 5004) + 1 = 5007.
                                            INSERTSQL2 = @"INSERT INTO TTDSRETURNCHALLAN ( TDSRETURNCHALLANID,TDSRETURNID,TDSRETURNBATCHID,SLNO,RUNSLNO,";
                                            INSERTSQL2 += "COUNTOFDEDUCTEE,ISNILLCHALLAN,CHALLANSERIALNUMBER,LASTCHALLANNUMBER,DDOSERIALNUMBER,";
                                            INSERTSQL2 += "BANKBRANCHCODE,DATEOFBANKCHALLAN,ITAMOUNT,SCAMOUNT,CESSAMOUNT,";
                                            INSERTSQL2 += "INTERESTAMOUNT,OTHERAMOUNT,TOTALAMOUNT,ANNEXUREDEPOSIT,ANNEXUREIT,";
                                            INSERTSQL2 += "ANNEXURESC,ANNEXURECESS,ANNEXURETOTAL,ANNEXUREINTEREST,ANNEXUREOTHERS,";
                                            INSERTSQL2 += "ISBOOKORCASH,FEEAMOUNT,MINORCHALLANHEAD)";

                                            // The challan row names its return and its batch, and
                                            // takes the return serial intslid as its SLNO.
                                            INSERTSQL2 +=" values (" + tdschallanid + ","+ tdsid + "," + tdsbatchid + "," 
                                            + intslid.ToString() + "," + intslid3.ToString() + ",";
                                            INSERTSQL2 +=TDSReturnChallanList[k].CountOfDeductee.ToString() 
                                                +","+ TDSReturnChallanList[k].IsNillChallan.ToString() + ",'"
                                                + SqlText(TDSReturnChallanList[k].ChallanSerialNumber) + "',";
                                            // BankBranchCode holds the bank branch's IFSC.
                                            // Substring(7) keeps the characters from index 7 on,
                                            // so an 11-character code leaves its last four. A code
                                            // shorter than seven characters, or a null one,
                                            // throws, and the catch then rolls back the whole
                                            // posting.
                                            INSERTSQL2 +=TDSReturnChallanList[k].LastChallanNumber.ToString() + "," 
                                                + TDSReturnChallanList[k].DDOSerialNumber.ToString() + ",'"
                                                + SqlText(TDSReturnChallanList[k].BankBranchCode.Substring(7))+"','";
                                            // Written as "dd-MMM-yyyy" in the invariant culture,
                                            // like the other dates here, which drops the time of
                                            // day and reads the same whatever the culture.
                                            INSERTSQL2 += TDSReturnChallanList[k].DateOfBankChallan.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "'," 
                                                +TDSReturnChallanList[k].ITAmount.ToString()+","
                                                +TDSReturnChallanList[k].SCAmount.ToString()+",";
                                            INSERTSQL2 +=TDSReturnChallanList[k].CessAmount.ToString() + "," 
                                                +TDSReturnChallanList[k].InterestAmount.ToString()+ "," 
                                                +TDSReturnChallanList[k].OtherAmount.ToString() + ",";
                                            INSERTSQL2 +=TDSReturnChallanList[k].TotalAmount.ToString() + ","
                                                +TDSReturnChallanList[k].AnnexureDeposit.ToString() + "," 
                                                +TDSReturnChallanList[k].AnnexureIt.ToString() + ",";
                                            INSERTSQL2 +=TDSReturnChallanList[k].AnnexureSc.ToString()+ "," 
                                                +TDSReturnChallanList[k].AnnexureCess.ToString()+ "," 
                                                +TDSReturnChallanList[k].AnnexureTotal.ToString() + ",";
                                            INSERTSQL2 +=TDSReturnChallanList[k].AnnexureInterest.ToString()+ "," 
                                                +TDSReturnChallanList[k].AnnexureOthers.ToString()+ "," 
                                                +TDSReturnChallanList[k].IsBookOrCash.ToString()+ ",";
                                            INSERTSQL2 +=TDSReturnChallanList[k].FeeAmount.ToString() + "," 
                                                +TDSReturnChallanList[k].MinorChallanHead.ToString()+  ")";

                                            GenericDAO.ExceuteQuery(INSERTSQL2, LoginDTO);
                                            /*
                                             Insert TDSReturnEmployee
                                             */

                                            IList<TDSReturnEmployeeDTO> TDSReturnEmployeeDetailsList = new List<TDSReturnEmployeeDTO>();

                                            // Unlike the count query, chcount here numbers
                                            // challans within each unit, period, form type and
                                            // period type by CHALLANNUMBER. SlNo is therefore the
                                            // challan's position within this posting. The
                                            // condition added next limits the rows to the current
                                            // challan.
                                            SQL2 = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnEmployeeId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               chcount.total SlNo,
               chdet.SLNO  as RunSlNo,
               null as DeducteeCode, 
               emp.EMPLOYEEID as EmployeeId,
               emp.EMPLOYEECODE as ECode,
               emp.EMPLOYEENAME as EName,
               emp.PANNUMBER as EPan,
               '' as EPanRef,
               chdet.IT as IT,
               chdet.SC as SC,
               chdet.CESS as CESS,
               chdet.TOTALTDS as Total,
               chdet.TAXDEPOSITED as TotalDeposited,
               chdet.AMOUNTPAID as AmountPaid,
               chdet.DATEPAYCREDIT as DatePayCredit,
               chdet.DATEDEDUCT as DateDeduct,
               ch.CHALLANDATE as DateDeposit,
               chdet.RATETAXDEDUCTED as RateTaxDeducted,
               chdet.CODEFORLOWERRATE as Remarks1,
               '' as Remarks2,
               '' as Remarks3,
               '' as Section,
               chdet.NONDEDUCTIONCERTIFICATE as CertificateNumber,
                ch.TDSCHALLANID  as    TdsChallanId 
             From 
               TTDSCHALLAN ch,         
               (select tdschallanid,ouid,PeriodId,FORMTYPE,PERIODTYPE,ROW_NUMBER() over (partition by ouid,PeriodId,FORMTYPE,PERIODTYPE order by CHALLANNUMBER ) as total from TTDSCHALLAN Where TDSCHALLANID <> -1) chcount,
               TTDSCHALLANDETAIL  chdet,MEMPLOYEE emp
               where 1=1
               and ch.TDSCHALLANID = chcount.TDSCHALLANID
               and ch.TDSCHALLANID = chdet.tdschallanid
               and chdet.EMPLOYEEID =emp.EMPLOYEEID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype 
";
                                            // Appended after the literal text, so the challan id
                                            // goes through ChangedByNamedParam like the other
                                            // markers. Its value is TdsChallanId from the challan
                                            // row, the TTDSCHALLAN key, not the new posting id.
                                            SQL2 += " and ch.TDSCHALLANID =:tdschallanid\r\n";
                                            string[] ParameterNameschallanDetails =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype","tdschallanid",
                                            };

                                            object[] ParameterValueschallanDetails =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,TDSReturnChallanList[k].TdsChallanId,
                                            };

                                            SQL2 = CommonFunction.ChangedByNamedParam(SQL2, ParameterNameschallanDetails, ParameterValueschallanDetails);
                                            TDSReturnEmployeeDetailsList = GenericDAO.ExceuteSelectQuery<TDSReturnEmployeeDTO>(SQL2, LoginDTO, -1, -1);

                                            if (TDSReturnEmployeeDetailsList.Count > 0)
                                            {
                                                // Each row is one detail row of this challan joined
                                                // to its employee. An employee with several detail
                                                // rows appears several times, and each appearance
                                                // gets its own employee id and its own salary
                                                // details.
                                                for (int a = 0; a < TDSReturnEmployeeDetailsList.Count; a++)
                                                {
                                                    // The first employee under a challan takes the id
                                                    // right after the challan. Later employees follow
                                                    // the last section 6A id, or failing that the last
                                                    // section 16 id, or the last salary detail id when
                                                    // that is later.
                                                    if (a == 0)
                                                    {
                                                        tdsemployeeid = tdschallanid + 1 + a;
                                                    }
                                                    else
                                                    {
                                                        if (tdssection16id != -1)
                                                        {
                                                            if (tdssection6aid != -1)
                                                            {
                                                                tdsemployeeid = Math.Max(tdssection6aid, tdssalarydetaillistid) + 1;
                                                            }
                                                            else
                                                                tdsemployeeid = Math.Max(tdssection16id, tdssalarydetaillistid) + 1;
                                                        }
                                                        else
                                                            tdsemployeeid = tdschallanid + 1 + a;
                                                    }

                                                    // The employee row is written only when the
                                                    // challan's serial in this posting matches the row's
                                                    // SlNo. The salary detail and section rows below are
                                                    // processed for the row either way.
                                                    if (intslid3 == TDSReturnEmployeeDetailsList[a].SlNo)
                                                    {
                                                        intslid2 = intslid2 + a;
                                                        INSERTSQL3 = @"INSERT INTO TTDSRETURNEMPLOYEE ( TDSRETURNEMPLOYEEID,TDSRETURNID,TDSRETURNCHALLANID,SLNO,RUNSLNO,";
                                                        INSERTSQL3 += "DEDUCTEECODE,ECODE,ENAME,EPAN,EPANREF,";
                                                        INSERTSQL3 += "IT,SC,CESS,TOTAL,TOTALDEPOSITED,";
                                                        INSERTSQL3 += "AMOUNTPAID,DATEPAYCREDIT,DATEDEDUCT,DATEDEPOSIT,RATETAXDEDUCTED,";
                                                        INSERTSQL3 += "REMARKS1,REMARKS2,REMARKS3,SECTION,CERTIFICATENUMBER)";

                                                        // Links the employee to the return and to the
                                                        // challan id just assigned. SLNO is the challan's
                                                        // position and RUNSLNO is the detail row's SLNO from
                                                        // TTDSCHALLANDETAIL. DeducteeCode comes back null
                                                        // from the query, and SqlText turns it into an empty
                                                        // string.
                                                        INSERTSQL3 += " values (" + tdsemployeeid + "," + tdsid + "," + tdschallanid + ",";
                                                        INSERTSQL3 += TDSReturnEmployeeDetailsList[a].SlNo.ToString() + "," 
                                                            + TDSReturnEmployeeDetailsList[a].RunSlNo.ToString() + ",'";
                                                        INSERTSQL3 += SqlText(TDSReturnEmployeeDetailsList[a].DeducteeCode) + "','" 
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].ECode) + "','"
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].EName) + "','" 
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].EPan) + "','";
                                                        INSERTSQL3 += SqlText(TDSReturnEmployeeDetailsList[a].EPanRef) + "'," 
                                                            + TDSReturnEmployeeDetailsList[a].IT.ToString() + ","
                                                            + TDSReturnEmployeeDetailsList[a].SC.ToString()
                                                            + "," + TDSReturnEmployeeDetailsList[a].CESS.ToString()+",";
                                                        INSERTSQL3 +=TDSReturnEmployeeDetailsList[a].Total.ToString() 
                                                            + "," + TDSReturnEmployeeDetailsList[a].TotalDeposited.ToString() 
                                                            + "," + TDSReturnEmployeeDetailsList[a].AmountPaid.ToString() + ",'";
                                                        INSERTSQL3 +=TDSReturnEmployeeDetailsList[a].DatePayCredit.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) 
                                                            + "','" 
                                                            +TDSReturnEmployeeDetailsList[a].DateDeduct.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) 
                                                            + "','";
                                                        INSERTSQL3 += TDSReturnEmployeeDetailsList[a].DateDeposit.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) 
                                                            + "'," 
                                                            +TDSReturnEmployeeDetailsList[a].RateTaxDeducted.ToString() 
                                                            + ",'";
                                                        INSERTSQL3 +=SqlText(TDSReturnEmployeeDetailsList[a].Remarks1) + "','" 
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].Remarks2) + "','" 
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].Remarks3) + "','" 
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].Section) + "','" 
                                                            + SqlText(TDSReturnEmployeeDetailsList[a].CertificateNumber) + "')";
                                                        GenericDAO.ExceuteQuery(INSERTSQL3, LoginDTO);
                                                    }

                                                    IList<TDSSalaryDetailDTO> TDSSalaryDetailDetailsList = new List<TDSSalaryDetailDTO>();

                                                    // Same column list as the salary-detail count query.
                                                    // The conditions appended below narrow it to one
                                                    // employee, one challan and one detail row.
                                                    SQL3 = @"Select 
               -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsSalaryDetailId,
               ch.TDSCHALLANID  as    TdsReturnId,
               -1500000001 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TdsReturnChallanId,
               chdet.EMPLOYEEID AS TdsReturnEmployeeId,
               chdet.SLNO  as SlNo,
               'A' AS Mode,
               emp.PANNUMBER as EPan,
               '' As EPanRefNumber,
               chdet.EMPLOYEEID as EmployeeId,
               emp.EMPLOYEENAME as EName,
               Case when emp.SEX = 1 then 'W' 
                   when DATEDIFF (year,emp.DATEOFBIRTH,GETDATE())>= 60 and DATEDIFF (year,emp.DATEOFBIRTH,GETDATE())< 80  then 'S' 
                   when DATEDIFF (year,emp.DATEOFBIRTH,GETDATE())>= 80 then 'O' 
                   else 'G' end AS ECategory,
               emp.DATEOFJOINING AS EmploymentFrom,
               GETDATE() AS EmploymentTo,
               0 as TotalSalary,  
               0 as CountOfSalaryDetail, 
               0 as TotalDeduction, 
               0 as SalaryIncome, 
               0 as OtherIncome, 
               0 as GrossTotalIncome,
               0 as CountOf6ADetail,
               0 as GrossTotalDeduction6A,
               0 as TotalTaxableIncome,
               ch.TOTALIT as TotalIT,
               ch.TOTALSC as TotalSC,
               ch.TOTALCESS as TotalCess,
               0 as ITRelief,
               0 as NetItPayable,
               0 as TotalTDS,
               0 as ShortOrExcess,
               0 as TotalDeduction80,
               0 as CurrentTaxable,
               0 as PreviousTaxable,
               0 as CurrentTotalTDS,
               0 as PreviousTotalTDS,

               1 as IsHigerRate,
               1 as IsRentAbove,
               0 as CountOfLandLoardPan,
               '' as LL1Pan,
               '' as LL1Name,
               '' as LL2Pan,
               '' as LL2Name,
               '' as LL3Pan,
               '' as LL3Name,
               '' as LL4Pan,
               '' as LL4Name,
               1 as IsInterestPaid,
               0 as CountOfLenderPan,
               '' as Lender1Pan,
               '' as Lender1Name,
               '' as Lender2Pan,
               '' as Lender2Name,
               '' as Lender3Pan,
               '' as Lender3Name,
               '' as Lender4Pan,
               '' as Lender4Name,
               0 as IsSuperAnnuationByTrustees,
               ''  as FundName,
               GETDATE() as ContributionFromDate,
               GETDATE() as ContributionToDate,
               NULL as ContributionAmountRepaid,
               NULL as AvgRateOfTaxDeduction,
               NULL as SuperAnnuationTDS,
               NULL as GrossTotalOfSuperAnnuationFund,
               0 as GrossSalary,
               0 as Perquisites,
               0 as PrfitInLieu,
               0 as Travel,
               0 as Gratuity,
               0 as CommutedPension,
               0 as LeaveSalary,
               0 as HRA,
               0 as OtherExemption,
               0 as TotalExemption,
               0 as IncomeFromOtherResource,
               0 as Rebate,
               ch.TDSCHALLANID  as    TdsChallanId 
             From 
               TTDSCHALLAN ch,
               TTDSCHALLANDETAIL  chdet,MEMPLOYEE emp
             where 1=1
               and ch.TDSCHALLANID = chdet.tdschallanid
               and chdet.EMPLOYEEID =emp.EMPLOYEEID
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";
                                                    // Unlike the other conditions, the employee id is
                                                    // written straight into the text with ToString
                                                    // rather than passed as a named marker.
                                                    SQL3 += " and  chdet.EMPLOYEEID =" 
                                                            + TDSReturnEmployeeDetailsList[a].EmployeeId.ToString() + "\r\n";
                                                    SQL3 += " and ch.TDSCHALLANID =:tdschallanid\r\n";
                                                    // Only the detail row of this employee row, so an
                                                    // employee with several rows under the challan gets
                                                    // one salary detail per row.
                                                    SQL3 += " and chdet.SLNO =:slno\r\n";
                                                    string[] ParameterNamesTDSSalaryDetailDetail =
                                                     {                                            
                                                     "ouid","periodid","formtype","periodtype","tdschallanid","slno",
                                                     };

                                                    // In the employee query RunSlNo holds chdet.SLNO.
                                                    // Passing it as slno selects the same detail row the
                                                    // employee row came from.
                                                    object[] ParameterValuesTDSSalaryDetailDetail =
                                                    {                                           
                                                     OUId,PeriodId,FormType,PeriodType,TDSReturnEmployeeDetailsList[a].TdsChallanId,TDSReturnEmployeeDetailsList[a].RunSlNo,
                                                    };

                                                    SQL3 = CommonFunction.ChangedByNamedParam(SQL3, ParameterNamesTDSSalaryDetailDetail, ParameterValuesTDSSalaryDetailDetail);
                                                    TDSSalaryDetailDetailsList = GenericDAO.ExceuteSelectQuery<TDSSalaryDetailDTO>(SQL3, LoginDTO, -1, -1);

                                                    if (TDSSalaryDetailDetailsList.Count > 0)
                                                    {
                                                        // Employee, challan and detail serial together
                                                        // usually pin a single detail row. Every row the
                                                        // query returns is still written, each under its own
                                                        // id.
                                                        for (int b = 0; b < TDSSalaryDetailDetailsList.Count; b++)
                                                        {
                                                            INSERTSQL4 = "INSERT INTO TTDSSALARYDETAIL  ( TDSSALARYDETAILID,TDSRETURNID,TDSRETURNCHALLANID,TDSRETURNEMPLOYEEID,SLNO,";
                                                            INSERTSQL4 += "MODE,EPAN,EPANREFNUMBER,ENAME,ECategory,";
                                                            INSERTSQL4 += "EMPLOYMENTFROM,EMPLOYMENTTO,TOTALSALARY,COUNTOFSALARYDETAIL,TOTALDEDUCTION,";
                                                            INSERTSQL4 += "SALARYINCOME,OTHERINCOME,GROSSTOTALINCOME,COUNTOF6ADETAIL,GROSSTOTALDEDUCTION6A,";
                                                            INSERTSQL4 += "TOTALTAXABLEINCOME,TOTALIT,TOTALSC,TOTALCESS,ITRELIEF,";
                                                            INSERTSQL4 += "NETITPAYABLE,TOTALTDS,SHORTOREXCESS,";
                                                            INSERTSQL4 += "TOTALDEDUCTION80,CURRENTTAXABLE,PREVIOUSTAXABLE,CURRENTTOTALTDS,PREVIOUSTOTALTDS,";
                                                            INSERTSQL4 += "ISHIGHERRATE,ISRENTABOVE,COUNTOFLANDLOARDPAN,LL1PAN,LL1NAME,";
                                                            INSERTSQL4 += "LL2PAN,LL2NAME,LL3PAN,LL3NAME,LL4PAN,";
                                                            INSERTSQL4 += "LL4NAME,ISINTERESTPAID,COUNTOFLENDERPAN,LENDER1PAN,LENDER1NAME,";
                                                            INSERTSQL4 += "LENDER2PAN,LENDER2NAME,LENDER3PAN,LENDER3NAME,LENDER4PAN,";
                                                            INSERTSQL4 += "LENDER4NAME,ISSUPERANNUATIONBYTRUSTEES,FUNDNAME,CONTRIBUTIONFROMDATE,CONTRIBUTIONTODATE,";
                                                            INSERTSQL4 += "CONTRIBUTIONAMOUNTREPAID,AVGRATEOFTAXDEDUCTION,SUPERANNUATIONTDS,GROSSTOTALOFSUPERANNUATIONFUND,GROSSSALARY,";
                                                            INSERTSQL4 += "PERQUISITES,PROFITINLIEU,TRAVEL,GRATUITY,COMMUTEDPENSION,";
                                                            INSERTSQL4 += "LEAVESALARY,HRA,OTHEREXEMPTION,TOTALEXCEMPTION,INCOMEFROMOTHERSOURCE,";
                                                            INSERTSQL4 += "REBATE )";
                                                            INSERTSQL4 += "values (";
                                                            // The first salary detail takes employee id + 1.
                                                            // Later rows in the same loop take the id after the
                                                            // last one written: the previous salary detail or
                                                            // its section 16 or 6A rows.
                                                            if (b == 0)
                                                            {
                                                                tdssalarydetaillistid = tdsemployeeid + 1 + b;
                                                            }
                                                            else
                                                            {
                                                                tdssalarydetaillistid = Math.Max(tdssalarydetaillistid, Math.Max(tdssection16id, tdssection6aid)) + 1;
                                                            }
                                                            INSERTSQL4 += tdssalarydetaillistid.ToString() + ",";
                                                            // Links the salary detail to the return, the challan
                                                            // and the employee id assigned above, even when the
                                                            // serial test skipped the employee row itself.
                                                            INSERTSQL4 += tdsid.ToString() + "," + tdschallanid.ToString() + ","
                                                                + tdsemployeeid.ToString() + "," 
                                                                + TDSSalaryDetailDetailsList[b].SlNo.ToString()+ ",'"+SqlText(TDSSalaryDetailDetailsList[b].Mode)+ "','" 
                                                                + SqlText(TDSSalaryDetailDetailsList[b].EPan)+ "','";
                                                            INSERTSQL4 += SqlText(TDSSalaryDetailDetailsList[b].EPanRefNumber) + "','" 
                                                                + SqlText(TDSSalaryDetailDetailsList[b].EName) + "','"
                                                                + SqlText(TDSSalaryDetailDetailsList[b].ECategory) + "','" 
                                                                + TDSSalaryDetailDetailsList[b].EmploymentFrom.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) 
                                                                + "','" 
                                                                + TDSSalaryDetailDetailsList[b].EmploymentTo.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) 
                                                                + "',";
                                                            INSERTSQL4 +=TDSSalaryDetailDetailsList[b].TotalSalary.ToString() + "," 
                                                                +TDSSalaryDetailDetailsList[b].CountOfSalaryDetail.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].TotalDeduction.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].SalaryIncome.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].OtherIncome.ToString()+ ",";
                                                            INSERTSQL4 += TDSSalaryDetailDetailsList[b].GrossTotalIncome.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].CountOf6ADetail.ToString()+ ","
                                                                +TDSSalaryDetailDetailsList[b].GrossTotalDeduction6A.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].TotalTaxableIncome.ToString()+ ",";
                                                            INSERTSQL4 +=TDSSalaryDetailDetailsList[b].TotalIT.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].TotalSC.ToString() + "," 
                                                                +TDSSalaryDetailDetailsList[b].TotalCess.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].ITRelief.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].NetItPayable.ToString()+ ",";
                                                            INSERTSQL4 +=TDSSalaryDetailDetailsList[b].TotalTDS.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].ShortOrExcess.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].TotalDeduction80.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].CurrentTaxable.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].PreviousTaxable.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].CurrentTotalTDS.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].PreviousTotalTDS.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].IsHigerRate.ToString()+ ",";
                                                            INSERTSQL4 += TDSSalaryDetailDetailsList[b].IsRentAbove.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].CountOfLandLoardPan.ToString()+ ",'"
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL1Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL1Name)+ "','";
                                                            INSERTSQL4 +=SqlText(TDSSalaryDetailDetailsList[b].LL2Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL2Name)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL3Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL3Name)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL4Pan)+ "',";
                                                            INSERTSQL4 += "'" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].LL4Name)+ "'," 
                                                                +TDSSalaryDetailDetailsList[b].IsInterestPaid.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].CountOfLenderPan.ToString()+ ",'" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].Lender1Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].Lender1Name)+ "','";
                                                            INSERTSQL4 +=SqlText(TDSSalaryDetailDetailsList[b].Lender2Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].Lender2Name)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].Lender3Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].Lender3Name)+ "','";
                                                            INSERTSQL4 +=SqlText(TDSSalaryDetailDetailsList[b].Lender4Pan)+ "','" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].Lender4Name)+ "'," 
                                                                +TDSSalaryDetailDetailsList[b].IsSuperAnnuationByTrustees.ToString()+ ",'" 
                                                                +SqlText(TDSSalaryDetailDetailsList[b].FundName)+ "','";
                                                            INSERTSQL4 += TDSSalaryDetailDetailsList[b].ContributionFromDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + "','" 
                                                                +TDSSalaryDetailDetailsList[b].ContributionToDate.ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.InvariantCulture)+ "'," 
                                                                +TDSSalaryDetailDetailsList[b].ContributionAmountRepaid.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].AvgRateOfTaxDeduction.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].SuperAnnuationTDS.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].GrossTotalOfSuperAnnuationFund.ToString()+ ",";
                                                            INSERTSQL4 += TDSSalaryDetailDetailsList[b].GrossSalary.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].Perquisites.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].PrfitInLieu.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].Travel.ToString()+ ",";
                                                            INSERTSQL4 +=TDSSalaryDetailDetailsList[b].Gratuity.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].CommutedPension.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].LeaveSalary.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].HRA.ToString()+ ",";
                                                            INSERTSQL4 +=TDSSalaryDetailDetailsList[b].OtherExemption.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].TotalExemption.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].IncomeFromOtherResource.ToString()+ "," 
                                                                +TDSSalaryDetailDetailsList[b].Rebate.ToString()+ ")";
                                                            GenericDAO.ExceuteQuery(INSERTSQL4, LoginDTO);

                                                            IList<TDSSection16ADTO> TDSSection16ADetailsList = new List<TDSSection16ADTO>();

                                                            // Same text as the section 16 count query. It is
                                                            // narrowed below to the current salary detail's
                                                            // employee, challan and detail serial.
                                                            SQL4 = @"Select 
                -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TDSSection16Id,
                ch.TDSCHALLANID  as    TDSSalaryDetailId,
                chcount.total  as SlNo,
                chdet.SLNO  as RunningSlNo,
                chdet.EmployeeId as EmployeeId,
                section.gcmcode as SectionId,
                0 as TotalDeduction   
             From
                TTDSCHALLAN ch,(select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
                TTDSCHALLANDETAIL  chdet,MGCM section
             where 1=1
                and ch.TDSCHALLANID = chdet.tdschallanid
                and ch.TDSCHALLANID = chcount.TDSCHALLANID
                and chdet.TDSSECTIONID = section.gcmid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";
                                                            // Restricts the section rows to the current employee,
                                                            // challan and detail row, so each salary detail gets
                                                            // only its own sections.
                                                            SQL4 += " and  chdet.EMPLOYEEID =" + TDSSalaryDetailDetailsList[b].EmployeeId.ToString() + "\r\n";
                                                            SQL4 += " and ch.TDSCHALLANID =:tdschallanid\r\n";
                                                            SQL4 += " and chdet.SLNO =:slno\r\n";
                                                            string[] ParameterNamesTDSSection16ADetail =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype","tdschallanid","slno",
                                            };

                                                            // Here the challan id and serial come from the
                                                            // salary detail row, whose SlNo is chdet.SLNO. The
                                                            // section rows therefore belong to the detail row
                                                            // that produced this salary detail.
                                                            object[] ParameterValuesTDSSection16ADetail =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,TDSSalaryDetailDetailsList[b].TdsChallanId,TDSSalaryDetailDetailsList[b].SlNo,
                                            };

                                                            SQL4 = CommonFunction.ChangedByNamedParam(SQL4, ParameterNamesTDSSection16ADetail, ParameterValuesTDSSection16ADetail);
                                                            TDSSection16ADetailsList = GenericDAO.ExceuteSelectQuery<TDSSection16ADTO>(SQL4, LoginDTO, -1, -1);

                                                            if (tdssalarydetaillistid != -1)
                                                            {
                                                                if (TDSSection16ADetailsList.Count > 0)
                                                                {
                                                                    for (int d = 0; d < TDSSection16ADetailsList.Count; d++)
                                                                    {
                                                                        // Each section 16 row stores the salary detail's
                                                                        // posting id as its parent, the SlNo and RunningSlNo
                                                                        // from the query, and the section's GCMCODE as
                                                                        // SectionId.
                                                                        INSERTSQL5 = @"INSERT INTO TTDSSECTION16 ( TDSSECTION16ID,TDSSALARYDETAILID,SLNO,RUNNINGSLNO,SECTIONID,TOTALDEDUCTION )";
                                                                        INSERTSQL5 += " values (";
                                                                        // Section rows follow their salary detail. With the
                                                                        // detail at 5004, the first section 16 row is 5005
                                                                        // and a second would be 5006. tdssection16id keeps
                                                                        // its last value after the loop, and the 6A,
                                                                        // challan, employee and salary-detail id rules read
                                                                        // it.
                                                                        tdssection16id = tdssalarydetaillistid + 1 + d;

                                                                        INSERTSQL5 += tdssection16id.ToString()+",";
                                                                        INSERTSQL5 += tdssalarydetaillistid.ToString()+ "," 
                                                                            +TDSSection16ADetailsList[d].SlNo.ToString()+ "," 
                                                                            +TDSSection16ADetailsList[d].RunningSlNo.ToString()+ ",'";
                                                                        INSERTSQL5 +=SqlText(TDSSection16ADetailsList[d].SectionId)+ "'," 
                                                                            +TDSSection16ADetailsList[d].TotalDeduction.ToString()+ ")";
                                                                        GenericDAO.ExceuteQuery(INSERTSQL5, LoginDTO);
                                                                    }
                                                                }

                                                                IList<TDSSection6ADTO> TDSSection6ADetailsList = new List<TDSSection6ADTO>();

                                                                // Queried even when no section 16 rows were found.
                                                                // Its text selects the same rows as the section 16
                                                                // query, so a detail row gets matching rows in both
                                                                // tables.
                                                                SQL5 = @"Select 
                -1500000000 + ROW_NUMBER() over (order by ch.TDSCHALLANID ) as    TDSSection6AId,
                ch.TDSCHALLANID  as    TDSSalaryDetailId,
                chcount.total  as SlNo,
                chdet.SLNO  as RunningSlNo,
                chdet.EmployeeId as EmployeeId,
                section.gcmcode as Section6AId,
                0 as TotalAmount
             From 
                TTDSCHALLAN ch,(select TDSCHALLANID,count(*) total from TTDSCHALLAN  GROup by TDSCHALLANID) chcount,
                TTDSCHALLANDETAIL  chdet,MGCM section
             where 1=1 
                and ch.TDSCHALLANID = chdet.tdschallanid
                and ch.TDSCHALLANID = chcount.TDSCHALLANID
                and chdet.TDSSECTIONID = section.gcmid
               and ch.OUID =:ouid
               and ch.PeriodId =:periodid
               and ch.FORMTYPE =:formtype
               and ch.PERIODTYPE =:periodtype
";

                                                                // Narrowed the same way as the section 16 query, by
                                                                // the employee, challan and detail serial of this
                                                                // salary detail.
                                                                SQL5 += " and  chdet.EMPLOYEEID =" + TDSSalaryDetailDetailsList[b].EmployeeId.ToString() + "\r\n";
                                                                SQL5 += " and ch.TDSCHALLANID =:tdschallanid\r\n";
                                                                SQL5 += " and chdet.SLNO =:slno\r\n";
                                                                string[] ParameterNamesTDSSection6ADetail =
                                            {                                            
                                             "ouid","periodid","formtype","periodtype","tdschallanid","slno",
                                            };

                                                                object[] ParameterValuesTDSSection6ADetail =
                                            {                                           
                                             OUId,PeriodId,FormType,PeriodType,TDSSalaryDetailDetailsList[b].TdsChallanId,TDSSalaryDetailDetailsList[b].SlNo,
                                            };

                                                                SQL5 = CommonFunction.ChangedByNamedParam(SQL5, ParameterNamesTDSSection6ADetail, ParameterValuesTDSSection6ADetail);
                                                                TDSSection6ADetailsList = GenericDAO.ExceuteSelectQuery<TDSSection6ADTO>(SQL5, LoginDTO, -1, -1);
                                                                if (TDSSection6ADetailsList.Count > 0)
                                                                {
                                                                    for(int e=0;e<TDSSection6ADetailsList.Count; e++)
                                                                    {
                                                                        INSERTSQL6 = @"INSERT INTO TTDSSECTION6A ( TDSSection6AId,TDSSalaryDetailId,SlNo,RunningSlNo,Section6AId,TotalAmount )";
                                                                        INSERTSQL6 += " values (";
                                                                        // The 6A rows continue after the last section 16 id
                                                                        // once any has been written in this return, and
                                                                        // otherwise after the salary detail. With a section
                                                                        // 16 row at 5005, the first 6A row is 5006.
                                                                        // tdssection16id is not reset per salary detail, so
                                                                        // the value used can belong to an earlier detail.
                                                                        if (tdssection16id == -1)
                                                                        {
                                                                            tdssection6aid = tdssalarydetaillistid + 1 + e;
                                                                        }
                                                                        else
                                                                        {
                                                                            tdssection6aid = tdssection16id + 1 + e;
                                                                        }

                                                                        INSERTSQL6 += tdssection6aid.ToString() + ",";
                                                                        // Both section tables link to the salary detail
                                                                        // through its posting id. The TTDSCHALLAN key that
                                                                        // the query returns under the alias
                                                                        // TDSSalaryDetailId is not written.
                                                                        INSERTSQL6 += tdssalarydetaillistid.ToString() +"," 
                                                                            +TDSSection6ADetailsList[e].SlNo.ToString()+ "," 
                                                                            +TDSSection6ADetailsList[e].RunningSlNo.ToString()+ ",'";
                                                                        INSERTSQL6 +=SqlText(TDSSection6ADetailsList[e].Section6AId)+ "'," 
                                                                            +TDSSection6ADetailsList[e].TotalAmount.ToString()+ ")";
                                                                        GenericDAO.ExceuteQuery(INSERTSQL6, LoginDTO);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }                                    
                                }                                           
                            }                        
                        }
                    }
                }
                // The single commit covers every insert of every return. It is reached only when
                // all the loops finish without an exception.
                GenericDAO.Commit();
                // qryQuarterList is never assigned after its declaration, so success returns an
                // empty string. Failures reach the caller only as the rethrown exception.
                return qryQuarterList;
            }
            catch (Exception err)
            {

                // GenericDAO is still null when the failure comes before it is created, as with
                // null criteria or a bad criteria list. In that case nothing is rolled back.
                if (GenericDAO != null)
                {
                    GenericDAO.Rollback();
                }
                throw err;

            }
            finally
            {
                GenericDAO = null;
                CommonFunction = null;
                AutoNumberDTO = null;
                qryQuarterList = "";
                Query = "";
                SQL = "";
                SQL1 = "";
                SQL2 = "";
                SQL3 = "";
                SQL4 = "";                
                SQL5 = "";

            }
        }
        #endregion

        #region TDS Challan Report
        /// <summary>
        /// Lists challans from TTDSCHALLAN with their unit, company, address, city, country, bank
        /// and branch for a challan report. Unit, period and challan id may each be a
        /// comma-separated list. Form type 0 to 3 maps to 24Q, 26Q, 27Q and 27EQ, period type 0 to
        /// 3 maps to Q1 to Q4, and any other value gives null.
        /// </summary>
        public List<TDSChallanReportDTO> TDSChallanReport(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericDAO = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            string hql = "";
            string OUId = "";
            string PeriodId = "";
            string ChallanIds = "";

            try
            {
                GenericDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Reads ouid, periodid and challanid with the same case-insensitive,
                    // last-one-wins matching. The values stay as text, so a list such as 3,5 can
                    // reach the IN filters below.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                        {
                            PeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "challanid".ToLower())
                        {
                            ChallanIds = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                if (OUId == "")
                {
                    OUId = Convert.ToString(LoginDTO.WorkOUId);
                }
                // All joins are inner joins. A challan whose assessment year, bank or branch is
                // missing is left out of the report, and so is one whose unit lacks a default
                // address, city or country. FromAssessmentYear and ToAssessmentYear take the first
                // four and last two characters of the year code, so 1234-5678 gives 1234 and 78.
                hql = @"Select 
               tds.TDSCHALLANID as TdsChallanId,
               tds.ChallanNumber as ChallanNumber,
               tds.ChallanDate as ChallanDate,
               tds.ReferenceNumber as ReferenceNumber,
               tds.ReferenceDate as ReferenceDate,
               case when tds.FORMTYPE=0 then '24Q'
                when tds.FORMTYPE=1 then '26Q'
                when tds.FORMTYPE=2 then '27Q'
                when tds.FORMTYPE=3 then '27EQ'
               end as FormType,
               case when tds.PeriodType=0 then 'Q1'
                when tds.PeriodType=1 then 'Q2'
                when tds.PeriodType=2 then 'Q3'
                when tds.PeriodType=3 then 'Q4'
               end as PeriodType,
               tds.DATEDEPOSIT as DateDeposit,
               tds.DETAILNUMBERS as DetailNumbers,
               tds.DATEOFCHALLAN as DateofChallan,
               '0' as TypeOfDeductees, 
               tds.ASSESSMENTYEARID as AssessmentYearId,
               LEFT(gcm.GCMCODE,4) as  FromAssessmentYear,
               RIGHT(gcm.GCMCODE,2) as  ToAssessmentYear,
               tds.OUID as OUId,
               ou.ORGANIZATIONUNITCODE as OUCode,
               ou.ORGANIZATIONUNITNAME as OUName,
               ou.ORGANIZATIONUNITSHORTNAME as OUShortName,
               ou.COMPANYID as CompanyId,
               comp.COMPANYCODE as CompanyCode,
               comp.COMPANYNAME as CompanyName,
               comp.COMPANYSHORTNAME as CompanyShortName,
               ou.DEFAULTADDRESSID as OUDefaultAddressId,
               madd.ADDRESSLINE1 as AddressLine1,
               madd.ADDRESSLINE2 as AddressLine2,
               madd.ADDRESSLINE3 as AddressLine3,
               madd.ADDRESSLINE4 as AddressLine4,
               madd.ADDRESSLINE5 as AddressLine5,
               madd.ZIPCODE as ZipCode,
               madd.CITYID as CityId,
               city.CITYCODE as CityCode,
               city.CITYNAME as CityName,
               madd.COUNTRYID as CountryId,
               cntry.COUNTRYCODE as CountryCode,
               cntry.COUNTRYNAME as CountryName,
               madd.PHONE as Phone,
               madd.MOBILE as Mobile,
               madd.FAX as Fax,
               madd.WEB as Web,
               madd.MAIL as Mail,
               madd.TAN as CompanyTan,
               '92B' as TypeOfPaymentCode, 
               tds.TOTALIT as IncomeTax,
               tds.TOTALSC as Surcharge,
               tds.TOTALCESS as EducationCess,
               tds.TOTALINTEREST as Interest,
               tds.TOTALOTHERS as Penalty,
               tds.FEE as FEE,
               tds.TOTALTAXDEPOSITED as Total,
               case when LEN(tds.TOTALTAXDEPOSITED) >=14 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,14),1,2)
                   when LEN(tds.TOTALTAXDEPOSITED) =13 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,13),1,1)
                   when LEN(tds.TOTALTAXDEPOSITED) <13 then ''
                   end as Crores,
               case when LEN(tds.TOTALTAXDEPOSITED) >=12 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,12),1,2)
                  when LEN(tds.TOTALTAXDEPOSITED) =11 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,11),1,1)
                  when LEN(tds.TOTALTAXDEPOSITED) <11 then ''
                  end as Lacs,
               case when LEN(tds.TOTALTAXDEPOSITED) >=10 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,10),1,2)
                  when LEN(tds.TOTALTAXDEPOSITED) =9 then SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,9),1,1)
                  when LEN(tds.TOTALTAXDEPOSITED) <9 then ''
                  end as Thousands,
               SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,8),1,1) as Hundreds,
               SUBSTRING(RIGHT(tds.TOTALTAXDEPOSITED,7),1,2) as Tens,
               RIGHT(tds.TOTALTAXDEPOSITED,4) as Units,
               tds.ACKNOWLEDGEMENTNUMBER AS AcknowledgementNumber,
               tds.INSTRUMENTNUMBER as InstrumentNumber,
               tds.INSTRUMENTDATE as InstrumentDate,
               tds.BANKID  as BankId,
               bnk.GCMCODE as BankCode,
               bnk.GCMNAME as BankName,
               tds.BANKBRANCHID  as BankBranchId,            
               bnkbr.IFSC as BankBranchCode,
               bnkbr.BANKBRANCHNAME as BankBranchName
             from 
               TTDSCHALLAN tds, MGCM gcm,MORGANIZATIONUNIT ou, MCOMPANY comp,MADDRESS madd,
               MCITY city,MCOUNTRY cntry,MGCM bnk,MBANKBRANCH bnkbr
            
             where 1=1 
               and tds.ASSESSMENTYEARID = gcm.GCMID 
               and tds.OUID = ou.OUID
               and ou.COMPANYID = comp.COMPANYID
               and ou.DEFAULTADDRESSID = madd.ADDRESSID
               and madd.CITYID = city.cityid
               and madd.COUNTRYID = cntry.COUNTRYID
               and tds.BANKID = bnk.GCMID
               and tds.BANKBRANCHID = bnkbr.BANKBRANCHID 
";

                // ToNumericList rewrites a list such as 4, 07 as 4,7, so each filter becomes an IN
                // list of whole numbers. An empty element, as in 4,,7, throws FormatException
                // before the query runs.
                if (PeriodId != "")
                {
                    hql += " AND tds.PERIODID in (" + ToNumericList(PeriodId) + ")\r\n";
                }
               
                if (OUId != "")
                {
                    hql += " AND tds.OUID in (" + ToNumericList(OUId) + ")\r\n";
                }
                // Narrows the report to the listed TTDSCHALLAN keys, together with the unit and
                // period filters above.
                if (ChallanIds != "")
                {
                    hql += " AND tds.TDSCHALLANID  in (" + ToNumericList(ChallanIds) + ")\r\n";
                }

                List<TDSChallanReportDTO> TDSChallanReport = GenericDAO.ExceuteSelectQuery<TDSChallanReportDTO>(hql, LoginDTO, -1, -1);

                return TDSChallanReport;
            }

            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                GenericDAO = null;
                CommonFunction = null;
            }

        }
        #endregion

        #region TDS Posted Verification Report
        /// <summary>
        /// Reads back the rows written by PostingFromTDSToETDS, one result row per linked return,
        /// batch, challan, employee and salary detail, with section 16 and 6A rows joined on. It
        /// filters by unit, period id, form number and period. FormNumber and Period are compared
        /// with the texts the posting stored, such as 24Q and Q1.
        /// </summary>
        public List<TDSPostedDTO> TDSPostedVerificationReport(CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericDAO = null;
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            string hql = "";
            string OUId = "";
            string PeriodId = "";
            string FormNumber = "";
            string Period = "";            

            try
            {
                GenericDAO = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, true);
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }

                if (CriteriaDTO != null)
                {
                    // Reads ouid, periodid, formnumber and period with the same case-insensitive,
                    // last-one-wins matching. The unit then defaults to WorkOUId.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            OUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);

                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                        {
                            PeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "formnumber".ToLower())
                        {
                            FormNumber = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "period".ToLower())
                        {
                            Period = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                if (OUId == "")
                {
                    OUId = Convert.ToString(LoginDTO.WorkOUId);
                }
               // The comma joins are inner joins, so a return appears only when a batch, challan,
               // employee and salary detail are linked to it through the ids the posting wrote.
               // The two left outer joins keep salary details that have no section rows. A detail
               // with two section 16 rows and two 6A rows yields four result rows, because each 16
               // row is paired with each 6A row.
               hql = @"Select           
               ret.TDSRETURNID as TDSReturnId,
               ret.FILETYPE as TDSReturnFileType,
               ret.FILEDATE as TDSReturnFileDate,
               ret.FILESEQUENCE as TDSReturnFileSequence,
               ret.TOTALBATCHES as TDSReturnTotalBatches,
               ret.TAN as TDSReturnTAN,
               ret.OUID as TDSReturnOUId,
               ou.ORGANIZATIONUNITCODE as TDSReturnOUCode,
               OU.ORGANIZATIONUNITNAME as TDSReturnOUName,
               ret.PERIODID as TDSReturnPeriodId,
               per.PERIODCODE as TDSReturnPeriodCode,
               per.PERIODNAME As TDSReturnPeriodName,
               ret.PAN as TDSReturnPAN,
               bat.TDSRETURNBATCHID AS  TDSReturnBatchId,
               bat.SLNO AS TDSRetunBatchSlNo,
               bat.RUNSLNO AS TDSReturnBatchRunSlNo,
               bat.BATCHNUMBER AS BatchNumber,
               bat.NUMBEROFCHALLAN AS NumberOfChallan,
               bat.FORMNUMBER AS FormNumber,
               bat.ISPREVIOUSPERIODFILED AS IsPreviousPeriodOfField,
               bat.PREVIOUSTOKENNUMBER AS PreviousTokenNumber,
               bat.TAN AS TAN,
               bat.PAN AS PAN,
               bat.ASSESMENTYEAR AS AssesmentYear,
               bat.FINANCIALYEAR AS FinancialYear,
               bat.PERIOD As Period,
               bat.NAME AS Name,
               bat.BRANCH AS Branch,
               bat.ADDRESS1 AS Address1,
               bat.ADDRESS2 AS Address2,
               bat.ADDRESS3 AS Address3,
               bat.ADDRESS4 AS Address4,
               bat.ADDRESS5 AS Address5,
               bat.STATE as State,
               bat.STATENAME as StateName,
               bat.PINCODE as PinCode,
               bat.EMAIL as EMail,
               bat.STDCODE as StdCode,
               bat.PHONE as Phone,
               bat.ISADDRESSCHANGED as IsAddressChanged,
               bat.ALTERNATESTDCODE as AlternateStdCode,
               bat.ALTERNATEPHONE as AlternatePhone,
               bat.ALTERNATEEMAIL as AlternateEMail,
               bat.DEDUCTORTYPE as DeductorType,
               bat.PERSONNAME as PersonName,
               bat.DESIGNATION as Designation,
               bat.PADDRESS1 as PAddress1,
               bat.PADDRESS2 as PAddress2,
               bat.PADDRESS3 as PAddress3,
               bat.PADDRESS4 as PAddress4,
               bat.PADDRESS5 as PAddress5,
               bat.PSTATE as PState,
               bat.PPINCODE as PPinCode,
               bat.PEMAIL as PEMail,
               bat.PSTDCODE as PStdCode,
               bat.PPHONE as PPhone,
               bat.PMOBILE as PMobile,
               bat.PPAN as PPan,
               bat.ISPADDRESSCHANGED as IsPAddressChanged,
               bat.PALTERNATESTDCODE as PAlternateSTDCode,
               bat.PALTERNATEPHONE as PAlternatePhone,
               bat.PALTERNATEEMAIL as PAlrernateEMail,
               bat.TOTALDEPOSITAMOUNT as TotalDepositAmount,
               bat.COUNTOFRECORDS as CountOfRecords,
               bat.TOTALGROSSINCOME as TotalGrossInCome,
               bat.PAOCODE as PAOCode,
               bat.PAOREGISTRATIONNUMBER as PAORegistrationNumber,
               bat.DDOCODE as DDOCode,
               bat.DDOREGISTRATIONNUMBER as DDORegistrationNumber,
               bat.MINISTRYNAME as Ministry,
               bat.MINISTRYNAMEOTHER as MinistryNameOther,
               bat.AIN as AIN,
               bat.GSTIN as GSTIN,           
               ch.TDSRETURNCHALLANID as  TDSReturnChallanId,
               ch.SLNO as TDSReturnChallanSlNo,
               ch.RUNSLNO as TDSReturnChallanRunSlNo,
               ch.COUNTOFDEDUCTEE as CountOfDeductee,
               ch.ISNILLCHALLAN as IsNillChallan,
               ch.CHALLANSERIALNUMBER as ChallanSerialNumber,
               ch.LASTCHALLANNUMBER as LastChallanNumber,
               ch.DDOSERIALNUMBER as DDOSerialNumber,
               ch.BANKBRANCHCODE as BankBranchCode,
               ch.DATEOFBANKCHALLAN as DateOfBankChallan,
               ch.ITAMOUNT as ITAmount,
               ch.SCAMOUNT as SCAmount,
               ch.CESSAMOUNT as CessAmount,
               ch.INTERESTAMOUNT as InterestAmount,
               ch.OTHERAMOUNT as OtherAmount,
               ch.TOTALAMOUNT as TotalAmount,
               ch.ANNEXUREDEPOSIT as AnnexureDeposit,
               ch.ANNEXUREIT as AnnexureIt,
               ch.ANNEXURESC as AnnexureSc,
               ch.ANNEXURECESS as AnnexureCess,
               ch.ANNEXURETOTAL as AnnexureTotal,
               ch.ANNEXUREINTEREST as AnnexureInterest,
               ch.ANNEXUREOTHERS as AnnexureOthers,
               ch.ISBOOKORCASH as IsBookOrCash,
               ch.FEEAMOUNT as FeeAmount,
               ch.MINORCHALLANHEAD as MinorChallanHead,        
               emp.TDSRETURNEMPLOYEEID as TDSReturnEmployeeId,
               emp.SLNO as TDSReturnEmployeeSlNo,
               emp.RUNSLNO TDSReturnEmployeeRunSlNo,
               emp.DEDUCTEECODE as DeducteeCode,
               emp.ECODE as ECode,
               emp.ENAME as EName,
               emp.EPAN as EPan,
               emp.EPANREF as EPanRef,
               emp.IT as IT,
               emp.SC as SC,
               emp.CESS as CESS,
               emp.TOTAL as Total,
               emp.TOTALDEPOSITED as TotalDeposited,
               emp.AMOUNTPAID as AmountPaid,
               emp.DATEPAYCREDIT as DatePayCredit,
               emp.DATEDEDUCT as DateDeduct,
               emp.DATEDEPOSIT as DateDeposit,
               emp.RATETAXDEDUCTED as RateTaxDeducted,
               emp.REMARKS1 as Remarks1,
               emp.REMARKS2 as Remarks2,
               emp.REMARKS3 as Remarks3,
               emp.SECTION as Section,
               emp.CERTIFICATENUMBER as CertificateNumber,
               sal.TDSSALARYDETAILID AS TDSSalaryDetailId,
               sal.SLNO as TDSSalaryDetailSlNo,
               sal.MODE as SalaryDetailMode,
               sal.EPAN as SalaryDetailEPan,
               sal.EPANREFNUMBER SalaryDetailEPanRefNumber,
               sal.ENAME as SalaryDetailEName,
               sal.ECategory as SalaryDetailECategory,
               sal.EMPLOYMENTFROM as SalaryDetailEmploymentFrom,
               sal.EMPLOYMENTTO as SalaryDetailEmploymentTo,
               sal.TOTALSALARY as SalaryDetailTotalSalary,
               sal.COUNTOFSALARYDETAIL as SalaryDetailCountOfSalaryDetail,
               sal.TOTALDEDUCTION as SalaryDetailTotalDeduction,
               sal.SALARYINCOME as SalaryDetailSalaryIncome,
               sal.OTHERINCOME as SalaryDetailOtherIncome,
               sal.GROSSTOTALINCOME as SalaryDetailGrossTotalIncome,
               sal.COUNTOF6ADETAIL as SalaryDetailCountOf6ADetail,
               sal.GROSSTOTALDEDUCTION6A as SalaryDetailGrossTotalDeduction6A,
               sal.TOTALTAXABLEINCOME as SalaryDetailTotalTaxableIncome,
               sal.TOTALIT as SalaryDetailTotalIT,
               sal.TOTALSC as SalaryDetailTotalSC,
               sal.TOTALCESS as SalaryDetailTotalCESS,
               sal.ITRELIEF as SalaryDetailITReliff,
               sal.NETITPAYABLE as SalaryDetailNetITPayable,
               sal.TOTALTDS as SalaryDetailTotalTDS,
               sal.SHORTOREXCESS as SalaryDetailShortOrExcess,
               sal.TOTALDEDUCTION80 as SalaryDetailTotalDeduction80,
               sal.CURRENTTAXABLE as SalaryDetailCurrentTaxable,
               sal.PREVIOUSTAXABLE as SalaryDetailPreviousTaxable,
               sal.CURRENTTOTALTDS as SalaryDetailCurrentTotalTDS,
               sal.PREVIOUSTOTALTDS as SalaryDetailPreviousTotalTDS,
               sal.ISHIGHERRATE as SalaryDetailIsHigerRate,
               sal.ISRENTABOVE as SalaryDetailIsRentAbove,
               sal.COUNTOFLANDLOARDPAN as SalaryDetailCountOfLandLordPAN,
               sal.LL1PAN as SalaryDetailLL1PAN,
               sal.LL1NAME as SalaryDetailLL1NAME,
               sal.LL2PAN as SalaryDetailLL2PAN,
               sal.LL2NAME as SalaryDetailLL2NAME,
               sal.LL3PAN as SalaryDetailLL3PAN,
               sal.LL3NAME as SalaryDetailLL3NAME,
               sal.LL4PAN as SalaryDetailLL4PAN,
               sal.LL4NAME as SalaryDetailLL4NAME,
               sal.ISINTERESTPAID as SalaryDetailIsInterestPaid,
               sal.COUNTOFLENDERPAN as SalaryDetailCountOfLenderPAN,
               sal.LENDER1PAN  as SalaryDetailLender1PAN,
               sal.LENDER1NAME as SalaryDetailLender1Name,
               sal.LENDER2PAN as SalaryDetailLender2PAN,
               sal.LENDER2NAME as SalaryDetailLender2Name,
               sal.LENDER3PAN as SalaryDetailLender3PAN,
               sal.LENDER3NAME as SalaryDetailLender3Name,
               sal.LENDER4PAN as SalaryDetailLender4PAN,
               sal.LENDER4NAME as SalaryDetailLender4Name,
               sal.ISSUPERANNUATIONBYTRUSTEES as SalaryDetailIsSuperAnnuationByTrustees,
               sal.FUNDNAME as SalaryDetailFundName,
               sal.CONTRIBUTIONFROMDATE as SalaryDetailContributionFromDate,
               sal.CONTRIBUTIONTODATE as SalaryDetailContributionToDate,
               sal.CONTRIBUTIONAMOUNTREPAID as SalaryDetailContributionAmountRepaid,
               sal.AVGRATEOFTAXDEDUCTION as SalaryDetailAvgRateOfTaxDeduction,
               sal.SUPERANNUATIONTDS as SalaryDetailSuperAnnuationTDS,
               sal.GROSSTOTALOFSUPERANNUATIONFUND as SalaryDetailGrossTotalOfSuperAnnuationFund,
               sal.GROSSSALARY as SalaryDetailGrossSalary,
               sal.PERQUISITES as SalaryDetailPerquisites,
               sal.PROFITINLIEU as SalaryDetailPrfitInLieu,
               sal.TRAVEL as SalaryDetailTravel,
               sal.GRATUITY as SalaryDetailGratuity,
               sal.COMMUTEDPENSION as SalaryDetailCommutedPension,
               sal.LEAVESALARY as SalaryDetailLeaveSalary,
               sal.HRA as SalaryDetailHRA,
               sal.OTHEREXEMPTION as SalaryDetailOtherExemption,
               sal.TOTALEXCEMPTION as SalaryDetailTotalExemption,
               sal.INCOMEFROMOTHERSOURCE as SalaryDetailIncomeFromOtherResource,
               sal.REBATE as SalaryDetailRebate,
               sec16.TDSSECTION16ID as TDSSection16Id,
               sec16.SLNO as TDSSection16SlNo,
               sec16.RUNNINGSLNO as TDSSection16RunningSlNo,
               sec16.SECTIONID as SectionId,
               sec16.TOTALDEDUCTION as TDSSection16TotalDeduction,
               sec6A.TDSSECTION6AID as TDSSection6AId,
               sec6A.SLNO as TDSSection6ASlNo,
               sec6A.RUNNINGSLNO as TDSSection6ARunningSlNo,
               sec6A.SECTION6AID as Section6AId,
               sec6A.TOTALAMOUNT as TDSSection6ATotalAmount

               From 
               TTDSRETURN ret,
               morganizationunit ou,
               mperiod per,
               TTDSRETURNBATCH bat,
               TTDSRETURNCHALLAN ch,
               TTDSRETURNEMPLOYEE emp,
               TTDSSALARYDETAIL sal
                   left outer join TTDSSECTION16 sec16 on (sal.TDSSALARYDETAILID =sec16.TDSSALARYDETAILID)
                   left outer join TTDSSECTION6A sec6A on (sal.TDSSALARYDETAILID = sec6A.TDSSALARYDETAILID)
               where 1=1           
               and ret.OUID = ou.OUID
               and ret.PERIODID = per.PERIODID
               and ret.TDSRETURNID <> -1
               and ret.TDSRETURNID = bat.TDSRETURNID
               and bat.TDSRETURNBATCHID = ch.TDSRETURNBATCHID
               and ch.TDSRETURNID =ret.TDSRETURNID
               and ch.TDSRETURNCHALLANID = emp.TDSRETURNCHALLANID
               and emp.TDSRETURNID =ret.TDSRETURNID
               and emp.TDSRETURNEMPLOYEEID = sal.TDSRETURNEMPLOYEEID
               and sal.TDSRETURNCHALLANID =ch.TDSRETURNCHALLANID
               and sal.TDSRETURNID = ret.TDSRETURNID
";              
                // OUId and PeriodId are written with = after ToNumericList, so each must be a
                // single number here. FormNumber and Period are quoted through SqlText.
                if (OUId != "")
                {
                    hql += " AND ret.OUID  =" + ToNumericList(OUId) + "\r\n";
                }
                if (PeriodId != "")
                {
                    hql += " AND ret.PERIODID =" + ToNumericList(PeriodId) + "\r\n";
                }
                if (FormNumber != "")
                {
                    // Matched exactly against the FORMNUMBER text the posting stored on the batch
                    // row.
                    hql += " AND bat.FORMNUMBER  ='" + SqlText(FormNumber) + "'\r\n";
                }
                if (Period != "")
                {
                    hql += " AND bat.PERIOD  ='" + SqlText(Period) + "'\r\n";
                }

                List<TDSPostedDTO> TDSPostedVerificationReportList = GenericDAO.ExceuteSelectQuery<TDSPostedDTO>(hql, LoginDTO, -1, -1);

                return TDSPostedVerificationReportList;
            }

            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                GenericDAO = null;
                CommonFunction = null;
            }

        }
        #endregion

        #region Sql Values
        /// <summary>
        /// Normalises a comma-separated list of whole numbers. Each element is trimmed, parsed with
        /// Convert.ToInt64 and written back, so 12, 007,-3 becomes 12,7,-3. An empty or non-numeric
        /// element throws FormatException, and one beyond the Int64 range throws OverflowException.
        /// Every caller passes only non-empty text.
        /// </summary>
        private string ToNumericList(string Values)
        {
            string[] Items = Values.Split(',');
            for (int i = 0; i < Items.Length; i++)
            {
                Items[i] = Convert.ToInt64(Items[i].Trim()).ToString();
            }
            // The elements are joined with commas and no spaces, the form the IN and = conditions
            // receive.
            return string.Join(",", Items);
        }

        /// <summary>
        /// Turns any value into the content of a SQL text literal. Convert.ToString gives an empty
        /// string for null, and each single quote is doubled, so a'b is written as a''b. It adds no
        /// surrounding quotes; callers place the result between their own.
        /// </summary>
        private string SqlText(object Value)
        {
            string Text = Convert.ToString(Value);
            return Text.Replace("'", "''");
        }
        #endregion

    }
}
