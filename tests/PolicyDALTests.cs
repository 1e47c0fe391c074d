using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.ErrorHandling.ExceptionTypes;
using Evrenia.PayrollDAL.CustomeCode.Policy;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PolicyDALTests
    {
        private readonly PolicyDAL dal = new PolicyDAL();

        // Travel (36001) depends on the city's class and the employee's grade. Policy 36001, version 1 (2025-26): air/economy 5000,
        // rail/AC two tier 2000; version 2 (from 2026-04): air/economy 6000. Asha (36001) has grade G1; city 36001 is of class A.
        public PolicyDALTests()
        {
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
            var policy = Caller.Criteria(("PolicyId", 36001));
            var rows = dal.GetPolicyMasterReport(-1, -1, policy, Caller.Login());
            Assert.Equal(new[] { 5000m, 2000m, 6000m }, rows.Select(r => r.Amount));
            Assert.Equal(("Staff travel", "Travel", "Yes", "No", "Class A", "Rail"), (rows[1].PolicyDescription, rows[1].NAME, rows[1].GradeBased, rows[1].KMBased, rows[1].CityClassName, rows[1].ModeofTravelName));
            Assert.Equal(3, dal.GetPolicyMasterReport(-1, -1, policy, Caller.Login(), true).Single().NumberOfRecords);
        }

        [Fact]
        public void GradeBasedPolicyAmountTakesTheVersionInForceForTheCitysClassAndTheEmployeesGrade()
        {
            var january = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"));
            Assert.Equal(new[] { 2000m, 5000m }, dal.GetGradeBasedPolicyAmount(-1, -1, january, Caller.Login()).Select(a => a.EligibleAmount).OrderBy(a => a));
            Assert.Equal(2, dal.GetGradeBasedPolicyAmount(-1, -1, january, Caller.Login(), true).Single().NumberOfRecords);

            var airInMay = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-May-2026"), ("ModeId", 36043));
            var air = dal.GetGradeBasedPolicyAmount(-1, -1, airInMay, Caller.Login()).Single();
            Assert.Equal((36002, 6000m, "Economy", (byte)1), (air.PolicyVersionId, air.EligibleAmount, air.VehicleTypeName, air.IsDistance));

            Assert.Throws<MethodNotAllowedException>(() => dal.GetGradeBasedPolicyAmount(-1, -1, Caller.Criteria(("EmployeeId", 36001)), Caller.Login()));
        }

        [Fact]
        public void ModeAndVehiclePicklistListsTheModesOrTheVehiclesOfAModeThatThePolicyAllows()
        {
            var january = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"));
            Assert.Equal(new[] { "AIR", "RAIL" }, dal.ModeAndVehiclePicklistBasedonPolicyVersion(0, -1, -1, january, Caller.Login()).Select(m => m.Code).OrderBy(c => c));

            var railVehicles = Caller.Criteria(("ActivityId", 36001), ("CityId", 36001), ("EmployeeId", 36001), ("AsOnDate", "15-Jan-2026"), ("FilterModeId", 36044));
            Assert.Equal(new[] { "AC2" }, dal.ModeAndVehiclePicklistBasedonPolicyVersion(1, -1, -1, railVehicles, Caller.Login()).Select(v => v.Code));

            Assert.Throws<MethodNotAllowedException>(() => dal.ModeAndVehiclePicklistBasedonPolicyVersion(2, -1, -1, january, Caller.Login()));
        }

        [Fact]
        public void PolicyVersionPicklistMatchesPolicyAndVersionAndCountsThem()
        {
            Assert.Equal(new[] { 1, 2 }, dal.GetPolicyVersionPicklistReport(-1, -1, Caller.Criteria(("PolicyId", 36001)), Caller.Login()).Select(v => v.Version).OrderBy(v => v));
            var second = Caller.Criteria(("PolicyId", 36001), ("Version", "2"));
            Assert.Equal(new[] { 36001 }, dal.GetPolicyVersionPicklistReport(-1, -1, second, Caller.Login()).Select(v => v.Id));
            Assert.Equal(2, dal.GetPolicyVersionPicklistReport(-1, -1, Caller.Criteria(("PolicyId", 36001)), Caller.Login(), true).Single().NumberOfRecords);
        }
    }
}
