/*
 * Builds and runs SQL report queries for payroll: a crew salary reconciliation that sets each pay
 * period's totals beside the period just before it, a picklist of addition and deduction codes,
 * and an addition/deduction detail report. Each public report method reads filter values from the
 * CriteriaDTO and assembles SQL text. It narrows that text through the Apply* helpers, which pair
 * criteria field names with column expressions for ApplyCriteria. It then runs the text on a
 * GenericNhibernateLazyLoadingFrameDAL, committing on success, or rolling back and rethrowing on
 * error. With Count set, each method returns one DTO whose NumberOfRecords holds a count instead
 * of a page of rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Criteria;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.PayrollDAL.CustomeCode.PayProcess;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        #region SALARY_RECONCILLATION_DETAIL
        /// <summary>
        /// Hands Hql to ApplyCriteria with a single mapping, EmployeeId to ia.EmployeeId, and
        /// returns the result; a null CriteriaDTO returns Hql untouched, so the alias ia only has
        /// to exist when criteria are given.
        /// </summary>
        private string ApplySalaryReconsillationDetailReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    // Each row pairs the criteria field name as callers send it (left) with the
                    // column expression used in the SQL (right); the right side must name an alias
                    // present in the query passed in.
                    string[,] StrFieldNameWithDALNameForCriteria ={
                        {"EmployeeId","ia.EmployeeId"}

                    };

                    Hql = ObjCommonFunction.ApplyCriteria(Hql, StrFieldNameWithDALNameForCriteria, CriteriaDTO, LoginDTO);

                }

                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {

                ObjCommonFunction = null;

            }



        }
        #endregion SALARY_RECONCILLATION_DETAIL



        #region SALARY RECONSILLIATION SUMMARY REPORT
        /// <summary>
        /// Same pattern as the detail helper, but PayPeriodId and OUId are mapped onto alias a, so
        /// the query must expose a.PayPeriodId and a.ouid.
        /// </summary>
        private string ApplySalaryReconsillationSummaryReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] StrFieldNameWithDALNameForCriteria ={

                        {"PayPeriodId","a.PayPeriodId"},
                        { "OUId","a.ouid"}

                    };

                    Hql = ObjCommonFunction.ApplyCriteria(Hql, StrFieldNameWithDALNameForCriteria, CriteriaDTO, LoginDTO);

                }

                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {

                ObjCommonFunction = null;

            }

        }
        #endregion SALARY RECONSILLIATION SUMMARY REPORT


        #region Report Methods

        #region GETCrewReconcillationReport

        /// <summary>
        /// Runs two statements on one DAL instance: first a SELECT INTO that fills the temp table
        /// #temppay with per-period totals, then a report select that pairs each #temppay row with
        /// the preceding period's row. #temppay is a SQL Server local temp table, visible only to
        /// the session that created it, so both statements and the count must go through the same
        /// instance and its SameSession calls. FirstNumber and MaxResult page the rows; Count
        /// returns a single DTO carrying the total instead.
        /// </summary>
        public List<CrewSalaryReconcillationReportDTO> GETCrewReconcillationReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericObjILazyNHibernateFrameDAL = null;
            try
            {


                #region DECLARE_VARIABLE

                String Hql = "";
                string ToDate = "";
                string FromDate = "";
                string Code = "0";


                string Ouid = "";
                string PayPeriodID = "";
                #endregion DECLARE_VARIABLE

                #region CRITERIA

                if (CriteriaDTO != null)
                {
                    // An empty section list is rejected with NotFoundException; only the first
                    // section's attributes are read below, and if a field appears twice the later
                    // value wins.
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(ExceptionMessages.UNID0159);
                    }
                    for (int m = 0; m < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; m++)
                    {
                        // Field names are compared in lower case, so "PeriodToDate" or
                        // "PERIODTODATE" match too. The value is read as a number, turned into a
                        // date by FromEpoch and formatted as yyyy/MM/dd.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldName.ToLower() == "periodtodate")
                        {
                            ToDate = ObjCommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldName.ToLower() == "periodfromdate")
                        {
                            FromDate = ObjCommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldValue)).ToString("yyyy/MM/dd");
                        }
                        // "OUid".ToLower() is "ouid", so this is a case-insensitive match on OUid;
                        // the raw FieldValue is kept as a string for the :ouid parameter.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldName.ToLower() == "OUid".ToLower())
                        {
                            Ouid = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldName.ToLower() == "PayperiodId".ToLower())
                        {
                            PayPeriodID = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[m].FieldValue);
                        }
                    }

                }

                // This single instance carries the session in which #temppay lives; creating a
                // second instance for the report select would not see the temp table.
                GenericObjILazyNHibernateFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                #endregion CRITERIA

                #region temppay
                // Groups pay-process rows of period type 0 by pay period, OU, party branch
                // (reached through the contract detail and its head) and pay group. Within each OU
                // and branch, slno numbers the rows in FROMDATE order: the earliest period gets 1,
                // the next 2. Pay group is not in that partition, so two pay groups of one branch
                // in the same period get consecutive numbers. isnull on TOTALADDITIONS makes a
                // group whose additions are all null sum to 0 rather than null. Employees without
                // a matching contract detail drop out through the inner joins.
                Hql = @"select
  P.payperiodcode,
  p.PayPeriodid,
p.PeriodId,---------------------------Newly Added
p.FROMDATE, ---------------------------Newly Added
p.TODATE, ---------------------------Newly Added 
  pp.ouid,
  m.partybranchid,
  E.paygroupid,
  row_number() over (Partition by pp.ouid,m.partybranchid order by (p.fromdate)) slno,
  sum(PP.TOTALEARNINGS)  TotalEarnings,
  sum(PP.TOTALDEDUCTIONS  )  TotalDeductions,
  sum(PP.NETSALARY  )  Totalnetsalary,
  sum(isnull(PP.TOTALADDITIONS,0))  TotalAdditions,
  count (distinct pp.employeeid)  number,
  sum(PP.presentdays )  TotalDays
into
  #temppay
from
 tpayprocess Pp,
 mpayperiod  P,
 memployee e,
 TMMDETAIL md,
 tmmhead m
where
     PP.payperiodid  = p.payperiodid
 and pp.EMPLOYEEID   = e.EMPLOYEEID
 and pp.CONTRACTDETAILID = md.DOCUMENTDETAILID
 and md.DOCUMENTID  = m.DOCUMENTID
 and p.PERIODTYPE = 0
 -- filter
 and pp.ouid    in(:ouid)    
group by
  p.payperiodid,pp.ouid, p.PeriodId,p.FROMDATE,p.TODATE,p.PAYPERIODCODE,p.FROMDATE ,m.PARTYBRANCHID,e.PAYGROUPID 
";

                // The names and values are paired by position (periodtodate to ToDate, ouid to
                // Ouid, payperiodid to PayPeriodID), so both arrays must keep the same order and
                // length.
                string[] StrParameter = {
                        "periodtodate", "ouid","payperiodid"

                    };

                object[] StrParameterValue =

                    {
                        ToDate, Ouid,PayPeriodID
                    };

                Hql = ObjCommonFunction.ChangedByNamedParam(Hql, StrParameter, StrParameterValue);
                // Executes the SELECT INTO, which creates and fills #temppay in this instance's
                // session; nothing is returned here.
                GenericObjILazyNHibernateFrameDAL.ExceuteQuery(Hql, LoginDTO);
                #endregion temppay

                #region SearchSQL



                // For each #temppay row, the outer apply finds the row with the same OU, branch
                // and pay group whose pay period has the same PeriodId and ends the day before
                // this one starts. When no such row exists, every pre.* column is null and isnull
                // turns it into 0, so the Diff columns equal the current values. Example: 12
                // employees now against 10 before gives DiffNumber 2. Earnings of 5000 with
                // additions of 300 give PreAdditionEarnings 4700. The country comes through the
                // party's default address, so parties lacking one drop out through the inner
                // joins.
                Hql = @"select
     a.OUid as OUId, 
     o.ORGANIZATIONUNITCODE OUCode,
     o.ORGANIZATIONUNITname OUName,
     p.PARTYID as PartyId, 
     p.PARTYCODE as PartyCode,
     p.PARTYNAME as PartyName ,
     a.partybranchid as PartyBranchId, 
     pb.PARTYBRANCHCODE as PartyBranchCode, 
     pb.PARTYBRANCHNAME as PartyBranchName ,
mc.countryname as CountryName,
     Mp.PAYGROUPNAME as PayGroupName,
     a.slno as SlNo, 
     a.payperiodcode as PayPeriodCode,
     isnull(pre.number,0) Previous,
     a.number as Number,
     (a.number -  isnull(pre.number,0) ) DiffNumber,
     isnull(pre.TotalDays ,0) PreviousDays,
     a.TotalDays as TotalDays ,
     (a.TotalDays  -  isnull(pre.TotalDays ,0) ) DiffDays,
     isnull(pre.totalearnings,0)  PreviousEarnings,
     a.totalearnings  TotalEarnings,
     (a.totalearnings  -  isnull(pre.totalearnings,0)  ) DiffEarnings,
     isnull(pre.totaldeductions,0)  PreviousDeductions,
     a.TotalDeductions   TotalDeduction,
     (a.TotalDeductions   -  isnull(pre.TotalDeductions ,0)  ) DiffDeductions,
     isnull(pre.Totalnetsalary ,0)  PreviousNetsalary ,
     a.Totalnetsalary  TotalNetSalary,
     (a.Totalnetsalary  -  isnull(pre.Totalnetsalary,0)  ) DiffNetSalary
     ,isnull(pre.TotalAdditions,0)  PreviousAdditions,
     isnull(a.TotalAdditions,0)  TotalAdditions,
  isnull(a.TotalAdditions,0) - isnull(pre.TotalAdditions,0)  as DifferenceAdditions,
 isnull(pre.totalearnings,0) - isnull(pre.TotalAdditions,0) as PreviousPreAdditionEarnings,
a.totalearnings - isnull(a.TotalAdditions,0) as PreAdditionEarnings,
(a.totalearnings - isnull(a.TotalAdditions,0) ) - (isnull(pre.totalearnings,0) - isnull(pre.TotalAdditions,0) ) as DiffPreAdditionEarnings
     from
      #temppay a
outer apply (select previous.* from #temppay previous,MPAYPERIOD tempayperiod where previous.PAYPERIODID=tempayperiod.PAYPERIODID and  
            previous.ouid = a.ouid and previous.partybranchid=a.partybranchid and previous.paygroupid=a.paygroupid  
and tempayperiod.PERIODID=a.periodid   and tempayperiod.TODATE =DATEADD(day,-1,a.FROMDATE)   ) pre ,
      MORGANIZATIONUNIT o,
      mpartybranch PB  ,
      mparty p,
      mpaygroup mp ,
maddress pa ,
mcountry mc
    where
      1=1
    and a.OUID = o.ouid
    and a.partybranchid  = pb.PARTYBRANCHID
    and pb.PARTYID       =  p.partyid
    and mp.paygroupid=a.paygroupid
and pa.addressid=p.defaultaddressid
and mc.countryid=pa.countryid
";

                // Criteria are applied twice: first the caller's, then the logged-in user's own
                // UserCriteriaDTO, so the rows must satisfy both sets.
                Hql = ApplyCrewReconsillationDetailReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCrewReconsillationDetailReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);



                // The same name/value pairs are applied to the report select text as well, so
                // placeholders there, if any, get the values gathered above.
                Hql = ObjCommonFunction.ChangedByNamedParam(Hql, StrParameter, StrParameterValue);

                List<CrewSalaryReconcillationReportDTO> ReturnListDTO = new List<CrewSalaryReconcillationReportDTO>();

                if (!Count)
                {

                    ReturnListDTO = GenericObjILazyNHibernateFrameDAL.ExceuteSelectQuerySameSession<CrewSalaryReconcillationReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    GenericObjILazyNHibernateFrameDAL.Commit();

                    return ReturnListDTO;
                }
                else
                {
                    List<CrewSalaryReconcillationReportDTO> CountReturnListDTO = new List<CrewSalaryReconcillationReportDTO>();
                    CrewSalaryReconcillationReportDTO ObjCountDTO = new CrewSalaryReconcillationReportDTO();


                    // Unlike the other two report methods, this count is passed through as is, so
                    // an empty report gives NumberOfRecords 0.
                    int TotalCount = GenericObjILazyNHibernateFrameDAL.TotalCountSqlSameSession(Hql, LoginDTO, false);

                    ObjCountDTO.NumberOfRecords = TotalCount;
                    CountReturnListDTO.Add(ObjCountDTO);
                    GenericObjILazyNHibernateFrameDAL.Commit();

                    return CountReturnListDTO;
                }
                #endregion SearchSQL


            }
            catch (Exception ex)
            {
                // Rolls back only when the session was created; the exception is then rethrown to
                // the caller.
                if (GenericObjILazyNHibernateFrameDAL != null)
                {
                    GenericObjILazyNHibernateFrameDAL.Rollback();
                }

                throw ex;
            }
            finally
            {
                GenericObjILazyNHibernateFrameDAL = null;
                ObjCommonFunction = null;
            }

        }
        #endregion GETCrewReconcillationReport

        #region CREW SALARY RECONSILLIATION REPORT




        /// <summary>
        /// Maps five filter fields for the crew report's second statement. Every field except
        /// PartyId maps onto the #temppay alias a. PartyId maps onto p, which in that statement is
        /// mparty, not the pay period alias p of the first statement.
        /// </summary>
        private string ApplyCrewReconsillationDetailReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] StrFieldNameWithDALNameForCriteria ={
                        {"PayGroupId","a.paygroupid"},
                        { "OUId","a.ouid"},
                        { "PayPeriodId","a.PayPeriodId"},
                        { "PartyId","p.partyid"},
                        { "PartyBranchId","a.partybranchid"}


                    };

                    Hql = ObjCommonFunction.ApplyCriteria(Hql, StrFieldNameWithDALNameForCriteria, CriteriaDTO, LoginDTO);

                }

                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {

                ObjCommonFunction = null;

            }



        }
        #endregion CREW SALARY RECONSILLIATION REPORT




        #region ADDITION_DEDUCTION_PICKLIST
        /// <summary>
        /// Lists the distinct addition/deduction masters that detail rows refer to, skipping rows
        /// whose FIELDCODE is 'NONE'. Because of the left join, detail codes with no master yield
        /// one row of null Id, Code and Name. Id, code and name filters are collected from every
        /// section, with a later match overwriting an earlier one.
        /// </summary>
        public List<AdditionDeductionPicklistDTO> GetAdditionDeductionPicklist(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericLazyLoadingFrameDAL GenericObjILazyNHibernateFrameDAL = null;
            try
            {
                // Created before parsing so that any later failure, including in query building,
                // reaches the rollback in the catch block.
                GenericObjILazyNHibernateFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                String Hql = "";
                string IdFilter = "";
                string codeFilter = "";
                string NameFilter = "";

                if (CriteriaDTO != null)
                {
                    for (int m = 0; m < CriteriaDTO.SectionCriteriaList.Count; m++)
                    {

                        for (int l = 0; l < CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList.Count; l++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldName.ToLower() == "id")
                            {
                                //SearchCondition=contains
                                IdFilter = Convert.ToString(CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldName.ToLower() == "code")
                            {
                                //SearchCondition=contains
                                codeFilter = Convert.ToString(CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldName.ToLower() == "name")
                            {
                                //SearchCondition=contains
                                NameFilter = Convert.ToString(CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldValue);
                            }
                        }
                    }
                }

                // where 1=1 gives the filters appended below a fixed clause to follow, so each can
                // begin with "and"; the text ends in a line break so the appended "and" starts on
                // its own line.
                Hql = @"select distinct
 b.fieldid   Id,
b.DISPLAYcODE   Code,
B.DISPLAYnAME   Name
from
TADDITIONDEDUCTIONDETAIL a
left outer join MADDITIONDEDUCTION b on( a.FIELDCODE = b.displaycode)
where 1=1
and a.FIELDCODE <>'NONE'
"
                 ;
                // Id is matched as a substring: a filter of 12 produces like '%12%', which matches
                // 12, 112 and 120. Single quotes in the value are doubled, so a'b becomes a''b
                // inside the literal.
                if (IdFilter != "")
                {
                    Hql = Hql + "and  b.fieldid   like '%" + IdFilter.Replace("'", "''") + "%'";
                }
                // Code and name filters are ORed inside a group seeded with 1=0, so each present
                // filter adds " or (...)". Code A with an empty name gives "and (1=0 or
                // (b.DISPLAYcODE like '%A%'))". With both present, a match on either is enough.
                // The Id filter, if any, is ANDed with this whole group.
                if (codeFilter != "" || NameFilter != "")
                {
                    Hql = Hql + "and (1=0" + (codeFilter == "" ? "" : " or (b.DISPLAYcODE like '%" + codeFilter.Replace("'", "''") + "%')") + (NameFilter == "" ? "" : " or (b.DISPLAYnAME like '%" + NameFilter.Replace("'", "''") + "%')") + ")";
                }
                List<AdditionDeductionPicklistDTO> ReturnListDTO = new List<AdditionDeductionPicklistDTO>();

                if (!Count)
                {

                    // The plain (not SameSession) call suffices here because no temp table links
                    // statements.
                    ReturnListDTO = GenericObjILazyNHibernateFrameDAL.ExceuteSelectQuery<AdditionDeductionPicklistDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    GenericObjILazyNHibernateFrameDAL.Commit();

                    return ReturnListDTO;


                }
                else
                {
                    List<AdditionDeductionPicklistDTO> CountReturnListDTO = new List<AdditionDeductionPicklistDTO>();
                    AdditionDeductionPicklistDTO ObjCountDTO = new AdditionDeductionPicklistDTO();


                    int TotalCount = 0;

                    // A count of zero is reported as 1, so this method never returns
                    // NumberOfRecords 0.
                    TotalCount = GenericObjILazyNHibernateFrameDAL.TotalCountSql(Hql, LoginDTO, true);
                    if (TotalCount == 0)
                    {
                        TotalCount = 1;
                    }

                    ObjCountDTO.NumberOfRecords = TotalCount;
                    CountReturnListDTO.Add(ObjCountDTO);
                    GenericObjILazyNHibernateFrameDAL.Commit();

                    return CountReturnListDTO;
                }
            }
            catch (Exception ex)
            {
                if (GenericObjILazyNHibernateFrameDAL != null)
                {
                    GenericObjILazyNHibernateFrameDAL.Rollback();
                };

                throw ex;

            }
            finally
            {
                GenericObjILazyNHibernateFrameDAL = null;
            }
        }
        #endregion ADDITION_DEDUCTION_PICKLIST








        #region ADDITION_DEDUCTION_DETAIL_REPORT
        /// <summary>
        /// Totals addition/deduction detail rows per OU, code, pay configuration and pay period:
        /// employee count, input Amount, processed amount and their difference. A pay period is
        /// required. Only employees with basicon other than 4 and employeestatus 0 are counted.
        /// Rows are read through the second DAL instance and the count through the first; both are
        /// committed after a count.
        /// </summary>
        public List<TAdditionDeductionDetailReportDTO> GetTAdditionDeductionDetailReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {

            IGenericLazyLoadingFrameDAL GenericObjILazyNHibernateFrameDAL = null;

            IGenericLazyLoadingFrameDAL SqlGenericObjILazyNHibernateFrameDAL = null;

            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {
                GenericObjILazyNHibernateFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                SqlGenericObjILazyNHibernateFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                String Hql = "";
                string PayPeriodId = "";




                string FieldCode = "";
                string PayConfigurationId = "";


                if (CriteriaDTO != null)
                {
                    for (int m = 0; m < CriteriaDTO.SectionCriteriaList.Count; m++)
                    {

                        for (int l = 0; l < CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList.Count; l++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldName.ToLower() == "payperiodid")
                            {
                                PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldName.ToLower() == "fieldcode".ToLower())
                            {
                                FieldCode = Convert.ToString(CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldName.ToLower() == "payconfigurationid".ToLower())
                            {
                                PayConfigurationId = Convert.ToString(CriteriaDTO.SectionCriteriaList[m].AttributesCriteriaList[l].FieldValue);
                            }
                        }
                    }

                }
                // Convert.ToString returns an empty string for a null value, so a missing or null
                // PayPeriodId stops the report here, before any SQL is built.
                if (PayPeriodId == "")
                {
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException("Please Select PayPeriod from filter");
                }
                #region SQL_QUERY
                // Paired by position with the value array below: payconfigurationid to
                // PayConfigurationId, payperiodid to PayPeriodId, fieldcode to FieldCode.
                string[] StrParameter = {
                    "payconfigurationid","payperiodid","fieldcode"

                };
                object[] StrParameterValue ={
                    PayConfigurationId,PayPeriodId,FieldCode
                };
                List<TAdditionDeductionDetailReportDTO> ReturnListDTO = new List<TAdditionDeductionDetailReportDTO>();

                if (!Count)
                {



                    // DifferenceValue sums Amount minus processedamount per row: input 1000 and
                    // processed 950 give 50. A row where either amount is null drops out of
                    // DifferenceValue but still counts in whichever of the separate sums is not
                    // null.
                    Hql = @"select 
    a.ouid as Id,
b.DISPLAYcODE   DeductionCode,
B.DISPLAYnAME   DeductionName,
    c.organizationunitcode as Code,
    c.organizationunitname as Name,
mp.PAYCONFIGURATIONCODE as PayConfigCode ,
mp.PAYCONFIGURATIONname as PayConfigName ,
pay.payperiodid as PayPeriodId,
pay.payperiodcode as PayPeriodCode,
pay.payperiodname as PayPeriodName,
count(a.employeeid) as TotalEmployee,
    Sum(a.processedamount) as OutputAmount,
    Sum(a.Amount) as InputAmount,
SUM(a.Amount - a.processedamount)DifferenceValue
from 
TADDITIONDEDUCTIONDETAIL a
left outer join MADDITIONDEDUCTION b on(  a.FIELDCODE = b.displaycode)
,MEMPLOYEE e
,MORGANIZATIONUNIT c,mpayconfiguration mp,mpayperiod pay
where 1=1
   and a.employeeid=e.employeeid
   and e.basicon<>4
  and e.employeestatus=0
     and a.OUID  =c.OUID 
and e.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
 and pay.payperiodid=a.payperiodid
     and a.PAYPERIODID in(:payperiodid)
";


                    // Caller criteria first, then the user's own criteria; the mapped columns use
                    // aliases a and e, both present in this query.
                    Hql = ApplyAdditionDeductionDetailFinal(Hql, CriteriaDTO, LoginDTO);


                    Hql = ApplyAdditionDeductionDetailFinal(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                    // FieldCode is compared with b.fieldid, the same value the picklist returns as
                    // Id. Because b is a left join, setting this filter also drops detail rows
                    // with no matching master.
                    if (FieldCode != "")
                    {
                        Hql = Hql + " and b.fieldid  in (:fieldcode)\r\n";
                    }
                    // PERIODTYPE is grouped on but not selected, so the same OU, code,
                    // configuration and period split into separate rows when period types differ.
                    Hql = Hql + "group by a.PERIODTYPE,a.ouid,c.organizationunitcode,c.organizationunitname,mp.PAYCONFIGURATIONCODE,mp.PAYCONFIGURATIONname,b.DISPLAYcODE,B.DISPLAYnAME,a.PERIODTYPE,pay.payperiodid,pay.payperiodcode,pay.payperiodname \r\n";

                    // For this one ClientId the display code is ordered as an integer, so 2 sorts
                    // before 10; for all other clients it is ordered as text, where "10" comes
                    // before "2".
                    if (LoginDTO.ClientId == -1399999814)
                    {
                        Hql = Hql + @"order by c.organizationunitcode,cast(b.displaycode as int)
";
                    }
                    else
                    {
                        Hql = Hql + "order by c.organizationunitcode,b.displaycode \r\n";
                    }
                }
                else
                {
                    // The count query uses the same joins, filters and grouping as the rows query,
                    // so the grouped result it hands to the count has one row per report row.
                    Hql = @"select 
    count(a.ouid )as Id
from 
TADDITIONDEDUCTIONDETAIL a
left outer join MADDITIONDEDUCTION b on( a.FIELDCODE = b.displaycode)
,MEMPLOYEE e,
MORGANIZATIONUNIT c,mpayconfiguration mp,mpayperiod pay
where 1=1
   and a.employeeid=e.employeeid
   and e.basicon<>4
  and e.employeestatus=0
     and a.OUID  =c.OUID 
and e.PAYCONFIGURATIONID=mp.PAYCONFIGURATIONID
 and pay.payperiodid=a.payperiodid
     and a.PAYPERIODID in(:payperiodid)
";

                    Hql = ApplyAdditionDeductionDetailFinal(Hql, CriteriaDTO, LoginDTO);


                    Hql = ApplyAdditionDeductionDetailFinal(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                    if (FieldCode != "")
                    {
                        Hql = Hql + " and b.fieldid  in (:fieldcode)\r\n";
                    }
                    Hql = Hql + "group by a.PERIODTYPE,a.ouid,c.organizationunitcode,c.organizationunitname,mp.PAYCONFIGURATIONCODE,mp.PAYCONFIGURATIONname,b.DISPLAYcODE,B.DISPLAYnAME,a.PERIODTYPE,pay.payperiodid,pay.payperiodcode,pay.payperiodname \r\n";



                }
                // Resolves the named parameters in whichever query text was built above, using the
                // paired name and value arrays.
                Hql = ObjCommonFunction.ChangedByNamedParam(Hql, StrParameter, StrParameterValue);


                Hql = ObjCommonFunction.ChangedByNamedParam(Hql, StrParameter, StrParameterValue);

                if (!Count)
                {

                    // Rows come from the second instance, while the count path below uses the
                    // first.
                    ReturnListDTO = SqlGenericObjILazyNHibernateFrameDAL.ExceuteSelectQuerySameSession<TAdditionDeductionDetailReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    SqlGenericObjILazyNHibernateFrameDAL.Commit();

                    return ReturnListDTO;


                }
                else
                {
                    List<TAdditionDeductionDetailReportDTO> CountReturnListDTO = new List<TAdditionDeductionDetailReportDTO>();
                    TAdditionDeductionDetailReportDTO ObjCountDTO = new TAdditionDeductionDetailReportDTO();


                    int TotalCount = 0;

                    // As in the picklist, a zero count is raised to 1 before it is stored in
                    // NumberOfRecords.
                    TotalCount = GenericObjILazyNHibernateFrameDAL.TotalCountSqlSameSession(Hql, LoginDTO, true);
                    if (TotalCount == 0)
                    {
                        TotalCount = 1;
                    }

                    ObjCountDTO.NumberOfRecords = TotalCount;
                    CountReturnListDTO.Add(ObjCountDTO);
                    GenericObjILazyNHibernateFrameDAL.Commit();
                    SqlGenericObjILazyNHibernateFrameDAL.Commit();

                    return CountReturnListDTO;
                }


                #endregion SQL_QUERY



            }
            catch (Exception ex)
            {
                // Rolls back the first instance if it was created, then rethrows; both references
                // are cleared in finally.
                if (GenericObjILazyNHibernateFrameDAL != null)
                {
                    GenericObjILazyNHibernateFrameDAL.Rollback();
                }

                throw ex;
            }
            finally
            {
                GenericObjILazyNHibernateFrameDAL = null;
                ObjCommonFunction = null;
                SqlGenericObjILazyNHibernateFrameDAL = null;

            }
        }


        //-----------------------------------Reuseable Functions----------------------------------------
        public string ApplyAdditionDeductionDetailTemp(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            // Maps OUId and EmployeeId onto alias a; a null CriteriaDTO returns Hql unchanged.
            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] StrFieldNameWithDALNameForCriteria ={
                        { "OUId","a.OUId"},
                        { "EmployeeId","a.EmployeeId"}


                    };

                    Hql = ObjCommonFunction.ApplyCriteria(Hql, StrFieldNameWithDALNameForCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {

                ObjCommonFunction = null;

            }

        }
        public string ApplyAdditionDeductionDetailFinal(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            // Used by both detail report queries. OUId and EmployeeId map onto the detail alias a.
            // The pay configuration, staff type, work type and employee type fields map onto the
            // employee alias e, so any query passed in needs MEMPLOYEE joined as e.
            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] StrFieldNameWithDALNameForCriteria ={
                        { "OUId","a.OUId"},
                        { "EmployeeId","a.EmployeeId"},
                        { "PayConfigurationId","e.PAYCONFIGURATIONID"},
                          { "StaffTypeId","e.stafftypeid"},
                        { "WorkTypeId","e.WorkTypeId"},
                        { "EmployeeTypeId","e.EmployeeTypeId"}


                    };

                    Hql = ObjCommonFunction.ApplyCriteria(Hql, StrFieldNameWithDALNameForCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {

                ObjCommonFunction = null;

            }

        }
        public string ApplyAdditionDeductionDetailOU(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {

            // Maps OUId onto ou and EmployeeId onto e, so the query passed in must use those
            // aliases; a null CriteriaDTO leaves Hql as it is.
            ICommonFunctionFrameDAL ObjCommonFunction = new CommonFunctionFrameDAL();

            try
            {

                if (CriteriaDTO != null)
                {
                    string[,] StrFieldNameWithDALNameForCriteria ={
                        { "OUId","ou.OUId"},
                        { "EmployeeId","e.EmployeeId"}


                    };

                    Hql = ObjCommonFunction.ApplyCriteria(Hql, StrFieldNameWithDALNameForCriteria, CriteriaDTO, LoginDTO);

                }
                return Hql;

            }
            catch (Exception ex)
            {
                throw ex;
            }

            finally
            {

                ObjCommonFunction = null;

            }
        }
        #endregion ADDITION_DEDUCTION_DETAIL_REPORT









        #endregion Report Methods

    }
}
