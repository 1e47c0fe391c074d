/*
 * Builds and runs an LTA report over pay requests, their detail rows, employees, bank branches and
 * post types, either as one page of rows or as a single row count. GetLTAReport first scans the
 * criteria for Location and ReportType, then picks the row or count query, lets ApplyLTAReport add
 * the mapped criteria filters, and appends the location, payout and ordering clauses. It runs the
 * result through a lazy-loading DAL that it commits, or rolls back on failure. Paging calls it
 * twice, once with Count false and once with Count true, so every filter has to reach both
 * queries.
 */
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.PayrollDAL.CustomeCode.EmployeeExperience;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.PayrollDAL.DTO.Employee;
using Evrenia.PayrollDAL.DTO.EmployeeWorking;
using Evrenia.PayrollDAL.DTO.EmployeeSkill;
using Evrenia.PayrollDAL.DTO.EmployeeSalary;
using Evrenia.PayrollDAL.DTO.EmployeeReference;
using Evrenia.PayrollDAL.DTO.EmployeeQualification;
using Evrenia.PayrollDAL.DTO.EmployeeExperience;
using System;
using System.Data.Common; 
using Microsoft.Extensions.ObjectPool;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    #region EmployeeDAL

    public partial class EmployeeDAL : IEmployeeDAL
    {
        
        /// <summary>
        /// This method will give the dtos based on the criteria
        /// </summary>
        /// <param name="FirstNumber">Start record for pagination</param>
        /// <param name="MaxResult">No of records for pagination</param>
        /// <param name="LoginDTO">Login DTO</param>
        /// <returns>List of DTO</returns>
        public List<LTAReportDTO> GetLTAReport(int FirstNumber, int MaxResult, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            // Used here only to bind the reporttype named parameter once the SQL is complete.
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            // Stays null until the criteria have been read, so a failure during the criteria scan
            // reaches the catch with nothing to roll back.
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null; 
            string sql = ""; 
            // Stays empty when no Location criterion is given, and then no location filter is
            // added; only "0" and "1" change the query.
            string location = "";
            // Defaults to "0", which sorts by request date and number with no payout filter, the
            // same result as report type "2".
            string aReportType = "0";
            try
            {
                // A null CriteriaDTO skips this scan, and ApplyLTAReport then adds no filters
                // either, giving an unfiltered report. When CriteriaDTO is not null,
                // SectionCriteriaList and each AttributesCriteriaList are read without null
                // checks.
                if (CriteriaDTO != null)
                {
                    for (int iSection = 0; iSection < CriteriaDTO.SectionCriteriaList.Count; iSection++)
                    {
                        for (int iSectionAttributeIndex = 0; iSectionAttributeIndex < CriteriaDTO.SectionCriteriaList[iSection].AttributesCriteriaList.Count; iSectionAttributeIndex++)
                        {
                            // Field names are compared through ToLower, so "location" or
                            // "LOCATION" also match. If a field appears more than once, the last
                            // value read wins. For example, a ReportType attribute with value 1
                            // sets aReportType to "1".
                            if (CriteriaDTO.SectionCriteriaList[iSection].AttributesCriteriaList[iSectionAttributeIndex].FieldName.ToLower() == "Location".ToLower())
                            {
                                location = Convert.ToString(CriteriaDTO.SectionCriteriaList[iSection].AttributesCriteriaList[iSectionAttributeIndex].FieldValue);
                            }
                            else if(CriteriaDTO.SectionCriteriaList[iSection].AttributesCriteriaList[iSectionAttributeIndex].FieldName.ToLower() == "ReportType".ToLower())
                            {
                                aReportType = Convert.ToString(CriteriaDTO.SectionCriteriaList[iSection].AttributesCriteriaList[iSectionAttributeIndex].FieldValue);
                            }
                        }
                    }
                }

                // This single DAL instance runs the query and also owns the commit or rollback for
                // this call.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO,false,false);

                // The row query and the count query must keep the same joins and filters, or the
                // count will not match the number of rows paged out. Both join the bank branch
                // through MEMPLOYEE.
                if (!Count)
                {
                    // PayMode and PaySlipStatus are turned into text in SQL, and any payslipstatus
                    // outside 0 to 3 reads as Confirmed. The where 1=1 lets any number of "and"
                    // conditions follow. The query ends on a newline, so later fragments that
                    // start with "and" and no leading space still join cleanly.
                    sql = @"Select
                a.PAYREQUESTID as PayRequestId,
                a.PAYREQUESTNUMBER as PayRequestNumber,
                a.PAYREQUESTDATE as PayRequestDate ,
                b.EMPLOYEEID as EmployeeId,
                c.EMPLOYEECODE as EmployeeCode,
                c.EMPLOYEENAME as EmployeeName,
                b.FROMDATE as PayRequestDetailFromDate,
                b.TODATE as PayRequestDetailToDate,
                b.DAYS as EligibleDays,
                b.RATE as RatePerDays,
                b.AMOUNT as Amount,
                b.PAYOUTNUMBER as PayOutNumber,
                b.PAIDON as PayDate,
                case when c.PAYMODE=0 then 'Cash'
                when c.PAYMODE=1 then 'Cheque'
                when c.PAYMODE=2 then 'Bank' else '' end as PayMode,
                e.BANKID as BankId,
                f.GCMCODE as BankCode,
                f.GCMNAME as BankName,
                e.BANKBRANCHID as BankBranchId,
                e.BANKBRANCHNAME as BankBranchName,
                e.IFSC as IFSC,
                c.ACCOUNTNUMBER as AccountNumber,
                a.POSTTYPEID as PostTypeId,
                g.GCMCODE as PostTypeCode,
                g.GCMNAME as PostTypeName,
b.remarks as Remarks,
case when b.payslipstatus=0 then 'Prepared'
when b.payslipstatus=1 then 'Paid'
when b.payslipstatus=2 then 'Blocked'
when b.payslipstatus=3 then 'Unpaid'
else'Confirmed'  end AS PaySlipStatus              
from
                TPAYREQUEST a,
                TPAYREQUESTDETAIL b,
                MEMPLOYEE c,
                MACCOUNT d,
                MBANKBRANCH e,
                MGCM f,
                MGCM g
                where 1=1
                and a.PAYREQUESTID=b.PAYREQUESTID
                and b.EMPLOYEEID= c.EMPLOYEEID
                and c.ACCOUNTID= d.ACCOUNTID
                and c.EMPLOYEEBANKBRANCHID= e.BANKBRANCHID
                and e.BANKID= f.gcmid
                and a.POSTTYPEID=g.gcmid
"; 
                }
                else
                {
                    // Counts a.PAYREQUESTID over the same joins, which gives one count per detail
                    // row because b is joined in. The total therefore matches the number of rows
                    // the row query returns under the same filters.
                    sql = @"Select
                count(a.PAYREQUESTID) as PayRequestId
            from
                TPAYREQUEST a,
                TPAYREQUESTDETAIL b,
                MEMPLOYEE c,
                MACCOUNT d,
                MBANKBRANCH e,
                MGCM f,
                MGCM g
                where 1=1
                and a.PAYREQUESTID=b.PAYREQUESTID
                and b.EMPLOYEEID= c.EMPLOYEEID
                and c.ACCOUNTID= d.ACCOUNTID
                and c.EMPLOYEEBANKBRANCHID= e.BANKBRANCHID
                and e.BANKID= f.gcmid
                and a.POSTTYPEID=g.gcmid
";
                }

                // Criteria filters go in before the location, payout and ORDER BY fragments,
                // because ORDER BY has to come last.
                sql = ApplyLTAReport(sql, CriteriaDTO, LoginDTO); 
                // Location "0" keeps employees whose LocationId is not -1, and "1" keeps only
                // those with -1. Any other value, including the empty default, leaves the query as
                // it is.
                if (location == "0")
                {
                    sql = sql + " and c.LocationId <>-1\r\n";
                }
                else if (location == "1")
                {
                    sql = sql + "and c.LocationId =-1\r\n";
                }
                else
                {
                    sql =sql??"";
                }

                // The count query gets no ORDER BY, but for report type "1" it gets the same
                // payout filter as the row query.
                if (Count && aReportType == "1")
                {
                    sql = sql + "and b.payoutid <>-1\r\n";
                }
                if (!Count)
                {
                    // For report type "1", the payout filter is added first, then rows are sorted
                    // by paid date and payout number before request date and number. "2" and every
                    // other value sort by request date and number only. Example: ReportType 1,
                    // Location 1 and Count false end the query with the LocationId = -1 filter,
                    // the payoutid <> -1 filter and the PAIDON ordering.
                    if (aReportType == "2")
                    {
                        sql = sql + "order by a.PAYREQUESTDATE,a.PAYREQUESTNUMBER\r\n";
                    }
                    else if (aReportType == "1")
                    {
                        sql = sql + "and b.payoutid <>-1\r\n";
                        sql = sql + "order by b.PAIDON,b.PAYOUTNUMBER, a.PAYREQUESTDATE,a.PAYREQUESTNUMBER\r\n";
                    }
                    else
                    {
                        sql = sql + "order by a.PAYREQUESTDATE,a.PAYREQUESTNUMBER\r\n";
                    }
                }
   
                String[] ParamList;
                Object[] ValueList;
                // The report type is passed as the value for the named parameter reporttype in the
                // SQL built so far.
                ParamList = new String[] { "reporttype" };
                ValueList = new Object[] { aReportType };
                sql = CommonFunctionFrameDAL.ChangedByNamedParam(sql, ParamList, ValueList);
                if (!Count)
                {
                    // Only the row path uses FirstNumber and MaxResult, and the read is committed
                    // before the page is returned.
                    var results = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<LTAReportDTO>(sql, LoginDTO, FirstNumber, MaxResult);
                    GenericLazyLoadingFrameDAL.Commit(); 
                    return results;
                }
                else
                {
                    // The count path wraps the total in one LTAReportDTO that carries it in
                    // NumberOfRecords, so both paths return the same list type. The other fields
                    // of that DTO keep their defaults.
                    List<LTAReportDTO> List = new List<LTAReportDTO>();
                    LTAReportDTO DTO = new LTAReportDTO();
                    int ResultCount = GenericLazyLoadingFrameDAL.TotalCountSql(sql, LoginDTO,true);
                    DTO.NumberOfRecords = ResultCount;
                    List.Add(DTO);
                    GenericLazyLoadingFrameDAL.Commit(); 
                    return List;
                }
            }
            catch (Exception aException)
            {
                // Rollback runs only if the DAL was created; either way the exception goes on to
                // the caller.
                if (GenericLazyLoadingFrameDAL != null)
                    GenericLazyLoadingFrameDAL.Rollback();
                throw aException;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
                GenericLazyLoadingFrameDAL = null;
            }          
        } 

        /// <summary>
        /// Maps criteria field names to the columns they filter on and passes the SQL, the map and
        /// the criteria to ApplyCriteria. When CriteriaDTO is null, the SQL comes back unchanged.
        /// </summary>
        public string ApplyLTAReport(string Sql, CriteriaDTO CriteriaDTO, LoginDTO LoginDTO)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            try
            {

                if (CriteriaDTO != null)
                {
                    // The prefixes a, b, c and g are the aliases in the FROM list of GetLTAReport,
                    // so any new entry must use a table that query already joins. Some pairs share
                    // a column: PeriodFromDate and PeriodToDate both filter a.PayRequestDate, and
                    // PeriodFrom and PeriodTo both filter b.PaidOn. This lets one range apply to
                    // the request date and another to the paid date.
                    string[,] strvalues = new string[,] {
                    {"PayConfigurationId", "c.PayConfigurationId"},
                    {"EmployeeId", "c.EmployeeId"},
                    {"PeriodFromDate", "a.PayRequestDate"},
                    {"PeriodToDate", "a.PayRequestDate"},
                    {"OUId", "a.OUId"},
                    {"DepartmentId", "c.DepartmentId"},
                    {"PeriodFrom", "b.PaidOn"},
                    {"PeriodTo", "b.PaidOn"},
                    {"PayOutType", "a.PayOutType"},
                    {"PostTypeId", "g.GCMId"},
                    {"PaySlipStatus", "b.PaySlipStatus"},
                    };
                    Sql = CommonFunctionFrameDAL.ApplyCriteria(Sql, strvalues, CriteriaDTO,LoginDTO);
                }

                return Sql;
            }
            catch (Exception aException)
            {
                throw aException;
            }
            finally
            {
                CommonFunctionFrameDAL = null;
            }
        }

    }
    #endregion

}
