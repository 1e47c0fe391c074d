/*
 * Builds and runs a native SQL canteen report over punches of type 3, whose additional information
 * matches an item code, priced through the price list with SKU -1. The report is per employee for
 * a single day, per date over a range, or per employee over a range. Dates and minutes are read
 * from the first criteria section and substituted into the query text as named parameters. The
 * query is then either executed with paging and committed, or only counted. A failure after the
 * lazy-loading DAL is created rolls that DAL back and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.GenericClassDAL;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        #region Canteen Report
        /// <summary>
        /// Type selects the query shape (0, 1 or 2). FirstNumber and MaxResult page the rows. When
        /// Count is true, the query is not run for rows, and a one-element list carries the total
        /// in NumberOfRecords.
        /// </summary>
        public List<CanteenReportDTO> GETCanteenDetailReport(int Type, int FirstNumber, int MaxResult
        , CriteriaDTO CriteriaDTO, LoginDTO LoginDTO, bool Count = false)
        {
            ICommonFunctionFrameDAL CommonFunctionFrameDAL = new CommonFunctionFrameDAL();
            IGenericLazyLoadingFrameDAL GenericLazyLoadingFrameDAL = null;
            IGenericFrameDAL GenericFrameDAL = new GenericNhibernateFrameDAL();
            try
            {
                string SQLSTR = "";
                string FROMDATE = "";
                string TODATE = "";
                int MINUTES = 0;
                // The null check runs before any DAL work, so this failure never reaches the
                // rollback path.
                if (CriteriaDTO == null)
                {
                    throw new NotFoundException("Criteria Must be supplied");
                }
                // Only SectionCriteriaList[0] is scanned, so at least one section must exist.
                // Field names are matched case-insensitively via ToLower. If a name repeats, the
                // later value wins because each match overwrites.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        // FieldValue is an epoch number turned into a date and formatted as
                        // yyyy/MM/dd with the invariant culture. The text then stays the same
                        // whatever the server locale is, and it drops into the quoted
                        // ':periodtodate' literal.
                        TODATE = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        FROMDATE = CommonFunctionFrameDAL.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "minutes")
                    {
                        // A missing minutes field leaves MINUTES at 0, and a missing date field
                        // leaves an empty string, which is still substituted below.
                        MINUTES = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                }
                // The lazy-loading DAL is created only after the criteria parse succeeds.
                // Exceptions thrown earlier therefore find it null in the catch block and skip the
                // rollback.
                GenericLazyLoadingFrameDAL = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                if (Type == 0)
                {
                    // Type 0 filters on the to-date alone. Its contribution columns are the plain
                    // maximum per group and are not scaled by quantity. For example, four punches
                    // of an item whose single price-list detail has DISCOUNTAMOUNT 10 give
                    // Quantity 4 and EmployerContribution 10.
                    SQLSTR = "select\r\n" +
                              "    p.EMPLOYEEID as Id,\r\n" +
                              "    e.EMPLOYEECODE as  Code ,\r\n" +
                              "    e.EMPLOYEENAME as Name,\r\n" +
                              "    i.ITEMCODE as ItemCode ,\r\n" +
                              "    p.additionalinformation as AdditionalInformation,\r\n" +
                              "    i.ITEMNAME as ItemName,\r\n" +
                              "    COUNT (p.additionalinformation) as Quantity,\r\n" +
                              "    max(c.DISCOUNTAMOUNT) as EmployerContribution ,\r\n" +
                              "    max(c.DISCOUNTPERCENT) as EmployeeContribution, \r\n" +
                              "    sum(c.RATE ) as Rate\r\n" +
                              "from \r\n" +
                              "    TPUNCH p,\r\n" +
                              "    MEMPLOYEE e, MITEM i,MPRICELIST b\r\n" +
                              "    left outer join MPRICELISTDETAIL c on (b.PRICELISTID =c.PRICELISTID )\r\n" +
                              "    where 1=1\r\n" +
                              "    and p.EMPLOYEEID =e.EMPLOYEEID \r\n" +
                              "    and p.PUNCHTYPE =3\r\n" +
                              "   and p.ADDITIONALINFORMATION =i.ITEMCODE \r\n" +
                              "   and i.ITEMID =b.ITEMID \r\n" +
                              "   and b.SKUID =-1\r\n" +
                              "   and p.PUNCHDATE =':periodtodate'\r\n";
                }
                // Type 1 drops the employee columns and spans from-date to to-date, so rows for
                // all employees are aggregated per punch date and item.
                if (Type == 1)
                {
                    SQLSTR = "select\r\n" +
                             "p.punchdate as Date,\r\n" +
                              "    i.ITEMCODE as ItemCode ,\r\n" +
                              "    p.additionalinformation as AdditionalInformation,\r\n" +
                              "    i.ITEMNAME as ItemName,\r\n" +
                              "    COUNT (p.additionalinformation) as Quantity,\r\n" +
                              "max(c.DISCOUNTAMOUNT) * COUNT (p.additionalinformation) as EmployerContribution ,\r\n" +
                              "max(c.DISCOUNTPERCENT) *  COUNT (p.additionalinformation)as EmployeeContribution,\r\n" +
                              "    sum(c.RATE ) as Rate\r\n" +
                              "from \r\n" +
                              "    TPUNCH p,\r\n" +
                              "    MEMPLOYEE e, MITEM i,MPRICELIST b\r\n" +
                              "    left outer join MPRICELISTDETAIL c on (b.PRICELISTID =c.PRICELISTID )\r\n" +
                              "    where 1=1\r\n" +
                              "    and p.EMPLOYEEID =e.EMPLOYEEID \r\n" +
                              "    and p.PUNCHTYPE =3\r\n" +
                              "   and p.ADDITIONALINFORMATION =i.ITEMCODE \r\n" +
                              "   and i.ITEMID =b.ITEMID \r\n" +
                              "   and b.SKUID =-1\r\n" +
                              "   and p.PUNCHDATE >=':periodfromdate'\r\n" +
                              "   and p.PUNCHDATE <=':periodtodate'\r\n";
                }
                // Type 2 has the same per-employee grouping as Type 0 but covers a date range and
                // scales the contributions by quantity. With the same four punches and
                // DISCOUNTAMOUNT 10, it gives EmployerContribution 40.
                if (Type == 2)
                {
                    SQLSTR = "select\r\n" +
                              "    p.EMPLOYEEID as Id,\r\n" +
                              "    e.EMPLOYEECODE as  Code ,\r\n" +
                              "    e.EMPLOYEENAME as Name,\r\n" +
                              "    i.ITEMCODE as ItemCode ,\r\n" +
                              "    p.additionalinformation as AdditionalInformation,\r\n" +
                              "    i.ITEMNAME as ItemName,\r\n" +
                              "    COUNT (p.additionalinformation) as Quantity,\r\n" +
                              "    max(c.DISCOUNTAMOUNT) * COUNT (p.additionalinformation) as EmployerContribution ,\r\n" +
                              "    max(c.DISCOUNTPERCENT) * COUNT (p.additionalinformation) as EmployeeContribution, \r\n" +
                              "    sum(c.RATE ) as Rate\r\n" +
                              "from \r\n" +
                              "    TPUNCH p,\r\n" +
                              "    MEMPLOYEE e, MITEM i,MPRICELIST b\r\n" +
                              "    left outer join MPRICELISTDETAIL c on (b.PRICELISTID =c.PRICELISTID )\r\n" +
                              "    where 1=1\r\n" +
                              "    and p.EMPLOYEEID =e.EMPLOYEEID \r\n" +
                              "    and p.PUNCHTYPE =3\r\n" +
                              "   and p.ADDITIONALINFORMATION =i.ITEMCODE \r\n" +
                              "   and i.ITEMID =b.ITEMID \r\n" +
                              "   and b.SKUID =-1\r\n" +
                              "   and p.PUNCHDATE >=':periodfromdate'\r\n" +
                              "   and p.PUNCHDATE <=':periodtodate'\r\n";
                }
                // Both criteria passes run before the group by and order by text is appended, so
                // whatever they add lands ahead of those clauses. The second pass applies the
                // logged-in user's own criteria on top of the request's criteria.
                SQLSTR = ApplyCanteenReport(SQLSTR, CriteriaDTO, LoginDTO);
                SQLSTR = ApplyCanteenReport(SQLSTR, LoginDTO.UserCriteriaDTO, LoginDTO);
                // The group by lists match each type's non-aggregated select columns. Changing a
                // select list means changing the matching group by here.
                if (Type == 0)
                {
                    SQLSTR = SQLSTR + "group by p.EMPLOYEEID,e.EMPLOYEECODE ,e.EMPLOYEENAME,i.ITEMCODE ,p.additionalinformation,i.ITEMNAME\r\n";
                    SQLSTR = SQLSTR + "order by e.EMPLOYEECODE\r\n";
                }
                if (Type == 1)
                {
                    SQLSTR = SQLSTR + "group by p.punchdate,i.ITEMCODE ,p.additionalinformation,i.ITEMNAME\r\n";
                    SQLSTR = SQLSTR + "order by p.punchdate\r\n";
                }
                if (Type == 2)
                {
                    SQLSTR = SQLSTR + "group by p.EMPLOYEEID,e.EMPLOYEECODE ,e.EMPLOYEENAME,i.ITEMCODE ,p.additionalinformation,i.ITEMNAME\r\n";
                    SQLSTR = SQLSTR + "order by e.EMPLOYEECODE\r\n";
                }
                // Names and values pair by position, so both arrays must stay in the same order
                // and length.
                string[] paramNames = { "minutes", "periodfromdate", "periodtodate" };
                object[] ParamValues = { MINUTES, FROMDATE, TODATE };
                // Substitution happens after all text is assembled, so the placeholders inside the
                // criteria-added text are replaced too.
                SQLSTR = CommonFunctionFrameDAL.ChangedByNamedParam(SQLSTR, paramNames, ParamValues);
                if (Count == false)
                {
                    List<CanteenReportDTO> CanteenReportList = GenericLazyLoadingFrameDAL.ExceuteSelectQuery<CanteenReportDTO>(SQLSTR, LoginDTO, FirstNumber, MaxResult, (EventLogDTO)null);
                    // The commit follows only the row query. The count branch returns without
                    // calling Commit.
                    GenericLazyLoadingFrameDAL.Commit();
                    return CanteenReportList;
                }
                else
                {
                    // The count result is a single otherwise-empty DTO whose only meaningful field
                    // is NumberOfRecords.
                    List<CanteenReportDTO> CanteenReportList = new List<CanteenReportDTO>();
                    CanteenReportDTO CanteenReport = new CanteenReportDTO();
                    int NumberOfRecords = GenericLazyLoadingFrameDAL.TotalCountSql(SQLSTR, LoginDTO);
                    CanteenReport.NumberOfRecords = NumberOfRecords;
                    CanteenReportList.Add(CanteenReport);
                    return CanteenReportList;
                }
            }
            catch (Exception ex)
            {
                // The rollback is guarded because the DAL may not have been created yet when the
                // exception was raised.
                if (GenericLazyLoadingFrameDAL != null)
                {
                    GenericLazyLoadingFrameDAL.Rollback();
                }
                throw ex;
            }
            finally
            {
                // The finally block clears the local references on every path, including a
                // successful return.
                GenericLazyLoadingFrameDAL = null;
                CommonFunctionFrameDAL = null;
                GenericFrameDAL = null;
            }
        }

    }
    #endregion
}
