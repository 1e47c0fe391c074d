/*
 * Exercises the declaration DAL's view and report reads against one seeded period, 34000, where
 * employee 34010 has a locked declaration with two lines and employee 34011 has none. The
 * constructor clears keys 34000–35999 in every table it touches and inserts the department,
 * designation, employees, TDS contact, section, declaration and its lines, so each test sees the
 * same rows. The private Login pins the work period to 34000, and each DAL call receives it
 * together with criteria built by Caller.Criteria.
 */
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.Declaration;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class DeclarationDALTests
    {
        private readonly DeclarationDAL DeclarationDAL = new DeclarationDAL();

        // Period 34000: employee 34010 of unit 34001 declared rent paid (and an empty travel line); employee 34011 has not declared.
        public DeclarationDALTests()
        {
            // Detail lines are deleted before their declaration and declarations before the
            // employees, department and designation rows they point at; the inserts then run the
            // other way round, parents first.
            Db.Exec(@"delete from TDECLARATIONDETAIL where DECLARATIONDETAILID between 34000 and 35999;
                delete from TDECLARATION where DECLARATIONID between 34000 and 35999;
                delete from MTDSCONTACT where TDSCONTACTID between 34000 and 35999;
                delete from MTDSSECTIONDETAIL where TDSSECTIONDETAILID between 34000 and 35999;
                delete from MEMPLOYEE where EMPLOYEEID between 34000 and 35999;
                delete from MDEPARTMENT where DEPARTMENTID between 34000 and 35999;
                delete from MGCM where GCMID between 34000 and 35999;
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (34000, 'FIN', 'Finance');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (34001, 'ACC', 'Accountant');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, DESIGNATIONID, WORKOUID, PANNUMBER) values
                    (34010, 'E34010', 'Gita Pillai', 34000, 34001, 34001, 'ABCDE1234F'), (34011, 'E34011', 'Hari Das', 34000, 34001, 34001, null);
                insert into MTDSCONTACT (TDSCONTACTID, NAME, PAN) values (34000, 'Landlord', 'PQRSX9876Z');
                insert into MTDSSECTIONDETAIL (TDSSECTIONDETAILID, SECTIONDETAIL) values (34000, '10(13A)');
                insert into TDECLARATION (DECLARATIONID, EMPLOYEEID, PERIODID, LOCKSTATUS, CALCULATIONMETHOD, SUBMITTEDON, PREVIOUSSALARY) values
                    (34000, 34010, 34000, 1, 1, '2026-04-10', 250000);
                insert into TDECLARATIONDETAIL (DECLARATIONDETAILID, DECLARATIONID, SLNO, DECLARATIONTYPE, DECLAREDAMOUNT, TDSCONTACTID, TDSSECTIONDETAILID, ISMETRO, FROMPERIOD, TOPERIOD) values
                    (34000, 34000, 1, 2, 120000, 34000, 34000, 0, '2026-04-01', '9999-12-31'),
                    (34001, 34000, 2, 1, 0, 34000, 34000, 0, '2026-04-01', '9999-12-31');");
        }

        /// <summary>
        /// Only the period differs from Caller.Login's defaults, so unit, user and client stay 1.
        /// </summary>
        private static Evrenia.FrameworkDAL.DTO.Login.LoginDTO Login()
        {
            return Caller.Login(PeriodId: 34000);
        }

        [Fact]
        public void ViewGivesTheEmployeesDeclarationOrANewOneWhenThereIsNone()
        {
            // The view comes back as JSON array text; Single asserts that exactly one object is
            // returned for the employee, and its numbers are read through JToken casts.
            var Declared = JArray.Parse(DeclarationDAL.GetDeclrationView(-1, -1, Caller.Criteria(("EmployeeId", 34010)), Login())).Single();
            Assert.Equal((34000, 250000.0), ((int)Declared["DeclarationId"], (double)Declared["DeclarationPreviousSalary"]));

            // Employee 34011 has no declaration row, yet the view still yields one object: its
            // DeclarationId is 0, while employee, period and department name are filled from the
            // employee row and the login's period.
            var Fresh = JArray.Parse(DeclarationDAL.GetDeclrationView(-1, -1, Caller.Criteria(("EmployeeId", 34011)), Login())).Single();
            Assert.Equal((0, 34011, 34000, "Finance"), ((int)Fresh["DeclarationId"], (int)Fresh["EmployeeId"], (int)Fresh["PeriodId"], (string)Fresh["DepartmentName"]));
        }

        [Fact]
        public void ReportSummarisesDeclarationsOrListsTheirLinesAndCountsThem()
        {
            var Unit = Caller.Criteria(("OUId", 34001), ("PeriodId", 34000));
            // The first argument picks the report form: 0 gives one summary row per declaration,
            // here with LOCKSTATUS 1 shown as Submitted, CALCULATIONMETHOD 1 as Old and the
            // designation name taken from the MGCM row 34001.
            var Summary = DeclarationDAL.GetDeclarationReport(0, -1, -1, Unit, Login()).Single();
            Assert.Equal(("Submitted", "Old", "Accountant"), (Summary.LockStatus, Summary.Regime, Summary.Designation));

            // Form 1 lists declaration lines; only the rent line comes back, so the seeded type 1
            // line with a declared amount of 0 is not among them.
            var Line = DeclarationDAL.GetDeclarationReport(1, -1, -1, Unit, Login()).Single();
            Assert.Equal(("House Rent Paid", "10(13A)", "Landlord", "Metro", 120000m), (Line.Type, Line.Section, Line.TDSName, Line.MetroNonmetro, Line.DeclaredAmount));
            // The start date is written day, abbreviated month, year, and the far-future end date
            // seeded for an open-ended line comes back as an empty string.
            Assert.Equal(("01-Apr-2026", ""), (Line.FromPeriod, Line.ToPeriod));

            // The trailing true turns the call into a count: its single row carries
            // NumberOfRecords, 1 for the unit's one declaration.
            Assert.Equal(1, DeclarationDAL.GetDeclarationReport(0, -1, -1, Unit, Login(), true).Single().NumberOfRecords);
        }
    }
}
