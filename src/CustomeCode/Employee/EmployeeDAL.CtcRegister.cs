/*
 * Builds and runs the SQL Server batch behind an employee cost-to-company register, in one of
 * three shapes chosen by Type: one company-wide aggregate row (0), per-employee monthly detail
 * (1), or totals grouped by a dimension chosen through the summarytype criterion (2).
 * GetEmployeeCTCRegisterReport first reads the first criteria section into local filter strings,
 * cleaning ID lists through ToSafeCtcIdList. It then splices those strings into large SQL
 * templates held in a pooled StringBuilder, fills in the currency code and passes the text through
 * the named-parameter step. Finally it either maps rows to EmployeeCTCRegisterReportDTO and
 * commits, or returns only a row count.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.FrameworkDAL.DTO.Event;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.CustomCode.StringPoolClass;
using Evrenia.PayrollDAL.DTO.Employee;

namespace Evrenia.PayrollDAL.CustomeCode.Employee
{
    public partial class EmployeeDAL : IEmployeeDAL
    {
        /// <summary>
        /// Type picks the SQL template: 0, 1 and 2 have branches, and any other value appends
        /// nothing to the builder in this method. FirstNumber and MaxResult are not read here; both
        /// query calls pass -1 and -1 instead. LoginDTO goes to the lazy-loading DAL constructor
        /// and to every query call. With Count false the mapped rows are returned after a commit.
        /// With Count true a one-element list carrying NumberOfRecords comes back. Any exception
        /// rolls back the DAL if it has been created and is then rethrown.
        /// </summary>
        public List<EmployeeCTCRegisterReportDTO> GetEmployeeCTCRegisterReport(int Type, int FirstNumber,
          int MaxResult,
          CriteriaDTO CriteriaDTO,
          LoginDTO LoginDTO,
         bool Count = false)
        {
            // Supplies FromEpoch, which turns the epoch numbers of periodfromdate and periodtodate
            // into values that are then formatted as text, and ChangedByNamedParamSb, which
            // receives the finished SQL and the key and value arrays near the end. It is created
            // before the try block, so it exists even when criteria parsing throws.
            ICommonFunctionFrameDAL commonFunc = new CommonFunctionFrameDAL();
            // Stays null until criteria parsing has finished. The catch block tests it, so a
            // failure before the DAL is constructed skips Rollback and only rethrows.
            IGenericLazyLoadingFrameDAL genericFunc = null;
            var genericClass = new GenericNhibernateFrameDAL();
            // Everything from reading criteria to returning results runs inside this try. A parse
            // error, a SQL error, a mapping error or a commit error therefore all reach the same
            // catch, which rolls back when the DAL exists and rethrows.
            try
            {
                // A builder borrowed from the shared string pool. Every SQL fragment below is
                // appended to it, and on both success paths it is handed back with Return after
                // its text has been read with ToString.
                StringBuilder sbQuery = StringPool.Pool.Get();
                // fromDate holds the dd/MMM/yyyy text that is pasted between single quotes into
                // SET @fromdate in every template. It stays empty when no periodfromdate criterion
                // arrives. @pyfromdate, one year earlier, is derived from it inside SQL, not in
                // C#.
                string fromDate = "";
                // toDate holds the text pasted into SET @todate. It ends every window in the
                // templates: pay periods, budget months, resignation dates and the dimdate lookup
                // for @todatekey all stop there.
                string toDate = "";
                // ouid holds the cleaned comma list of organisation-unit IDs. It feeds the three
                // unit fragments built in the loop and is also passed, as is, in the value array.
                string ouid = "";
                // employeeID holds the cleaned comma list from the employeeid criterion. It ends
                // up inside whereFilter and in the value array.
                string employeeID = "";
                // field is the SELECT column list for summary queries. The fields criterion can
                // fill it, but each of the eight summary branches overwrites it with its own fixed
                // text just before splicing it in. The Type 0 and Type 1 templates never splice
                // it.
                string field = "";
                // whereFilter collects clauses that begin with ' and ', so it can follow any
                // existing WHERE condition without its own connective. It is spliced into both cte
                // branches of every template and, for summaries, into the outer WHERE as well. An
                // empty value adds nothing.
                string whereFilter = "";
                string bindbyInput = "";
                // reportCurrencyID keeps -1 when no reportcurrencyid criterion arrives. That -1
                // skips the mcurrency lookup further down and is written into the SQL as
                // @Reportcurrencyid = -1. In the conversion CASE a wage currency of -1 then equals
                // the report currency, so the divisor is 1.
                int reportCurrencyID = -1;
                // SummaryType defaults to 0, so a Type 2 call without a summarytype criterion
                // produces the cost-center summary.
                int SummaryType = 0;
                // currencycode stays empty unless the mcurrency lookup returns a row. It replaces
                // :currencycode in the SQL and also travels in the value array.
                string currencycode = "";
                // oureplace, pvoureplace and employeeoureplace receive the same IN list against
                // different table aliases: e (tpayprocess) for processed pay, g (tpayrevision) for
                // budget rows, and a (memployee) for the work unit. Each starts empty, so no unit
                // restriction applies unless an ouid criterion with at least one numeric ID
                // arrives.
                string oureplace = "";
                // pvoureplace goes only into the budget branch of each template. The processed-pay
                // branch takes oureplace instead.
                string pvoureplace = "";
                string employeeoureplace = "";
                // periodType defaults to the text 0. In this method only the value array at the
                // end carries it, under the key periodtype, while the summary SQL refers to
                // :periodtype.
                string periodType = "0";

                //property null check start
                if (CriteriaDTO == null)
                {
                    // A null CriteriaDTO is rejected before anything else, with the framework's
                    // not-found exception and its message constant. Because genericFunc is still
                    // null at this point, the catch block rethrows without a rollback.
                    throw new Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes.NotFoundException(Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionHandlers.ExceptionMessages.UNID0077);
                }
                // Only SectionCriteriaList[0] is read, so the criteria must carry at least one
                // section, and any further sections are ignored. Each attribute is tested against
                // every known name in turn. The names are all different, so an attribute matches
                // at most one branch, and unknown names are skipped silently.
                for (int i = 0; i < CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList.Count; i++)
                {
                    // Both sides are lowercased, so OUID, OuId and ouid all match. A null
                    // FieldName would throw here before any branch runs. Every later test follows
                    // the same comparison pattern.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "ouid".ToLower())
                    {
                        // The raw value is turned into text and reduced to the whole numbers it
                        // contains. For example ' 5, 12 ,x' becomes '5,12', so only parsed
                        // integers separated by commas reach the IN lists.
                        ouid = ToSafeCtcIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        // An empty cleaned list, such as one produced from 'x,y', adds no unit
                        // restriction at all, so the report then covers every unit.
                        if (!string.IsNullOrEmpty(ouid))
                        {
                            // The fragments are appended, not assigned. A second ouid attribute
                            // therefore adds a second IN clause, and a row must then satisfy both
                            // lists.
                            oureplace = oureplace + " and e.ouid in(" + ouid + ")";
                            // The budget branch reads tpayrevision g rather than tpayprocess e, so
                            // it needs its own fragment against g.ouid to filter by the pay
                            // revision's unit.
                            pvoureplace = pvoureplace + " and g.ouid in(" + ouid + ")";
                            // employeeoureplace tests the employee's work-unit column. In this
                            // method it travels only in the value array passed to the
                            // named-parameter step.
                            employeeoureplace = employeeoureplace + " and a.workouid in(" + ouid + ")";
                        }
                    }
                    // periodfromdate is compared with a literal that is already lowercase. Its
                    // value is read as a 64-bit epoch number. Convert.ToInt64 throws
                    // FormatException on non-numeric text, which lands in the catch before any SQL
                    // is built.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodfromdate")
                    {
                        // The date is formatted as dd/MMM/yyyy and pasted inside quotes into SET
                        // @fromdate, so SQL Server has to be able to parse that text as a DATE.
                        // MMM takes the month abbreviation from the invariant culture.
                        fromDate = commonFunc.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // periodtodate goes through the same epoch conversion and the same invariant
                    // dd/MMM/yyyy format as periodfromdate. Both strings therefore reach SQL
                    // Server in one shape.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtodate")
                    {
                        toDate = commonFunc.FromEpoch(Convert.ToInt64(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue)).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    // The fields value is copied as text with no cleaning. For Type 2 it is
                    // overwritten in each summary branch, so the copy only survives into the value
                    // array for other types or for a SummaryType outside 0 to 7.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "fields".ToLower())
                    {
                        field = Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    // An employeeid list restricts every query type, because each template splices
                    // whereFilter into both of its cte branches.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "employeeid".ToLower())
                    {

                        // Cleaned the same way as ouid, so '10, 20 ,abc' becomes '10,20'.
                        employeeID = ToSafeCtcIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                        // Alias a is memployee everywhere whereFilter lands: both cte branches and
                        // the outer summary WHERE. One clause therefore fits all of those places.
                        // A repeated employeeid attribute adds another clause, and both lists must
                        // then hold.
                        whereFilter = whereFilter + " and a.employeeid in(" + employeeID + ")";
                    }
                    // reportcurrencyid selects the currency that all amounts are divided into
                    // inside the SQL. The last matching attribute wins.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "reportcurrencyid".ToLower())
                    {
                        // Convert.ToInt32 turns a null value into 0, not -1, so a present but null
                        // reportcurrencyid makes the code look up currency 0 and send 0 to SQL.
                        // Non-numeric text throws FormatException.
                        reportCurrencyID = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    // The literal is lowercased to summarytype, so any casing of the incoming name
                    // matches.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "SummaryType".ToLower())
                    {
                        // The value chooses among the summary branches 0 to 7. Any other number
                        // leaves the builder untouched under Type 2, and it has no effect for
                        // Types 0 and 1.
                        SummaryType = Convert.ToInt32(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue);
                    }
                    // periodtype controls the label and grouping of summary rows: 0 for one total,
                    // 1 per month, 2 per quarter, 3 per year.
                    if (CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldName.ToLower() == "periodtype".ToLower())
                    {
                        // Passing the value through ToSafeCtcIdList means non-numeric text becomes
                        // an empty string and a list such as '1,2' stays a list. The result only
                        // reaches the value array under the key periodtype.
                        periodType = ToSafeCtcIdList(Convert.ToString(CriteriaDTO.SectionCriteriaList[0].AttributesCriteriaList[i].FieldValue));
                    }
                }
                // The lazy-loading NHibernate DAL is created only after criteria parsing has
                // finished. It provides ExceuteSelectQuery, TotalCountSql, Commit and Rollback.
                // From here on, a failure rolls it back in the catch block.
                genericFunc = new GenericNhibernateLazyLoadingFrameDAL(LoginDTO, false, false);
                // Type 0 builds one aggregate row over everyone the filters admit. The final
                // SELECT reads only the cte and has no GROUP BY, so every bucketed sum and
                // distinct count covers the whole cte. The unit fragments and whereFilter act
                // inside the cte only.
                if (Type == 0)// main
                {
                    #region Query 
                    // The batch declares its variables, sets @fromdate and @todate from the quoted
                    // text, derives @pyfromdate and @pytodate one year earlier with DATEADD, and
                    // writes reportCurrencyID into @Reportcurrencyid as a bare number.
                    // @fromdatekey and @todatekey are then looked up in dimdate by exact date. A
                    // date missing from dimdate leaves its key NULL; every CASE comparing against
                    // it is then false, and the affected sums come out as 0. The range tests
                    // compare datekey numbers, so they rely on dimdate keys rising with dates.
                    sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                        
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
--and g.ouid =@ouid
" + pvoureplace + @"
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)
SELECT
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected,
:currencycode as CurrencyCode
FROM   cte sp  ");

                    #endregion
                }

                // Type 1 lists each admitted employee's monthly figures with descriptive columns
                // instead of totals. It shares none of the key variables and none of the currency
                // logic of Types 0 and 2.
                if (Type == 1)
                {
                    // The detail batch works only inside @fromdate to @todate, with no prior-year
                    // window and no currency conversion: c2c and netsalary come straight from
                    // tpayprocess, and the budget branch uses f.c2c whole, not divided by 12. The
                    // inner query sums per employee, monthyear and datekey. projected is that
                    // month's budget only when summed c2c is not above 0. The outer join adds
                    // department, designation, codes, joining and resignation dates, and an Active
                    // or InActive label taken from employee status 0.
                    sbQuery.Append(@"declare @fromdate date
declare @todate date
declare @employeeid int
--Declare @ouid int


--Set @ouid     =:ouid
set @fromdate = '" + fromDate + @"'
set @todate = '" + toDate + @"'
--set @employeeid = -1499996433
select
:currencycode as CurrencyCode,
b.DEPARTMENTID as DepartmentId,b.DEPARTMENTCODE as DepartmentCode ,b.DEPARTMENTNAME as DepartmentName ,
c.gcmid DesignationId, c.GCMCODE Designationcode, c.GCMNAME Designationname,
a.employeeid as EmployeeId,  a.EMPLOYEECODE as EmployeeCode  ,a.EMPLOYEENAME as EmployeeName,
a.DATEOFJOINING as DOJ,a.DATEOFRESIGNATION as DOR, 
case when a.EMPLOYEESTATUS  =0 then 'Active' else 'InActive' end as EmployeeStatus
,sp.monthyear as MonthYear ,sp.datekey as DateKey, sp.c2c as C2C, sp.NETSALARY as NetSalary , sp.Budget as Budget,
sp.Projected   --added
from
(
select
  employeeid, monthyear, datekey,
  sum(c2c) c2c, sum(NETSALARY) netsalary, sum(Budget) budget
,case when sum(c2c) >0 then 0 else sum(budget) end  projected    --added
from
 (
select
  a.employeeid, b.monthyear , b.DateKey , e.c2c, e.NETSALARY , 0 Budget
from
  memployee a,
  mpayperiod d,
  tpayprocess e,
  dimdate b
where
   (
      a.EMPLOYEESTATUS in (0)
   or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
  )
  and d.TODATE = b.Date
  and d.FROMDATE <= @todate
  and d.ToDATE >=  @fromdate
  and d.PAYPERIODID = e.PAYPERIODID
  and a.EMPLOYEEID = e.EMPLOYEEID
  and d.PERIODTYPE in (0,1)
--and e.ouid=@ouid
" + oureplace + @"
" + whereFilter + @"
  --
  --and(@employeeid = -1 or a.EMPLOYEEID = @employeeid)
  union all
select
  a.employeeid, D.MonthYear , d.datekey , 0 c2c,0 netsalary, f.c2c Budget

from
memployee a,
(select
    monthyear, min(date) fromdate, max(date) todate, max(datekey) datekey
from
    dimdate
where
        date>=@fromdate
    and date <=@todate
 group by
    monthyear
) d,
TPAYPROCESS f,
tpayrevision g
where
   (
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
) 
and d.todate      >= a.DATEOFJOINING
and d.fromdate   <= a.DATEOFRESIGNATION
and a.EMPLOYEEID  = f.EMPLOYEEID
and f.PAYPERIODID = -5
and f.PAYREVISIONID = g.PAYREVISIONID
and g.EFFECTIVEFROM <= d.todate
and g.EFFECTIVEto   >= d.fromdate
--and g.ouid=@ouid
" + pvoureplace + @"
" + whereFilter + @"
---
--and (@employeeid = -1 or a.EMPLOYEEID = @employeeid)
)  ia
group by
ia.EMPLOYEEID , ia.monthyear, ia.datekey) sp,
memployee a,
MDEPARTMENT b,
mgcm c
  where
        a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
--and a.workouid=@ouid

   and a.EMPLOYEEID = sp.EMPLOYEEID
and (
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                    // Rows come back ordered by employee code and then date key, so each
                    // employee's months sit together in key order.
                    sbQuery.Append(@" order BY 
                employeecode,datekey");

                }
                // Type 2 appends one complete batch chosen by SummaryType. The batches are
                // identical except for the field text and the grouping columns appended after
                // them, and the eight tests compare distinct values, so at most one branch runs.
                // Each branch assigns field before its Append, because the string concatenation
                // reads field at that moment.
                if (Type == 2)// summary
                {
                    // Cost-center summary: an employee whose COSTCENTERTYPE is 0 is grouped under
                    // its own cost center, and one whose type is 1 under each cost center listed
                    // in its pattern detail.
                    if (SummaryType == 0)// cost center
                    {
                        // AllocationPercent is 100.0 for direct cost centers and the
                        // pattern-detail percentage otherwise. The amounts are not scaled by it;
                        // the percentage is returned beside them. A type 1 employee whose pattern
                        // splits 60 and 40 therefore yields two rows, each carrying that
                        // employee's full sums, labelled 60 and 40.
                        field = "cc.COSTCENTERID Id,cc.COSTCENTERCODE Code,cc.COSTCENTERNAME Name , case when a.COSTCENTERTYPE = 0 then 100.0 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,";

                        #region Query 
                        // The third SELECT in this batch fills the month, quarter and comparison
                        // keys from dimdate row a for the server's current date (GETDATE), not
                        // from the requested period. It covers the current month's first and last
                        // day, the current quarter, the same month and quarter one year earlier,
                        // the previous quarter and the previous month. DATEADD crosses year
                        // boundaries, so in the first quarter the previous quarter belongs to the
                        // prior year. If any of the thirteen aliased rows is missing, the join
                        // returns nothing and every one of these keys stays NULL.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Each fragment spliced into the templates sits on its own line after a
                        // '--' line. A SQL line comment runs to the end of its line, so a fragment
                        // placed on the same line would be silenced. This newline likewise starts
                        // the GROUP BY text on a fresh line.
                        sbQuery.Append(System.Environment.NewLine);
                        // Every non-aggregate column of the SELECT must reappear here. The period
                        // CASE is therefore repeated word for word, and the cost-center columns
                        // include the same AllocationPercent CASE that field uses; changing one
                        // side without the other makes SQL Server reject the batch. A :periodtype
                        // outside 0 to 3 gives a NULL label, which folds all months into one group
                        // per cost center.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                cc.COSTCENTERID ,cc.COSTCENTERCODE,cc.COSTCENTERNAME ,case when a.COSTCENTERTYPE = 0 then 100.0 else ccpd.ALLOCATIONPERCENTAGE end ");

                        #endregion
                    }
                    // Department summary: rows are grouped by the employee's department, and
                    // AllocationPercent is the fixed 100.0 from field.
                    if (SummaryType == 1)// department
                    {
                        // The columns are aliased Id, Code, Name and AllocationPercent in every
                        // branch, so the result set has the same shape whatever the dimension. The
                        // trailing comma lets the :currencycode column follow directly in the
                        // template.
                        field = "a.DEPARTMENTID Id,b.DEPARTMENTCODE Code,b.DEPARTMENTNAME Name, 100.0 AllocationPercent,";

                        #region Query 
                        // The cte's first branch takes processed pay from tpayprocess rows whose
                        // pay period, of type 0 or 1, overlaps the window from @pyfromdate to
                        // @todate, and files each under the datekey of that period's end date.
                        // Amounts are divided by a rate. It is 1 when the wage currency (or, when
                        // that is -1, the employee's currency) already equals @Reportcurrencyid.
                        // Otherwise it is the vexchangedetail rate valid on attendancetodate, or 1
                        // when no rate matches. For example, c2c 1500 with rate 3 gives ROUND(500,
                        // 2).
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the cost-center branch.
                        sbQuery.Append(System.Environment.NewLine);
                        // Department grouping lists a.DEPARTMENTID with b's code and name,
                        // matching the Id, Code and Name columns of field. The constant 100.0
                        // needs no grouping entry.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                a.DEPARTMENTID,b.DEPARTMENTCODE ,b.DEPARTMENTNAME  ");

                        #endregion

                    }
                    // Designation summary: rows are grouped through mgcm alias c, which the outer
                    // WHERE joins on a.designationid.
                    if (SummaryType == 2)// Designation
                    {
                        // c.GCMCODE and c.GCMNAME give the designation's code and name. The
                        // allocation is the fixed 100.0, as in every branch except cost center.
                        field = "a.DESIGNATIONID Id ,c.GCMCODE Code, c.GCMNAME as Name, 100.0 AllocationPercent,";

                        #region Query 
                        // The cte's second branch spreads yearly budget over months. tpayprocess
                        // rows with payperiodid -5 are tied to a tpayrevision whose effective
                        // range overlaps the month. Each annual c2c is divided by 12.0 and by the
                        // same rate logic, so 120000 in the report currency gives 10000 per month.
                        // Months come from dimdate between @pyfromdate and @todate and are filed
                        // under the month's highest datekey within that window, which for a
                        // partial final month is the key of @todate. The employee must have joined
                        // by the month's last day and not resigned before its first day.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the other summary
                        // branches.
                        sbQuery.Append(System.Environment.NewLine);
                        // Designation grouping uses a.DESIGNATIONID with c.GCMCODE and c.GCMNAME,
                        // mirroring field. The cte itself sums per employee, monthyear, mmyyyy and
                        // datekey. A processed row and a budget row share one cte row only when
                        // the pay period ends on the same datekey the budget month uses; otherwise
                        // the month gets two rows, one with budget 0 and one with c2c 0.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                a.DESIGNATIONID ,c.GCMCODE, c.GCMNAME  ");

                        #endregion

                    }
                    // Salary-grade summary: rows are grouped through mgcm alias grade, joined on
                    // a.SALARYGRADEID.
                    if (SummaryType == 3)// salary grade
                    {
                        // grade.GCMCODE and grade.GCMNAME give the grade's code and name, paired
                        // with a fixed 100.0 allocation.
                        field = "a.SALARYGRADEID as Id, grade.GCMCODE as Code,grade.GCMNAME as Name, 100.0 AllocationPercent,";

                        #region Query 
                        // In the final SELECT, the Year columns cover datekeys from @fromdatekey
                        // to @todatekey, and the PYear columns cover every cte row before
                        // @fromdatekey, which given the cte window is the stretch from
                        // @pyfromdate. YearCTC and PYearCTC sum c2c, YearBudget and PYearBudget
                        // sum netsalary, and the YTM, quarter and month Budget columns sum budget.
                        // Each sum is cast to DECIMAL(18,4), and CASE yields 0 outside its range,
                        // so an empty bucket shows 0 rather than NULL.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the other summary
                        // branches.
                        sbQuery.Append(System.Environment.NewLine);
                        // Salary-grade grouping lists a.SALARYGRADEID with grade's code and name,
                        // the same three expressions field selects.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                a.SALARYGRADEID , grade.GCMCODE,grade.GCMNAME ");

                        #endregion

                    }
                    // Organisation-unit summary: rows are grouped by the employee's work unit,
                    // a.workouid, joined to MORGANIZATIONUNIT ou.
                    if (SummaryType == 4)// organization unit
                    {
                        // Id comes from the employee row, while Code and Name come from the unit
                        // master row matched on ouid.
                        field = "a.workouid as Id, ou.ORGANIZATIONUNITCODE as Code,ou.ORGANIZATIONUNITname as Name, 100.0 AllocationPercent,";

                        #region Query 
                        // The YTM columns run from @fromdatekey to @EOMKey, the last day of
                        // today's month. The PYTM columns take every cte row up to @PYEOMKey, the
                        // same month-end one year back, with no lower bound beyond the cte window.
                        // If the requested period ends before today's month, YTM equals the Year
                        // figures. If it starts after today's month, YTM is 0 because the lower
                        // bound exceeds @EOMKey.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the other summary
                        // branches.
                        sbQuery.Append(System.Environment.NewLine);
                        // Unit grouping uses a.workouid with the unit's code and name, matching
                        // field column for column.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                a.workouid , ou.ORGANIZATIONUNITCODE,ou.ORGANIZATIONUNITname ");

                        #endregion

                    }
                    // Location summary: rows are grouped through MLOCATION loc, joined on
                    // a.LOCATIONID.
                    if (SummaryType == 5)// location
                    {
                        // All three identifying columns come from loc itself, so Id here is the
                        // location table's own key.
                        field = "loc.locationid as Id, loc.locationcode as Code,loc.locationname as Name, 100.0 AllocationPercent,";

                        #region Query 
                        // Qtr columns cover today's quarter, PYqtr the same quarter one year back
                        // and Pqtr the quarter before it. Mon, PYMon and PMon do the same for
                        // months. Each pair of keys is inclusive at both ends. Figures appear only
                        // where these ranges overlap the cte window from @pyfromdate to @todate,
                        // so a request far from the present date leaves these columns at 0.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the other summary
                        // branches.
                        sbQuery.Append(System.Environment.NewLine);
                        // Location grouping lists loc's id, code and name. Both cte branches admit
                        // an employee who is active (status 0) or who resigned between @pyfromdate
                        // and @todate, so leavers from the prior-year window still contribute
                        // their months.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                loc.locationid , loc.locationcode,loc.locationname ");

                        #endregion

                    }
                    // Work-type summary: rows are grouped through mgcm alias wt, joined on
                    // a.WORKTYPEID.
                    if (SummaryType == 6)// work type
                    {
                        // wt.GCMCODE and wt.GCMNAME label the work type, with the fixed 100.0
                        // allocation.
                        field = "a.worktypeid as Id, wt.GCMCODE as Code,wt.GCMNAME as Name, 100.0 AllocationPercent,";

                        #region Query 
                        // Projected columns add budget only from in-range cte rows whose c2c is
                        // exactly 0. A row with c2c 0 and budget 10000 adds 10000, while one with
                        // c2c 9500 adds nothing. Headcounts use COUNT(DISTINCT) over a CASE that
                        // yields NULL outside the range, so each employee counts once per bucket
                        // however many months match. Some headcounts are cast to DECIMAL(18,4);
                        // others, including PYTM and the quarter and month counts, stay plain
                        // integers.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the other summary
                        // branches.
                        sbQuery.Append(System.Environment.NewLine);
                        // Work-type grouping lists a.worktypeid with wt's code and name, matching
                        // field.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                a.worktypeid , wt.GCMCODE,wt.GCMNAME ");

                        #endregion

                    }
                    // Segment summary: rows are grouped through mgcm alias sg, joined on
                    // a.SEGMENTID.
                    if (SummaryType == 7)// segment
                    {
                        // sg.GCMCODE and sg.GCMNAME label the segment, paired with a fixed 100.0
                        // allocation.
                        field = "a.segmentid as Id, sg.GCMCODE as Code,sg.GCMNAME as Name, 100.0 AllocationPercent,";

                        #region Query 
                        // The outer FROM joins each cte row to its employee and to department,
                        // designation, grade, work type, location, segment, unit, cost-center
                        // pattern detail and cost center, all with inner conditions. An employee
                        // lacking a match in any of them drops out of every summary type, not only
                        // the one being grouped. whereFilter applies again here. The employee must
                        // be active (status 0) or have resigned between @fromdate and @todate.
                        sbQuery.Append(@"      DECLARE @fromdate DATE
DECLARE @todate DATE
DECLARE @employeeid INT
--DECLARE @ouid INT
DECLARE @frommm NVARCHAR(6)
DECLARE @tomm NVARCHAR(6)
DECLARE @pyfromdate DATE
DECLARE @pytodate DATE
DECLARE @fromdatekey INT
DECLARE @Todatekey INT
DECLARE @BOMKey INT
DECLARE @EOMKey INT
DECLARE @PYBOMKey INT
DECLARE @PYEOMKey INT
DECLARE @PBOMKey INT
DECLARE @PEOMKey INT
DECLARE @QtrFromKey INT
DECLARE @PYQtrFromKey INT
DECLARE @PQtrFromKey INT
DECLARE @QtrToKey INT
DECLARE @PYQtrToKey INT
DECLARE @PQtrToKey INT
DECLARE @MonFromKey INT
DECLARE @MonToKey INT
DECLARE @PYMonFromKey INT
DECLARE @PYMonToKey INT
DECLARE @PMonFromKey INT
DECLARE @PMonToKey INT
Declare @Reportcurrencyid int


--- fILTER PARAMETERS
--SET @ouid = :ouid
SET @fromdate = '" + fromDate + @"'
SET @todate = '" + toDate + @"'
--SET @employeeid = -1--499996433
--set @employeeid = -1499999998
-- - fILTER PARAMETERS
SET @pyfromdate = Dateadd(year, -1, @fromdate)
SET @pytodate = Dateadd(year, -1, @todate)
set @Reportcurrencyid= " + reportCurrencyID + @" 

SELECT @frommm = mmyyyy,
       @fromdatekey = datekey
FROM dimdate
WHERE date = @fromdate

SELECT @tomm = mmyyyy,
       @todatekey = datekey
FROM dimdate
WHERE date = @todate

SELECT @EOMKey = m.datekey,
       @PYEOMKey = pYmt.datekey,
       @Qtrfromkey = qf.datekey,
       @QtrToKey = Qt.datekey,
       @PYQtrFromKey = Pyqf.datekey,
       @PYQtrToKey = pyqt.datekey,
       @PQtrFromKey = Pqf.datekey,
       @PQtrToKey = pqt.datekey,
       @MonFromKey = Mf.datekey,-- changed from m. to mf.
       @BOMKey = mf.datekey,-- added
       @MonToKey = M.datekey,
       @pYMonFromKey = PYMF.datekey,
       @pybomkey = pymf.datekey,--added
       @PBOMKey = pmf.datekey,--added
       @PEOMKey = pmt.datekey,--added
       @pyMonToKey = PYMT.datekey,
       @pMonFromKey = PMF.datekey,
       @pMonToKey = PMT.datekey
FROM   dimdate a,
       dimdate M,
       dimdate QF,
       dimdate QT,
       dimdate PYQf,
       dimdate PYQt,
       dimdate pqf,
       dimdate pqt,
       dimdate pmf,
       dimdate pmt,
       dimdate pymf,
       dimdate pymt
       --added
       ,
       dimdate mf
-- 
WHERE  a.date = CONVERT(DATE, Getdate())
       AND m.date = a.lastdayofmonth
       -- added
       AND mf.date = a.firstdayofmonth
       -- added
       AND pymt.date = Dateadd(year, -1, a.lastdayofmonth)
       AND pymf.date = Dateadd(year, -1, a.firstdayofmonth)
       AND qf.date = a.firstdayofquarter
       AND qt.date = a.lastdayofquarter
       AND pyqf.date = Dateadd(year, -1, a.firstdayofquarter)
       AND pyqt.date = Dateadd(year, -1, a.lastdayofquarter)
       AND pqf.date = Dateadd(quarter, -1, a.firstdayofquarter)
       AND pqt.date = pqf.lastdayofquarter
       AND pmf.date = Dateadd(month, -1, a.firstdayofmonth) --changed
       AND pmt.date = pmf.lastdayofmonth --changed 
--select  
--  @fromdatekey fromdatekey , @Todatekey Todatekey , 
--  @BOMKey  BOMKey  , 
--  @EOMKey EOMKey,  
--  @PYBOMKey   PYBOMKey   ,
--  @PYEOMKey PYEOMKey ,
--  @PBOMKey PBOMKey,
--  @PEOMKey PEOMKey,
--  @QtrFromKey QtrFromKey ,
--  @PYQtrFromKey PYQtrFromKey ,
--  @PQtrFromKey PQtrFromKey,
--  @QtrToKey QtrToKey, 
--  @PYQtrToKey PYQtrToKey ,
--  @PQtrToKey PQtrToKey ,
--  @MonFromKey MonFromKey, 
--  @MonToKey MonToKey,
--  @PYMonFromKey  PYMonFromKey,
--  @PYMonToKey PYMonToKey,
--  @PMonFromKey PMonFromKey,
--  @PMonToKey  PYMonToKey
;

WITH cte
     AS (SELECT employeeid,
                monthyear,
                mmyyyy,
                datekey,
                Sum(c2c)       c2c,--name changed
                Sum(netsalary) netsalary,
                Sum(budget)    budget
         FROM   (SELECT a.employeeid,
                        b.monthyear,
                        b.mmyyyy,
                        b.datekey,
                        Round(e.c2c / CASE
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid =
                                                 @REportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid =
                                             @Reportcurrencyid
                                      THEN 1
                                        WHEN e.wagecurrencyid = -1
                                             AND a.currencyid <>
                                                 @REportcurrencyid
                                      THEN
                                        Isnull(ex.conversionrate, 1)
                                        ELSE Isnull(ex.conversionrate, 1)
                                      END, 2)       c2c,
                        Round(e.netsalary / CASE
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid =
                                                       @REportcurrencyid
                                            THEN 1
                                              WHEN
                              e.wagecurrencyid = @Reportcurrencyid
                                            THEN 1
                                              WHEN e.wagecurrencyid = -1
                                                   AND a.currencyid <>
                                                       @REportcurrencyid
                                            THEN
                                              Isnull(ex.conversionrate, 1)
                                              ELSE Isnull(ex.conversionrate, 1)
                                            END, 2) netsalary,
                        0                           Budget
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess e
                                     ON ( a.employeeid = e.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN e.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND e.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        mpayperiod d,
                        dimdate b
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND b.date = d.todate
                        AND d.fromdate <= @todate
                        AND d.todate >= @pyfromdate
--and e.ouid =@ouid
" + oureplace + @"
                        AND e.payperiodid = d.payperiodid
                        --  and e.EMPLOYEEID = a.EMPLOYEEID 
                        AND d.periodtype IN ( 0, 1 )
                        --- other filters 
" + whereFilter + @"
                 UNION ALL
                 SELECT a.employeeid,
                        D.monthyear,
                        d.mmyyyy,
                        d.datekey,
                        0                            c2c,
                        0                            netsalary,
                        Round(f.c2c / 12.0 / CASE
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid =
                                                        @REportcurrencyid
                                             THEN 1
                                               WHEN
                              f.wagecurrencyid = @Reportcurrencyid
                                             THEN 1
                                               WHEN f.wagecurrencyid = -1
                                                    AND a.currencyid <>
                                                        @REportcurrencyid THEN
                                               Isnull(ex.conversionrate, 1)
                                               ELSE Isnull(ex.conversionrate, 1)
                                             END, 2) Budget --changed
                 FROM   memployee a
                        LEFT OUTER JOIN tpayprocess f
                                     ON ( a.employeeid = f.employeeid )
                        LEFT OUTER JOIN vexchangedetail ex
                                     ON ( ( CASE
                                              WHEN f.wagecurrencyid = -1 THEN
                                              a.currencyid
                                              ELSE wagecurrencyid
                                            END ) = ex.basecurrencyid
                                          AND ex.currencyid = @REportcurrencyid
                                          AND f.attendancetodate BETWEEN
                                              ex.fromdate AND ex.todate ),
                        (SELECT monthyear,
                                mmyyyy,
                                Min(date)    fromdate,
                                Max(date)    todate,
                                Max(datekey) datekey
                         FROM   dimdate
                         WHERE  date >= @pyfromdate
                                AND date <= @todate
                         GROUP  BY monthyear,
                                   mmyyyy) d,
                        tpayrevision g
                 WHERE  ( a.employeestatus IN ( 0 )
                           OR ( a.dateofresignation >= @pyfromdate
                                AND a.dateofresignation <= @todate ) )
                        AND d.todate >= a.dateofjoining
                        AND d.fromdate <= a.dateofresignation
                        AND a.employeeid = f.employeeid
                        AND f.payperiodid = -5
" + pvoureplace + @"
                        AND f.payrevisionid = g.payrevisionid
                        AND g.effectivefrom <= d.todate
                        AND g.effectiveto >= d.fromdate
                --- other filters
                --and (@employeeid =-1 or a.EMPLOYEEID = @employeeid ) 
" + whereFilter + @"
                )sp
         GROUP  BY employeeid,
                   monthyear,
                   mmyyyy,
                   datekey)


select 

           CASE      WHEN :periodtype = 0 THEN 'Total'
                     WHEN :periodtype = 1 THEN dd.monthyear
                     WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                     WHEN :periodtype = 3 THEN dd.yearname
           END  as PeriodType,
" + field + @"
--a.DEPARTMENTID ID, b.DEPARTMENTCODE Code, b.DEPARTMENTNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.DESIGNATIONID ID, c.GCMCODE Code, c.GCMNAME Name, 100 ALLOCATIONPERCENTAGE,
--a.SALARYGRADEID ID, grade.GCMCODE Code, grade.GCMNAME Name,100 ALLOCATIONPERCENTAGE ,
--cc.COSTCENTERID ID, cc.COSTCENTERCODE Code, cc.COSTCENTERNAME Name,
--case when a.COSTCENTERTYPE = 0 then 100 else ccpd.ALLOCATIONPERCENTAGE end AllocationPercent,
:currencycode as CurrencyCode,
--- year
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN c2c
                                ELSE 0
                              END))            YearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN c2c
                                ELSE 0
                              END))            PYearCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey THEN netsalary
                                ELSE 0
                              END))            YearBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey < @fromdatekey THEN netsalary
                                ELSE 0
                              END))            PYearBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @Todatekey
                                         THEN sp.employeeid
                                         END)) YearHeadCount,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey < @fromdatekey THEN
                                           sp.employeeid
                                         END)) PYearHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @Todatekey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YearProjected,
-- ytm
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN c2c
                                ELSE 0
                              END))            YTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKEY THEN c2c
                                ELSE 0
                              END))            PYTMCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey THEN budget
                                ELSE 0
                              END))            YTMBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey <= @PYEOMKey THEN budget
                                ELSE 0
                              END))            PYTMBudget,
CONVERT (DECIMAL( 18, 4), Count(DISTINCT CASE
                                           WHEN sp.datekey >= @fromdatekey
                                                AND sp.datekey <= @EOMkey THEN
                                           sp.employeeid
                                         END)) YTMHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey <= @PYEOMKey THEN sp.employeeid
               END)                            PYTMHeadCount,
--ADDED
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @fromdatekey
                                     AND sp.datekey <= @EOMkey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            YTMProjected,
-- qtr
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN c2c
                                ELSE 0
                              END))            QtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN c2c
                                ELSE 0
                              END))            PYqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN c2c
                                ELSE 0
                              END))            PqtrCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey THEN budget
                                ELSE 0
                              END))            QtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYQtrFromKey
                                     AND sp.datekey <= @PyQtrToKey THEN budget
                                ELSE 0
                              END))            PyqtrBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PQtrFromKey
                                     AND sp.datekey <= @PQtrToKey THEN budget
                                ELSE 0
                              END))            PqtrBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @QtrFromKey
                      AND sp.datekey <= @QtrToKey THEN sp.employeeid
               END)                            QtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYQtrFromKey
                      AND sp.datekey <= @PyQtrToKey THEN sp.employeeid
               END)                            PYqtrHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PQtrFromKey
                      AND sp.datekey <= @PQtrToKey THEN sp.employeeid
               END)                            PqtrHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @QtrFromKey
                                     AND sp.datekey <= @QtrToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            QtrProjected,
-- month
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN c2c
                                ELSE 0
                              END))            MonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN c2c
                                ELSE 0
                              END))            PYMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN c2c
                                ELSE 0
                              END))            PMonCTC,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey THEN budget
                                ELSE 0
                              END))            MonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PYMonFromKey
                                     AND sp.datekey <= @PyMonToKey THEN budget
                                ELSE 0
                              END))            PyMonBudget,
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @PMonFromKey
                                     AND sp.datekey <= @PMonToKey THEN budget
                                ELSE 0
                              END))            PMonBudget,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @MonFromKey
                      AND sp.datekey <= @MonToKey THEN sp.employeeid
               END)                            MonHeadcount,--name changed
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PYMonFromKey
                      AND sp.datekey <= @PyMonToKey THEN sp.employeeid
               END)                            PYMonHeadCount,
Count(DISTINCT CASE
                 WHEN sp.datekey >= @PMonFromKey
                      AND sp.datekey <= @PMonToKey THEN sp.employeeid
               END)                            PMonHeadCount,
--added
CONVERT (DECIMAL( 18, 4), Sum(CASE
                                WHEN sp.datekey >= @MonFromKey
                                     AND sp.datekey <= @MonToKey
                                     AND c2c = 0 THEN budget
                                ELSE 0
                              END))            MonProjected
FROM   cte sp  

, memployee a,
MDEPARTMENT b,
mgcm c,
mgcm grade,
mgcm wt,
MORGANIZATIONUNIT ou,
MLOCATION loc,
MGCM sg,
MCOSTCENTERPATTERNDETAIL ccpd,
MCOSTCENTER cc
,dimdate dd
where 1=1
   and sp.DateKey = dd.DateKey
   and  a.departmentid=  b.departmentid
   and  a.designationid = c.gcmid
   and a.SALARYGRADEID = grade.GCMID
   and a.EMPLOYEEID = sp.EMPLOYEEID
  and a.WORKTYPEID =wt.GCMID 
   and a.LOCATIONID =loc.LOCATIONID 
   and a.SEGMENTID=sg.GCMID 
and a.workouid=ou.ouid
--and a.workouid=@ouid
" + whereFilter + @"
   and a.COSTCENTERPATTERNID  = ccpd.COSTCENTERPATTERNID
   and (
     (a.COSTCENTERTYPE = 0 and a.COSTCENTERID = cc.COSTCENTERID)

     or
     (a.COSTCENTERTYPE = 1 and ccpd.COSTCENTERID = cc.COSTCENTERID)
	 )
and(
  a.EMPLOYEESTATUS in (0)
or(a.DATEOFRESIGNATION >=@fromdate
   and a.DATEOFRESIGNATION <=@todate)
)");
                        // Same line break before the grouping text as in the other summary
                        // branches.
                        sbQuery.Append(System.Environment.NewLine);
                        // Segment grouping lists a.segmentid with sg's code and name, matching the
                        // three identifying columns in field.
                        sbQuery.Append(@" group BY 
                            CASE WHEN :periodtype = 0 THEN 'Total'
                                 WHEN :periodtype = 1 THEN dd.monthyear
                                 WHEN :periodtype = 2 THEN 'Q' + CONVERT(VARCHAR, dd.quarter) + '-' + dd.yearname
                                 WHEN :periodtype = 3 THEN dd.yearname
                            END,
                a.segmentid , sg.GCMCODE,sg.GCMNAME ");

                        #endregion

                    }
                }
                // Holds the lookup SQL for the report currency's code; it is built only when a
                // currency was chosen.
                string currencySql;
                // A value of -1 means no report currency. The lookup is skipped and CurrencyCode
                // comes back as an empty string in every row.
                if (reportCurrencyID != -1)
                {
                    // reportCurrencyID is an int, so concatenating it yields digits and at most a
                    // minus sign. The query reads a single column, currencycode, from mcurrency.
                    currencySql = "select c.currencycode as CurrencyCode from mcurrency c where 1=1 and c.currencyid = " + reportCurrencyID + "";

                    // Runs on the same DAL and login as the report and before it, passing -1 and
                    // -1 as the paging arguments.
                    IList FieldValue = genericFunc.ExceuteSelectQuery(currencySql, LoginDTO, -1, -1);
                    // With no matching currency, currencycode stays empty and the report still
                    // runs with '' as its CurrencyCode.
                    if (FieldValue.Count > 0)
                    {
                        // Only the first element is used; Convert.ToString turns a null element
                        // into an empty string.
                        currencycode = Convert.ToString(FieldValue[0]);
                    }
                    // Every :currencycode in the builder becomes the quoted code, so ABC turns
                    // into 'ABC' and SQL Server sees a string literal. This runs before the
                    // named-parameter step, so that step no longer finds this placeholder in the
                    // text.
                    sbQuery.Replace(":currencycode", "'" + currencycode + "'");
                }
                else
                {
                    // Without a report currency the placeholder becomes an empty string literal,
                    // which keeps the SELECT column list valid.
                    sbQuery.Replace(":currencycode", "''");
                }
                // Thirteen names, paired by position with the thirteen entries of value.
                // Reordering one array without the other would misalign every later pair.
                string[] key = { "ouid", "periodfromdate", "periodtodate", "fields", "replacefilter", "employeeid", "reportcurrencyid"
                ,"summarytype" ,"currencycode" 
                ,"oureplace" ,"pvoureplace" ,"employeeoureplace", "periodtype"};

                // The values hold each local's final state. For Type 2, field is the branch's
                // column list; whereFilter holds any employee clause; reportCurrencyID and
                // SummaryType go in as boxed ints.
                object[] value = { ouid, fromDate, toDate, field, whereFilter, employeeID, reportCurrencyID
                ,SummaryType, currencycode,
                oureplace, pvoureplace, employeeoureplace, periodType };
                // ChangedByNamedParamSb receives the builder and both arrays and returns the
                // builder used from here on. The summary templates contain :periodtype, which no
                // Replace call in this method touches, and periodtype is among the keys.
                sbQuery = commonFunc.ChangedByNamedParamSb(sbQuery, key, value);
                // The same step runs a second time on its own output, with the same arrays, before
                // the text is executed.
                sbQuery = commonFunc.ChangedByNamedParamSb(sbQuery, key, value);
                // When Count is true the rows of the report SQL are counted. The method returns a
                // single row holding the number and does not commit.
                if (!Count)
                {
                    // The finished text is executed and each result is filtered with
                    // OfType<EmployeeCTCRegisterReportDTO>, which drops any element of another
                    // type instead of throwing. -1 is passed for both paging arguments.
                    List<EmployeeCTCRegisterReportDTO> EmployeeCTCRegisterReportDTOList = ((IList)genericFunc.ExceuteSelectQuery<EmployeeCTCRegisterReportDTO>(sbQuery.ToString(), LoginDTO, -1, -1)).OfType<EmployeeCTCRegisterReportDTO>().ToList();


                    // The builder goes back to the pool only after ToString has copied its text,
                    // so later reuse of the pooled object cannot alter the query already executed.
                    StringPool.Pool.Return(sbQuery);

                    // Commit ends the DAL's unit of work after a successful read. If Commit
                    // throws, the catch block still rolls back.
                    genericFunc.Commit();
                    // The list may be empty when no employee passes the filters, but ToList never
                    // returns null.
                    return EmployeeCTCRegisterReportDTOList;
                }
                else
                {
                    // A one-element list with the number of rows in NumberOfRecords.
                    List<EmployeeCTCRegisterReportDTO> EmployeeCTCRegisterReportDTOList = new List<EmployeeCTCRegisterReportDTO>();
                    // A single DTO whose only member set here is NumberOfRecords.
                    EmployeeCTCRegisterReportDTO EmployeeCTCRegisterReportDTO = new EmployeeCTCRegisterReportDTO();
                    // TotalCountSql receives the same finished text the row path would execute,
                    // together with the login, and returns a long.
                    long count = genericFunc.TotalCountSql(sbQuery.ToString(), LoginDTO);
                    // The count is stored directly on the DTO.
                    EmployeeCTCRegisterReportDTO.NumberOfRecords = count;
                    // The list always holds exactly one element on this path.
                    EmployeeCTCRegisterReportDTOList.Add(EmployeeCTCRegisterReportDTO);

                    // As on the row path, the builder is returned to the pool after its text has
                    // been copied.
                    StringPool.Pool.Return(sbQuery);
                    // Returns without calling Commit.
                    return EmployeeCTCRegisterReportDTOList;
                }
            }
            catch (Exception exc)
            {
                // genericFunc is still null when the failure happened during criteria parsing, for
                // example a missing CriteriaDTO or a bad epoch value, and then there is nothing to
                // roll back.
                if (genericFunc != null)
                {
                    // Rollback also covers a failure that happened inside Commit itself.
                    genericFunc.Rollback();
                }
                // The caught exception object is passed on to the caller.
                throw exc;
            }
            finally
            {
                // The finally block runs on every exit, after the return value is already chosen,
                // and only clears the three local references.
                genericFunc = null;
                commonFunc = null;
                genericClass = null;

            }
        }

        /// <summary>
        /// Turns a comma-separated text into a comma-separated list of 64-bit integers, keeping
        /// only the parts that parse. For example ' 007, +5,abc, -3' becomes '7,5,-3'. Parts that
        /// fail, including empty ones between doubled commas, vanish without an error.
        /// </summary>
        private static string ToSafeCtcIdList(string ids)
        {
            // Null and empty text are returned as they came, so a null value stays null for the
            // caller's IsNullOrEmpty test.
            if (string.IsNullOrEmpty(ids))
            {
                return ids;
            }
            // Collects the canonical text of each parsed ID in input order. Duplicates are kept,
            // so '4,4' stays '4,4'.
            List<string> parts = new List<string>();
            // Splits on commas only. Spaces at the ends of a part are trimmed before parsing, but
            // a space inside a part, as in '1 2', makes the part fail and it is dropped.
            foreach (string part in ids.Split(','))
            {
                long id;
                // TryParse uses the integer number style with the current culture, so a leading
                // sign is accepted. Values beyond the long range fail and are dropped rather than
                // wrapped.
                if (long.TryParse(part.Trim(), out id))
                {
                    // id.ToString writes the number in canonical form, dropping leading zeros and
                    // any plus sign.
                    parts.Add(id.ToString());
                }
            }
            // If nothing parsed, the result is an empty string, and the caller's ouid test then
            // adds no clause.
            return string.Join(",", parts);
        }
    }
}
