/*
 * Checks PolicyDAL's policy master report, the grade-based amount lookup, the mode and vehicle
 * picklist and the version picklist against one travel policy with two dated versions. The lookups
 * take an activity, a city, an employee and an as-on date. The date selects the version whose
 * FROMDATE to TODATE span contains it, and the city's class and the employee's grade select that
 * version's lines. Several methods take a trailing true and then return one row whose
 * NumberOfRecords counts what the list form gives.
 */
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.CustomeCode.Policy;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PolicyDALTests
    {
        private readonly PolicyDAL PolicyDAL = new PolicyDAL();

        // Travel (36001) depends on the city's class and the employee's grade. Policy 36001, version 1 (2025-26): air/economy 5000,
        // rail/AC two tier 2000; version 2 (from 2026-04): air/economy 6000. Asha (36001) has grade G1; city 36001 is of class A.
        public PolicyDALTests()
        {
            // The MGCM rows serve as grade, city class, travel mode and vehicle type. Which role
            // each one plays depends only on the column that points at it.
            Db.Exec(@"delete from MPOLICYVERSIONDETAIL where POLICYVERSIONDETAILID between 36000 and 37999;
                delete from MPOLICYVERSION where POLICYVERSIONID between 36000 and 37999;
                delete from MPOLICY where POLICYID between 36000 and 37999;
                delete from MACTIVITY where ACTIVITYID between 36000 and 37999;
                delete from MCITY where CITYID between 36000 and 37999;
                delete from MEMPLOYEE where EMPLOYEEID between 36000 and 37999;
                delete from MGCM where GCMID between 36000 and 37999;
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (36041, 'G1', 'Grade one'), (36042, 'A', 'Class A'), (36043, 'AIR', 'Air'),
                    (36044, 'RAIL', 'Rail'), (36045, 'ECO', 'Economy'), (36046, 'AC2', 'AC two tier');
                insert into MACTIVITY (ACTIVITYID, ACTIVITYCODE, ACTIVITYNAME, ISCITYCLASS, ISGRADE, ISDISTANCE, ISTRAVEL, ISMODE, ISVEHICLETYPE) values
                    (36001, 'TRV', 'Travel', 0, 0, 1, 0, 0, 0);
                insert into MCITY (CITYID, CITYCODE, CITYNAME, CITYCLASSID) values (36001, 'MAA', 'Chennai', 36042);
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, SALARYGRADEID) values (36001, 'E36001', 'Asha Rao', 36041);
                insert into MPOLICY (POLICYID, POLICYCODE, POLICYNAME, POLICYDESCRIPTION) values (36001, 'TP', 'Travel policy', 'Staff travel');
                insert into MPOLICYVERSION (POLICYVERSIONID, POLICYID, VERSION, FROMDATE, TODATE) values
                    (36001, 36001, 1, '2025-04-01', '2026-03-31'), (36002, 36001, 2, '2026-04-01', '9999-12-31');
                insert into MPOLICYVERSIONDETAIL (POLICYVERSIONDETAILID, POLICYVERSIONID, SLNO, HEADID, CITYCLASSID, SALARYGRADEID, MODEID, VEHICLETYPEID, AMOUNT) values
                    (36001, 36001, 1, 36001, 36042, 36041, 36043, 36045, 5000),
                    (36002, 36001, 2, 36001, 36042, 36041, 36044, 36046, 2000),
                    (36003, 36002, 1, 36001, 36042, 36041, 36043, 36045, 6000);");
        }

        [Fact]
        public void PolicyMasterReportListsEveryVersionsAmountsAndCountsThem()
        {
            var PolicyCriteria = Caller.Criteria(("PolicyId", 36001));
            // Rows are expected in version and serial order: 5000 and 2000 from version 1, then
            // 6000 from version 2.
            var Rows = PolicyDAL.GetPolicyMasterReport(-1, -1, PolicyCriteria, Caller.Login());
            Assert.Equal(new[] { 5000m, 2000m, 6000m }, Rows.Select(Row => Row.Amount));
            // Rows[1] is version 1's rail line. It is expected to show the policy description, the
            // activity name, the flag texts Yes and No, city class A and mode Rail.
            Assert.Equal(("Staff travel", "Travel", "Yes", "No", "Class A", "Rail"), (Rows[1].PolicyDescription, Rows[1].NAME, Rows[1].GradeBased, Rows[1].KMBased, Rows[1].CityClassName, Rows[1].ModeofTravelName));
            // All three detail lines of the policy are counted, across both of its versions.
            Assert.Equal(3, PolicyDAL.GetPolicyMasterReport(-1, -1, PolicyCriteria, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GradeBasedPolicyAmountTakesTheVersionInForceForTheCitysClassAndTheEmployeesGrade()
        {
            // 15 January 2026 falls in version 1 (1 April 2025 to 31 March 2026), so both of that
            // version's class A, grade G1 lines apply.
            var January = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"));
            Assert.Equal(new[] { 2000m, 5000m }, PolicyDAL.GetGradeBasedPolicyAmount(-1, -1, January, Caller.Login()).Select(Amount => Amount.EligibleAmount).OrderBy(EligibleAmount => EligibleAmount));
            // The count form counts the same two lines.
            Assert.Equal(2, PolicyDAL.GetGradeBasedPolicyAmount(-1, -1, January, Caller.Login(), true).Single().NumberOfRecords);

            // 15 May 2026 falls in version 2, and ModeId 36043 narrows the result to its single
            // air line.
            var AirInMay = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-May-2026"), ("ModeId", 36043));
            var Air = PolicyDAL.GetGradeBasedPolicyAmount(-1, -1, AirInMay, Caller.Login()).Single();
            // IsDistance comes back as byte 1, which is the ISDISTANCE flag stored on activity
            // 36001.
            Assert.Equal((36002, 6000m, "Economy", (byte)1), (Air.PolicyVersionId, Air.EligibleAmount, Air.VehicleTypeName, Air.IsDistance));

            // Criteria that hold only an employee are expected to be refused with
            // MethodNotAllowedException, rather than to return an empty list.
            Assert.Throws<MethodNotAllowedException>(() => PolicyDAL.GetGradeBasedPolicyAmount(-1, -1, Caller.Criteria(("EmployeeId", 36001)), Caller.Login()));
        }

        [Fact]
        public void AmountAndModesOfAnActivityNotBasedOnCityClassNeedNoCity()
        {
            // Activity 36002 gets one line in version 1 with CITYCLASSID -1. The criteria below
            // send no CityId.
            Db.Exec(@"insert into MACTIVITY (ACTIVITYID, ACTIVITYCODE, ACTIVITYNAME, ISCITYCLASS, ISGRADE, ISDISTANCE, ISTRAVEL, ISMODE, ISVEHICLETYPE) values
                    (36002, 'LOC', 'Local conveyance', 1, 0, 1, 0, 0, 0);
                insert into MPOLICYVERSIONDETAIL (POLICYVERSIONDETAILID, POLICYVERSIONID, SLNO, HEADID, CITYCLASSID, SALARYGRADEID, MODEID, VEHICLETYPEID, AMOUNT) values
                    (36004, 36001, 3, 36002, -1, 36041, 36043, 36045, 800);");
            var January = Caller.Criteria(("ActivityId", 36002), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"));
            // Even without a city, the January date and grade G1 lead to the single 800 line.
            Assert.Equal(800m, PolicyDAL.GetGradeBasedPolicyAmount(-1, -1, January, Caller.Login()).Single().EligibleAmount);
            // The mode picklist for the same criteria is expected to offer only that line's mode,
            // AIR.
            Assert.Equal("AIR", PolicyDAL.ModeAndVehiclePicklistBasedonPolicyVersion(0, -1, -1, January, Caller.Login()).Single().Code);
        }

        [Fact]
        public void ModeAndVehiclePicklistListsTheModesOrTheVehiclesOfAModeThatThePolicyAllows()
        {
            var January = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"));
            // A first argument of 0 lists the modes that version 1 allows for class A and grade
            // G1: air and rail.
            Assert.Equal(new[] { "AIR", "RAIL" }, PolicyDAL.ModeAndVehiclePicklistBasedonPolicyVersion(0, -1, -1, January, Caller.Login()).Select(Mode => Mode.Code).OrderBy(Code => Code));

            var RailVehicles = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"), ("FilterModeId", 36044));
            // A first argument of 1 lists the vehicle types allowed under FilterModeId 36044
            // (rail), which is only AC2.
            Assert.Equal(new[] { "AC2" }, PolicyDAL.ModeAndVehiclePicklistBasedonPolicyVersion(1, -1, -1, RailVehicles, Caller.Login()).Select(Vehicle => Vehicle.Code));

            // Any other first argument, here 2, is expected to throw MethodNotAllowedException.
            Assert.Throws<MethodNotAllowedException>(() => PolicyDAL.ModeAndVehiclePicklistBasedonPolicyVersion(2, -1, -1, January, Caller.Login()));
        }

        [Fact]
        public void PolicyVersionPicklistMatchesPolicyAndVersionAndCountsThem()
        {
            // Filtering by policy alone lists both versions, 1 and 2.
            Assert.Equal(new[] { 1, 2 }, PolicyDAL.GetPolicyVersionPicklistReport(-1, -1, Caller.Criteria(("PolicyId", 36001)), Caller.Login()).Select(Version => Version.Version).OrderBy(Number => Number));
            var Second = Caller.Criteria(("PolicyId", 36001), ("Version", "2"));
            // Adding the version text 2 is expected to leave one row, whose Id is 36001.
            Assert.Equal(new[] { 36001 }, PolicyDAL.GetPolicyVersionPicklistReport(-1, -1, Second, Caller.Login()).Select(Version => Version.Id));
            // The count form with the policy filter alone counts both versions.
            Assert.Equal(2, PolicyDAL.GetPolicyVersionPicklistReport(-1, -1, Caller.Criteria(("PolicyId", 36001)), Caller.Login(), true).Single().NumberOfRecords);
        }
    }
}
