/*
 * Integration tests that run WorkLoadDAL's queries against rows seeded in the shared database and
 * check the shaped results. xUnit builds a new instance for each test, so the constructor's
 * delete-then-insert runs before every test. That means the delete test cannot affect the others.
 * All seeded ids sit in 41200–41999, and results that can include other data are narrowed to that
 * range with Mine.
 */
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.CustomeCode.WorkLoad;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class WorkLoadDALTests
    {
        private readonly WorkLoadDAL WorkLoadDAL = new WorkLoadDAL();

        // Plant A's workload: version 1 (January to June, two departments) and version 2 (July to December).
        public WorkLoadDALTests()
        {
            // Deletes run child tables first and inserts run parents first. Both workloads point
            // at GCM 41201 as their unit, and every detail uses GCM 41202 as its work type.
            Db.Exec(@"delete from MWORKLOADDETAIL where WORKLOADDETAILID between 41200 and 41999;
                delete from MWORKLOAD where WORKLOADID between 41200 and 41999;
                delete from MSHIFT where SHIFTID between 41200 and 41999;
                delete from MGCM where GCMID between 41200 and 41999;
                delete from MDEPARTMENT where DEPARTMENTID between 41200 and 41999;
                delete from MORGANIZATIONUNIT where OUID between 41200 and 41999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (41201, 'WLU', 'Workload unit');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (41201, 'ASM', 'Assembly'), (41202, 'PNT', 'Paint');
                insert into MSHIFT (SHIFTID, SHIFTCODE, SHIFTDESCRIPTION) values (41201, 'A', 'Morning'), (41202, 'B', 'Evening');
                insert into MGCM (GCMID, GCMCODE, GCMNAME, GCMTYPEID) values (41201, 'PLA', 'Plant A', null), (41202, 'SKL', 'Skilled', -1399999995);
                insert into MWORKLOAD (WORKLOADID, OUID, TENANTID, FROMDATE, TODATE, WORKLOADVERSION, UNITID, STATUS) values
                    (41201, 41201, 1, '2026-01-05', '2026-06-30', 1, 41201, 1),
                    (41202, 41201, 1, '2026-07-01', '2026-12-31', 2, 41201, 1);
                insert into MWORKLOADDETAIL (WORKLOADDETAILID, WORKLOADID, SLNO, DEPARTMENTID, WORKTYPEID, SHIFTID, STRENGTH, HOLIDAY, WORKINGDAY, HALFWORKINGDAY, WEEKLYOFF) values
                    (41201, 41201, 1, 41201, 41202, 41201, 12, 2, 24, 1, 4),
                    (41202, 41201, 2, 41202, 41202, 41202, 8, 2, 24, 1, 4),
                    (41203, 41202, 1, 41201, 41202, 41201, 10, 3, 22, 0, 4);");
        }

        /// <summary>
        /// Each access builds a fresh login from Caller, using the seeded id 41201.
        /// </summary>
        private static LoginDTO Login
        {
            get
            {
                return Caller.Login(41201);
            }
        }

        [Fact]
        public void SelectListWorkLoadNamesEachVersionByUnitAndStartDate()
        {
            // A version's name is the unit name plus its FROMDATE as "dd MMM yyyy", so 2026-01-05
            // becomes "05 Jan 2026". Ordering by Id puts version 1 first.
            Assert.Equal(new[] { "Plant A - 05 Jan 2026", "Plant A - 01 Jul 2026" },
                WorkLoadDAL.GetSelectListWorkLoad(-1, -1, null, Login).OrderBy(Version => Version.Id).Select(Version => Version.Name));
            // The "jul" criterion matches only version 2, whose name contains "01 Jul 2026".
            Assert.Equal(new[] { 41202 }, WorkLoadDAL.GetSelectListWorkLoad(-1, -1, Caller.Criteria(("WorkLoadingVersion", "jul")), Login).Select(Version => Version.Id));
        }

        /// <summary>
        /// Keeps assertions to the seeded id range, since rows outside it may already be in the
        /// database.
        /// </summary>
        private static bool Mine(int Id)
        {
            return Id >= 41200 && Id <= 41999;
        }

        [Fact]
        public void WorkLoadFilterWisePairsDepartmentsOrWorkTypesWithShifts()
        {
            // LoadFilter 0 pairs departments with shifts.
            var ByDepartment = WorkLoadDAL.GetWorkLoadFilterWise(Caller.Criteria(("LoadFilter", 0)), Login).Where(Row => Mine(Row.DepartmentId) && Mine(Row.ShiftId)).ToList();
            // The saved details hold only two distinct department/shift pairs. Four rows therefore
            // means every combination: 2 departments × 2 shifts.
            Assert.Equal(4, ByDepartment.Count);
            // With the department filter, each row carries -1 and "NONE" in place of a work type.
            Assert.All(ByDepartment, Row => Assert.Equal((-1, "NONE"), (Row.WorkTypeId, Row.WorkTypeName)));

            // LoadFilter 1 pairs work types with shifts. Only GCM 41202 comes back as a seeded
            // work type, giving one row per shift.
            var ByWorkType = WorkLoadDAL.GetWorkLoadFilterWise(Caller.Criteria(("LoadFilter", 1)), Login).Where(Row => Mine(Row.WorkTypeId) && Mine(Row.ShiftId)).ToList();
            Assert.Equal(new[] { "Skilled Evening", "Skilled Morning" }, ByWorkType.Select(Row => Row.WorkTypeName + " " + Row.ShiftDescription).OrderBy(Name => Name));
        }

        [Fact]
        public void WorkLoadDetailReportFiltersByVersionAndCounts()
        {
            var VersionCriteria = Caller.Criteria(("OUId", 41201), ("WorkLoadVersion", 1));
            // Version 1 of unit 41201 has details 41201 and 41202.
            var Rows = WorkLoadDAL.GetWorkLoadDetailReport(-1, -1, VersionCriteria, Login).OrderBy(Row => Row.WorkLoadDetailId).ToList();
            Assert.Equal(new[] { "Assembly", "Paint" }, Rows.Select(Row => Row.DepartmentName));
            // These are the first detail's values, with the unit name resolved through the
            // workload's UNITID.
            Assert.Equal(("Plant A", "Skilled", "Morning", 12m, 24), (Rows[0].UnitName, Rows[0].WorkTypeName, Rows[0].ShiftDescription, Rows[0].Strength, Rows[0].WorkingDay));
            // Passing true returns one row holding only the count, which is 2 for version 1.
            Assert.Equal(2, WorkLoadDAL.GetWorkLoadDetailReport(-1, -1, VersionCriteria, Login, true).Single().NumberOfRecords);
            // A period starting 1 Jul 2026 excludes version 1, which ends 30 Jun, leaving only
            // detail 41203.
            Assert.Equal(new[] { 41203 }, WorkLoadDAL.GetWorkLoadDetailReport(-1, -1, Caller.Criteria(("OUId", 41201), ("PeriodFromDate", Caller.Epoch(2026, 7, 1))), Login).Select(Row => Row.WorkLoadDetailId));
        }

        [Fact]
        public void LoadWorkLoadReturnsTheSavedDetailsOfTheVersion()
        {
            // Department 41201 has details in both versions, and the version criterion keeps only
            // 41201.
            var Row = WorkLoadDAL.GetLoadWorkLoad(Caller.Criteria(("DepartmentId", 41201), ("WorkLoadVersion", 1)), Login).Single();
            Assert.Equal((41201, 41201, "Skilled", "Morning", 12m, (short)1), (Row.WorkLoadId, Row.WorkLoadDetailId, Row.WorkTypeName, Row.ShiftDescription, Row.WorkLoadDetailStrength, Row.WorkLoadWorkLoadingVersion));
        }

        [Fact]
        public void ShiftPicklistListsShiftsByDescription()
        {
            var Shifts = WorkLoadDAL.ShiftPicklist(Login);
            Assert.Contains(Shifts, Shift => Shift.Id == 41201 && Shift.Description == "Morning");
            // A -1 placeholder row must not appear among the shifts.
            Assert.DoesNotContain(Shifts, Shift => Shift.Id == -1);
        }

        [Fact]
        public void DeleteWorkLoadDetailsRemovesOnlyThatWorkLoadsDetails()
        {
            Caller.Run(WorkLoadDAL.DeleteWorkLoadDetails(41201));
            // The counts come back as long, so 0L and 1L are needed for Equal to match. Workload
            // 41202's single detail must survive the delete.
            Assert.Equal(0L, Db.Scalar("select count(*) from MWORKLOADDETAIL where WORKLOADID = 41201"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MWORKLOADDETAIL where WORKLOADID = 41202"));
        }
    }
}
