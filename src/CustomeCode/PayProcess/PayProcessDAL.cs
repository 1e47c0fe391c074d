/*
 * Builds and runs the payroll report queries and the undo checks for pay process records. Each
 * report method builds its query text in stages: fixed select text, then an OU filter, then
 * request criteria and then the login's stored criteria through ApplyCriteria, then grouping and
 * ordering, before a data-access object runs it. The two report methods return either a page of
 * DTOs or, when Count is true, a one-element list whose NumberOfRecords holds the total.
 * UndoPayPeriod and UndoPayProcess return counts used to decide whether a pay period can be
 * undone, and UndoPayProcess throws once payment processing has begun. ToIdList reduces
 * user-supplied OU lists to comma-separated integers before they are spliced into IN clauses.
 */
using System;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.DTO.PayProcess;

namespace Evrenia.PayrollDAL.CustomeCode.PayProcess
{
    public partial class PayProcessDAL : IPayProcessDAL
    {
        #region "IPayProcessDAL Members"
        /// <summary>
        /// Callers can read this value, but only code inside PayProcessDAL can assign it, through
        /// the private setter.
        /// </summary>
        public Object PayProcessNewDTOs
        {
            get;
            private set;
        }

        #region "Query"

        /// <summary>
        /// Returns payroll amounts split by cost center for the pay periods and OUs the criteria
        /// select. FirstNumber and MaxResult are passed on as the paging window. With Count true
        /// the query is only counted, and the result is a single DTO whose NumberOfRecords carries
        /// the total, so a caller makes one call for the page and another for the total.
        /// </summary>
        public List<CostCenterwiseNetSalaryDTO> GetCostCenterNetSalaryReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Stays null until the session is opened, so the catch block can tell whether there is
            // a session to commit.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CmnFun = new CommonFunctionFrameDAL();
            try
            {
                
                    string Hql = "";
                    string Ouid = "";
                    if (CriteriaDTO != null)
                    {
                        // Only the first criteria section is scanned for an ouid field, so a
                        // non-null CriteriaDTO must carry at least one section. If several ouid
                        // fields appear, the last one wins.
                        for (var i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                        {
                            // Both sides are lowercased, so OUId, OUID and ouid all select this
                            // field.
                            if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                            {
                                // The raw value is reduced to a list of integers only; for example
                                // "4, 9,x" becomes "4,9".
                                Ouid = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                            }

                        }
                    }

                    GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false,false);
                    // Employees with COSTCENTERTYPE 1 are reported once per detail row of their
                    // cost center pattern. C2C, net salary and total earnings are scaled by that
                    // row's allocation percentage and rounded to four places, so a net salary of
                    // 50000 with a 40 percent allocation gives 20000. Any other type keeps the
                    // employee's own cost center, through the COSTEMPLOYEE alias, and the unscaled
                    // amounts. Because the pattern tables are inner-joined, an employee appears
                    // only when their pattern id matches a pattern that has detail rows.
                    Hql = @"Select 
payprocess.EmployeeId as EmployeeId ,
employee. EmployeeCode as EmployeeCode,
employee. EmployeeName as EmployeeName,
CASE when employee.COSTCENTERTYPE =1 then costdtl.COSTCENTERID else  employee.CostCenterId     end as CostCenterId,
CASE when employee.COSTCENTERTYPE =1 then costcenter.COSTCENTERCODE  else  COSTEMPLOYEE.COSTCENTERCODE end as CostCenterCode,
CASE when employee.COSTCENTERTYPE =1 then costcenter.COSTCENTERName  else  COSTEMPLOYEE.COSTCENTERName end as CostCenterName,
payprocess. PayPeriodId as PayPeriodId,
payperiod.FROMDATE as PayPeriodFromDate, 
payperiod.ToDate as PayPeriodToDate,
payprocess.NetSalary as NetSalary,
CASE when employee.COSTCENTERTYPE =1 then round((payprocess.C2C*costdtl.ALLOCATIONPERCENTAGE/100),4)ELSE payprocess.C2C END  as C2C,
CASE when employee.COSTCENTERTYPE =1 then round((payprocess.NetSalary*costdtl.ALLOCATIONPERCENTAGE/100),4)ELSE payprocess.NetSalary END  as FinalSalary
,CASE when employee.COSTCENTERTYPE =1 then round((payprocess.Totalearnings*costdtl.ALLOCATIONPERCENTAGE/100),4)ELSE payprocess.TotalEarnings END  as TotalEarnings
from 
   mEmployee employee,mCostCenter costcenter,tPayProcess payprocess,mPayPeriod payperiod,
  MCOSTCENTERPATTERN costpatt,MCOSTCENTERPATTERNDETAIL costdtl,MCOSTCENTER COSTEMPLOYEE
where 1=1 
    AND payprocess.EmployeeId=employee.EmployeeId 
    AND payprocess.PayPeriodId=payperiod.PayPeriodId 
     AND costdtl.CostCenterId=costcenter.COSTCENTERID 
     AND COSTEMPLOYEE.COSTCENTERID=employee.COSTCENTERID
    and costpatt.COSTCENTERPATTERNID=employee.costcenterpatternid
    and costpatt.COSTCENTERPATTERNID=costdtl.COSTCENTERPATTERNID
";
                    // The login's working OU is used when the criteria give no usable ouid: when
                    // CriteriaDTO is null, when no ouid field is present, or when every part
                    // failed to parse.
                    if (Ouid == "")
                    {
                        Hql = Hql + "and payprocess.OUId IN(" + LoginDTO.WorkOUId + ")";
                    }
                    else
                    {
                        Hql = Hql + "and payprocess.OUId IN(" + Ouid + ")";
                    }

                    // Request criteria are applied first and the login's stored criteria second,
                    // so both sets of filters are added to the same query text. The aliases in the
                    // criteria map must match those in the select text above.
                    Hql = GetCostCenterWiseAnalysisReport(Hql, CriteriaDTO, LoginDTO);
                    Hql = GetCostCenterWiseAnalysisReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // The named-parameter pass uses the cleaned OU list under ouid. It runs after
                    // all criteria have been added and before the grouping text is appended.
                    var Names = new string[] { "ouid" }; var Values = new object[] { Ouid };
                    Hql = CmnFun.ChangedByNamedParam(Hql, Names, Values);
                    // The grouping lists the non-aggregate source columns used in the select,
                    // including the CASE inputs COSTCENTERTYPE and ALLOCATIONPERCENTAGE, so the
                    // select expressions stay valid under GROUP BY.
                    Hql = Hql + " group by \r\n";
                    Hql = Hql + "costcenter.COSTCENTERCODE,payprocess.EmployeeId,EMPLOYEE.EMPLOYEECODE,EMPLOYEE.EMPLOYEENAME,employee.COSTCENTERTYPE,costdtl.COSTCENTERID,EMPLOYEE.COSTCENTERID,costcenter.COSTCENTERCODE,costcenter.COSTCENTERNAME,COSTEMPLOYEE.COSTCENTERCODE,COSTEMPLOYEE.COSTCENTERNAME,payprocess.PAYPERIODID,payperiod.FROMDATE,payperiod.TODATE,payprocess.NETSALARY,payprocess.C2C,costdtl.ALLOCATIONPERCENTAGE,payprocess.Totalearnings\r\n";

                    Hql = Hql + " order by \r\n";

                    // This uses the same CASE as the reported cost center code, so allocated rows
                    // sort by the pattern's cost center and the others by the employee's own.
                    // Within each cost center, rows sort by employee code.
                    Hql = Hql + "CASE when employee.COSTCENTERTYPE =1 then costcenter.COSTCENTERCODE  else  COSTEMPLOYEE.COSTCENTERCODE end,employee.EMPLOYEECODE \r\n";

                    if (!Count)
                    {
                        // Runs the paged select and then commits the lazy-loading session before
                        // returning the rows.
                        var TResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<CostCenterwiseNetSalaryDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                        GenericLazyLoadingFrameDAL.Commit();
                        return TResult;
                    }
                    else
                    {
                        // In count mode the DTO carries only NumberOfRecords; its other fields
                        // keep their defaults.
                        var TResult = new List<CostCenterwiseNetSalaryDTO>();
                        var CountDTO = new CostCenterwiseNetSalaryDTO();
                        // TotalCountSql receives the full query text, grouping and ordering
                        // included.
                        var TotalValue = GenericLazyLoadingFrameDAL.TotalCountSql(Hql, LoginDTO);
                        CountDTO.NumberOfRecords = TotalValue;
                        TResult.Add(CountDTO);
                        GenericLazyLoadingFrameDAL.Commit();
                        return TResult;
                    
                 }
            }
            catch (Exception ex)
            {
                // The session is still null if the error came before it was opened, for example
                // while reading the criteria.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Commit();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CmnFun = null;
            }
        }

        /// <summary>
        /// Adds the cost-center report's filters to Hql. Each pair maps a criteria field name to
        /// the column it filters, using the employee, payperiod and costpatt aliases of the report
        /// query. A null CriteriaDTO returns Hql unchanged, which lets the caller pass
        /// LoginDTO.UserCriteriaDTO without checking it first.
        /// </summary>
        public string GetCostCenterWiseAnalysisReport(string Hql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CmnFun = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    var Criteria = new string[,] {
                    { "DepartmentId", "employee.DepartmentId" },
                    { "WorkTypeId", "employee.WorkTypeId" },
                    { "DesignationId", "employee.DesignationId" },
                    { "CostCenterId", "employee.CostCenterId" },
                    { "PayPeriodId", "payperiod.PayPeriodId" },
                    { "PeriodFromDate", "payperiod.FromDate" },
                    { "PeriodToDate", "payperiod.ToDate" },
                    { "CostCenterPatternId", "costpatt.COSTCENTERPATTERNID" }
                };
                    Hql = CmnFun.ApplyCriteria(Hql, Criteria, CriteriaDTO, LoginDTO);
                }


                return Hql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CmnFun = null;
            }
        }

        #region CashAndBankStatementReport

        /// <summary>
        /// Returns the cash and bank payout statement: employee bank, branch, party, currency and
        /// net salary for the selected pay period. Paging and the Count flag work as in
        /// GetCostCenterNetSalaryReport. Unlike that report, it requires criteria and a pay period
        /// id, and throws NotFoundException when either is missing.
        /// </summary>
        public List<PayoutDTO> GetCashAndBankStatementReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            ICommonFunctionFrameDAL CmnFun = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                var PayConfigurationId = 0;
                string PeriodId = "";
                string PeriodFromDate = "";
                string PeriodToDate = "";
                string Ouid = "";
                // StaffType stays 0 when no type field is given, and 0 selects the per-row query
                // form below.
                var StaffType = 0;
                // PeriodType stays "0", the regular-period filter, when no periodtype field is
                // present.
                var PeriodType = "0";
                if (CriteriaDTO != null)
                {
                    // Every section and every attribute is scanned. Field names match
                    // case-insensitively, and when a name repeats the last value wins.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payconfigurationid")
                            {
                                PayConfigurationId = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "payperiodid")
                            {
                                PeriodId = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodfromdate")
                            {
                                // Date fields arrive as 64-bit numbers that FromEpoch turns into a
                                // date. The date is written as yyyy/MM/dd with the invariant
                                // culture, so the text does not depend on the server's regional
                                // settings.
                                PeriodFromDate = CmnFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtodate")
                            {
                                PeriodToDate = CmnFun.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            // The OU list gets the same integer-only cleaning as in the
                            // cost-center report.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "ouid")
                            {
                                Ouid = ToIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue));
                            }
                            // The field named type fills StaffType, which picks the query form
                            // below.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "type")
                            {
                                StaffType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "periodtype")
                            {
                                PeriodType = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }

                        }
                    }
                }
                else
                {
                    // A null CriteriaDTO is rejected here because a pay period is mandatory for
                    // this report.
                    throw new NotFoundException(ExceptionMessages.UNID0159);
                }

                // An absent payperiodid field, or one whose value converts to empty text, stops
                // the report before any session is opened.
                if (PeriodId == "")
                {
                    throw new NotFoundException(ExceptionMessages.UNID0161);
                    
                }

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false,true);
                string Hql = "";
                {
                    // The two query forms differ. The first uses table and column names, returns
                    // one row per pay process record limited to IsInternal=1, and adds pay group
                    // and employee type columns. The second navigates entity properties such as
                    // employee.Department.Id, sums NetSalary and limits periods to types 0, 1 and
                    // 2.
                    if (StaffType == 0)
                    {
                        // Bank data comes from the employee's bank branch and its bank row in
                        // MGcm. BankBranchId is fixed at -1, and BankBranchCode repeats the branch
                        // name.
                        Hql = @"  Select 
         payprocess.EmployeeId as EmployeeId, 
         employee.EmployeeCode as EmployeeCode, 
         employee.EmployeeName as EmployeeName, 
         employee.SORTORDER as EmployeeSortOrder, 
         bankbranch.BankId as BankId, 
         gcm.GCMCode as BankCode, 
         gcm.GCMName as BankName, 
         gcm.Remarks as BankRemarks, 
         bankbranch.IFSC as IFSCCode, 
         employee.DepartmentId as DepartmentId,
         dept.DepartmentCode as DepartmentCode,
         dept.DepartmentName as DepartmentName,
         -1 as BankBranchId, 
         bankbranch.BankBranchName  as BankBranchCode, 
         bankbranch.BankBranchName  as BankBranchName, 
         '' as BankBranchRemarks, 
		  employee.AccountNumber as AccountNumber, 
         payprocess.PayPeriodId as PayPeriodId, 
         payperiod.FromDate as PayPeriodFromDate, 
         payperiod.ToDate as PayPeriodToDate, 
         payprocess.NetSalary as NetSalary,
         party.PartyCode as PartyCode,
         party.PartyName as PartyName,
         currency.CURRENCYCODE as WagePaymentCurrencyCode, 
         currency.CURRENCYNAME as WagePaymentCurrencyName, 
         employee.UnitId as EmployeeUnitId, 
         unit.GCMCode  as EmployeeUnitCode, 
         unit.gcmname as EmployeeUnitName, 
         bankbranch.IFSC as BankBranchIfsc,
         paygroup.paygroupcode as PayGroupCode,
	      paygroup.paygroupname as PayGroupName,
         EmpType.GCMId as EmployeeTypeId,
         EmpType.GCMCODE as EmployeeTypeCode,
	      EmpType.GCMNAME as EmployeeTypeName
         from 
             MEmployee employee,
             MOrganizationUnit organizationunit,
             TPayProcess payprocess,
             MPayPeriod payperiod,
             MGcm gcm,
             MDepartment dept,
             MCurrency currency,
             TMMHead mmhead, 
             TMMDetail mmdetail,
             MParty party,
             MPartyBranch partybranch,
             MBankBranch bankbranch,
             MPAYGROUP paygroup,
             MGCM unit,MGCM EmpType
        where 1=1 
             AND payprocess.EmployeeId=employee.EmployeeId 
             AND bankbranch.BankId=gcm.GCMId 
             AND employee.DepartmentId=dept.DepartmentId 
             AND payprocess.PayPeriodId=payperiod.PayPeriodId 
             and payprocess.MMdetailId = mmdetail.DOCUMENTDETAILID
             and mmhead.PartyId = party.PARTYId  
             and mmhead.PartyBranchId = partybranch.partybranchId  
             and payprocess.WagePaymentCurrencyId = currency.currencyId 
             and mmdetail.DocumentId = mmhead.DocumentId 
             AND payprocess.OUID=organizationunit.OUID 
             and employee.EmployeeBankBranchId=bankbranch.BankBranchId 
             AND employee.PAYGROUPID=paygroup.PAYGROUPid 
             and employee.UNITID=unit.gcmid
             AND employee.EMPLOYEETYPEID=EmpType.GCMId
             and payprocess.IsInternal=1 
";

                    }
                    else
                    {
                        // NetSalary is summed here, so the group by appended later for a nonzero
                        // StaffType lists the other selected expressions.
                        Hql = @"Select 
   payprocess.EmployeeId as EmployeeId, 
   employee.Code as EmployeeCode, 
   employee.Name as EmployeeName, 
   employee.SortingEmployee as EmployeeSortOrder, 
    bankbranch.Bank.Id as BankId, 
   gcm.Code as BankCode, 
   gcm.Name as BankName, 
   gcm.Remarks as BankRemarks, 
   employee.Account.AccountBankBranch.Code as IFSCCode, 
   employee.Department.Id as DepartmentId,
   dept.Code as DepartmentCode,
   dept.Name as DepartmentName,
    -1 as BankBranchId, 
   bankbranch.BankBranchName  as BankBranchCode, 
   bankbranch.BankBranchName  as BankBranchName, 
   '' as BankBranchRemarks, 
   employee.AccountNumber as AccountNumber, 
   sum(payprocess.NetSalary) as NetSalary,
  party.Code as PartyCode,
  party.Name as PartyName,
  currency.Code as WagePaymentCurrencyCode, 
  currency.Name as WagePaymentCurrencyName, 
  employee.Unit.Id as EmployeeUnitId, 
  employee.Unit.Code  as EmployeeUnitCode, 
  employee.Unit.Name as EmployeeUnitName 
   from 
       Employee employee,OrganizationUnit organizationunit,PayProcess payprocess,PayPeriod payperiod,Gcm gcm
       ,Department dept
      , Currency currency ,MMHead mmhead, MMDetail mmdetail  ,Party party ,PartyBranch partybranch,BankBranch bankbranch
  where 1=1 
      AND payprocess.EmployeeId=employee.Id 
      AND bankbranch.Bank.Id=gcm.Id 
      AND employee.Department.Id=dept.Id 
      AND payprocess.PayPeriodId=payperiod.Id 
      AND payperiod.PeriodType in (0,1,2) 
      and payprocess.MMdetailId = mmdetail.Id
      and mmhead.Party.Id = party.Id  
      and mmhead.PartyBranch.Id = partybranch.Id  
      and payprocess.WagePaymentCurrencyId = currency.Id 
      and mmdetail.Document.Id = mmhead.Id 
      and employee.EmployeeBankBranchId=bankbranch.Id 
      AND payprocess.OUID=organizationunit.Id  
";
                    }
                }

                // When no ouid was supplied, no OU filter is added at this point, so the OU scope
                // comes only from the criteria applied next.
                if (Ouid != "")
                {
                    Hql = Hql + "and payprocess.OUID IN(" + Ouid + ")";
                }
                else
                {
                }

                // Request criteria are applied first and the login's stored criteria second, both
                // through the same column map.
                Hql = GetCashAndBankStatementAnalysisReport(Hql, CriteriaDTO, LoginDTO);
                Hql = GetCashAndBankStatementAnalysisReport(Hql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // A periodtype of "0", "1" or "2" filters to that period type. Any other value,
                // including the empty text produced from a null field value, filters to type 3;
                // for example "5" gives PeriodType=3.
                if (PeriodType == "0")
                {
                    Hql += "AND payperiod.PeriodType=0  \r\n";

                }
                else if (PeriodType == "1")
                {
                    Hql += "AND payperiod.PeriodType=1  \r\n";
                }
                else if(PeriodType == "2")
                {
                    Hql += "AND payperiod.PeriodType=2  \r\n";
                }
                else
                {
                    Hql += "AND payperiod.PeriodType=3  \r\n";
                }
                var Names = new string[] { "periodfromdate", "periodtodate", "ouid", "periodtype" };
                var Values = new object[] { PeriodFromDate, PeriodToDate, Ouid, PeriodType };

                // Only the summed form needs a group by. It also includes employee.PayMode, which
                // the order by below relies on.
                if (StaffType != 0)
                {
                    Hql += @"
     group  by 
  payprocess.EmployeeId,employee.Code,employee.Name,employee.SortingEmployee,bankbranch.Bank.Id,gcm.Code,gcm.Name,gcm.Remarks,employee.Account.AccountBankBranch.Code,
  employee.Department.Id,dept.Code,dept.Name,bankbranch.BankBranchName,employee.AccountNumber,
  party.Code,party.Name,currency.Code,currency.Name ,employee.Unit.Id,employee.Unit.Code,employee.Unit.Name,employee.PayMode
";
                }

                Hql = Hql + " order by \r\n";

                // The bank name column has a different name in each form: gcm.Name in the entity
                // form and gcm.GCMName in the table form.
                if (StaffType != 0)
                {
                    Hql = Hql + "employee.PayMode,gcm.Name,bankbranch.BankBranchName\r\n";
                }
                else
                {
                    Hql = Hql + "employee.PayMode,gcm.GCMName,bankbranch.BankBranchName\r\n";
                }

                // Returns either the page or, in count mode, a one-element list whose
                // NumberOfRecords comes from TotalCountSql.
                if (!Count)
                {
                    var TResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PayoutDTO>(Hql, LoginDTO, FirstNumber, MaxResult);
                    return TResult;
                  }
                else
                {
                    var TResult = new List<PayoutDTO>(); var CountDTO = new PayoutDTO(); var TotalValue = GenericLazyLoadingFrameDAL.TotalCountSql(Hql, LoginDTO);
                    CountDTO.NumberOfRecords = TotalValue;
                    TResult.Add(CountDTO);
                    return TResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CmnFun = null;
            }
        }

        /// <summary>
        /// Adds the payout statement's filters to Sql, using a map from criteria field name to
        /// column path. A null CriteriaDTO leaves Sql unchanged. The paths use entity-style
        /// navigation such as employee.Department.Id and bankbranch.Bank.Id. FromAmount and
        /// ToAmount both point at payprocess.NetSalary, so the two fields bound the same column.
        /// </summary>
        public string GetCashAndBankStatementAnalysisReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CmnFun = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    var Criteria = new string[,] {
                        { "StaffType", "employee.StaffType.Id" },
                        { "PayMode", "employee.PayMode" },
                        { "FromAmount", "payprocess.NetSalary" },
                        { "ToAmount", "payprocess.NetSalary" },
                        { "EmployeeId", "payprocess.EmployeeId" },
                        { "BankName", "bankbranch.Bank.Id" },
                        { "DepartmentId", "employee.Department.Id" },
                        { "WorkOU", "employee.WorkOU.Id" },
                        { "PayPeriodId", "payperiod.PayPeriodId " },
                        { "PeriodFromDate", "payperiod.FromDate" },
                        { "PeriodToDate", "payperiod.ToDate" },
                        { "PayConfignId", "payprocess.PayConfignId" },
                        { "PartyId", "party.Id" },
                        { "PartyBranchId", "partybranch.Id" },
                        { "PaySlipStatus", "payprocess.PaySlipStatus" },
                        { "UnitId", "employee.Unit.Id" },
                        { "EmployeeTypeId", "employee.EmployeeType.Id" },
                       { "PaymentId", "payprocess.PaymentId" } };
                    Sql = CmnFun.ApplyCriteria(Sql, Criteria, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CmnFun = null;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Counts the pay process records for the period and configuration in the login's working
        /// OU that are not yet posted to accounts (IsAccountPost 0). Only employees listed in the
        /// work table named dumpempwithparty followed by NewId are counted.
        /// </summary>
        public List<UndoPayPeriodDTO> UndoPayPeriod(int PayPeriodId, int PayConfigId, string NewId, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CmnFun = new CommonFunctionFrameDAL();
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {

                string sql = "";
                // isnull on both sides turns a missing MM detail id into -1. A record with no MM
                // detail then matches a work-table row that also has none, which plain equality
                // would never do for two nulls.
                sql = @"Select
Count(a.IsAccountPost) as PostNumber
from
TPayProcess a,dumpempwithparty:newid empwithparty
where a.PayPeriodId = :payperiodid 
and  a.PAYCONFIGID = :payconfigid
and a.employeeid=empwithparty.employeeid
and isnull(a.MMDETAILID,-1)=ISNULL(empwithparty.MMDETAILID,-1)
and a.OUID = :ouid
and a.IsAccountPost= (0)
";

                // The four names line up with the :payperiodid, :payconfigid, :ouid and :newid
                // tokens in the query, including the token inside the work table's name.
                var Names = new string[] { "payperiodid", "payconfigid", "ouid", "newid" };
                var Values = new object[] { PayPeriodId, PayConfigId, LoginDTO.WorkOUId, NewId };
                sql = CmnFun.ChangedByNamedParam(sql, Names, Values);

                // Runs through the non-lazy GenericFrameDAL. COUNT makes the result a single row
                // holding PostNumber.
                var TResult = GenericFrameDAL.ExceuteSelectQuery<UndoPayPeriodDTO>(sql, LoginDTO);
                return TResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                CmnFun = null;
                GenericFrameDAL = null;
            }
        }
        /// <summary>
        /// Checks in two steps, each on its own session, whether a pay process for the period can
        /// be undone. It first throws if any payslip in the period has moved past status 0.
        /// Otherwise it returns the count of the listed employees' records in later regular
        /// periods, and the caller decides what a nonzero count means.
        /// </summary>
        public List<UndoPayPeriodDTO> UndoPayProcess(DateTime PeriodDate, int PayperiodId, int PayConfigId, string NewId, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL CmnFun = new CommonFunctionFrameDAL();
            try
            {

                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);



                // PeriodDate is written as year/month/day without leading zeros, followed by a
                // midnight time, so month 3 day 5 reads 3/5 rather than 03/05. This text is
                // compared against B.FROMDATE in the first query.
                string FormatedFromDate = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/M/d 00:00:00}", PeriodDate);


                string sql = "";
                // Counts records in this period whose from date equals PeriodDate and whose
                // payslip status is not 0, which the inline note marks as prepared. Rows with
                // createdbyid -1 are excluded.
                sql = @"Select
   COUNT(*)  as PostNumber
 FROM
  TPAYPROCESS A ,MPAYPERIOD B 
--WHERE A.PAYPERIODID=B.PAYPERIODID AND B.PERIODTYPE=0 AND A.OUID=:ouid and a.PAYCONFIGID=:payconfigid
WHERE A.PAYPERIODID=B.PAYPERIODID AND B.PAYPERIODID=:payperiodid AND A.OUID=:ouid and a.PAYCONFIGID=:payconfigid
AND ':date' =B.FROMDATE 
and a.PAYSLIPSTATUS<>0 and a.createdbyid<>-1--not Equal to zero (Prepared)
";
                var Names = new string[] { "date", "ouid", "payconfigid", "payperiodid" };
                var Values = new object[] { FormatedFromDate, LoginDTO.WorkOUId, PayConfigId, PayperiodId };
                sql = CmnFun.ChangedByNamedParam(sql, Names, Values);
                var TResult = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<UndoPayPeriodDTO>(sql, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                // COUNT(*) returns exactly one row, so TResult[0] exists. Any positive count means
                // payment has begun, and the undo is refused.
                if (TResult[0].PostNumber > 0)
                {
                    // The message is meant for the user. The catch block rolls back the current
                    // session and rethrows.
                    throw new MissingMethodException("Payment Against Payprocessing has been started for the given configuration. So UndoPayprocessing Not Possible.");
                }
                // A fresh session replaces the committed one for the second query. If a later step
                // fails, the catch block rolls back whichever session the variable holds at that
                // moment.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                FormatedFromDate = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyy/M/d 00:00:00}", PeriodDate);
                sql = "";
                // Counts the listed employees' records in regular periods (PERIODTYPE 0) that
                // start after the undone period's end date. Records are matched on employee and on
                // MM detail, using the same -1 substitution for nulls as UndoPayPeriod.
                sql = @"Select
COUNT(*)  as PostNumber
from
TPAYPROCESS a ,MPAYPERIOD b,dumpempwithparty:newid empwithparty,MPAYPERIOD undopayperiod 
where a.PAYPERIODID=b.PAYPERIODID AND b.PERIODTYPE=0 and a.ouid=:ouid and a.PAYCONFIGID=:payconfigid
   and a.employeeid=empwithparty.employeeid
   and undopayperiod.payperiodid=:payperiodid
and isnull(a.MMDETAILID,-1)=ISNULL(empwithparty.MMDETAILID,-1)
and b.FROMDATE>undopayperiod.todate";
                Names = new string[] { "date", "ouid", "payconfigid", "newid", "payperiodid" };
                Values = new object[] { FormatedFromDate, LoginDTO.WorkOUId, PayConfigId, NewId, PayperiodId };
                sql = CmnFun.ChangedByNamedParam(sql, Names, Values);
                var TResult1 = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<UndoPayPeriodDTO>(sql, LoginDTO);
                GenericLazyLoadingFrameDAL.Commit();
                return TResult1;

            }
            catch (Exception ex)
            {
                // Rolls back only when a session was opened; a failure before that is rethrown
                // without a rollback.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                CmnFun = null;
            }
        }

        /// <summary>
        /// Rebuilds a comma-separated id list from only the parts that parse as 64-bit integers.
        /// For example " 12, abc,007,-3" becomes "12,7,-3". Null, empty or wholly unparseable input
        /// gives an empty string, which callers treat as no OU given.
        /// </summary>
        private static string ToIdList(string Value)
        {
            var Ids = new List<string>();
            // A null value is treated as empty text, which yields one empty part that fails to
            // parse.
            foreach (var Part in (Value ?? "").Split(','))
            {
                long Id;
                // Re-formatting the parsed number drops leading zeros and a plus sign. A part
                // outside the long range fails to parse and is skipped.
                if (long.TryParse(Part.Trim(), out Id))
                {
                    Ids.Add(Id.ToString());
                }
            }
            // Joining an empty list yields an empty string, not null.
            return string.Join(",", Ids);
        }

        #endregion
    }

}
