/*
 * Builds and runs the crew wage addendum report, which joins each wage rule with its currently
 * effective version and with the employee, designation, department, work type, subtype, currency,
 * work OU address, city, country and the creating and modifying users. GetCREWAddendumReport puts
 * the query text together and passes it through ApplyCREWAddendumReport twice, first for the
 * request criteria and then for the user's own criteria. It then substitutes the login's work OU
 * for :ouid and either reads one page of rows or counts them. GetWageRuleHistory separately lists
 * every version of one employee's wage rules, whatever their dates. Each reading method opens its
 * own lazy-loading data access object, commits after reading, and rolls back before rethrowing on
 * failure.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;

using Evrenia.PayrollDAL.DTO.WageRule;

namespace Evrenia.PayrollDAL.CustomeCode.WageGroup
{
    public partial class WageGroupDAL : IWageGroupDAL
    {
        /// <summary>
        /// Crew wage addendum report, limited to wage-rule versions in effect now and to the user's
        /// work OU. When Count is true it returns a single DTO holding the number of rows.
        /// </summary>
        public List<CREWAddendumReportDTO> GetCREWAddendumReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // In this method the common-function object is used only to substitute the named OU
            // parameter into the query text.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Declared null outside the try so the catch block can tell whether the data access
            // object was ever constructed before it tries a rollback.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;

            try
            {
                string Hql = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // Tables are listed with commas and joined in the where clause. The leading 1=1
                // lets every condition, including those appended later, start with "and". The date
                // test keeps a version only while the server's current time falls between
                // EFFECTIVEFROM and EFFECTIVETO inclusive, so a rule with no version covering
                // today gives no row. All joins are inner, so an employee missing a designation,
                // an OU address of the given object type, a city, a country, or a creating or
                // modifying user drops out. CurrRate is the currency code, one space, then the
                // rate cast to varchar(40).
                Hql = "select\r\n"+
                                "a.WAGERULEID as  WageRuleId,\r\n" +
                              "b.wageruleversion as RuleVersion,\r\n"+
                                "b.EFFECTIVEFROM as EffectiveFrom,\r\n" +
                                "b.EFFECTIVETO as EffectiveTo,\r\n" +
                                "a.EMPLOYEEID as EmployeeId,\r\n" +
                                "c.EMPLOYEECODE as EmployeeCode,\r\n" +
                                "c.EMPLOYEEname as EmployeeName,\r\n" +
                                "desg.GCMCODE as DesignationCode,\r\n" +
                                "desg.GCMNAME as DesignationName,\r\n" +
                                "d.DEPARTMENTCODE as DepartmentCode,\r\n" +
                                "d.DEPARTMENTNAME as DepartmentName,\r\n" +
                                "b.WAGERATE as Rate,\r\n" +
                                "wt.GCMCODE as WorkTypeCode,\r\n" +
                                "wt.GCMNAME as WorkTypeName,\r\n" +
                                "st.GCMcode as SubTypeCode,\r\n" +
                                "st.GCMNAME as SubTypeName,\r\n" +
                                "cu.CURRENCYCODE as CurrencyCode,\r\n" +
                                "cu.CURRENCYname as CurrencyName,\r\n" +
                                "cu.CURRENCYSYMBOL as CurrencySymbol,\r\n" +
                                "b.NOOFPERIODS as Period,\r\n" +
                                "b.DUTYHOURS as DutyHours,\r\n" +
                                "ou.organizationunitname as OUName,\r\n" +
                                "ou.displayname as OUDisplayName,\r\n" +
                                "ou.OULogo1 as Logo1,\r\n" +
                                "ou.oulogo2 as Logo2,\r\n" +
                                "ma.addressline1 as Line1,\r\n" +
                                "ma.addressline2 as Line2,\r\n" +
                                "ma.addressline3 as Line3,\r\n" +
                                "ma.addressline4 as Line4,\r\n" +
                            "ma.GSTIN as GSTIN,\r\n" +
                                "ma.zipcode as Zipcode,\r\n" +
                                "ma.Web as Web,\r\n" +
                                "ma.phone as Phone,\r\n" +
                                "ma.mobile as Mobile,\r\n" +
                                "ma.fax as Fax,\r\n" +
                                "mc.cityname as City,\r\n"+
                                "co.countryname as Country,\r\n"+
                            "cr.usercode as CreatedByCode,\r\n" +
                            "cr.username as CreatedByName,\r\n" +
                            "md.usercode as ModifiedByCode,\r\n" +
                            "md.username as ModifiedByName,\r\n" +
                            "a.Modifiedon as Modifiedon,\r\n" +
                            "a.Createdon  as Createdon, \r\n" +
                            "cu.CURRENCYCODE +' '+ cast(b.WAGERATE as Varchar(40)) as CurrRate \r\n\r\n" +
                               "from mwagerule a,mwageruleversion b,MEMPLOYEE c,MGCM desg,MDEPARTMENT d,MGCM wt,MGCM st,MCURRENCY cu,\r\n" +
                               "MORGANIZATIONUNIT ou\r\n" +
                               ",MADDRESS ma\r\n" +
                               ",mcity mc\r\n" +
                               ",mcountry co\r\n" +
                            ",muser cr\r\n" +
                            ",muser md\r\n\r\n" +

                               "where \r\n" +
                               "1=1\r\n" +
                               "and a.WAGERULEID =b.WAGERULEID\r\n"+
                               "and b.EFFECTIVEFROM<=getdate() and b.EFFECTIVETO>=getdate()\r\n"+
                               "and a.EMPLOYEEID =c.EMPLOYEEID \r\n"+
                               "and desg.GCMID =c.DESIGNATIONID \r\n"+
                               "and c.DEPARTMENTID =d.DEPARTMENTID \r\n"+
                               "and wt.GCMID =a.WORKTYPEID \r\n"+
                               "and st.GCMID =b.WORKSUBTYPEID \r\n"+
                               "and cu.CURRENCYID =b.WAGEPAYMENTCURRENCYID \r\n"+
                               "and c.WORKOUID =ou.OUID \r\n"+
                               "and ma.OBJECTID =ou.OUID \r\n"+
                               "and ma.OBJECTTYPEID =-1899999977\r\n"+
                               "and mc.cityid=ma.cityid\r\n"+
                               "and co.countryid=ma.countryid\r\n" +
                            "and a.CREATEDBYID=cr.userid\r\n" +
                            "and a.MODIFIEDBYID=md.userid\r\n" +

                               "and ou.ouid in(:ouid) \r\n";

                // The request criteria are applied first and the user's stored criteria second,
                // both with the same alias table. Either may be null, in which case that pass
                // returns the text unchanged.
                Hql = ApplyCREWAddendumReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyCREWAddendumReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // Names and values are paired by position, so "ouid" goes with WorkOUId.
                // ChangedByNamedParam returns the text that is executed, which is why the executor
                // calls below receive no parameter list.
                string[] strNamedParam = new string[] { "ouid" };
                object[] NamedParamValue = new object[] { LoginDTO.WorkOUId };

                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, strNamedParam, NamedParamValue);
                if (!Count)
                {
                    // FirstNumber and MaxResult select the page of rows to return.
                    List<CREWAddendumReportDTO> lstResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<CREWAddendumReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult, null);
                    // Adds text forms of two dates in the dd-MMM-yyyy pattern: two-digit day,
                    // abbreviated month name from the current culture, and four-digit year.
                    // EffectiveTo and Createdon are left without text forms.
                    for (int i = 0; i < lstResult.Count; i++)
                    {
                        lstResult[i].StringEffectiveFrom = lstResult[i].EffectiveFrom.ToString("dd-MMM-yyyy");
                        lstResult[i].StringModifiedon = lstResult[i].Modifiedon.ToString("dd-MMM-yyyy");
                    }
                    GenericLazyLoadingFrameDAL.Commit();
                    return lstResult;
                }
                else
                {
                    // In count mode the result is a list with one DTO whose only filled field is
                    // NumberOfRecords, so callers read element 0. FirstNumber and MaxResult play
                    // no part in this branch.
                    List<CREWAddendumReportDTO> lstResult = new List<CREWAddendumReportDTO>();
                    CREWAddendumReportDTO CREWAddendumReportDTO = new CREWAddendumReportDTO();
                    Int32 intCount = GenericLazyLoadingFrameDAL.TotalCountSql(Hql, LoginDTO, false);
                    CREWAddendumReportDTO.NumberOfRecords = intCount;
                    lstResult.Add(CREWAddendumReportDTO);

                    GenericLazyLoadingFrameDAL.Commit();

                    return lstResult;
                }


            }
            catch (Exception ex)
            {
                // The object can still be null if creating it failed. In that case there is
                // nothing to roll back, and the original exception is rethrown to the caller.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps criteria field names (left) to columns of the report query (right), and the aliases
        /// must match those used in GetCREWAddendumReport. The period keys are crossed:
        /// PeriodFromDate targets the version's EFFECTIVETO and PeriodToDate targets its
        /// EFFECTIVEFROM. If the from value is compared with &gt;= and the to value with &lt;=,
        /// this keeps versions that overlap the requested period.
        /// </summary>
        public string ApplyCREWAddendumReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                // A null criteria object returns the text untouched. This matters for the second
                // pass, where LoginDTO.UserCriteriaDTO may not be set.
                if (CriteriaDTO != null)
                {
                    string[,] Alias = new string[,] {{"DepartmentId","c.DEPARTMENTID"},
                                                    {"EmployeeId","a.EMPLOYEEID"}, 
                                                    {"WorkTypeId","a.WORKTYPEID"},
                                                    {"DesignationId","c.DESIGNATIONID"},
                                                    {"SubTypeId","b.WORKSUBTYPEID"},
                                                    {"WorkLoadVersion","b.WORKLOADVERSION"},
                                                    {"PeriodFromDate","b.EFFECTIVETO"},
                                                    {"PeriodToDate","b.EFFECTIVEFROM"},
                                                    {"WageRuleId","a.WAGERULEID"}};

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, Alias, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

        /// <summary>
        /// Returns the complete wage-rule history of one employee. There is no effective-date, OU
        /// or paging restriction, unlike the addendum report.
        /// </summary>
        public List<WageRuleHistoryDTO> GetWageRuleHistory(int EmployeeId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            string Hql = "";
            List<WageRuleHistoryDTO> lstResult = null;
            try
            {
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // The derived table A pairs each wage rule with all of its versions. It takes
                // SERVICERULEID, EMPLOYEEID and WORKTYPEID from the rule and everything else (b.*)
                // from the version, so A.WORKSUBTYPEID, the dates and WAGERATE are per version.
                // Rows are ordered by employee, then start date, then end date, so the oldest
                // version comes first.
                Hql = "SELECT A.WAGERULEID      AS WAGERULEID,\r\n" +
         "       D.EMPLOYEEID      AS EMPLOYEEID,\r\n" +
         "       D.EMPLOYEECODE    AS EMPLOYEECODE,\r\n" +
         "       D.EMPLOYEENAME    AS EMPLOYEENAME,\r\n" +
         "       C.SERVICERULEID   AS SERVICERULEID,\r\n" +
         "       C.SERVICERULECODE AS SERVICERULECODE,\r\n" +
         "       C.SERVICERULENAME AS SERVICERULENAME,\r\n" +
         "       I.PARTYID         AS PARTYID,\r\n" +
         "       I.PARTYCODE       AS PARTYCODE,\r\n" +
         "       I.PARTYNAME       AS PARTYNAME,\r\n" +
         "       J.PARTYBRANCHID   AS PARTYBRANCHID,\r\n" +
         "       J.PARTYBRANCHCODE AS PARTYBRANCHCODE,\r\n" +
         "       J.PARTYBRANCHNAME AS PARTYBRANCHNAME,\r\n" +
         "       E.GCMID           AS WORKTYPEID,\r\n" +
         "       E.GCMCODE         AS WORKTYPECODE,\r\n" +
         "       E.GCMNAME         AS WORKTYPENAME,\r\n" +
         "       F.GCMID           AS WORKSUBTYPEID,\r\n" +
         "       F.GCMCODE         AS WORKTYPESUBCODE,\r\n" +
         "       F.GCMNAME         AS WORKSUBTYPENAME,\r\n" +
         "       A.EFFECTIVEFROM   AS EFFECTIVEFROM,\r\n" +
         "       A.EFFECTIVETO     AS EFFECTIVETO,\r\n" +
         "       A.WAGERATE        AS WAGERATE\r\n" +
         "    FROM   (select a.SERVICERULEID,a.EMPLOYEEID,a.WORKTYPEID, b.* from MWAGERULE a,MWAGERULEVERSION  b where a.WAGERULEID=b.WAGERULEID) A,\r\n" +
         "           MSERVICERULE C,\r\n" +
         "           MEMPLOYEE D,\r\n" +
         "           MGCM E,\r\n" +
         "           MGCM F, \r\n" +
         "           MPARTY I,\r\n" +
         "           MPARTYBRANCH J\r\n" +
         "    WHERE  1 = 1\r\n" +
         "           AND A.SERVICERULEID = C.SERVICERULEID\r\n" +
         "           AND A.EMPLOYEEID = D.EMPLOYEEID\r\n" +
         "           AND A.WORKTYPEID = E.GCMID\r\n" +
         "           AND A.WORKSUBTYPEID = F.GCMID  \r\n" +
         "           AND C.PARTYID = I.PARTYID\r\n" +
         "           AND C.PARTYBRANCHID = J.PARTYBRANCHID\r\n" +
         "           AND D.EMPLOYEEID =:employeeid\r\n" +
         "    ORDER  BY D.EMPLOYEEID,\r\n" +
         "              a.EFFECTIVEFROM,\r\n" +
         "              a.EFFECTIVETO\r\n";
                // Swaps the placeholder for the integer's digits; for example, 42 produces
                // "D.EMPLOYEEID =42". Replace acts on every occurrence, and the text contains one.
                Hql = Hql.Replace(":employeeid", EmployeeId.ToString());
                // This overload takes no paging arguments, so every matching version is returned.
                lstResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<WageRuleHistoryDTO>(Hql, LoginDTO);

                GenericLazyLoadingFrameDAL.Commit();
                return lstResult;

            }
            catch (Exception ex)
            {


                // A rollback happens only when the data access object was created, and the
                // exception is then rethrown.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                // Clearing lstResult here does not change what the caller receives, because the
                // return value is already fixed when the return statement runs.
                Hql = "";
                lstResult = null;


            }
        }
    }
}
