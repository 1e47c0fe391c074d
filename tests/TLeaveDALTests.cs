/*
 * Checks the leave data-access methods against two seeded leaves of one employee: deleting a
 * leave's detail lines, the per-day detail report and its count, the searchable select list, and
 * the check for existing leave entries. xUnit builds a new instance for each test, so the
 * constructor clears the 36000–37999 id range in every table it touches and reseeds it before
 * every test. Epoch comes from Caller through the static import, and dates go into criteria as its
 * return value.
 */
using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.PayrollDAL.CustomeCode.TLeave;
using Newtonsoft.Json.Linq;
using Xunit;

using static Evrenia.PayrollDAL.Tests.Caller;

namespace Evrenia.PayrollDAL.Tests
{
    public class TLeaveDALTests
    {
        private readonly TLeaveDAL TLeaveDAL = new TLeaveDAL();

        // Employee 36001 (reporting to 36002): leave 36001 approved, a full day and a first half in February;
        // leave 36002 rejected, one day in March.
        public TLeaveDALTests()
        {
            // Detail rows are removed before their leave headers, and transactions before the
            // master rows they point at, so no removed row is still referred to by a kept one.
            // Leave 36001 has status 1 and two lines whose days add up to its 1.5. Leave 36002 has
            // status 3 and one line with LEAVESTATUS 0.
            Db.Exec(@"delete from TLEAVEDETAIL where LEAVEDETAILID between 36000 and 37999;
                delete from TLEAVE where LEAVEID between 36000 and 37999;
                delete from MEMPLOYEE where EMPLOYEEID between 36000 and 37999;
                delete from MUSER where USERID between 36000 and 37999;
                delete from MLEAVE where LEAVEID between 36000 and 37999;
                delete from MREASON where REASONID between 36000 and 37999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 36000 and 37999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 36000 and 37999;
                insert into MUSER (USERID, USERCODE, USERNAME) values (36001, 'HR', 'Hema Raj');
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME) values (36001, 'STAFF', 'Staff');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, ADMINREPORTINGTOID, REPORTINGTOEMPLOYEEID, PAYCONFIGURATIONID) values
                    (36001, 'E36001', 'Asha Rao', 36001, 36002, 36001), (36002, 'E36002', 'Bala Iyer', 36001, 36002, 36001);
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME) values (36001, 'CL', 'Casual leave');
                insert into MREASON (REASONID, REASONCODE, REASONNAME) values (36001, 'PER', 'Personal');
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (36001, 'LV', -1399999955);
                insert into TLEAVE (LEAVEID, OUID, BIZTRANSACTIONTYPEID, LEAVENUMBER, LEAVEDATE, NUMBEROFDAYS, STATUS, REASONID, CREATEDBYID, MODIFIEDBYID) values
                    (36001, 36001, 36001, 'LV-36001', '2026-02-01', 1.5, 1, 36001, 36001, 36001),
                    (36002, 36001, 36001, 'LV-36002', '2026-03-01', 1, 3, 36001, 36001, 36001);
                insert into TLEAVEDETAIL (LEAVEDETAILID, LEAVEID, EMPLOYEEID, LEAVETYPEID, LEAVEDATE, VALIDTILL, NUMBEROFDAYS, LEAVESTATUS, DAYTYPE) values
                    (36001, 36001, 36001, 36001, '2026-02-02', '2026-02-02', 1, 1, 0),
                    (36002, 36001, 36001, 36001, '2026-02-03', '2026-02-03', 0.5, 1, 1),
                    (36003, 36002, 36001, 36001, '2026-03-10', '2026-03-10', 1, 0, 0);");
        }

        [Fact]
        public void DeleteTLeaveDetailsGivesTheStatementThatRemovesOneLeavesLines()
        {
            // DeleteTLeaveDetails only builds the statement, and Caller.Run executes it.
            // Afterwards only the line of leave 36002 remains, and both headers are untouched.
            Caller.Run(TLeaveDAL.DeleteTLeaveDetails(36001));
            Assert.Equal(1L, Db.Scalar("select count(*) from TLEAVEDETAIL where LEAVEDETAILID between 36000 and 37999"));
            Assert.Equal(2L, Db.Scalar("select count(*) from TLEAVE where LEAVEID between 36000 and 37999"));
        }

        [Fact]
        public void GetTLeaveDetailsGivesADetailLinePerDayWithTheLeavesSpanAndCountsThem()
        {
            var February = Caller.Criteria(("OUId", 36001), ("PeriodFrom", Epoch(2026, 2, 1)), ("PeriodTo", Epoch(2026, 2, 28)));
            // The detail report comes back as a JSON string, parsed here into one object per
            // detail line. The March leave lies outside the period and is absent.
            var Rows = JArray.Parse(TLeaveDAL.GetTLeaveDetails(-1, -1, February, Caller.Login()));
            // DAYTYPE 0 reads as Full Day and 1 as First Half, in detail order.
            Assert.Equal(new[] { "Full Day", "First Half" }, Rows.Select(Row => (string)Row["DayType"]));
            Assert.Equal(new[] { 1m, 0.5m }, Rows.Select(Row => (decimal)Row["NoofDays"]));
            // LeaveToDate is the last detail day of the whole leave, repeated on each of its lines
            // rather than each line's own date.
            Assert.All(Rows, Row => Assert.Equal(new DateTime(2026, 2, 3), (DateTime)Row["LeaveToDate"]));
            Assert.Equal("Personal", (string)Rows[0]["ReasonName"]);
            Assert.Equal("Bala Iyer", (string)Rows[0]["ReporttingToEmployeeName"]);
            // In count mode the same method returns the row count as a string, here 2.
            Assert.Equal("2", TLeaveDAL.GetTLeaveDetails(-1, -1, February, Caller.Login(), true));
        }

        [Fact]
        public void GetLeaveSelectListMatchesTheSearchTextNewestFirst()
        {
            // The same text goes into every search field. All three detail lines carry a leave
            // number starting with it, so the list holds one entry per line, with the later leave
            // first.
            var Search = Caller.Criteria(("LeaveNumber", "LV-3600"), ("EmployeeCode", "LV-3600"), ("EmployeeName", "LV-3600"),
                ("LeaveCode", "LV-3600"), ("LeaveName", "LV-3600"), ("EmployeeId", 36001));
            Assert.Equal(new[] { "LV-36002", "LV-36001", "LV-36001" }, TLeaveDAL.GetLeaveSelectList(-1, -1, Search, Caller.Login()).Select(Leave => Leave.LeaveNumber));

            var One = Caller.Criteria(("LeaveNumber", "LV-36002"), ("EmployeeCode", "LV-36002"), ("EmployeeName", "LV-36002"),
                ("LeaveCode", "LV-36002"), ("LeaveName", "LV-36002"), ("BizTransactionTypeId", 36001));
            // Adding the transaction type and the full number narrows the result to leave 36002
            // alone.
            Assert.Equal(new[] { 36002 }, TLeaveDAL.GetLeaveSelectList(-1, -1, One, Caller.Login()).Select(Leave => Leave.Id));
        }

        [Fact]
        public void GetLeaveSelectListSearchedByLeaveNumberAloneGivesThatLeave()
        {
            var Second = Caller.Criteria(("LeaveNumber", "LV-36002"), ("BizTransactionTypeId", 36001));
            // The leave number with the transaction type is enough; the other search fields may be
            // left out.
            Assert.Equal(new[] { 36002 }, TLeaveDAL.GetLeaveSelectList(-1, -1, Second, Caller.Login()).Select(Leave => Leave.Id));
        }

        [Fact]
        public void CheckLeaveDetailforEntriesLeavesOutRejectedLeavesUnlessCalledFromOutsideTheLeaveScreen()
        {
            var FromFebruary = Caller.Criteria(("EmployeeId", 36001), ("LeaveDate", Epoch(2026, 2, 1)));
            var Open = TLeaveDAL.CheckLeaveDetailforEntries(FromFebruary, Caller.Login()).OrderBy(Leave => Leave.LeaveDate).ToList();
            // Without CalledFromLeaveScreen, the rejected leave's line is left out, leaving the
            // full day and the half day. The test sorts by date itself, so it does not rely on the
            // method's order.
            Assert.Equal(new[] { 1m, 0.5m }, Open.Select(Leave => Leave.DaysCount));

            var AllLeaves = Caller.Criteria(("EmployeeId", 36001), ("LeaveDate", Epoch(2026, 2, 1)), ("CalledFromLeaveScreen", 0));
            // Passing 0 for CalledFromLeaveScreen brings back all three lines, the rejected one
            // included.
            Assert.Equal(3, TLeaveDAL.CheckLeaveDetailforEntries(AllLeaves, Caller.Login()).Count);
        }
    }
}
