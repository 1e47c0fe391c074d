/*
 * Builds and runs SQL reads over pay process rows for the pay slip issue screens: a paged list or
 * row count joined to employee and document party data, a distinct payment number pick list, and a
 * detailed view joined to pay period, pay configuration, account and voucher. Each read starts
 * from a fixed base query whose WHERE clause opens with 1=1, so further AND conditions can be
 * appended to it. Criteria are applied through small helpers that map criteria property names onto
 * the column aliases of that query and hand them to the common ApplyCriteria. The caller's
 * criteria go first and the login's user criteria second. Queries run through an NHibernate
 * lazy-loading DAL that each call builds from the login, and every public method rethrows any
 * exception it catches.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.DTO.PaySlipIssue;
using Evrenia.PayrollDAL.DTO.PayProcess;
using Evrenia.PayrollDAL.CustomeCode.PayProcess;
using System.Collections.Generic;
using System;

namespace Evrenia.PayrollDAL.CustomeCode.PaySlipIssue
{
    public class PaySlipIssueDAL : IPaySlipIssueDAL
    {
        /// <summary>
        /// With Count false, the method returns the rows of one page: FromNumber and MaxResult go
        /// straight to ExceuteSelectQuery. With Count true, it returns a list holding a single DTO
        /// whose NumberOfRecords carries the total, so the caller reads the count from element 0.
        /// LoginDTO must not be null, because its UserCriteriaDTO is read on both paths.
        /// </summary>
        public List<PaySlipIssueDTO> LoadPaySlipIssue(CriteriaDTO CriteriaDTO, int FromNumber, int MaxResult, LoginDTO LoginDTO, Boolean Count = false)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                string Sql = "";
                string SqlCount = "";
                #region SqlQuery

                // The chain TMMDETAIL, then TMMHEAD, then MPARTY links each pay process row
                // through mmdetailid to the party of its document, which is what the PartyId
                // criterion filters on. These are inner joins, so a pay process row without a
                // matching detail, head, party or employee is left out of both the list and the
                // count.
                Sql = @"select 
                                    PP.PAYPROCESSID as Id,
                                    PP.EMPLOYEEID as EmployeeId,
                                    PP.PAYPERIODID as PayPeriodId,
                                    PP.PAYCONFIGID as PayConfigurationId,
                                    PP.OUID as OUID,
                                    EMP.EMPLOYEECODE as EmployeeCode,
                                    EMP.EMPLOYEENAME as EmployeeName,
                                    PP.NETSALARY as NetSalary,
                                    PP.REASON as Reason,
                                    PP.REMARKS as Remarks,
                                    PP.PAIDON as Paidon,
                                    PP.PAIDBY as PaidBy,
                                    PP.WORKTYPEID as WorkTypeId,
                                    PP.PAYMODE as PayMode,
                                    PP.PAYMENTBATCH as PaymentBatch,
                                    PP.PRESENTDAYS as PresentDays,
                                    pp.PAYSLIPSTATUS as PaySlipStatus
                                    FROM 
                                    TPAYPROCESS PP,
                                    MEMPLOYEE EMP,
                                    TMMDETAIL dtl,
                                    TMMHEAD head,
                                    MPARTY party

                                    WHERE 
                                    1=1
                                    AND PP.EMPLOYEEID=EMP.EMPLOYEEID
                                    AND PP.mmdetailid=dtl.documentdetailid
                                    AND dtl.documentid=head.documentid
                                    AND head.partyid=party.partyid
";
                #endregion

                // The caller's criteria are applied before the user criteria taken from the login,
                // and both add to the same WHERE clause. A null criteria object leaves the SQL
                // unchanged.
                Sql = ApplyCriteriaForLoadPaySlipIssue(Sql, CriteriaDTO, LoginDTO);
                Sql = ApplyCriteriaForLoadPaySlipIssue(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);

                // The DAL is only created once both criteria passes have finished, so an exception
                // thrown while building the SQL leaves it null.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                if (Count == false)
                {
                   List<PaySlipIssueDTO> PaySlipIssueDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PaySlipIssueDTO>(Sql, LoginDTO, FromNumber, MaxResult);
                    GenericLazyLoadingFrameDAL.CloseConnection();
                    return PaySlipIssueDTOList;
                }
                else
                {
                    // This count query repeats the FROM list and join conditions of the list
                    // query, and the same two criteria passes run on it, so the count matches the
                    // rows the list would page through. Any change to the tables or joins of the
                    // list query has to be mirrored here.
                    SqlCount = @"select 
                                    count(*)
                                    FROM 
                                    TPAYPROCESS PP,
                                    MEMPLOYEE EMP,
                                     TMMDETAIL dtl,
                                    TMMHEAD head,
                                    MPARTY party
                                    WHERE 
                                    1=1
                                    AND PP.EMPLOYEEID=EMP.EMPLOYEEID 
                                    AND PP.mmdetailid=dtl.documentdetailid
                                    AND dtl.documentid=head.documentid
                                    AND head.partyid=party.partyid
";
                    SqlCount = ApplyCriteriaForLoadPaySlipIssue(SqlCount, CriteriaDTO, LoginDTO);
                    SqlCount = ApplyCriteriaForLoadPaySlipIssue(SqlCount, LoginDTO.UserCriteriaDTO, LoginDTO);
                    // The count travels in an otherwise empty DTO: 42 matching rows give a list
                    // with one element whose NumberOfRecords is 42 and whose other fields keep
                    // their defaults.
                    PaySlipIssueDTO countObj = new PaySlipIssueDTO();

                    // The connection is closed after the count, as on the list path.
                    int count = GenericLazyLoadingFrameDAL.TotalCountSql(SqlCount, LoginDTO, true);
                    GenericLazyLoadingFrameDAL.CloseConnection();
                    countObj.NumberOfRecords = count;
                    List<PaySlipIssueDTO> PaySlipIssueDTOList = new List<PaySlipIssueDTO>();
                    PaySlipIssueDTOList.Add(countObj);
                    return PaySlipIssueDTOList;
                }
            }
            catch (Exception _exc)
            {
                // The DAL is still null when the failure happened while the SQL was being built,
                // before it was created, so its connection is only closed if it exists.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.CloseConnection();
                }
                throw _exc;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericLazyLoadingFrameDAL = null;
            }
        }
        /// <summary>
        /// Translates criteria property names into the columns of the LoadPaySlipIssue queries and
        /// lets ApplyCriteria append the matching conditions. A null CriteriaDTO returns the SQL as
        /// given. The aliases PP, pp, EMP and party must exist in both the list query and the count
        /// query, because both pass through here.
        /// </summary>
        public string ApplyCriteriaForLoadPaySlipIssue(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    // Each row pairs a criteria property name with a column expression.
                    // FromEmployeeCode and ToEmployeeCode both map to EMP.EMPLOYEECODE, and the
                    // two name entries both map to EMP.EMPLOYEENAME; how each entry becomes a
                    // condition is decided by ApplyCriteria.
                    string[,] PropertyNameAndAliasNameArray ={
                                                              {"PeriodId","PP.PAYPERIODID"},
                                                              {"PayConfigId","PP.PAYCONFIGID"},
                                                              {"PaySlipStatus","pp.PAYSLIPSTATUS"},
                                                              {"OUId","pp.OUID"},
                                                              {"EmployeeTypeId","EMP.EMPLOYEETYPEID"},
                                                              {"PayGroupId","EMP.PAYGROUPID"},
                                                              {"StaffTypeId","EMP.STAFFTYPEID"},
                                                              {"UnitId","EMP.UNITID"},
                                                              {"WorkTypeId","EMP.WORKTYPEID"},
                                                              {"BankBranchId","EMP.BANKBRANCHID"},
                                                              {"DivisionId","EMP.DIVISIONID"},
                                                              {"DepartmentId","EMP.DEPARTMENTID"},
                                                              {"ShiftId","EMP.SHIFTID"},
                                                              {"PartyId","party.PartyId"},

                                                              {"FromEmployeeCode","EMP.EMPLOYEECODE"},
                                                              {"ToEmployeeCode","EMP.EMPLOYEECODE"},

                                                              {"FromEmployeeName","EMP.EMPLOYEENAME"},
                                                              {"ToEmployeeName","EMP.EMPLOYEENAME"}

                                                          };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, PropertyNameAndAliasNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
        }
        /// <summary>
        /// Builds the payment number pick list. The method searches the criteria for a
        /// paymentnumber field and uses its value as a substring filter, while the other criteria
        /// pass through ApplySelectListPaymentNumber. The result is enumerated as returned, without
        /// paging.
        /// </summary>
        public IEnumerable<PaySlipIssueDTO> GetSelectListPaySlipIssuePaymentNumber(Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                string Filter = "";
                if (CriteriaDTO != null)
                {
                    // When CriteriaDTO is present, SectionCriteriaList and each attribute's
                    // FieldName are read without null checks, so they must not be null.
                    for (int i = 0; i < CriteriaDTO.SectionCriteriaList.Count; i++)
                    {
                        for (int j = 0; j < CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList.Count; j++)
                        {
                            // The field name is matched without regard to case, so PaymentNumber
                            // and PAYMENTNUMBER both count.
                            if (CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldName.ToLower() == "paymentnumber")
                            {
                                // Each match overwrites Filter, so if several attributes are named
                                // paymentnumber, the last one scanned wins. Convert.ToString turns
                                // a null value into an empty string.
                                Filter = Convert.ToString(CriteriaDTO.SectionCriteriaList[i].AttributesCriteriaList[j].FieldValue);
                            }
                        }
                    }
                }
                string Sql = "";

                Sql = "";
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);

                // distinct collapses the many pay process rows of one payment into a single
                // PaymentId and PaymentNumber pair. Rows whose PAYMENTID is -1 are excluded.
                Sql = @"select distinct
                                         paypro.PAYMENTID as PaymentId,
                                         paypro.PAYMENTNUMBER as PaymentNumber
                                         from
                                         TPAYPROCESS paypro
                                         where
                                         1=1
                                         and paypro.PAYMENTID<>-1  
";
                // Only BizTransactionTypeId is mapped by this helper; the payment number is
                // matched by the LIKE below. The criteria go in before that LIKE and before ORDER
                // BY, which has to stay last.
                Sql = ApplySelectListPaymentNumber(Sql, CriteriaDTO, LoginDTO);
                // Single quotes in the filter are doubled so the value stays inside the string
                // literal: O'Neil becomes O''Neil, and a filter of 12 gives like '%12%'. With no
                // filter the pattern is '%%', which matches every non-null payment number.
                Sql = Sql + @" and paypro.PAYMENTNUMBER like '%" + (Filter ?? "").Replace("'", "''") + "%' " + " " + "order by paypro.PAYMENTNUMBER";
                // Both paging arguments are -1, the same values the other whole-result reads in
                // these files pass.
                IEnumerable<PaySlipIssueDTO> PaySlipIssueDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQueryEnum<PaySlipIssueDTO>(Sql, LoginDTO, -1, -1);
                return PaySlipIssueDTOList;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
            finally
            {
                GenericLazyLoadingFrameDAL = null;
                ICommonFunctionFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps only BizTransactionTypeId onto the paypro alias of the pick list query. A null
        /// CriteriaDTO returns the SQL as given.
        /// </summary>
        public String ApplySelectListPaymentNumber(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {

                    string[,] PropertyNameAndAliasNameArray ={
                                                              {"BizTransactionTypeId","paypro.BIZTRANSACTIONTYPEID"}
                                                          };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, PropertyNameAndAliasNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }

        }


        /// <summary>
        /// Returns all matching pay process rows without paging, joined to their employee, pay
        /// period, pay configuration, wage pay account and pay slip voucher. The caller's criteria
        /// are applied first, then the login's user criteria.
        /// </summary>
        public List<PaySlipIssueDTO> GetPaySlipIssueDetails(Evrenia.FrameworkDAL.DTO.Criteria.CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL ICommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            try
            {
                string Sql = "";
                // All of these are inner joins, so a row only appears if it has an employee, a pay
                // period, a pay configuration, a wage pay account and a pay slip voucher. Rows
                // with PAYMENTID -1 are excluded here as in the pick list, so a PaymentId taken
                // from the pick list can select its rows in this query.
                Sql = @"select
                 pp.PAYMENTID as PaymentId,
                 pp.PAYMENTNUMBER as PaymentNumber,
                 pp.PAYPROCESSID as Id,
                 pp.OUID as OUID,
                 pp.BIZTRANSACTIONTYPEID as BiztransactionTypeId,
                 pp.EMPLOYEEID as EmployeeId,
                 emp.EMPLOYEECODE as EmployeeCode,
                 emp.EMPLOYEENAME as EmployeeName,
                 pp.PAYPERIODID as PayPeriodId,
                 ppe.PAYPERIODCODE as PayPeriodCode,
                 ppe.PAYPERIODNAME as PayPeriodName,
                 pp.PAYCONFIGID as PayConfigurationId,
                 pc.PAYCONFIGURATIONCODE as PayConfigurationCode,
                 pc.PAYCONFIGURATIONNAME as PayConfigurationName,
                 pp.WAGEPAYFROMACCOUNTID as WagePayFromAccountId,
                 accs.ACCOUNTCODE as WagePayFromAccountCode,
                 accs.ACCOUNTNAME as WagePayFromAccountName,
                 pp.NETSALARY as NetSalary,
                 pp.PAYSLIPSTATUS as PaySlipStatus,
                 pp.REASON as Reason,
                    pp.REMARKS as Remarks,
                    pp.PAIDON as Paidon,
                    pp.PAIDBY as PaidBy,
                    pp.worktypeid as WorkTypeId,
                    pp.PAYMODE as PayMode,
                    pp.PAYMENTBATCH as PaymentBatch,
                 pp.STATUS as Status,
                 pp.VERSION as Version,

                 VV.VOUCHERID as PaySlipVoucherId,
                 VV.VOUCHERNUMBER as PaySlipVoucherNumber,
                 VV.VOUCHERDATE as PaySlipVoucherDate,
                 VV.VOUCHERREFERENCENUMBER as PaySlipVoucherReferenceNumber,
                 VV.VOUCHERREFERENCEDATE as PaySlipVoucherReferenceDate
             
                 from
                 TPAYPROCESS pp,
                 MEMPLOYEE emp,
                 MPAYPERIOD ppe,
                 MPAYCONFIGURATION pc,MACCOUNT accs,TVOUCHER VV
                 where
                 1=1
                 and pp.EMPLOYEEID=emp.EMPLOYEEID
                 and pp.PAYPERIODID=ppe.PAYPERIODID
                 and accs.ACCOUNTID=pp.WAGEPAYFROMACCOUNTID
                 and pp.PAYCONFIGID=pc.PAYCONFIGURATIONID
                 and pp.PAYSLIPVOUCHERID=VV.VOUCHERID
                 and pp.PAYMENTID<>-1
";

                Sql = ApplyCriteriaForGetPaySlipIssue(Sql, CriteriaDTO, LoginDTO);
                Sql = ApplyCriteriaForGetPaySlipIssue(Sql, LoginDTO.UserCriteriaDTO, LoginDTO);
                // The connection is closed after the rows have been read, and also on failure.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO);
                List<PaySlipIssueDTO> PaySlipIssueDTOList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<PaySlipIssueDTO>(Sql, LoginDTO, -1, -1);
                GenericLazyLoadingFrameDAL.CloseConnection();
                return PaySlipIssueDTOList;
            }
            catch (Exception _exc)
            {
                // The DAL is null if building the SQL failed, so its connection is only closed
                // when it exists.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.CloseConnection();
                }
                throw _exc;
            }
            finally
            {
                ICommonFunctionFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericLazyLoadingFrameDAL = null;
            }
        }
        /// <summary>
        /// Maps BizTransactionTypeId and PaymentId onto the pp alias of the details query, so a
        /// criterion on PaymentId narrows the result to the rows of one payment. A null CriteriaDTO
        /// returns the SQL as given.
        /// </summary>
        public String ApplyCriteriaForGetPaySlipIssue(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {
                if (CriteriaDTO != null)
                {
                    string[,] PropertyNameAndAliasNameArray ={
                                                              {"BizTransactionTypeId","pp.BIZTRANSACTIONTYPEID"},
                                                              {"PaymentId","pp.PAYMENTID"}
                                                          };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, PropertyNameAndAliasNameArray, CriteriaDTO, LoginDTO);
                }
                return Sql;
            }
            catch (Exception _exc)
            {
                throw _exc;
            }
        }
    }
}
