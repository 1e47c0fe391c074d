/*
 * Builds and runs read-only statutory payroll report queries: ESI and PF contribution summaries, a
 * calendar-detail listing, an employee advance listing and a perq statement. Each public Get
 * method reads a few values from the first criteria section, picks a query text, appends unit,
 * access-right and criteria filters, then fills named placeholders through ChangedByNamedParam
 * before running the text on a GenericNhibernateLazyLoadingFrameDAL. Each Get method's companion
 * Apply or Analysis method maps criteria field names to query columns and is called twice: once
 * for the request's criteria and once for the login's UserCriteriaDTO. With Count set, the same
 * text goes to TotalCountSql and the total comes back in NumberOfRecords of a single-item list;
 * otherwise rows come back mapped to a DTO. Each run commits on success and rolls back if a
 * failure happens after the frame DAL is opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using Evrenia;
using Evrenia.FrameworkDAL.DTO;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

using Evrenia.PayrollDAL.DTO;
namespace Evrenia.PayrollDAL.CustomeCode.Statutory
{
    /// <summary>
    /// Holds no fields; every call creates its own CommonFunctionFrameDAL and frame DAL, so calls
    /// share no state.
    /// </summary>
    public class ESIPFDAL : IESIPFDAL
    {

        /// <summary>
        /// Returns ESI rows for the units in the workou criteria, or the login's WorkOUId when that
        /// is absent. Rows are limited to units listed for the user in MUSERACCESSRIGHTS and to
        /// pay-process rows with IsInternal=1. A null CriteriaDTO is accepted: type stays 0, the
        /// pay period list stays "-1", and only the login's unit and user criteria filter the rows.
        /// type 0 gives the detailed, dispensary-ordered layout; any other value gives the shorter
        /// wages and present-days layout.
        /// </summary>
        public List<DTO.Statutory.ESIPFDTO> GetESIReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // Stays null until the criteria have been read, so the catch block skips Rollback for
            // failures raised before the frame DAL exists.
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Hql = "";
                string UserWorkOUId = "";
                // The "-1" default keeps the period-name IN list of the type 0 query non-empty
                // when no payperiodid criteria is given.
                string PayPeriodId = "-1";
                int type = 0;
                if (CriteriaDTO != null)
                {
                    // Only the first section's attributes are scanned. Names match
                    // case-insensitively through ToLower, and a later duplicate overwrites an
                    // earlier one. Convert.ToString of a null FieldValue yields "", so a null
                    // workou falls back to the login's unit, and Convert.ToInt32 of a null type
                    // reads as 0.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "workou".ToLower())
                        {
                            UserWorkOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type".ToLower())
                        {
                            type = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0173);
                    }
                }
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                {
                    // The type 0 layout sums wages, paid days and both contribution amounts per
                    // employee and unit. It takes the highest employee and employer percentages
                    // seen and adds the dispensary and the pay period names.
                    if (type == 0)
                    {
                   // The outer apply builds one comma-joined string from the names of every period
                   // in :payperiodid, and stuff drops the leading comma, so periods named A and B
                   // give "A,B". The string is the same on every row, so max() lets it appear in
                   // the grouped select without joining the GROUP BY.
                   Hql = @"select
            EMP.EMPLOYEECODE as EmployeeCode,
            EMP.EMPLOYEENAME as EmployeeName,
            EMP.ESINUMBER as EsiNumber,
            EMP.ESIDISPENSARY as ESIDispensary,
            sum(ESID.WAGES) as Wages,
            sum(PAYPRSS.paiddays) as PresentDays, 
            sum(ESID.EmployeeAmount) as EmployeeAmount, 
            sum(ESID.EMPLOYERAMOUNT) as EmployerAmount, 
            sum(ESID.EmployeeAmount  + ESID.EMPLOYERAMOUNT) as TotalESIAmount, 
            max(ESID.EMPLOYEEACTUALPERCENTAGE) as EmployeePercent, 
            max(ESID.EMPLOYERACTUALPERCENTAGE) as EmployerPercent, 
            EMP.ISPFAPPLICABLE as IsPFApplicable, 
            EMP.ISESIAPPLICABLE as IsESIApplicable 
            ,OU.ORGANIZATIONUNITCODE as OUCode,
            OU.ORGANIZATIONUNITNAME as OUName,
            OU.DISPLAYNAME as OUDisplayName,
            OU.ORGANIZATIONUNITSHORTNAME as OUShortName,
            max(pay.payperiodname) as PayperiodCode,
            max(pay.payperiodname) as PayperiodName
            from
            TPAYPROCESS PAYPRSS,TESIDETAIL ESID,
            TESI ESI ,MEMPLOYEE EMP
            ,MORGANIZATIONUNIT OU,mpayperiod p
             outer apply (
			select stuff((select ',' + PAYPERIODNAME 
			from MPAYPERIOD
			where 1=1
			and  PAYPERIODID in(:payperiodid)
			for xml path('')
			),1,1,'') as PayperiodName)pay
            where 1=1 
             and PAYPRSS.EMPLOYEEID =ESID.EMPLOYEEID
             and ESI.ESIID =ESID.ESIID
             and ESI.PAYPERIODID =PAYPRSS.PAYPERIODID
             and ESI.OUID=OU.OUID 
             and PAYPRSS.payperiodid=p.payperiodid
             and EMP.EMPLOYEEID=PAYPRSS.employeeid
             and PAYPRSS.IsInternal=1
";
                    }
                    else
                    {
                        // In the non-zero type layout only wages and PRESENTDAYS are summed. It
                        // has no amounts, percentages, dispensary or period names, and no ordering
                        // is appended later.
                        Hql = @"select
            EMP.EMPLOYEECODE as EmployeeCode,
            EMP.EMPLOYEENAME as EmployeeName,
            EMP.ESINUMBER as EsiNumber,
            sum(ESID.WAGES) as Wages,
            sum(PAYPRSS.PRESENTDAYS) as PresentDays, 
            EMP.ISPFAPPLICABLE as IsPFApplicable, 
            EMP.ISESIAPPLICABLE as IsESIApplicable 
            ,OU.ORGANIZATIONUNITCODE as OUCode,
            OU.ORGANIZATIONUNITNAME as OUName,
            OU.DISPLAYNAME as OUDisplayName,
            OU.ORGANIZATIONUNITSHORTNAME as OUShortName
            from
            TPAYPROCESS PAYPRSS,TESIDETAIL ESID,
            TESI ESI ,MEMPLOYEE EMP
            ,MORGANIZATIONUNIT OU 
            where 1=1 
             and PAYPRSS.EMPLOYEEID =ESID.EMPLOYEEID
             and ESI.ESIID =ESID.ESIID
             and ESI.PAYPERIODID =PAYPRSS.PAYPERIODID
             and ESI.OUID=OU.OUID 
             and EMP.EMPLOYEEID=PAYPRSS.employeeid
             and PAYPRSS.IsInternal=1
";
                    }
                }
                // With no workou value, the login's single WorkOUId limits the units. Otherwise
                // each comma-separated entry is trimmed and parsed as Int64, so " 5, 7" becomes
                // "5,7". A non-numeric or empty entry throws FormatException before any query
                // runs.
                if (UserWorkOUId == "")
                {
                    Hql = Hql + "and PAYPRSS.OUId IN(" + LoginDTO.WorkOUId.ToString() + ")";

                }
                else
                {
                    Hql = Hql + "and PAYPRSS.OUId IN(" + string.Join(",", UserWorkOUId.Split(',').Select(x => Convert.ToInt64(x.Trim()))) + ")";
                }
                // This access filter is added on top of the unit list, so a unit must both be
                // chosen (or be the login's own) and be granted to :userid. The trailing line
                // break separates it from the criteria text appended next.
                Hql += "and PAYPRSS.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                // Apply UserCriteria
                Hql = GetESIReportAnalysis(Hql, CriteriaDTO, LoginDTO);
                // Applied again with the login's own UserCriteriaDTO, so the request's filters and
                // the user's standing filters both end up in the text. Both passes run while the
                // text still ends in the WHERE part; GROUP BY is appended only afterwards.
                Hql = GetESIReportAnalysis(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);


                // The GROUP BY must list every non-aggregated column of the chosen select. The
                // type 0 list adds EMP.ESIDISPENSARY because only that layout selects it, so a
                // plain column added to either select needs the same column here.
                if (type != 0)
                {
                    Hql += "group by  EMP.EMPLOYEECODE,EMP.EMPLOYEENAME,EMP.ESINUMBER, EMP.ISPFAPPLICABLE,EMP.ISESIAPPLICABLE,OU.ORGANIZATIONUNITCODE,OU.ORGANIZATIONUNITNAME,OU.DISPLAYNAME,OU.ORGANIZATIONUNITSHORTNAME ";
                }
                else
                {
                    Hql += "group by  EMP.EMPLOYEECODE,EMP.EMPLOYEENAME,EMP.ESINUMBER, EMP.ISPFAPPLICABLE,EMP.ISESIAPPLICABLE,OU.ORGANIZATIONUNITCODE,OU.ORGANIZATIONUNITNAME,OU.DISPLAYNAME,OU.ORGANIZATIONUNITSHORTNAME,EMP.ESIDISPENSARY ";
                }
                if (type == 0)
                {
                    // Sorting by dispensary and then employee code applies only to type 0, the
                    // layout that shows the dispensary, and the ORDER BY must come after the GROUP
                    // BY.
                    Hql += "order by  EMP.ESIDISPENSARY,EMP.EMPLOYEECODE ";
                }
                // Names and values pair by position: userid takes LoginDTO.UserId, and the period
                // list passes through ToIdList, so "3, ,9" reaches :payperiodid as "3,9". The
                // returned text replaces Hql.
                string[] arr = new string[] { "workou", "type", "payperiodid","userid" };
                object[] nhvalues = new object[] { UserWorkOUId, type, ToIdList(PayPeriodId), LoginDTO.UserId };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, arr, nhvalues);

                // Both branches run the same text. The list branch passes FirstNumber and
                // MaxResult to ExceuteSelectQuery. The count branch returns one otherwise empty
                // DTO whose NumberOfRecords holds TotalCountSql's result. Commit runs after the
                // read in either case.
                if (!Count)
                {
                    IList<DTO.Statutory.ESIPFDTO> ESIDTO = FrameDAL.ExceuteSelectQuery<DTO.Statutory.ESIPFDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    FrameDAL.Commit();

                    return ESIDTO.ToList();
                }
                else
                {
                    List<DTO.Statutory.ESIPFDTO> objCountDTO = new List<DTO.Statutory.ESIPFDTO>();
                    DTO.Statutory.ESIPFDTO ESIDTO = new DTO.Statutory.ESIPFDTO();
                    int CountRecord = FrameDAL.TotalCountSql(Hql, LoginDTO, false);

                    ESIDTO.NumberOfRecords = CountRecord;

                    objCountDTO.Add(ESIDTO);

                    FrameDAL.Commit();

                    return objCountDTO;
                }

            }
            catch (Exception ex)
            {
                // Rollback runs only when the frame DAL was created; the exception is rethrown
                // either way, and the finally block drops the reference.
                if (FrameDAL != null)
                    FrameDAL.Rollback();

                throw ex;
            }
            finally
            {
                FrameDAL = null;
            }

        }

        /// <summary>
        /// Returns Hql unchanged for a null CriteriaDTO. Otherwise it hands the text and a table of
        /// criteria names to ApplyCriteria and returns the result. Each row pairs a criteria field
        /// name with a column under an alias (ESI, EMP or OU) that both ESI query layouts define,
        /// so either layout can take these filters.
        /// </summary>
        public string GetESIReportAnalysis(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] PassCriteria ={     
                                {"PayConfigurationId", "ESI.PAYCONFIGURATIONID"},
                                {"PayPeriodId", "ESI.PAYPERIODID"},
                                {"DepartmentId", "EMP.DepartmentId"},
                                {"WorkingDivision", "EMP.DivisionId"},
                                {"SalaryGrade", "EMP.SalaryGradeId"},
                                {"EmployeeType", "EMP.EmployeeTypeId"},
                                {"StaffType", "EMP.StaffTypeId"},
                                {"IsESIApplicable", "EMP.ISESIAPPLICABLE"},
                                {"EmployeeId", "EMP.EMPLOYEEID"},
                                {"OUId", "OU.OUId"},
                                {"BranchId", "EMP.OURBRANCHID"}
                                        };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, PassCriteria, CriteriaDTO, LoginDTO);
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
        /// Returns PF rows by pay period and unit. Unlike GetESIReport, it throws NotFoundException
        /// for a null CriteriaDTO or an empty payperiodid value, reads the unit list from the
        /// "ouid" field rather than "workou", and filters on the PF header's unit rather than the
        /// pay-process unit. type 0 gives capped, period-named totals; any other value gives raw
        /// sums.
        /// </summary>
        public List<DTO.Statutory.ESIPFDTO> GetPfReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            try
            {
                string Hql = "";
                string UserWorkOUId = "";
                string PayPeriodId = "-1";
                int type = 0;
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            UserWorkOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type".ToLower())
                        {
                            type = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                    // An explicitly empty payperiodid is rejected. A missing one leaves the "-1"
                    // default and passes.
                    if (PayPeriodId == "")
                    {
                        throw new NotFoundException(ExceptionMessages.UNID0173);
                    }
                }
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                {
                    // In both layouts, nominee, relation, birth date, sex and PF join date are
                    // filled only when EMP.PFJOINDATE lies within the pay period's from and to
                    // dates. End date and leaving reason are filled only when EMP.PFENDDATE does.
                    // Otherwise a blank or a fixed date literal is returned. Sex 0 reads as 'M'
                    // and any other value as 'F'.
                    if (type == 0)
                    {
                    // DLI and pension wages are summed and then capped at 15000, and the FPF
                    // employer amount at 1250. For example, summed DLI wages of 18000 report
                    // 15000, while 12000 stays 12000. ERShare subtracts the capped FPF sum from
                    // the summed employer amount, so 1800 and 1300 give 1800 - 1250 = 550. The
                    // period names come from the same outer apply as in the ESI type 0 query.
                    Hql = @"select
                    EMP.EMPLOYEECODE as EmployeeCode ,
                    max(pay.PAYPERIODNAME) as PayperiodCode,
                    max(pay.PAYPERIODNAME) as PayperiodName,
                    EMP.PFUANNUMBER as PFNumber,
                    EMP.EMPLOYEENAME as EmployeeName,
                    sum(PFD.grosswages) as GrossWages,
                    case when sum(pfd.dliwages)  <=15000 then sum(PFD.dliwages) else 15000 end as DLIWages,
                    sum(PFD.REFUND) as Refund,
                    sum(PFD.WAGES) as Wages,
                    case when sum(pfd.PENSIONWAGES)  <=15000 then sum(PFD.PENSIONWAGES) else 15000 end as PensionWages,
                    sum(PFD.EMPLOYERAMOUNT) as EmployerAmount,
                    sum(PFD.EMPLOYEEAMOUNT) as EmployeeAmount,
                    case when sum(pfd.FPFEMPLOYERAMOUNT)  <=1250 then sum(PFD.FPFEMPLOYERAMOUNT) else 1250 end as FPFEmployerAmount,
                    sum(PFD.LOPDAYS) as LopDays,
                    EMP.DATEOFRESIGNATION as DateOfResignation,
                    sum(PFD.EMPLOYERAMOUNT) - 
                    case when sum(pfd.FPFEMPLOYERAMOUNT)  <=1250 then sum(PFD.FPFEMPLOYERAMOUNT) else 1250 end as ERShare,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEE  else '' end as Nominee,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEERELATION  else '' end as NomineeRelation,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.DATEOFBIRTH else '1900-01-01' end as DateofBirth,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then  case when   EMP.SEX=0 then 'M' else 'F' end  else ' ' end as Sex,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.PFJOINDATE  else '1900-01-01' end as PFJoinDate,
                    case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.PFENDDATE  else '1900-01-01' end as PFEndDate,
                    case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.REASONFORESILEAVING  else '' end as ReasonForLeaving,
                    EMP.ISPFAPPLICABLE as IsPFApplicable, 
                    EMP.ISESIAPPLICABLE as IsESIApplicable 
                    ,OU.ORGANIZATIONUNITCODE as OUCode,
                    OU.ORGANIZATIONUNITNAME as OUName,
                    OU.DISPLAYNAME as OUDisplayName,
                    OU.ORGANIZATIONUNITSHORTNAME as OUShortName
            from
                    MEMPLOYEE EMP,TPF PF,TPFDETAIL PFD,MPAYPERIOD PAYPERIOD
                     outer apply (
                    select stuff((select ',' + PAYPERIODNAME 
                    from MPAYPERIOD
                    where 1=1
                    and  PAYPERIODID in(:payperiodid)
                    for xml path('')
                    ),1,1,'') as PayperiodName)pay,
                    MORGANIZATIONUNIT OU 
                    where 1=1
                    AND PF.PFID=PFD.PFID
                    AND PF.PAYPERIODID=PAYPERIOD.PAYPERIODID
                    and PF.OUID=OU.OUID 
                    AND EMP.EMPLOYEEID=PFD.EMPLOYEEID
";
                    }
                    else
                    {
                        // In the non-zero type layout, sums are not capped and ERShare is the
                        // plain difference of the row's employer and FPF amounts. That is why
                        // those detail columns join the GROUP BY below.
                        Hql = @"select
                    EMP.EMPLOYEECODE as EmployeeCode ,
                    EMP.PFUANNUMBER as PFNumber,
                    EMP.EMPLOYEENAME as EmployeeName,
                    sum(PFD.grosswages) as GrossWages,
                    sum(PFD.DLIWAGES) as DLIWages,
                    sum(PFD.REFUND) as Refund,
                    sum(PFD.WAGES) as Wages,
                    sum(PFD.PENSIONWAGES) as PensionWages,
                    sum(PFD.EMPLOYERAMOUNT) as EmployerAmount,
                    sum(PFD.EMPLOYEEAMOUNT) as EmployeeAmount,
                    sum(PFD.FPFEMPLOYERAMOUNT) as FPFEmployerAmount,
                    sum(PFD.LOPDAYS) as LopDays,
                    EMP.DATEOFRESIGNATION as DateOfResignation,
                    (PFD.EMPLOYERAMOUNT)-(PFD.FPFEMPLOYERAMOUNT) as ERShare,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEE  else '' end as Nominee,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEERELATION  else '' end as NomineeRelation,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.DATEOFBIRTH else '1900-01-01' end as DateofBirth,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then  case when   EMP.SEX=0 then 'M' else 'F' end  else ' ' end as Sex,
                    case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.PFJOINDATE  else '1900-01-01' end as PFJoinDate,
                    case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.PFENDDATE  else '1900-01-01' end as PFEndDate,
                    case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.REASONFORESILEAVING  else '' end as ReasonForLeaving,
                    EMP.ISPFAPPLICABLE as IsPFApplicable, 
                    EMP.ISESIAPPLICABLE as IsESIApplicable 
                    ,OU.ORGANIZATIONUNITCODE as OUCode,
                    OU.ORGANIZATIONUNITNAME as OUName,
                    OU.DISPLAYNAME as OUDisplayName,
                    OU.ORGANIZATIONUNITSHORTNAME as OUShortName
            from
                    MEMPLOYEE EMP,TPF PF,TPFDETAIL PFD,MPAYPERIOD PAYPERIOD,MORGANIZATIONUNIT OU 
            where 1=1
                    AND PF.PFID=PFD.PFID
                    AND PF.PAYPERIODID=PAYPERIOD.PAYPERIODID
                    and PF.OUID=OU.OUID 
                    AND EMP.EMPLOYEEID=PFD.EMPLOYEEID
";
                    }
                }
                // These filters come in the reverse order from GetESIReport, access rights first
                // and then the unit list. Both start with "and", so they join the same WHERE
                // clause and the result is the same.
                Hql += "and pf.OUId  in (select ouid from MUSERACCESSRIGHTS where userid =:userid )\r\n";
                // With no ouid criteria, the login's WorkOUId applies. Otherwise entries are
                // trimmed and parsed as Int64 as in GetESIReport, with the same FormatException on
                // a bad or empty entry.
                if (UserWorkOUId == "")
                {
                    Hql = Hql + "and pf.OUId IN(" + LoginDTO.WorkOUId.ToString() + ")";

                }
                else
                {
                    Hql = Hql + "and pf.OUId IN(" + string.Join(",", UserWorkOUId.Split(',').Select(x => Convert.ToInt64(x.Trim()))) + ")";
                }

                // Request criteria run first and the login's UserCriteriaDTO second, both before
                // the GROUP BY text is added.
                Hql = GetPFReportAnalysis(Hql, CriteriaDTO, LoginDTO);
                Hql = GetPFReportAnalysis(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The non-zero type also groups by the PFD detail columns, so two detail rows for
                // one employee with different wages or amounts stay separate rows instead of being
                // summed. Each CASE expression is repeated because non-aggregated select
                // expressions must match a GROUP BY expression, so a change to one must be copied
                // to the other.
                if (type != 0)
                {
                    Hql += "group by  EMP.EMPLOYEECODE,EMP.PFUANNUMBER,EMP.EMPLOYEENAME,PFD.WAGES,PFD.PENSIONWAGES,PFD.EMPLOYERAMOUNT,PFD.EMPLOYEEAMOUNT,PFD.FPFEMPLOYERAMOUNT,PFD.LOPDAYS,EMP.DATEOFRESIGNATION, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEE  else '' end, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEERELATION  else '' end, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.DATEOFBIRTH  else '1900-01-01' end, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then  case when   EMP.SEX=0 then 'M' else 'F' end  else ' ' end,  ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.PFJOINDATE  else '1900-01-01' end,   ";
                    Hql += "case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.PFENDDATE   else '1900-01-01' end, ";
                    Hql += "case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.REASONFORESILEAVING  else '' end ";
                    Hql += ",EMP.ISPFAPPLICABLE,EMP.ISESIAPPLICABLE,PFD.grosswages,PFD.DLIWAGES,PFD.REFUND  ";
                    Hql += ",OU.ORGANIZATIONUNITCODE,OU.ORGANIZATIONUNITNAME,OU.DISPLAYNAME,OU.ORGANIZATIONUNITSHORTNAME ";
                }
                else
                {
                    // type 0 adds OU.SORTORDER to the GROUP BY so the rows can be ordered by it. A
                    // grouped query allows ordering only by grouped or aggregated columns.
                    Hql += "group by  EMP.EMPLOYEECODE,EMP.PFUANNUMBER,EMP.EMPLOYEENAME,EMP.DATEOFRESIGNATION, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEE  else '' end, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.NOMINEERELATION  else '' end, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.DATEOFBIRTH  else '1900-01-01' end, ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then  case when   EMP.SEX=0 then 'M' else 'F' end  else ' ' end,  ";
                    Hql += "case when emp.PFJOINDATE between payperiod.fromdate and payperiod.todate then EMP.PFJOINDATE  else '1900-01-01' end,   ";
                    Hql += "case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.PFENDDATE   else '1900-01-01' end, ";
                    Hql += "case when emp.PFENDDATE between payperiod.fromdate and payperiod.todate then EMP.REASONFORESILEAVING  else '' end ";
                    Hql += ",EMP.ISPFAPPLICABLE,EMP.ISESIAPPLICABLE  ";
                    Hql += ",OU.ORGANIZATIONUNITCODE,OU.ORGANIZATIONUNITNAME,OU.DISPLAYNAME,OU.ORGANIZATIONUNITSHORTNAME,OU.SORTORDER ";
                    Hql += "order by OU.SORTORDER  ";
                }
                // payperiodid feeds the outer apply of the type 0 layout, and userid feeds the
                // access filter. Values pair by position with the names.
                string[] arr = new string[] { "ouid", "payperiodid", "userid" };
                object[] nhvalues = new object[] { UserWorkOUId, ToIdList(PayPeriodId), LoginDTO.UserId };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, arr, nhvalues);


                if (!Count)
                {
                    IList<DTO.Statutory.ESIPFDTO> ESIDTO = FrameDAL.ExceuteSelectQuery<DTO.Statutory.ESIPFDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    FrameDAL.Commit();

                    return ESIDTO.ToList();
                }
                else
                {
                    List<DTO.Statutory.ESIPFDTO> objCountDTO = new List<DTO.Statutory.ESIPFDTO>();
                    DTO.Statutory.ESIPFDTO ESIDTO = new DTO.Statutory.ESIPFDTO();
                    int CountRecord = FrameDAL.TotalCountSql(Hql, LoginDTO, false);

                    ESIDTO.NumberOfRecords = CountRecord;

                    objCountDTO.Add(ESIDTO);

                    FrameDAL.Commit();

                    return objCountDTO;
                }

            }
            catch (Exception ex)
            {
                if (FrameDAL != null)
                    FrameDAL.Rollback();

                throw ex;
            }
            finally
            {
                FrameDAL = null;
            }

        }

        /// <summary>
        /// Has the same shape as GetESIReportAnalysis, with columns under the PF and EMP aliases.
        /// Here the criteria "OUId" maps to the employee's EMP.WORKOUID, not to the PF header unit
        /// that GetPfReport filters. A null CriteriaDTO returns Hql untouched.
        /// </summary>
        public string GetPFReportAnalysis(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] PassCriteria ={     
                                {"PayConfigurationId", "PF.PAYCONFIGURATIONID"},
                                {"PayPeriodId", "PF.PAYPERIODID"},
                                {"EmployeeId", "EMP.EMPLOYEEID"},
                                {"IsPFApplicable","EMP.ISPFAPPLICABLE"},
                                {"StaffTypeId", "EMP.STAFFTYPEID"},
                                {"SalaryGradeId", "EMP.SALARYGRADEID"},
                                {"DepartmentId","EMP.DEPARTMENTID"},
                                {"EmployeeTypeId","EMP.EMPLOYEETYPEID"},
                                {"OUId","EMP.WORKOUID"},
                                {"WorkTypeId","EMP.WORKTYPEID"}
                                        };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, PassCriteria, CriteriaDTO, LoginDTO);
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
        /// GetTNFORMVReport
        /// </summary>
        public List<DTO.Statutory.TNFORMVReportDTO> GetTNFORMVReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // Lists calendar detail rows of detailtype 0 or 4 for the calendar of one unit. Each
            // row carries its day, day name, month and year from dimdate, plus a SlNo numbered
            // within each calendar. A null CriteriaDTO throws NotFoundException. The "ouid"
            // criteria picks the unit, or else the login's WorkOUId does. Count builds its own
            // count(*) text over the same FROM and WHERE, so the count and the list agree.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            try
            {
                string Hql = "";
                string UserWorkOUId = "";
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            UserWorkOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                if (!Count)
                {
                    Hql = @"select
    a.calendarcode as CalendarCode, 
    a.calendarname as CalendarName,
    b.detaildate as DetailDate, 
ROW_NUMBER() over( partition by  a.calendarid order by a.calendarid) as SlNo,
  c.DayOfMonth as Day,
    c.dayname  as DayName, 
    b.Particulars as Particulars, 
    b.detailtype as DetailType, 
    c.monthname as Month, 
    c.year as Year
    from
    mcalendar a
 left outer join MORGANIZATIONUNIT ou on (ou.CALENDARID  =a.CALENDARID),
    mcalendardetail b,
    dimdate c
    where
    1=1
    and a.calendarid = b.calendarid
    and b.detaildate = c.date
    and ou.ouid=:ouid
    and detailtype in (0,4)
";
                }
                else
                {
                    Hql = @"select
  count(*)
    from
    mcalendar a
 left outer join MORGANIZATIONUNIT ou on (ou.CALENDARID  =a.CALENDARID),
    mcalendardetail b,
    dimdate c
    where
    1=1
    and a.calendarid = b.calendarid
    and b.detaildate = c.date
    and ou.ouid=:ouid
    and detailtype in (0,4)
";
                }
                Hql = ApplyTNFORMVReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyTNFORMVReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // ORDER BY is left off the count text because a count(*) without GROUP BY cannot
                // be ordered by b.detaildate, a column outside any aggregate.
                if (!Count)
                {
                    Hql += "order by  b.detaildate\r\n";
                }
                string[] arr = new string[] { "ouid" };
                object[] nhvalues = new object[] { UserWorkOUId == "" ? LoginDTO.WorkOUId.ToString() : ToIdList(UserWorkOUId) };
                // The :ouid placeholder in the query takes the "ouid" criteria value read above,
                // or the login's work unit when no unit is chosen.
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, arr, nhvalues);
                if (!Count)
                {
                    IList<DTO.Statutory.TNFORMVReportDTO> TNFORMVReportDTO = FrameDAL.ExceuteSelectQuery<DTO.Statutory.TNFORMVReportDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    FrameDAL.Commit();

                    return TNFORMVReportDTO.ToList();
                }
                else
                {
                    List<DTO.Statutory.TNFORMVReportDTO> objCountDTO = new List<DTO.Statutory.TNFORMVReportDTO>();
                    DTO.Statutory.TNFORMVReportDTO TNFORMVReportDTO = new DTO.Statutory.TNFORMVReportDTO();
                    // Here the text is already a count(*), and true is passed as TotalCountSql's
                    // third argument, whereas the ESI and PF counts pass false.
                    int CountRecord = FrameDAL.TotalCountSql(Hql, LoginDTO, true);
                    TNFORMVReportDTO.NumberOfRecords = CountRecord;
                    objCountDTO.Add(TNFORMVReportDTO);
                    FrameDAL.Commit();
                    return objCountDTO;
                }
            }
            catch (Exception ex)
            {
                if (FrameDAL != null)
                    FrameDAL.Rollback();
                throw ex;
            }
            finally
            {
                FrameDAL = null;
            }
        }
        /// <summary>
        /// PeriodFromDate and PeriodToDate both map to b.detaildate, so either criteria filters the
        /// one detail date column. CalendarId narrows the rows to one calendar. A null CriteriaDTO
        /// returns Hql untouched.
        /// </summary>
        public string ApplyTNFORMVReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] PassCriteria ={     
                                {"PeriodFromDate", "b.detaildate"},
                                {"PeriodToDate", "b.detaildate"},
                                {"CalendarId", "a.CalendarId"}
                                        };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, PassCriteria, CriteriaDTO, LoginDTO);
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
        /// GetFORMPReport
        /// </summary>
        public List<DTO.Statutory.FORMPREPORTDTO> GetFORMPReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            // Lists advances with their employee, designation and advance type, and repeats the
            // requested period dates on every row. A null CriteriaDTO throws NotFoundException;
            // nothing else is required. A missing period or ouid leaves its value as an empty
            // string.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            try
            {
                string Hql = "";
                string UserWorkOUId = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            UserWorkOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        // These names are compared with literals that are already lowercase. The
                        // epoch value goes through FromEpoch and is formatted as dd/MMM/yyyy under
                        // the invariant culture, which gives a two-digit day, an English
                        // three-letter month and a four-digit year whatever the server's culture.
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                        {
                            PeriodFromDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                        {
                            PeriodToDate = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // AdvanceNature tests the upper-cased type remarks for FINE before LOSS, so
                // remarks holding both read as FINE and remarks holding neither read as ADVANCE.
                // RecoveryTillDate adds numberofinstallment months to repaymentfromdate, so six
                // installments end six months after repayment starts. The period placeholders sit
                // inside quoted CONVERT calls, so the formatted strings become datetime columns.
                Hql = @"select
   a.employeeid as EmployeeId,
   a.employeecode as EmployeeCode,
   a.employeename as EmployeeName,
   a.fathername as FatherName,
   a.spousename as SpouseName,
   c.gcmcode DesignationCode,
   c.gcmname DesignationName,
   d.gcmcode  AdvanceTypecode,
   d.gcmname  AdvanceTypeName,
   d.remarks  AdvanceTypeRemarks,
      case when  UPPER(d.remarks) like '%FINE%'  then 'FINE'
       when  UPPER(d.remarks) like '%LOSS%'  then 'LOSS'
       ELSE   'ADVANCE' END  AdvanceNature, 
   b.advancedate as AdvanceDate,    -- DAMAGE DATE
   b.amountpaid as AmountPaid,     -- AMT OF
   b.AMOUNTREQUIRED as AmountRequired,     -- AMT OF
   b.EXPECTEDDATE as ExpectedDate ,
 CONVERT(datetime,':periodfromdate') as PeriodFromDate,
 CONVERT(datetime,':periodtodate') as PeriodToDate,
   b.numberofinstallment as Installment,
   b.repaymentfromdate as RepaymentFromDate ,
   dateadd(m, numberofinstallment,repaymentfromdate)  RecoveryTillDate,
   b.remarks as Remarks
 from
 memployee a,
 mgcm c,
 tadvance b,
 mgcm d
 where
 a.designationid = c.gcmid
 and a.employeeid = b.employeeid
 and b.advancetypeid = d.gcmid
";
                // Criteria run before the named values are filled in. The query has no GROUP BY or
                // ORDER BY, so rows come back in whatever order the database returns them.
                Hql = ApplyFORMPReport(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyFORMPReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                string[] arr = new string[] { "ouid", "periodfromdate", "periodtodate" };
                // The dates go in as the strings formatted above, not through ToIdList.
                object[] nhvalues = new object[] { UserWorkOUId, PeriodFromDate, PeriodToDate };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, arr, nhvalues);
                if (!Count)
                {
                    IList<DTO.Statutory.FORMPREPORTDTO> FORMPREPORTDTO = FrameDAL.ExceuteSelectQuery<DTO.Statutory.FORMPREPORTDTO>(Hql, LoginDTO, FirstNumber, MaxResult);

                    FrameDAL.Commit();

                    return FORMPREPORTDTO.ToList();
                }
                else
                {
                    List<DTO.Statutory.FORMPREPORTDTO> objCountDTO = new List<DTO.Statutory.FORMPREPORTDTO>();
                    DTO.Statutory.FORMPREPORTDTO FORMPREPORTDTO = new DTO.Statutory.FORMPREPORTDTO();
                    int CountRecord = FrameDAL.TotalCountSql(Hql, LoginDTO, false);
                    FORMPREPORTDTO.NumberOfRecords = CountRecord;
                    objCountDTO.Add(FORMPREPORTDTO);
                    FrameDAL.Commit();
                    return objCountDTO;
                }
            }
            catch (Exception ex)
            {
                if (FrameDAL != null)
                    FrameDAL.Rollback();
                throw ex;
            }
            finally
            {
                FrameDAL = null;
            }
        }
        /// <summary>
        /// Both period criteria map to b.advancedate, and OUId filters the advance's own unit
        /// b.OUId rather than the employee's unit. A null CriteriaDTO returns Hql untouched.
        /// </summary>
        public string ApplyFORMPReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] PassCriteria ={     
                                {"PeriodFromDate", "b.advancedate"},
                                {"PeriodToDate", "b.advancedate"},
                                {"OUId", "b.OUId"},
                                {"EmployeeId", "a.employeeid"},
                                {"DesignationId", "a.designationid"},
                                {"DepartmentId", "a.departmentid"},
                                {"AdvanceTypeId", "b.advancetypeid"}
                                        };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, PassCriteria, CriteriaDTO, LoginDTO);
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
        /// Returns one row per perq nature for each perq header of the chosen period and units,
        /// with the header totals repeated on every row. A null CriteriaDTO, or a missing periodid
        /// or ouid, throws NotFoundException before the frame DAL opens, so no rollback follows.
        /// type "1" selects headers with type 1; any other text, including the default "0", selects
        /// type 0.
        /// </summary>
        public List<DTO.Statutory.FORM12BAReportDTO> GetForm12BAReport(Int32 FirstNumber, Int32 MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL FrameDAL = null;
            try
            {
                string Hql = "";
                string UserWorkOUId = "";
                string EmployeeId = "-1";
                string PeriodId = "";
                string type = "0";
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException(ExceptionMessages.UNID0172);
                }
                if (CriteriaDTO != null)
                {
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                        {
                            UserWorkOUId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                        {
                            EmployeeId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodid".ToLower())
                        {
                            PeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "type".ToLower())
                        {
                            type = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                        }
                    }
                }
                // This check runs after the loop, so an empty or absent value for either name
                // stops the call.
                if (PeriodId == "" || UserWorkOUId == "")
                {
                    throw new NotFoundException("Period and Ou is compluslary to get the report..");
                }
                FrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                // The script declares T-SQL variables from the placeholders before the select,
                // then filters by period and by the unit rows from comma2row(@ouid). The right
                // outer join crosses each perq header with every nature chosen by the fixed
                // gcmtypeid, then attaches a detail row where perq and nature match. A nature with
                // no detail still gives a row, with value, charge and net value read as 0 and
                // remarks as empty.
                Hql = @"    Declare @employeeid  varchar(2000)
    Declare @periodid int
    Declare @ouid  varchar(2000)
    set @ouid   =( ':ouid')
    Set @periodid    = :periodid
    set @employeeid  = (':employeeid')
    select
       P.ouid as OUId,
       o.displayname as DisplayName,
       od.tan as Tan,
       isnull(p.incharge,'') InCharge,
       isnull(p.designation,'') INCHARGEDesignation,
       isnull(p.perqdate,'01-jan-1899') PerqDate,
       p.periodfrom as PeriodFrom,  
       p.periodto as PeriodTo,
       e.employeeid as EmployeeId,
       e.employeecode as EmployeeCode,
       e.employeename as EmployeeName,
       e.fathername as FatherName,
       e.PANnumber as PANNumber,
       d.gcmname Designation ,  
       isnull(p.isdirector ,1)   IsDirector,
       isnull(p.salaryotherthanperq,0) SalaryOtherthanPerq,
       isnull(p.totalperqvalue,0) TotalPerqValue,
       isnull(p.ProfitinLieuofsalary,0) ProfitinLieuofSalary,  
       isnull(p.tdsdeducted ,0)   TDSDeducted,
       isnull(p.tdsemployer ,0)   TDSEmployer,
       isnull(p.tdspaid ,0)       TDSPaid,
       isnull(p.dateofpayment ,'01-jan-1899')   DateOfPayment,
       pn.gcmcode   SlNo,
       pn.gcmname   Particulars,
       isnull(pd.perqvalue,0)  PerqValue,
       isnull(pd.charged,0)  Charges,
       isnull(pd.perqnetvalue,0)  PerqNetValue,
       isnull(pd.remarks,'') Remarks
       ,mp.periodname as PeriodName
   from
       memployee e,
      tperqdetail pd 
      RIGHT  outer join (tperq p join mgcm pn on pn.gcmtypeid = -1399999882) on  (p.perqid = pd.perqid AND pn.gcmid = pd.perqnatureid),
      morganizationunit o ,
      maddress od ,
      mgcm d,
      mperiod mp,
     comma2row(@employeeid) emp
   where
          e.employeeid = p.employeeid
   and   e.employeeid <>-1
   and   P.OUID = O.OUID
   AND   o.defaultaddressid = od.addressid
   and   e.designationid  = d.gcmid
   and p.periodid=mp.periodid
   and  e.Employeeid= case when  @employeeid ='-1' then  e.Employeeid else emp.data end --FILTER
   and   p.periodid  = @periodid                --FILTER
   and   p.ouid in( select data from comma2row(@ouid) )   --FILTER 
";
                // Appended before the criteria, so it sits in the WHERE clause with the other
                // filters.
                if (type == "1")
                {
                    Hql += "and p.type =1\r\n";
                }
                else
                {
                    Hql += "and p.type =0\r\n";
                }
                Hql = ApplyForm12BAReportt(Hql, CriteriaDTO, LoginDTO);
                Hql = ApplyForm12BAReportt(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                string[] arr = new string[] { "ouid", "periodid", "employeeid", "type" };
                // The period and employee lists go through ToIdList. An EmployeeId left at its
                // default "-1" keeps the "@employeeid ='-1'" test true in the query, so every
                // employee is returned. The :ouid placeholder takes the "ouid" criteria's unit list,
                // which comma2row splits into rows like the employee list.
                object[] nhvalues = new object[] { ToIdList(UserWorkOUId), ToIdList(PeriodId), ToIdList(EmployeeId), type };
                Hql = CommonFunctionFrameDAL.ChangedByNamedParam(Hql, arr, nhvalues);
                // ORDER BY is appended last, after the named values are filled in. Casting
                // pn.gcmcode to int sorts natures numerically, so code 2 comes before 10, and a
                // non-numeric code makes the query fail.
                Hql += @"
  order by e.employeeid,cast(pn.gcmcode as int) ";
                if (!Count)
                {
                    // The list call passes -1 for both row arguments instead of FirstNumber and
                    // MaxResult.
                    IList<DTO.Statutory.FORM12BAReportDTO> FORM12BAReportDTO = FrameDAL.ExceuteSelectQuery<DTO.Statutory.FORM12BAReportDTO>(Hql, LoginDTO, -1, -1);

                    FrameDAL.Commit();

                    return FORM12BAReportDTO.ToList();
                }
                else
                {
                    List<DTO.Statutory.FORM12BAReportDTO> objCountDTO = new List<DTO.Statutory.FORM12BAReportDTO>();
                    DTO.Statutory.FORM12BAReportDTO FORM12BAReportDTO = new DTO.Statutory.FORM12BAReportDTO();
                    int CountRecord = FrameDAL.TotalCountSql(Hql, LoginDTO, true);
                    FORM12BAReportDTO.NumberOfRecords = CountRecord;
                    objCountDTO.Add(FORM12BAReportDTO);
                    FrameDAL.Commit();
                    return objCountDTO;
                }
            }
            catch (Exception ex)
            {
                if (FrameDAL != null)
                    FrameDAL.Rollback();
                throw ex;
            }
            finally
            {
                FrameDAL = null;
            }
        }
        /// <summary>
        /// PeriodFromDate and PeriodToDate filter the perq header's own periodfrom and periodto
        /// columns, and the employee criteria use the e alias. A null CriteriaDTO returns Hql
        /// untouched.
        /// </summary>
        public string ApplyForm12BAReportt(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    String[,] PassCriteria ={     
                                {"PeriodFromDate", "p.periodfrom"},
                                {"PeriodToDate", "p.periodto"},
                                {"DepartmentId", "e.DepartmentId"},
                                {"WorkTypeId", "e.WorkTypeId"},
                                {"DesignationId","e.DesignationId"}
                                        };

                    Hql = CommonFunctionFrameDAL.ApplyCriteria(Hql, PassCriteria, CriteriaDTO, LoginDTO);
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
        /// Trims each comma-separated entry, drops blank ones and parses the rest as Int64 before
        /// rejoining them with commas. For example, " 3, ,12" gives "3,12", "-1" stays "-1", and
        /// null or "" gives "". A non-numeric entry throws FormatException, and one beyond the
        /// Int64 range throws OverflowException.
        /// </summary>
        private static string ToIdList(string value)
        {
            if (value == null)
                return "";
            return string.Join(",", value.Split(',').Where(x => x.Trim() != "").Select(x => Convert.ToInt64(x.Trim())));
        }
    }
}
