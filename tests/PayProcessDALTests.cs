using System;
using System.Linq;
using Evrenia.PayrollDAL.CustomeCode.PayProcess;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Evrenia.PayrollDAL.Tests
{
    public class PayProcessDALTests
    {
        private readonly PayProcessDAL dal = new PayProcessDAL();

        // March 2026 (50001) of the STAFF pay setup (50001) in unit 50001: Asha (50001) is paid 30000 net.
        public PayProcessDALTests()
        {
            Db.Exec(@"do $$ declare code text; begin
                    for code in select lower(LEAVECODE) from MLEAVE where LEAVETYPE = 1 union select 'jqcl' loop
                        execute format('alter table TMONTHLYATTENDANCEADDON add column if not exists l_%s numeric, add column if not exists l_%sop numeric', code, code);
                    end loop;
                end $$;
                delete from TPAYPROCESSADDON where PAYPROCESSADDONID between 50000 and 51999;
                delete from TPAYPROCESS where PAYPROCESSID between 50000 and 51999;
                delete from TLEAVEDETAIL where LEAVEDETAILID between 50000 and 51999;
                delete from TLEAVE where LEAVEID between 50000 and 51999;
                delete from MBIZTRANSACTIONTYPE where BIZTRANSACTIONTYPEID between 50000 and 51999;
                delete from TMONTHLYATTENDANCEADDON where MONTHLYATTENDANCEADDONID between 50000 and 51999;
                delete from TMONTHLYATTENDANCE where MONTHLYATTENDANCEID between 50000 and 51999;
                delete from MPAYCONFIGURATIONDETAIL where PAYCONFIGURATIONDETAILID between 50000 and 51999;
                delete from MPAYCONFIGURATION where PAYCONFIGURATIONID between 50000 and 51999;
                delete from MFORMULA where FORMULAID between 50000 and 51999;
                delete from MPAYPERIOD where PAYPERIODID between 50000 and 51999;
                delete from MLEAVE where LEAVEID between 50000 and 51999;
                delete from MEMPLOYEE where EMPLOYEEID between 50000 and 51999;
                delete from MUSERACCESSRIGHTS where USERACCESSRIGHTSID between 50000 and 51999;
                delete from MUSER where USERID between 50000 and 51999;
                delete from MGCM where GCMID between 50000 and 51999;
                delete from MDEPARTMENT where DEPARTMENTID between 50000 and 51999;
                delete from MORGANIZATIONUNIT where OUID between 50000 and 51999;
                insert into MORGANIZATIONUNIT (OUID, ORGANIZATIONUNITCODE, ORGANIZATIONUNITNAME) values (50001, 'HO', 'Head office');
                insert into MUSERACCESSRIGHTS (USERACCESSRIGHTSID, USERID, OUID) values (50001, 1, 50001);
                insert into MUSER (USERID, USERCODE, USERNAME) values (50001, 'PAY', 'Payroll clerk');
                insert into MDEPARTMENT (DEPARTMENTID, DEPARTMENTCODE, DEPARTMENTNAME) values (50001, 'ACC', 'Accounts');
                insert into MGCM (GCMID, GCMCODE, GCMNAME) values (50001, 'PER', 'Permanent');
                insert into MEMPLOYEE (EMPLOYEEID, EMPLOYEECODE, EMPLOYEENAME, DEPARTMENTID, EMPLOYEETYPEID, WORKOUID, STATUS, EMPLOYEESTATUS, SORTORDER, BASICON) values
                    (50001, 'E50001', 'Asha Rao', 50001, 50001, 50001, 1, 0, 1, 0);
                insert into MLEAVE (LEAVEID, LEAVECODE, LEAVENAME, LEAVETYPE) values (50001, 'JQCL', 'Casual leave', 1);
                insert into MBIZTRANSACTIONTYPE (BIZTRANSACTIONTYPEID, BIZTRANSACTIONTYPECODE, BIZTRANSACTIONCLASSID) values (50001, 'LCR', -1399999898);
                insert into TLEAVE (LEAVEID, OUID, BIZTRANSACTIONTYPEID, LEAVENUMBER, LEAVEDATE, STATUS) values (50001, 50001, 50001, 'LC-50001', '2026-01-01', 1);
                insert into TLEAVEDETAIL (LEAVEDETAILID, LEAVEID, SLNO, EMPLOYEEID, LEAVETYPEID, LEAVEDATE, VALIDTILL, NUMBEROFDAYS) values
                    (50001, 50001, 1, 50001, 50001, '2026-01-01', '2026-12-31', 12);
                insert into MPAYPERIOD (PAYPERIODID, PAYPERIODCODE, PAYPERIODNAME, FROMDATE, TODATE, PERIODTYPE) values
                    (50001, 'MAR26', 'March 2026', '2026-03-01', '2026-03-31', 0);
                insert into MFORMULA (FORMULAID, FORMULACODE, FORMULANAME, PRINTINGNAME) values (50001, 'ITAMOUNT', 'Income tax', 'Income tax');
                insert into MPAYCONFIGURATION (PAYCONFIGURATIONID, PAYCONFIGURATIONCODE, PAYCONFIGURATIONNAME) values (50001, 'STAFF', 'Staff');
                insert into MPAYCONFIGURATIONDETAIL (PAYCONFIGURATIONDETAILID, PAYCONFIGURATIONID, SLNO, FIELDTYPE, FIELDCODE, OPERATIONTYPE, ACTUALFIELDTYPE, ACTUALFIELDNAME, PRINTREQUIRED) values
                    (50001, 50001, 1, 1, 'ITAMOUNT', 1, 1, 'ITAMOUNT', 1);
                insert into TMONTHLYATTENDANCE (MONTHLYATTENDANCEID, OUID, PAYPERIODID, EMPLOYEEID) values (50001, 50001, 50001, 50001);
                insert into TMONTHLYATTENDANCEADDON (MONTHLYATTENDANCEADDONID, MONTHLYATTENDANCEID, L_JQCL, L_JQCLOP) values (50001, 50001, 2, 0);
                insert into TPAYPROCESS (PAYPROCESSID, EMPLOYEEID, PAYPERIODID, PAYCONFIGID, OUID, PAIDBY, ISINTERNAL, PAYSLIPSTATUS, ISACCOUNTPOST,
                    TOTALEARNINGS, TOTALDEDUCTIONS, NETSALARY) values (50001, 50001, 50001, 50001, 50001, 50001, 1, 1, 0, 32000, 2000, 30000);
                insert into TPAYPROCESSADDON (PAYPROCESSADDONID, PAYPROCESSID, F_ITAMOUNT) values (50001, 50001, 2000);");
        }

        private static long Epoch(int Year, int Month, int Day)
        {
            return new DateTimeOffset(Year, Month, Day, 0, 0, 0, TimeSpan.Zero).ToUnixTimeMilliseconds();
        }

        private static readonly (string, object)[] March = { ("PayPeriodId", 50001), ("PayConfigurationId", 50001), ("OUId", "50001"),
            ("PeriodFrom", Epoch(2026, 3, 1)), ("PeriodTo", Epoch(2026, 3, 31)) };

        [Fact]
        public void PaySlipReportGivesEachPayslipWithItsPaySetupLinesLeaveAndAddOnAndCountsThem()
        {
            var slips = JArray.Parse(dal.GetPaySlipReport(-1, -1, Caller.Criteria(March), Caller.Login(50001)));
            var slip = slips.Single(); System.IO.File.WriteAllText("/tmp/jq_slip.json", slip.ToString());
            Assert.Equal(30000m, (decimal)slip["TotalNetSalary"]);
            var line = slip["EmployeePayconfigurationDetailReportDTOs"].Single();
            Assert.Equal(("Income tax", 2000m, 2000m), ((string)line["DisplayName"], (decimal)line["FieldValue"], (decimal)line["ActualFieldValue"]));
            Assert.Equal(2m, (decimal)slip["EmployeeLeaveDetailReportDTOs"].Single(l => (string)l["LeaveCode"] == "JQCL")["TakenLeave"]);
            Assert.Equal(12m, (decimal)slip["LeaveStatusDTOs"].Single(l => (string)l["LeaveCode"] == "JQCL")["Opening"]);
            Assert.Equal(2000m, (decimal)slip["f_itamount"]);
            Assert.Equal("1", dal.GetPaySlipReport(-1, -1, Caller.Criteria(March), Caller.Login(50001), true));
        }
    }
}
