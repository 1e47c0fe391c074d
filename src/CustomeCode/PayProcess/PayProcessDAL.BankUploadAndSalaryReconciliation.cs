/*
 * Builds and runs two payroll report queries over pay-process records. The first is a bank upload
 * listing of salary payments, with the employee's bank details and the paying account's bank
 * details. The second is a salary reconciliation summary that compares each pay period's headcount
 * and earnings with the period before it. Both public methods follow the same path: read filter
 * values from the first criteria section, build raw SQL, and narrow it through ApplyCriteria with
 * a column map, first with the request criteria and then with the login's user criteria. They then
 * substitute named parameters as text and either run a paged select and commit, or return one DTO
 * that holds only the row count.
 */
namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
	#region USING

	using System;
	using System.Collections.Generic;

	using Evrenia.PayrollDAL.DTO.PayProcess;
	using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
	using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
	using Evrenia.FrameworkDAL.DTO.Criteria;
	using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
	using Evrenia.FrameworkDAL.DTO.Login;

	using Evrenia.FrameworkDAL.GenericClassDAL;
	using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
	using Evrenia.FrameworkDAL.CustomCode.GenericClass;
	#endregion

	public partial class PayProcessDAL : IPayProcessDAL
	{
		#region BANK UPLOADING

		//Employee Bank Uploading Report
	    public List<EmployeeBankUploadingReportDTO> GETEmployeeBankUploadingReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
		{
			ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
			IGenericLazyLoadingFrameDAL CGenericLazyLoadingFrameDAL = null;
		    // Fn does the epoch-to-date conversion and replaces the named parameters in the SQL
		    // text.
		    ICommonFunctionFrameDAL Fn = new CommonFunctionFrameDAL();
			// Only the count path uses this generic DAL; the paged path runs on the lazy-loading
			// DAL created further down.
			IGenericFrameDAL CGenericFrameDAL = new GenericNhibernateFrameDAL();

			try
			{
				string Sql = "";
				string ConvertedFromDate = "";
				string ConvertedToDate = "";
                // PayType starts as "0", so when the request carries no paytype filter, the
                // PayTypeName column resolves through ":paytype=0" to 'NEFT'.
                string PayType = "0";
				string secCrit = "";

                
                // A null CriteriaDTO skips filter parsing entirely. A non-null one must have at
                // least one section, otherwise NotFoundException UNID0159 is thrown before any DAL
                // session is built. Only the first section's attributes are scanned, and field
                // names are matched after lowering, so "PayType" and "paytype" both hit.
                if (CriteriaDTO != null)
                {
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                        throw new NotFoundException(ExceptionMessages.UNID0159);

                    for (int attIndex = 0; attIndex < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; attIndex++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "periodtodate")
                        {
                            ConvertedToDate = Fn.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue)).ToString("yyyy/MM/dd");
                        }
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "periodfromdate")
                        {
                            ConvertedFromDate = Fn.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue)).ToString("yyyy/MM/dd");
                        }

                        // The paytype value goes through GetNumericList, which keeps only its
                        // whole-number entries. For example, "1, x" becomes "1".
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "paytype".ToLower())
                        {
                            PayType = GetNumericList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue));
                        }
                    }
                }


                // The lazy-loading DAL is built only after criteria parsing, so an empty section
                // list fails without constructing it.
                CGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

    		    // The query joins each pay-process row (a) to its pay period, transaction type,
    		    // org unit and company, currency, and employee (ra). It also joins the employee's
    		    // bank branch and bank, plus the paying account (g) and that account's own branch
    		    // (accountbranch). SlNo concatenates the account short name, today's date in style
    		    // 105 with dashes stripped, and the row number left-padded to three digits: row 7
    		    // gives "007" because replicate adds 3-1 zeros. PaidDate uses the same style-105
    		    // strip. PeriodName and PayMode decode numeric codes, and a PayMode outside 0 to 6
    		    // yields NULL.
    		    Sql = @" select
    					b.PAYPERIODCODE as PayPeriodCode,
    					b.PAYPERIODNAME as PayPeriodName,
    					a.paymentnumber as PaymentNumber,
    					a.paidon as PaidOn,
    					f.COMPANYshortname as CompanyShortName,
    					f.COMPANYNAME as CompanyName,
                        g.ACCOUNTNAME OurBankAccountName,
                        accountbranch.ifsc OurBankIFSC,
                        accountbranch.swift OurBankSwiftCode,
                        accountbranch.BBAN OurBankAccountNumber,
    					a.NETSALARY as NetSalary,
    					a.NETSALARY NetSalaryFC,
    					h.currencycode as CurrencyCode,
    					ra.EMPLOYEECODE as EmployeeCode,
    					ra.EMPLOYEENAME as EmployeeName,
    					bank.GCMCODE as BankCode,
                        bank.GCMNAME BankName,
    					ra.ACCOUNTNUMBER as AccountNumber,
    					BRANCH.BankBranchname BankBranch,
    					BRANCH.BankBranchname BankBranchCode,
    					BRANCH.REMARKS IFSCCode ,
    					branch.IFSC as BankBranchIFSC,
    					ra.PRIMARYMOBILE Mobile,
    					ra.PRIMARYEMAILID Mail,
    					ra.SECONDARYMAILID as SecondaryMail,
    					ra.SECONDARYMOBILE as SecondaryMobile,
    					d.BIZTRANSACTIONTYPENAME as BIZTransactionTypeName,
    					a.remarks as Remarks,
                       'Salary' as SenderInformation,
                       'Salary' as PaymentDescription,
                        0 as AccountType,
                       'N' as TextType,
                       'CR' as CR,
                       'INR' as Currency,
                        g.accountshortname as AccountShortName,
                        g.ACCOUNTSHORTNAME+replace(CONVERT(varchar(20),getdate	(),105),'-','')+replicate('0',3-LEN(ROW_NUMBER() OVER(ORDER BY g.ACCOUNTSHORTNAME ASC))) + CONVERT(VARCHAR,ROW_NUMBER() OVER(ORDER BY g.ACCOUNTSHORTNAME ASC)) as SlNo, 
						replace(CONVERT(varchar(20),a.paidon	,105),'-','') as PaidDate,
                        case when b.periodtype=0  then 'Salary For '+b.DISPLAYNAME
							 when b.PERIODTYPE=1 then 'Arrear Salary For '+b.DISPLAYNAME
							 when b.PERIODTYPE=2 then 'Bonus For '+b.DISPLAYNAME else '' end as PeriodName,
						case when a.PAYMODE=0 then 'Cash'
							 when a.PAYMODE=1 then 'Credit'
							 when a.PAYMODE=2 then 'Counter'
							 when a.PAYMODE=3 then 'Lc'
							 when a.PAYMODE=4 then 'BOE'
							 when a.PAYMODE=5 then 'NEFT'
							 when a.PAYMODE=6 then 'RTGS'
						end as PayMode,
						case when :paytype=0 then 'NEFT' 
                            when :paytype=1 then 'RTGS'
                            when :paytype=2 then 'Lc' else 'BOE' end as PayTypeName,
					     'C' as Credit,
					     '10' as AccountTypeCode,
                        'S0001' as TransactionCode,
					 'LBT' as TransactionTypeCode,
					 'NEFT' as TextTypeName,
                    b.TODATE as PayperiodToDate,
                        'Salary credit for the month of ' +b.PAYPERIODNAME as StringPayPeriodName
                    ,'' as BeneficiaryID 
					from
						tpayprocess a,
						mpayperiod b,
						MBIZTRANSACTIONTYPE d,
						MORGANIZATIONUNIT e,
						mcompany f,
						maccount g,
						MCURRENCY h,
						memployee ra,
						mgcm bank,
						MBANKBRANCH branch,
                        MBANKBRANCH accountbranch
					where
						a.employeeid = ra.employeeid
						and a.PAYPERIODID = b.PAYPERIODID
						and a.BIZTRANSACTIONTYPEID = d.BIZTRANSACTIONTYPEID
						and a.OUID = e.OUID
						and e.COMPANYID = f.COMPANYID
						and a.WAGEPAYMENTCURRENCYID = h.CURRENCYid
						and BRANCH.BANKID = bank.GCMID
						and ra.EMPLOYEEBANKBRANCHID=BRANCH.BANKBRANCHID
						and a.wagepayfromACCOUNTID = g.ACCOUNTID 
	                 and g.accountbankbranchid=accountbranch.BANKBRANCHID 
";

    		    // Filtering runs twice through the same column map: first with the request's
    		    // criteria, then with the user criteria stored on the login. A row therefore has
    		    // to pass both sets of conditions.
    		    Sql = ApplyEmployeeBankUploadReport(Sql, CriteriaDTO, LoginDTO);
    		    Sql = ApplyEmployeeBankUploadReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

    		    // paytype is the only named parameter in this query. Its value is spliced into the
    		    // SQL text as the numeric string built above, so a PayType of "1" makes
    		    // PayTypeName read 'RTGS'.
    		    string[] paramnames = {"paytype"};
    		    object[] val = {PayType};

    		    Sql = Fn.ChangedByNamedParam(Sql, paramnames, val);
                Sql = Fn.ChangedByNamedParam(Sql, paramnames, val);

			    // Count selects the mode. When it is false, the rows for the FirstNumber/MaxResult
			    // page are fetched and the lazy-loading DAL is committed before returning. When it
			    // is true, the same SQL is counted instead.
			    if (!Count)
			    {
			        var ReportRows = CGenericLazyLoadingFrameDAL.ExceuteSelectQuery<EmployeeBankUploadingReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
			        CGenericLazyLoadingFrameDAL.Commit();
				    return ReportRows;
			    }
			    var dtoList = new List<EmployeeBankUploadingReportDTO>();
			    var dto = new EmployeeBankUploadingReportDTO();
			    // Count mode returns a one-element list whose DTO carries only NumberOfRecords;
			    // every other field keeps its default. This path makes no Commit call.
			    int TotalRecordsCount = CGenericFrameDAL.TotalCountSql(Sql, LoginDTO);
			    dto.NumberOfRecords = TotalRecordsCount;
			    dtoList.Add(dto);
			    return dtoList;
			}
			catch (Exception Exceptions)
			{
				throw Exceptions;
			}
			finally
			{
				CommonFunction = null;
			    CGenericLazyLoadingFrameDAL = null;
			    Fn = null;
				CGenericFrameDAL = null;
			}
		}

		#endregion BANK UPLOADING

        #region PRIVATE_METHODS

        private string ApplyEmployeeBankUploadReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","a.employeeid"},
                                             {"DepartmentId","ra.DepartmentId"},
                                             {"PeriodFromDate","a.paidon"},
                                             {"PeriodToDate","a.paidon"},
                                             {"PayGroupId","ra.PAYGROUPID"},
                                             {"OUId","a.ouid"},
                                             {"PayMode","a.PayMode"},
                                             {"BIZTransactionTypeId","a.BIZTransactionTypeId"},
                                             {"FromDocumentNumber","a.Paymentnumber"},
                                             {"ToDocumentNumber","a.Paymentnumber"},
                                             {"WageAccountId","a.wagepayfromaccountid "},
                                             {"PaymentBatch","a.PAYMENTBATCH "},
                                             {"PaySlipStatus","a.PAYSLIPSTATUS "},
                                             {"PAYCONFIGID","a.PAYCONFIGID"},
                                             {"PAYPERIODID","a.PAYPERIODID"},
                                             {"BANKID","branch.BANKID"}
                                         };

                    Hql = CommonFunction.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CommonFunction = null;
            }
        }

        #endregion PRIVATE_METHODS

        #region SALARY RECONCILLATION

        //Employee Salary Reconcillation Report
        public List<SalaryReconcillationReportDTO> GETSalaryReconcillationReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Same structure as the bank upload method. Here the filter values collected are the
            // org units and the pay periods, and the report is built as a temporary table followed
            // by a select in the same session.
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL CGenericLazyLoadingFrameDAL = null;
            
            try
            {
                string Sql = "";
                string ConvertedFromDate = "";
                string ConvertedToDate = "";
                string ReportID = "0";
                string OUID = "";
                string PayPeriodId = "";

                

                // As in the bank upload report, only the first criteria section is scanned and an
                // empty section list throws UNID0159. Here the ouid and payperiodid values are
                // each reduced to comma-separated numeric lists.
                if (CriteriaDTO != null)
                {
                    if (CriteriaDTO.SectionCriteriaList.Count == 0)
                        throw new NotFoundException(ExceptionMessages.UNID0159);

                    for (int attIndex = 0; attIndex < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; attIndex++)
                    {
                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "periodtodate")
                        {
                            ConvertedToDate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "periodfromdate")
                        {
                            ConvertedFromDate = CommonFunction.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue)).ToString("yyyy/MM/dd");
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "ouid".ToLower())
                        {
                            // OUID stays "" when no ouid filter is given or none of its entries is
                            // numeric. The summary branch treats that as "all org units".
                            OUID = GetNumericList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue));
                        }

                        if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldName.ToLower() == "payperiodid".ToLower())
                        {
                            PayPeriodId = GetNumericList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[attIndex].FieldValue));
                        }

                    }
                }

                CGenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);

                
                // A pay period is required. It counts as missing when the filter is absent and
                // also when none of its entries parses as a number, since GetNumericList then
                // returns "".
                if (PayPeriodId == "")
                {
                    throw new NotFoundException("Please Select PayPeriod from Filter..");
                }

                if (ReportID == "2")
                {
                    Sql = @" select
       a.PAYPERIODCODE as PayPeriodCode,
c.employeeid as EmployeeId,
      c.EMPLOYEECODE as EmployeeCode,
     c.employeename as EmployeeName,
    c.DATEOFJOINING  as DOJ,
   c.DATEOFRESIGNATION as DOR,
  b.TOTALEARNINGS as TotalEarnings ,
 b.netsalary as NetSalary,
case when  (c.DATEOFJOINING > a.todate ) then 'Paid Before DOJ' else '' end BeforeDOJ,
      case when  (c.DATEOFRESIGNATION < a.fromdate ) then 'Paid After DOR' else '' end AfterDOR
  from
   Mpayperiod a,
  Tpayprocess b,
 memployee c
 where
    a.PAYPERIODID = b.PAYPERIODID
  and b.EMPLOYEEID  = c.EMPLOYEEID
 and a.PERIODTYPE = 0  
 and (
     (c.DATEOFJOINING > a.todate )  or
      (c.DATEOFRESIGNATION < a.fromdate)
   )
";

                    Sql = ApplySalaryReconsillationReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySalaryReconsillationReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                }


                if (ReportID == "1")
                {
                    Sql = @"select
    P.payperiodcode,
    p.PayPeriodid,
    pp.ouid,
    row_number() over (Partition by pp.ouid order by (p.fromdate)) slno
  into 
    #temppay
  from
   tpayprocess Pp,
   mpayperiod  P 
  where
       PP.payperiodid  = p.payperiodid
   and p.PERIODTYPE = 0
   -- filter
  and pp.ouid   in (:ouid)
  group by
    p.payperiodid,pp.ouid, p.PAYPERIODCODE,p.FROMDATE 
";
                    string[] paramnames = { "periodtodate", "ouid", "payperiodid" };
                    object[] val = { ConvertedToDate, OUID, PayPeriodId };
                    Sql = CommonFunction.ChangedByNamedParam(Sql, paramnames, val);
                    CGenericLazyLoadingFrameDAL.ExceuteQuery(Sql, LoginDTO);

                    Sql = @"select
     ia.employeeid as EmployeeId ,
     ia.employeecode as EmployeeCode,
     ia.employeename as EmployeeName,
     ia.DATEOFJOINING as DOJ,
     ia.DATEOFRESIGNATION as DOR,
     ia.EMPLOYEESTATUS as EmployeeStatus ,
     ia.PreEarnings as PreviousEarnings,
     ia.newjoin as NewJoineeEarnings,
     ia.IncrementDiff as IncrementDifference,
     ia.LeavelossDays as LeaveLossDays ,
     ia.LeaveLoss as LeaveLoss, 
     ia.Preworkingdays as PreWorkingDays,
     ia.Preattendancedays as PreAttendanceDays,
     ia.preleavelossdays as PreLeaveLossDays, 
     ia.PreLeaveLoss as PreLeaveLoss,
     (ia.preleaveloss - ia.leaveloss) LeaveLossDiff ,
     ia.resigned as ResignedEarnings,
     (ia.preearnings + ia.newjoin - ia.resigned + (ia.preleaveloss - ia.leaveloss) +ia.incrementdiff) CalculatedEarnings,
     ia.totalearnings as TotalEarnings,
    ia.totalearnings - 
     (ia.preearnings + ia.newjoin - ia.resigned + (ia.preleaveloss - ia.leaveloss) +ia.incrementdiff) DiffEarnings
    from
    (
    select
     e.employeeid,
     e.employeecode,
     e.employeename,
     e.DATEOFJOINING ,
     e.DATEOFRESIGNATION ,
     e.EMPLOYEESTATUS ,
     b.PAYPERIODID     PrePeriodid,
      isnull(b.TOTALEARNINGS,0)   PreEarnings,
      isnull(case when e.DATEOFJOINING >= a.ATTENDANCEFROMDATE then a.totalearnings else 0 end,0) newjoin,
     case when isnull(a.TOTALEARNINGS,0) <> 0 and isnull(b.TOTALEARNINGS ,0) <> 0 then
     (round(a.TOTALEARNINGS  /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2)   - 
     round(b.TOTALEARNINGS   /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2) )
      * a.ATTENDANCEDAYS
     else 0 end IncrementDiff, 
    isnull((a.totaldays - a.attendancedays ),0) LeavelossDays,
     isnull((a.totaldays - a.attendancedays ) *  round(a.TOTALEARNINGS  /
     (a.workingdays -  (a.workingdays - a.attendancedays))  ,2)  ,0)
     LeaveLoss, 
     b.totaldays  Preworkingdays,
     b.attendancedays Preattendancedays,
     isnull((b.totaldays - b.attendancedays ) ,0) PreLeaveLossdays,
     isnull((b.totaldays - b.attendancedays ) *  round(b.TOTALEARNINGS  /
     (a.workingdays -  (a.workingdays - a.attendancedays))  ,2)  ,0)
     PreLeaveLoss,  
     case when e.DATEOFRESIGNATION <= b.ATTENDANCeToDATE then b.totalearnings else 0 end resigned, 
     isnull(a.totalearnings ,0) totalearnings
   from
    Memployee e 
    left outer join #temppay P on (p.PAYPERIODID =  :payperiodid)
    left outer join #temppay  pre on (P.slno-1 = pre.slno  and P.ouid = pre.ouid )
    left outer join tpayprocess a on (p.PAYPERIODID = a.PAYPERIODID and a.OUID = p.ouid and
    e.employeeid=a.employeeid)
    left outer join tpayprocess b on (b.PAYPERIODID = pre.PAYPERIODID and  
    b.ouid= pre.ouid and e.employeeid=b.employeeid)  
   where
         1=1 
    and   (
    isnull(a.payprocessid,-1)  <> -1 or
    isnull(b.payprocessid,-1)  <> -1 
        ) 
  )ia
where 1=1
";
                    Sql = ApplySalaryReconsillationDetailReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySalaryReconsillationDetailReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                    Sql = CommonFunction.ChangedByNamedParam(Sql, paramnames, val);
                }


                // The summary is built in two steps. First, #temppay gets one row per org unit and
                // regular pay period (PERIODTYPE 0). Each row holds slno, numbered per org unit in
                // period start-date order, plus total earnings, the distinct employee count, and
                // the count and earnings of employees who joined or resigned inside that period's
                // from/to dates.
                if (ReportID == "0")
                {
                    Sql = @"select
  P.payperiodcode,
  p.PayPeriodid,
  pp.ouid,
  row_number() over (Partition by pp.ouid order by (p.fromdate)) slno,
  sum(PP.TOTALEARNINGS)  TotalEarnings,
  count (distinct pp.employeeid)  number,
  sum(case when e.DATEOFJOINING >= p.fromdate and e.DATEOFJOINING  <= p.todate then 1 else 0 end) newjoinees,
  sum(case when e.DATEOFJOINING >= p.fromdate and e.DATEOFJOINING  <= p.todate then pp.TOTALEARNINGS else 0 end) newjoineesEarnings,
  sum(case when e.DATEOFRESIGNATION  >= p.fromdate and e.DATEOFRESIGNATION  <= p.todate then 1 else 0 end) resigned,
  sum(case when e.DATEOFRESIGNATION  >= p.fromdate and e.DATEOFRESIGNATION  <= p.todate then pp.TOTALEARNINGS  else 0 end) resignedEarnings
into 
  #temppay
from
 tpayprocess Pp,
 mpayperiod  P,
 memployee e
where
     PP.payperiodid  = p.payperiodid
 and pp.EMPLOYEEID   = e.EMPLOYEEID
 and p.PERIODTYPE = 0
 -- filter
 and pp.ouid   in(:ouid) 
group by
  p.payperiodid,pp.ouid, p.PAYPERIODCODE,p.FROMDATE  
";
                    
                    // With no org unit filter, the ouid condition is removed by exact text match.
                    // The spacing in the Replace argument must stay identical to the SQL literal,
                    // or the condition survives with an empty list.
                    if (OUID == "")
                        Sql = Sql.Replace("and pp.ouid   in(:ouid)", "");
                    // The named parameters are replaced by their text values, so an OUID of "3,5"
                    // becomes "in(3,5)".
                    string []paramnames = { "periodtodate", "ouid", "payperiodid" };
                    object[] val = { ConvertedToDate, OUID, PayPeriodId };
                    Sql = CommonFunction.ChangedByNamedParam(Sql, paramnames, val);
                    // This statement creates #temppay. SQL Server temporary tables live only in
                    // the session that created them, so it must run before the select below, and
                    // the select and count must use the SameSession methods on this same DAL.
                    CGenericLazyLoadingFrameDAL.ExceuteQuery(Sql, LoginDTO);

                    // Each period row (a) is paired with the previous period of the same org unit
                    // (pre) through slno-1. When there is no earlier period, the isnull calls make
                    // the previous figures 0. Calculated headcount is previous + new joinees -
                    // previously resigned. For example, 100 + 5 - 3 = 102, and an actual count of
                    // 104 gives a Difference of 2. Earnings follow the same formula, with the
                    // increment difference and the change in leave loss added. The join on
                    // leaveinc.payperiodid keeps only the selected period's rows.
                    Sql = @"select 
     --a.PAYPERIODID , isnull(pre.payperiodid,-1) prepayperiodid,
     a.OUid as OUId, o.ORGANIZATIONUNITCODE OUCode,
     a.slno as SlNo, a.payperiodcode as PayPeriodCode,
     isnull(pre.number,0) PreviousEmployee,
     a.newjoinees as NewJoineeEmployee ,
     isnull(pre.resigned ,0) PreviousResigned,
     a.number as Number,
     isnull(pre.number,0) + a.newjoinees -  isnull(pre.resigned,0)  Calculated,
     a.number - (isnull(pre.number,0) + a.newjoinees -  isnull(pre.resigned,0))  Difference,
    isnull(pre.totalearnings,0)  PreviousEarnings,
    a.NewjoineesEarnings as NewJoineeEarnings ,
    isnull(pre.resignedearnings,0) PreviousResignedEarnings ,
    a.totalearnings  TotalEarnings,
    isnull(pre.totalearnings,0) + a.newjoineesEarnings -  isnull(pre.resignedearnings,0)
    + leaveinc.incrementdiff +  (leaveinc.Preleaveloss - leaveinc.Leaveloss )   CalculatedEarnings,
    a.totalearnings - (isnull(pre.totalearnings,0) + a.newjoineesEarnings -  isnull(pre.resignedearnings,0) 
    + leaveinc.incrementdiff +  (leaveinc.Preleaveloss - leaveinc.Leaveloss )   ) DiffEarnings,
    a.resigned as Resigned,
    a.resignedearnings as ResignedEarnings,
    leaveinc.incrementdiff as IncrementDifference ,
    Leaveinc.Leaveloss - leaveinc.Preleaveloss   LeaveLossDiff
   from
     #temppay a
     left outer join #temppay  pre on (a.slno-1 = pre.slno  and a.ouid = pre.ouid ),
     MORGANIZATIONUNIT o, 
     (
       select
           ew.payperiodid,
           sum(ew.leaveloss)  Leaveloss,
           sum(ew.preleaveloss) Preleaveloss,
           sum(ew.incrementdiff) incrementdiff 
       from
           (
               select 
	                a.payperiodid,
		                a.employeeid,
	                e.employeecode,
	                e.employeename,
		                a.totalearnings,
	                a.attendancedays,  --we may need to use paiddays 
case when (a.workingdays -  (a.workingdays - a.attendancedays)) =0 then 0 else
	                round(a.TOTALEARNINGS  /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2) end Perdayearning,
case when (a.workingdays -  (a.workingdays - a.attendancedays)) =0 then 0 else
	                (a.workingdays - a.attendancedays ) *  round(a.TOTALEARNINGS  /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2)  
	                end LeaveLoss,
	                b.payperiodid Prepayperiodid,
	                b.totalearnings PreTotalearnings,
	                b.ATTENDANCEDAYS   Predays,  --we may need to use paiddays
case when (a.workingdays -  (a.workingdays - a.attendancedays)) =0 then 0 else
	                round(b.TOTALEARNINGS  /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2)  end  PrePerdayearning,
 case when (b.workingdays -  (b.workingdays - b.attendancedays)) =0 then 0 else 
        (b.workingdays - b.attendancedays ) *  round(b.TOTALEARNINGS  /(b.workingdays -  (b.workingdays - b.attendancedays))  ,2)   
        end PreLeaveLoss,
case when (a.workingdays -  (a.workingdays - a.attendancedays)) =0 then 0 else
	                (round(a.TOTALEARNINGS  /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2)   - 
	                round(b.TOTALEARNINGS  /(a.workingdays -  (a.workingdays - a.attendancedays))  ,2) )
	                * a.ATTENDANCEDAYS  end  IncrementDiff
               from 
	                #temppay P 
	                left outer join #temppay  pre on (P.slno-1 = pre.slno  and P.ouid = pre.ouid )
	                left outer join tpayprocess a on (p.PAYPERIODID = a.PAYPERIODID and a.OUID = p.ouid)
	                left outer join tpayprocess b on (a.employeeid= b.employeeid and b.PAYPERIODID = pre.PAYPERIODID and 
	                b.ouid= pre.ouid) 
	                left outer join memployee e on (a.EMPLOYEEID = e.EMPLOYEEID )
               where  
	                p.PAYPERIODID = :payperiodid -- -1499999931  --dec19
               )  eW
          group by 
              ew.PAYPERIODID  
          ) LeaveInc
  where
    1=1
and a.OUID			= o.ouid
and a.payperiodid	=  leaveinc.payperiodid
";
                    // The same two-pass filtering applies here: request criteria first, then the
                    // login's user criteria. It happens before parameter substitution, so any
                    // :payperiodid text that the criteria leave in place is still replaced on the
                    // next line.
                    Sql = ApplySalaryReconsillationSummaryReport(Sql, CriteriaDTO, LoginDTO);
                    Sql = ApplySalaryReconsillationSummaryReport(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    Sql = CommonFunction.ChangedByNamedParam(Sql, paramnames, val);

                    // ORDER BY is appended last so that every condition added by the criteria
                    // steps stays inside the WHERE clause before it. Rows come back in period
                    // order within the result.
                    Sql +=
@"order by a.slno
";
                }

                if (!Count)
                {
                    // The select must run on the session that created #temppay; the table does not
                    // exist in any other session.
                    var ReportRows = CGenericLazyLoadingFrameDAL.ExceuteSelectQuerySameSession<SalaryReconcillationReportDTO>(Sql, LoginDTO, FirstNumber, MaxResult);
                    CGenericLazyLoadingFrameDAL.Commit();
                    return ReportRows;
                }

                List<SalaryReconcillationReportDTO> dtoList = new List<SalaryReconcillationReportDTO>();
                SalaryReconcillationReportDTO dto = new SalaryReconcillationReportDTO();
                // Count mode reports the number of rows of the same query.
                int TotalRecordsCount = CGenericLazyLoadingFrameDAL.TotalCountSqlSameSession(Sql, LoginDTO, false);
                dto.NumberOfRecords = TotalRecordsCount;
                dtoList.Add(dto);
                // Unlike the bank upload report, count mode here also commits, because the
                // temp-table statement ran on this DAL.
                CGenericLazyLoadingFrameDAL.Commit();
                return dtoList;
            }
            catch (Exception Exceptions)
            {
                throw Exceptions;
            }
            finally
            {
                CGenericLazyLoadingFrameDAL = null;
                CommonFunction = null;
            }
        }

        #endregion SALARY RECONCILLATION

        #region PRIVATE METHODS

        /// <summary>
        /// Column map for a query that aliases the pay period as a, the pay-process row as b and
        /// the employee as c. It follows the same null-returns-unchanged rule as the bank upload
        /// map.
        /// </summary>
        private string ApplySalaryReconsillationReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunction = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] Criteria = {
                                             {"EmployeeId","b.employeeid"},
                                             {"DepartmentId","c.DepartmentId"},
                                             {"DesignationId","c.DesignationId"},
                                             {"PayPeriodId","a.PayPeriodId"},
                                             {"WorkTypeId","a.WorkTypeId"},
                                             {"PayGroupId","c.PAYGROUPID"},
                                             {"OUId","b.ouid"}
                                         };

                    Hql = CommonFunction.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Hql;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                CommonFunction = null;
            }
        }

        //Keeps only the numeric entries of a comma separated list
        private string GetNumericList(string Value)
        {
            // Splits on commas and keeps each entry that parses as a long, re-rendered with
            // ToString. For example, "12, abc,-3,4.5, 007" gives "12,-3,7": "4.5" fails to parse
            // and "007" loses its leading zeros. A null Value gives "".
            List<string> Parts = new List<string>();
            if (Value != null)
            {
                foreach (string Part in Value.Split(','))
                {
                    long Number;
                    // Trimming lets entries that are padded with spaces after the commas still
                    // parse.
                    if (long.TryParse(Part.Trim(), out Number))
                        Parts.Add(Number.ToString());
                }
            }
            // An empty list joins to "", which the callers read as "no filter given": the pay
            // period check throws on it, and the summary branch drops its ouid condition.
            return string.Join(",", Parts);
        }

        #endregion PRIVATE METHODS
	}
}
