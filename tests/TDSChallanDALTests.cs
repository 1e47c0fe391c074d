/*
 * Integration tests that seed a fixed block of rows with ids 45000 to 46999 and check the TDS
 * challan loaders, the challan reports and the posting of challans into the e-TDS return tables.
 * xUnit builds a new instance of the class for each test, so the constructor clears that id range
 * and reseeds it before every test. This means each test starts from the same data, and no test
 * sees returns posted by another. The read tests assert on the rows the DAL methods return. The
 * posting tests call PostingFromTDSToETDS, mostly through Post, then query the written return
 * tables directly.
 */
using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.TDSChallan;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class TDSChallanDALTests
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own DAL object and
        /// shares state with other tests only through the database.
        /// </summary>
        private readonly TDSChallanDAL TDSChallanDAL = new TDSChallanDAL();

        // Unit 45001 (with its company, branch and address) pays employees 45101 and 45102 in January 2026 and 45101 in
        // February; only 45101's pay carries TDS. Challan 45501 (period 45801, form 24Q, Q4) deposits 45101's tax;
        // challan 45502 (period 45802, Q3) deposits nothing for 45102.
        public TDSChallanDALTests()
        {
            // Rows from child tables are deleted before the rows they point at: section rows, then
            // salary details, then return parts, then challans, pay data and masters. The inserts
            // then rebuild the seed. Clearing the whole range also removes returns a previous test
            // posted under 45900 and above.
            Db.Exec(@"delete from TTDSSECTION16 where TDSSALARYDETAILID between 45000 and 46999;
                delete from TTDSSECTION6A where TDSSALARYDETAILID between 45000 and 46999;
                delete from TTDSSALARYDETAIL where TDSRETURNID between 45000 and 46999;
                delete from TTDSRETURNEMPLOYEE where TDSRETURNID between 45000 and 46999;
                delete from TTDSRETURNCHALLAN where TDSRETURNID between 45000 and 46999;
                delete from TTDSRETURNBATCH where TDSRETURNID between 45000 and 46999;
                delete from TTDSRETURN where TDSRETURNID between 45000 and 46999;
                delete from TTDSCHALLANDETAIL where TDSCHALLANDETAILID between 45000 and 46999;
                delete from TTDSCHALLAN where TDSCHALLANID between 45000 and 46999;
                delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 45000 and 46999;
                delete from TPAYPROCESS where PAYPROCESSID between 45000 and 46999;
                delete from MPAYPERIOD where PAYPERIODID between 45000 and 46999;
                delete from MPERIOD where PERIODID between 45000 and 46999;
                delete from MEMPLOYEE where EMPLOYEEID between 45000 and 46999;
                delete from MBANKBRANCH where BANKBRANCHID between 45000 and 46999;
                delete from MGCM where GCMID between 45000 and 46999;
                delete from MADDRESS where ADDRESSID between 45000 and 46999;
                delete from MCITY where CITYID between 45000 and 46999;
                delete from MCOUNTRY where COUNTRYID between 45000 and 46999;
                delete from MSTATE where STATEID between 45000 and 46999;
                delete from MBRANCH where BRANCHID between 45000 and 46999;
                delete from MCOMPANY where COMPANYID between 45000 and 46999;
                delete from MORGANIZATIONUNIT where OUID between 45000 and 46999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME, COMPANYID, BRANCHID, DEFAULTADDRESSID) values
                    (45001, 'CHN', 'Chennai works', 45002, 45003, 45004);
                insert into MCOMPANY (COMPANYID, COMPANYCODE, COMPANYNAME, COMPANYSHORTNAME) values (45002, 'ACME', 'Acme Ltd', 'Acme');
                insert into MBRANCH (BRANCHID, BRANCHNAME) values (45003, 'Chennai branch');
                insert into MCITY (CITYID, CITYCODE, CITYNAME, STDCODE) values (45005, 'MAA', 'Chennai', '044');
                insert into MCOUNTRY (COUNTRYID, COUNTRYCODE, COUNTRYNAME) values (45006, 'IN', 'India');
                insert into MSTATE (STATEID, STATECODE, STATENAME, GSTSTATECODE) values (45007, 'TN', 'Tamil Nadu', '33');
                insert into MADDRESS (ADDRESSID, OBJECTTYPEID, OBJECTID, ADDRESSLINE1, ZIPCODE, CITYID, COUNTRYID, STATEID, TAN, PAN, MAIL, PHONE) values
                    (45004, -1899999977, 45001, '1 Mount Road', '600002', 45005, 45006, 45007, 'CHEA12345B', 'AAACA1234Z', 'tax@acme.in', '28550000');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, WORKOUID, PANNUMBER, SEX, DATEOFBIRTH, DATEOFJOINING) values
                    (45101, 'E45101', 'Ravi Kumar', 45001, 'ABCPK1234D', 0, '1990-05-01', '2020-01-01'),
                    (45102, 'E45102', 'Meena Das', 45001, 'ABCPD5678E', 1, '1992-07-01', '2021-01-01'),
                    (45103, 'E45103', 'Other Unit', 45009, null, 0, '1990-01-01', '2020-01-01');
                insert into MPAYPERIOD (PAYPERIODID, FROMDATE, TODATE, ACCOUNTDATE, PAYDATE) values
                    (45201, '2026-01-01', '2026-01-31', '2026-01-31', '2026-02-01'), (45202, '2026-02-01', '2026-02-28', '2026-02-28', '2026-03-01');
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, OUID, PAYPERIODID, NETSALARY) values
                    (45301, 45101, 45001, 45201, 50000), (45302, 45102, 45001, 45201, 30000), (45303, 45101, 45001, 45202, 51000);
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, F_ITAMOUNT, F_SCAMOUNT, F_CESSAMOUNT, F_TDSAMOUNT, F_TDSINTERESTAMOUNT,
                    F_TDSOTHERAMOUNT, F_TDSTOTALAMOUNT) values
                    (45401, 45301, 5000, 0, 200, 5200, 0, 0, 5200), (45402, 45302, 0, 0, 0, 0, 0, 0, 0), (45403, 45303, 5100, 0, 204, 5304, 0, 0, 5304);
                insert into MPERIOD (PERIODID, PERIODCODE, PERIODNAME) values (45801, 'Q4-26', 'Jan-Mar 2026'), (45802, 'Q3-26', 'Oct-Dec 2025');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (45601, '2026-2027', 'AY 2026-27'), (45602, '2025-2026', 'FY 2025-26'),
                    (45603, 'HDFC', 'HDFC Bank'), (45604, '192', 'Salary');
                insert into MBANKBRANCH (BANKBRANCHID, BANKID, BANKBRANCHNAME, IFSC) values (45701, 45603, 'Anna Salai', 'HDFC0001234');
                insert into TTDSCHALLAN (TDSCHALLANID, OUID, PERIODID, CHALLANNUMBER, CHALLANDATE, FORMTYPE, PERIODTYPE, ASSESSMENTYEARID, FINANCIALYEARID,
                    BANKID, BANKBRANCHID, DATEOFCHALLAN, DATEDEPOSIT, DETAILNUMBERS, TOTALIT, TOTALSC, TOTALCESS, TOTALINTEREST, TOTALOTHERS, FEE,
                    TOTALTAXDEPOSITED, VOUCHERID) values
                    (45501, 45001, 45801, 'CH-1', '2026-02-07', 0, 3, 45601, 45602, 45603, 45701, '2026-02-07', '2026-02-07', 1, 5000, 0, 200, 0, 0, 0, 123456.78, -1),
                    (45502, 45001, 45802, 'CH-2', '2025-11-07', 0, 2, 45601, 45602, 45603, 45701, '2025-11-07', '2025-11-07', 0, 0, 0, 0, 0, 0, 0, 0, -1);
                insert into TTDSCHALLANDETAIL (TDSCHALLANDETAILID, TDSCHALLANID, SLNO, EMPLOYEEID, IT, SC, CESS, TOTALTDS, TAXDEPOSITED, AMOUNTPAID,
                    DATEPAYCREDIT, DATEDEDUCT, RATETAXDEDUCTED, TDSSECTIONID, NONDEDUCTIONCERTIFICATE, CODEFORLOWERRATE) values
                    (45511, 45501, 1, 45101, 5000, 0, 200, 5200, 5200, 50000, '2026-01-31', '2026-01-31', 10, 45604, '', ''),
                    (45512, 45502, 1, 45102, 0, 0, 0, 0, 0, 30000, '2025-12-31', '2025-12-31', 0, 45604, '', '');");
        }

        [Fact]
        public void LoadTDSChallanDetailsListsTheUnitsEmployees()
        {
            // Only the unit is given as criteria, with no period or dates.
            var Rows = TDSChallanDAL.LoadTDSChallanDetails(Caller.Criteria(("OUId", 45001)), Caller.Login(45001));
            // Employee 45103 works in unit 45009, so only the two employees of unit 45001 may
            // appear. The codes are sorted first, so the loader's row order does not matter.
            Assert.Equal(new[] { "E45101", "E45102" }, Rows.Select(Row => Row.EmployeeCode).OrderBy(Code => Code));
            Assert.Equal(120, Rows[0].TotalDeducted);
        }

        [Fact]
        public void TDSChallanLoadGivesThePayWithTaxOfTheUnitAndDates()
        {
            // The criteria cover January 2026 for unit 45001 and the unit's TAN.
            var January = Caller.Criteria(("OUId", 45001), ("PeriodFromDate", Epoch(2026, 1, 1)), ("PeriodToDate", Epoch(2026, 1, 31)), ("TAN", "CHEA12345B"));
            // Three pay rows exist, but only one qualifies. Pay 45302 is in January with zero TDS,
            // and pay 45303 falls in February, so only pay 45301 should come back.
            var Row = Assert.Single(TDSChallanDAL.TDSChallanLoad(January, Caller.Login(45001)));
            Assert.Equal("E45101", Row.EmployeeCode);
            // The expected TDS is 5200, which is the pay row's F_TDSTOTALAMOUNT (5000 income tax
            // plus 200 cess).
            Assert.Equal(5200m, Row.TDSTotalDeductedAmount);
            Assert.Equal(50000m, Row.AmountPaid);
            // The payment date is PAYDATE of pay period 45201 (1 February), not its TODATE or
            // ACCOUNTDATE (31 January).
            Assert.Equal(new DateTime(2026, 2, 1), Row.DateOfPayment);

            // With only the TAN given, both taxed pays of employee 45101 (January and February)
            // come back. The untaxed pay of 45102 does not.
            Assert.Equal(2, TDSChallanDAL.TDSChallanLoad(Caller.Criteria(("TAN", "CHEA12345B")), Caller.Login(45001)).Count);
            // A TAN containing a single quote must still run and match nothing; an exception here
            // would fail the test.
            Assert.Empty(TDSChallanDAL.TDSChallanLoad(Caller.Criteria(("PayPeriodId", 45201), ("TAN", "O'THER")), Caller.Login(45001)));
        }

        [Fact]
        public void TDSChallanReportGivesTheChallansOfThePeriodWithTheirBankAndUnit()
        {
            // Period 45801 holds only challan 45501; challan 45502 is in period 45802.
            var Row = Assert.Single(TDSChallanDAL.TDSChallanReport(Caller.Criteria(("OUId", 45001), ("PeriodId", 45801)), Caller.Login(45001)));
            Assert.Equal("CH-1", Row.ChallanNumber);
            // FORMTYPE 0 is expected to show as 24Q, and PERIODTYPE 3 as Q4.
            Assert.Equal("24Q", Row.FormType);
            Assert.Equal("Q4", Row.PeriodType);
            // The assessment year code 2026-2027 is expected to split into 2026 and the two-digit
            // 27.
            Assert.Equal("2026", Row.FromAssessmentYear);
            Assert.Equal("27", Row.ToAssessmentYear);
            Assert.Equal("HDFC0001234", Row.BankBranchCode);
            // The TAN comes from address 45004, the unit's default address.
            Assert.Equal("CHEA12345B", Row.CompanyTan);
            // ChallanId is passed as one comma-separated string, and both listed challans come
            // back regardless of period.
            Assert.Equal(2, TDSChallanDAL.TDSChallanReport(Caller.Criteria(("ChallanId", "45501, 45502")), Caller.Login(45001)).Count);
        }

        private void Post()
        {
            // The upsert sets the TDSRETURN counter whether or not its row exists. The next posted
            // return is then id 45900, which the tests query for and which lies inside the range
            // the constructor clears.
            Db.Exec("insert into AUTONUMBER (CODE, LASTNUMBER) values ('TDSRETURN', 45900) on conflict (CODE) do update set LASTNUMBER = 45900");
            // The criteria pick challan 45501: unit 45001, period 45801, form type 0 and period
            // type 3.
            TDSChallanDAL.PostingFromTDSToETDS(Caller.Criteria(("OUId", 45001), ("PeriodId", 45801), ("FormType", 0), ("PeriodType", 3)), Caller.Login(45001));
        }

        [Fact]
        public void PostingFromTDSToETDSWritesTheReturnWithItsBatchChallanEmployeeAndSections()
        {
            Post();
            Assert.Equal("SL1", Db.Scalar("select FILETYPE from TTDSRETURN where TDSRETURNID = 45900"));
            Assert.Equal("24Q", Db.Scalar("select FORMNUMBER from TTDSRETURNBATCH where TDSRETURNID = 45900"));
            // 202627 is the assessment year code 2026-2027 of GCM 45601 with the dash and the
            // century of the second year dropped.
            Assert.Equal(202627m, Db.Scalar("select ASSESMENTYEAR from TTDSRETURNBATCH where TDSRETURNID = 45900"));
            // The expected branch code is 1234, taken from IFSC HDFC0001234 of bank branch 45701.
            Assert.Equal("1234", Db.Scalar("select BANKBRANCHCODE from TTDSRETURNCHALLAN where TDSRETURNID = 45900"));
            Assert.Equal("E45101", Db.Scalar("select ECODE from TTDSRETURNEMPLOYEE where TDSRETURNID = 45900"));
            // The salary detail must match its employee row on both the employee id and the
            // challan id.
            Assert.Equal(1L, Db.Scalar(@"select count(*) from TTDSSALARYDETAIL d join TTDSRETURNEMPLOYEE e on e.TDSRETURNEMPLOYEEID = d.TDSRETURNEMPLOYEEID
                and e.TDSRETURNCHALLANID = d.TDSRETURNCHALLANID where d.TDSRETURNID = 45900"));
            // The section id is 192, the GCMCODE of section 45604 that the challan detail refers
            // to.
            Assert.Equal("192", Db.Scalar("select s.SECTIONID from TTDSSECTION16 s join TTDSSALARYDETAIL d using (TDSSALARYDETAILID) where d.TDSRETURNID = 45900"));
            Assert.Equal("G", Db.Scalar("select ECATEGORY from TTDSSALARYDETAIL where TDSRETURNID = 45900"));

            // Challan 45502 comes second in the table, first in its own posting.
            TDSChallanDAL.PostingFromTDSToETDS(Caller.Criteria(("OUId", 45001), ("PeriodId", 45802), ("FormType", 0), ("PeriodType", 2)), Caller.Login(45001));
            Assert.Equal("E45102", Db.Scalar("select e.ECODE from TTDSRETURNEMPLOYEE e join TTDSRETURN r using (TDSRETURNID) where r.PERIODID = 45802"));
        }

        [Fact]
        public void PostingFromTDSToETDSGivesEachOfAnEmployeesTwoDetailRowsUnderOneChallanItsOwnSalaryDetailAndSections()
        {
            // This adds a second detail row, SLNO 2, for employee 45101 under the same challan
            // 45501, covering the February pay.
            Db.Exec(@"insert into TTDSCHALLANDETAIL (TDSCHALLANDETAILID, TDSCHALLANID, SLNO, EMPLOYEEID, IT, SC, CESS, TOTALTDS, TAXDEPOSITED, AMOUNTPAID,
                DATEPAYCREDIT, DATEDEDUCT, RATETAXDEDUCTED, TDSSECTIONID, NONDEDUCTIONCERTIFICATE, CODEFORLOWERRATE) values
                (45513, 45501, 2, 45101, 5100, 0, 204, 5304, 5304, 51000, '2026-02-28', '2026-02-28', 10, 45604, '', '')");
            Post();
            // Each character group reads RUNSLNO-SLNO and then the number of section rows. 1-1
            // 2,2-2 2 means both detail rows become separate employee rows numbered 1 and 2. Each
            // of them gets its own salary detail with the same serial number and two section rows,
            // one in TTDSSECTION16 and one in TTDSSECTION6A.
            Assert.Equal("1-1 2,2-2 2", Db.Scalar(@"select string_agg(e.RUNSLNO || '-' || d.SLNO || ' ' || (select count(*) from TTDSSECTION16 s where s.TDSSALARYDETAILID = d.TDSSALARYDETAILID)
                + (select count(*) from TTDSSECTION6A s where s.TDSSALARYDETAILID = d.TDSSALARYDETAILID), ',' order by e.RUNSLNO, d.SLNO)
                from TTDSSALARYDETAIL d join TTDSRETURNEMPLOYEE e on e.TDSRETURNEMPLOYEEID = d.TDSRETURNEMPLOYEEID where d.TDSRETURNID = 45900"));
        }

        [Fact]
        public void PostingFromTDSToETDSWritesTheEmployeesOfAllThreeChallans()
        {
            // Two more challans, 45503 and 45504, are added to period 45801 with one detail each.
            // Detail 45514 is for employee 45103, who works in unit 45009, not 45001.
            Db.Exec(@"insert into TTDSCHALLAN (TDSCHALLANID, OUID, PERIODID, CHALLANNUMBER, CHALLANDATE, FORMTYPE, PERIODTYPE, ASSESSMENTYEARID, FINANCIALYEARID,
                    BANKID, BANKBRANCHID, DATEOFCHALLAN, TOTALIT, TOTALSC, TOTALCESS, TOTALINTEREST, TOTALOTHERS, FEE, TOTALTAXDEPOSITED, VOUCHERID) values
                    (45503, 45001, 45801, 'CH-3', '2026-03-07', 0, 3, 45601, 45602, 45603, 45701, '2026-03-07', 0, 0, 0, 0, 0, 0, 0, -1),
                    (45504, 45001, 45801, 'CH-4', '2026-04-07', 0, 3, 45601, 45602, 45603, 45701, '2026-04-07', 0, 0, 0, 0, 0, 0, 0, -1);
                insert into TTDSCHALLANDETAIL (TDSCHALLANDETAILID, TDSCHALLANID, SLNO, EMPLOYEEID, IT, SC, CESS, TOTALTDS, TAXDEPOSITED, AMOUNTPAID,
                    DATEPAYCREDIT, DATEDEDUCT, RATETAXDEDUCTED, TDSSECTIONID, NONDEDUCTIONCERTIFICATE, CODEFORLOWERRATE) values
                    (45513, 45503, 1, 45102, 0, 0, 0, 0, 0, 30000, '2026-02-28', '2026-02-28', 0, 45604, '', ''),
                    (45514, 45504, 1, 45103, 0, 0, 0, 0, 0, 30000, '2026-03-31', '2026-03-31', 0, 45604, '', '')");
            Post();
            // All three employees must be written, including 45103 from another unit, so each
            // challan of the period contributes its employees to the one return.
            Assert.Equal("E45101,E45102,E45103", Db.Scalar("select string_agg(ECODE, ',' order by ECODE) from TTDSRETURNEMPLOYEE where TDSRETURNID = 45900"));
        }

        [Fact]
        public void PostingFromTDSToETDSWritesTheEmployeesOfChallansWithoutSections()
        {
            // These detail rows carry no TDSSECTIONID, and the update clears the section of
            // 45101's row too. Period 45801 then has no row with a section, and challan 45502 in
            // period 45802 gets two section-less rows after its first one.
            Db.Exec(@"insert into TTDSCHALLAN (TDSCHALLANID, OUID, PERIODID, CHALLANNUMBER, CHALLANDATE, FORMTYPE, PERIODTYPE, ASSESSMENTYEARID, FINANCIALYEARID,
                    BANKID, BANKBRANCHID, DATEOFCHALLAN, TOTALIT, TOTALSC, TOTALCESS, TOTALINTEREST, TOTALOTHERS, FEE, TOTALTAXDEPOSITED, VOUCHERID) values
                    (45503, 45001, 45801, 'CH-3', '2026-03-07', 0, 3, 45601, 45602, 45603, 45701, '2026-03-07', 0, 0, 0, 0, 0, 0, 0, -1);
                insert into TTDSCHALLANDETAIL (TDSCHALLANDETAILID, TDSCHALLANID, SLNO, EMPLOYEEID, IT, SC, CESS, TOTALTDS, TAXDEPOSITED, AMOUNTPAID,
                    DATEPAYCREDIT, DATEDEDUCT, RATETAXDEDUCTED, NONDEDUCTIONCERTIFICATE, CODEFORLOWERRATE) values
                    (45513, 45501, 2, 45102, 0, 0, 0, 0, 0, 30000, '2026-01-31', '2026-01-31', 0, '', ''),
                    (45514, 45503, 1, 45103, 0, 0, 0, 0, 0, 30000, '2026-02-28', '2026-02-28', 0, '', ''),
                    (45515, 45502, 2, 45101, 0, 0, 0, 0, 0, 30000, '2025-12-31', '2025-12-31', 0, '', ''),
                    (45516, 45502, 3, 45103, 0, 0, 0, 0, 0, 30000, '2025-12-31', '2025-12-31', 0, '', '');
                update TTDSCHALLANDETAIL set TDSSECTIONID = null where TDSCHALLANDETAILID = 45511");
            Post();
            // Employees are expected even where no detail row has a section.
            Assert.Equal("E45101,E45102,E45103", Db.Scalar("select string_agg(ECODE, ',' order by ECODE) from TTDSRETURNEMPLOYEE where TDSRETURNID = 45900"));

            // Challan 45502's first employee has a section, the next two have none.
            TDSChallanDAL.PostingFromTDSToETDS(Caller.Criteria(("OUId", 45001), ("PeriodId", 45802), ("FormType", 0), ("PeriodType", 2)), Caller.Login(45001));
            Assert.Equal("E45101,E45102,E45103", Db.Scalar("select string_agg(e.ECODE, ',' order by e.ECODE) from TTDSRETURNEMPLOYEE e join TTDSRETURN r using (TDSRETURNID) where r.PERIODID = 45802"));
        }

        [Fact]
        public void PostingFromTDSToETDSWritesTheEmployeesOfAChallanNumberedBeforeAnEarlierEnteredOne()
        {
            // Challan 45503 has the later id but the earlier number CH-0 and an earlier date, so
            // table order and challan order differ.
            Db.Exec(@"insert into TTDSCHALLAN (TDSCHALLANID, OUID, PERIODID, CHALLANNUMBER, CHALLANDATE, FORMTYPE, PERIODTYPE, ASSESSMENTYEARID, FINANCIALYEARID,
                    BANKID, BANKBRANCHID, DATEOFCHALLAN, TOTALIT, TOTALSC, TOTALCESS, TOTALINTEREST, TOTALOTHERS, FEE, TOTALTAXDEPOSITED, VOUCHERID) values
                    (45503, 45001, 45801, 'CH-0', '2026-01-07', 0, 3, 45601, 45602, 45603, 45701, '2026-01-07', 0, 0, 0, 0, 0, 0, 0, -1);
                insert into TTDSCHALLANDETAIL (TDSCHALLANDETAILID, TDSCHALLANID, SLNO, EMPLOYEEID, IT, SC, CESS, TOTALTDS, TAXDEPOSITED, AMOUNTPAID,
                    DATEPAYCREDIT, DATEDEDUCT, RATETAXDEDUCTED, TDSSECTIONID, NONDEDUCTIONCERTIFICATE, CODEFORLOWERRATE) values
                    (45513, 45503, 1, 45102, 0, 0, 0, 0, 0, 30000, '2025-12-31', '2025-12-31', 0, 45604, '', '')");
            Post();
            // Both the earlier-numbered challan's employee and challan 45501's employee must be
            // written.
            Assert.Equal("E45101,E45102", Db.Scalar("select string_agg(ECODE, ',' order by ECODE) from TTDSRETURNEMPLOYEE where TDSRETURNID = 45900"));
        }

        [Fact]
        public void PostingFromTDSToETDSWritesTheDatesUnderADayFirstCulture()
        {
            var Culture = System.Globalization.CultureInfo.CurrentCulture;
            // Under en-GB, a date written as text is read day first. If the posting round-tripped
            // 2026-02-07 through text in the wrong order, it would land as 2 July.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            try
            {
                Post();
            }
            finally
            {
                // The previous culture is restored in finally, so a failed posting cannot leave
                // en-GB set for other tests on the thread.
                System.Globalization.CultureInfo.CurrentCulture = Culture;
            }
            // The deposit date of challan 45501 (7 February) and the pay credit date of its detail
            // (31 January) must be stored unchanged.
            Assert.Equal("2026-02-07 2026-01-31", Db.Scalar(@"select c.DATEOFBANKCHALLAN::date || ' ' || e.DATEPAYCREDIT::date from TTDSRETURNCHALLAN c
                join TTDSRETURNEMPLOYEE e using (TDSRETURNCHALLANID) where c.TDSRETURNID = 45900"));
        }

        [Fact]
        public void PostingFromTDSToETDSOfAUnitWithTwoAddressesGivesEachReturnAndBatchItsOwnIds()
        {
            // A second address of unit 45001 with the same TAN is added. A third challan for
            // employee 45103 is added, and 45511's section is cleared.
            Db.Exec(@"insert into MADDRESS (ADDRESSID, OBJECTTYPEID, OBJECTID, ADDRESSLINE1, ZIPCODE, CITYID, COUNTRYID, STATEID, TAN, PAN) values
                (45008, -1899999977, 45001, '2 Mount Road', '600002', 45005, 45006, 45007, 'CHEA12345B', 'AAACA1234Z');
                insert into TTDSCHALLAN (TDSCHALLANID, OUID, PERIODID, CHALLANNUMBER, CHALLANDATE, FORMTYPE, PERIODTYPE, ASSESSMENTYEARID, FINANCIALYEARID,
                    BANKID, BANKBRANCHID, DATEOFCHALLAN, TOTALIT, TOTALSC, TOTALCESS, TOTALINTEREST, TOTALOTHERS, FEE, TOTALTAXDEPOSITED, VOUCHERID) values
                    (45503, 45001, 45801, 'CH-3', '2026-03-07', 0, 3, 45601, 45602, 45603, 45701, '2026-03-07', 0, 0, 0, 0, 0, 0, 0, -1);
                insert into TTDSCHALLANDETAIL (TDSCHALLANDETAILID, TDSCHALLANID, SLNO, EMPLOYEEID, IT, SC, CESS, TOTALTDS, TAXDEPOSITED, AMOUNTPAID,
                    DATEPAYCREDIT, DATEDEDUCT, RATETAXDEDUCTED, NONDEDUCTIONCERTIFICATE, CODEFORLOWERRATE) values
                    (45514, 45503, 1, 45103, 0, 0, 0, 0, 0, 30000, '2026-02-28', '2026-02-28', 0, '', '');
                update TTDSCHALLANDETAIL set TDSSECTIONID = null where TDSCHALLANDETAILID = 45511");
            Post();
            // distinct is used because the same employee may appear under more than one return in
            // the range.
            Assert.Equal("E45101,E45103", Db.Scalar("select string_agg(distinct ECODE, ',' order by ECODE) from TTDSRETURNEMPLOYEE where TDSRETURNID between 45000 and 46999"));
            TDSChallanDAL.PostingFromTDSToETDS(Caller.Criteria(("OUId", 45001), ("PeriodId", 45802), ("FormType", 0), ("PeriodType", 2)), Caller.Login(45001));
            // Two postings giving four returns means each posting writes one return per address of
            // the unit, each under its own id.
            Assert.Equal(4L, Db.Scalar("select count(*) from TTDSRETURN where TDSRETURNID between 45000 and 46999"));
        }

        [Fact]
        public void PostingFromTDSToETDSThatFailsMidwayLeavesNoPartOfTheReturn()
        {
            // A four-character IFSC is too short for the branch code the posting derives from it,
            // so the posting is expected to throw.
            Db.Exec("update MBANKBRANCH set IFSC = 'HDFC' where BANKBRANCHID = 45701");
            Assert.Throws<ArgumentOutOfRangeException>(Post);
            // No return row may remain after the exception, so the writes made before the failure
            // must be undone together.
            Assert.Equal(0L, Db.Scalar("select count(*) from TTDSRETURN where TDSRETURNID between 45000 and 46999"));
        }

        [Fact]
        public void TDSPostedVerificationReportReadsThePostedReturn()
        {
            Post();
            // The report filters on period 45801, form 24Q and quarter Q4, the values the posting
            // stored for challan 45501.
            var Row = Assert.Single(TDSChallanDAL.TDSPostedVerificationReport(Caller.Criteria(("PeriodId", 45801), ("FormNumber", "24Q"), ("Period", "Q4")), Caller.Login(45001)));
            Assert.Equal("CHN", Row.TDSReturnOUCode);
            Assert.Equal("Q4-26", Row.TDSReturnPeriodCode);
            Assert.Equal("Ravi Kumar", Row.EName);
            // The 6A section id is the same 192 that the posting wrote for detail 45511.
            Assert.Equal("192", Row.Section6AId);
            // A quarter that does not match the posted Q4 must return no rows even with the right
            // period.
            Assert.Empty(TDSChallanDAL.TDSPostedVerificationReport(Caller.Criteria(("PeriodId", 45801), ("Period", "Q1")), Caller.Login(45001)));
        }

        [Fact]
        public void TDSPostedVerificationReportKeepsASalaryDetailWithoutA6ARow()
        {
            Post();
            // Only the 6A rows of return 45900 are removed; the salary detail and its section 16
            // row stay.
            Db.Exec("delete from TTDSSECTION6A where TDSSALARYDETAILID in (select TDSSALARYDETAILID from TTDSSALARYDETAIL where TDSRETURNID = 45900)");
            // The salary detail still yields its row with the 6A columns empty, so the report must
            // not drop details that lack a 6A row.
            var Row = Assert.Single(TDSChallanDAL.TDSPostedVerificationReport(Caller.Criteria(("PeriodId", 45801)), Caller.Login(45001)));
            Assert.Equal("Ravi Kumar", Row.EName);
            Assert.Null(Row.Section6AId);
        }
    }
}
