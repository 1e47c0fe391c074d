/*
 * Exercises AdjustmentDAL's pick list and attendance adjustment report against one seeded
 * adjustment. The constructor clears ID range 34000–35999 in the adjustment, employee, user,
 * department, leave, shift and reason tables. It then inserts the master rows the adjustment
 * detail points to, so report columns can be read back as names. xUnit runs the constructor before
 * each test, so both tests see the same single detail row.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Adjustment;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class AdjustmentDALTests
    {
        /// <summary>
        /// A fresh instance is made per test, since xUnit constructs the class anew for each test
        /// method.
        /// </summary>
        private readonly AdjustmentDAL AdjustmentDAL = new AdjustmentDAL();

        // Adjustment 34200 of unit 34001 moves employee 34100's 2026-03-02 from 9:00-18:00 absent to 9:05-18:00 at work, night shift to day shift.
        public AdjustmentDALTests()
        {
            // Times are stored as minutes past midnight: 545 is 9 × 60 + 5, and 1080 is 18:00. The
            // previous columns keep day type 8 and shift 34000, against the new day type 0 and
            // shift 34001.
            Db.Exec(@"delete from TADJUSTMENTDETAIL where ADJUSTMENTDETAILID between 34000 and 35999;
                delete from TADJUSTMENT where ADJUSTMENTID between 34000 and 35999;
                delete from MEMPLOYEE where EMPLOYEEID between 34000 and 35999;
                delete from MUSER where USERID between 34000 and 35999;
                delete from MDEPARTMENT where DEPARTMENTID between 34000 and 35999;
                delete from MLEAVE where LEAVEID between 34000 and 35999;
                delete from MSHIFT where SHIFTID between 34000 and 35999;
                delete from MREASON where REASONID between 34000 and 35999;
                insert into MUSER (USERID, USERCODE, USERNAME) values (34000, 'U1', 'Creator'), (34001, 'U2', 'Modifier');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (34000, 'PRD', 'Production');
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME) values (34000, 'NA', 'None');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION) values (34000, 'N', 'Night'), (34001, 'D', 'Day');
                insert into MREASON (REASONID, REASONCODE, REASONNAME) values (34000, 'MISS', 'Missed punch');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, ADMINREPORTINGTOID, REPORTINGTOEMPLOYEEID) values
                    (34100, 'E34100', 'Deepa Menon', 34000, 34000, 34101), (34101, 'E34101', 'Farid Khan', 34000, 34000, 34101);
                insert into TADJUSTMENT (ADJUSTMENTID, ADJUSTMENTNUMBER, ADJUSTMENTBIZTRANSACTIONTYPEID, OUID, REFERENCEDATE, REASONID, CREATEDBYID, MODIFIEDBYID, CREATEDON) values
                    (34200, 'ADJ-34200', 34300, 34001, '2026-03-03', 34000, 34000, 34001, '2026-03-03');
                insert into TADJUSTMENTDETAIL (ADJUSTMENTDETAILID, ADJUSTMENTID, EMPLOYEEID, ATTENDANCEDATE, INTIME, OUTTIME, DAYTYPE, LEAVEID, SHIFTID,
                    PREVIOUSINTIME, PREVIOUSOUTTIME, PREVIOUSDAYTYPE, PREVIOUSLEAVEID, PREVIOUSSHIFTID) values
                    (34200, 34200, 34100, '2026-03-02', 545, 1080, 0, 34000, 34001, 540, 1080, 8, 34000, 34000);");
        }

        [Fact]
        public void PickListFindsAdjustmentsByNumberOrEmployeeOfTheTransactionType()
        {
            // The same text goes into the number, employee code and employee name criteria. It
            // fits only employee 34100's name, so a match on any one of the three fields is enough
            // to return the adjustment of transaction type 34300.
            var Picks = AdjustmentDAL.AdjustmentNumberSelectlist(-1, -1, Caller.Criteria(("BizTransactionTypeId", 34300),
                ("AdjustmentNumber", "Deepa"), ("EmployeeCode", "Deepa"), ("EmployeeName", "Deepa")), Caller.Login());
            // AdjustmentUserName comes from the creating user 34000, not from the modifier 34001.
            Assert.Equal(new[] { ("ADJ-34200", "E34100", "Creator") }, Picks.Select(Pick => (Pick.AdjustmentNumber, Pick.EmployeeCode, Pick.AdjustmentUserName)));
            // Text found in none of the three fields gives an empty list.
            Assert.Empty(AdjustmentDAL.AdjustmentNumberSelectlist(-1, -1, Caller.Criteria(("BizTransactionTypeId", 34300),
                ("AdjustmentNumber", "Zed"), ("EmployeeCode", "Zed"), ("EmployeeName", "Zed")), Caller.Login()));
        }

        [Fact]
        public void ReportShowsTheChangeAsTimesAndDayTypesAndCountsIt()
        {
            var Unit = Caller.Criteria(("OUId", 34001));
            var Row = AdjustmentDAL.GetAdjustmentReport(-1, -1, Unit, Caller.Login()).Single();
            // Minutes become h:mm with no padding on the hour: 540 gives 9:00 and 545 gives 9:05.
            Assert.Equal(("9:00", "9:05", "18:00"), (Row.PreviousInTime, Row.InTime, Row.OutTime));
            // Day type 8 reads as ABSENT and 0 as FULLWORKINGDAY. Shift IDs resolve to their
            // descriptions.
            Assert.Equal(("ABSENT", "FULLWORKINGDAY", "Night", "Day"), (Row.PreviousDayType, Row.DayType, Row.PreviousShiftDescription, Row.ShiftDescription));
            // The reporting-to name follows the employee's REPORTINGTOEMPLOYEEID, 34101.
            Assert.Equal(("Creator", "Modifier", "Farid Khan"), (Row.CreatedUserName, Row.ModifiedUserName, Row.FnReportingtoName));
            // With the extra true argument, the same criteria yield a single row whose TotalCount
            // is 1, the one seeded detail row.
            Assert.Equal(1, AdjustmentDAL.GetAdjustmentReport(-1, -1, Unit, Caller.Login(), true).Single().TotalCount);
        }
    }
}
