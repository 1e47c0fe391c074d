using System;
using System.Linq;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.Nhibernate;
using Evrenia.FrameworkDAL.DTO.Login;
using Evrenia.PayrollDAL.CustomeCode.WorkLoad;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class WorkLoadDALTests
    {
        private readonly WorkLoadDAL dal = new WorkLoadDAL();

        // Plant A's workload: version 1 (January to June, two departments) and version 2 (July to December).
        public WorkLoadDALTests()
        {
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

        private static LoginDTO Login => Caller.Login(41201);

        [Fact]
        public void SelectListWorkLoadNamesEachVersionByUnitAndStartDate()
        {
            Assert.Equal(new[] { "Plant A - 05 Jan 2026", "Plant A - 01 Jul 2026" },
                dal.GetSelectListWorkLoad(-1, -1, null, Login).OrderBy(w => w.Id).Select(w => w.Name));
            Assert.Equal(new[] { 41202 }, dal.GetSelectListWorkLoad(-1, -1, Caller.Criteria(("WorkLoadingVersion", "jul")), Login).Select(w => w.Id));
        }

        private static bool Mine(int Id) => Id >= 41200 && Id <= 41999;

        [Fact]
        public void WorkLoadFilterWisePairsDepartmentsOrWorkTypesWithShifts()
        {
            var byDepartment = dal.GetWorkLoadFilterWise(Caller.Criteria(("LoadFilter", 0)), Login).Where(r => Mine(r.DepartmentId) && Mine(r.ShiftId)).ToList();
            Assert.Equal(4, byDepartment.Count);
            Assert.All(byDepartment, r => Assert.Equal((-1, "NONE"), (r.WorkTypeId, r.WorkTypeName)));

            var byWorkType = dal.GetWorkLoadFilterWise(Caller.Criteria(("LoadFilter", 1)), Login).Where(r => Mine(r.WorkTypeId) && Mine(r.ShiftId)).ToList();
            Assert.Equal(new[] { "Skilled Evening", "Skilled Morning" }, byWorkType.Select(r => r.WorkTypeName + " " + r.ShiftDescription).OrderBy(n => n));
        }

        [Fact]
        public void WorkLoadDetailReportFiltersByVersionAndCounts()
        {
            var criteria = Caller.Criteria(("OUId", 41201), ("WorkLoadVersion", 1));
            var rows = dal.GetWorkLoadDetailReport(-1, -1, criteria, Login).OrderBy(r => r.WorkLoadDetailId).ToList();
            Assert.Equal(new[] { "Assembly", "Paint" }, rows.Select(r => r.DepartmentName));
            Assert.Equal(("Plant A", "Skilled", "Morning", 12m, 24), (rows[0].UnitName, rows[0].WorkTypeName, rows[0].ShiftDescription, rows[0].Strength, rows[0].WorkingDay));
            Assert.Equal(2, dal.GetWorkLoadDetailReport(-1, -1, criteria, Login, true).Single().NumberOfRecords);
            Assert.Equal(new[] { 41203 }, dal.GetWorkLoadDetailReport(-1, -1, Caller.Criteria(("OUId", 41201), ("PeriodFromDate", new DateTimeOffset(2026, 7, 1, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds())), Login).Select(r => r.WorkLoadDetailId));
        }

        [Fact]
        public void LoadWorkLoadReturnsTheSavedDetailsOfTheVersion()
        {
            var row = dal.GetLoadWorkLoad(Caller.Criteria(("DepartmentId", 41201), ("WorkLoadVersion", 1)), Login).Single();
            Assert.Equal((41201, 41201, "Skilled", "Morning", 12m, (short)1), (row.WorkLoadId, row.WorkLoadDetailId, row.WorkTypeName, row.ShiftDescription, row.WorkLoadDetailStrength, row.WorkLoadWorkLoadingVersion));
        }

        [Fact]
        public void ShiftPicklistListsShiftsByDescription()
        {
            var shifts = dal.ShiftPicklist(Login);
            Assert.Contains(shifts, s => s.Id == 41201 && s.Description == "Morning");
            Assert.DoesNotContain(shifts, s => s.Id == -1);
        }

        [Fact]
        public void DeleteWorkLoadDetailsRemovesOnlyThatWorkLoadsDetails()
        {
            Caller.Run(dal.DeleteWorkLoadDetails(41201));
            Assert.Equal(0L, Db.Scalar("select count(*) from MWORKLOADDETAIL where WORKLOADID = 41201"));
            Assert.Equal(1L, Db.Scalar("select count(*) from MWORKLOADDETAIL where WORKLOADID = 41202"));
        }
    }
}
