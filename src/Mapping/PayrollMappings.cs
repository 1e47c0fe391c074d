using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // The NHibernate mapping of the Poco classes is by convention (Evrenia.FrameworkDAL.Config.Nhibernate.
    // PocoMapping); these classes hold the exceptions that the given SQL shows. Each maps only what
    // differs; the conventions map the rest. Columns the SQL needs beyond the mapping: Payroll.schema.sql.

    // emp.EMPLOYEESTATUS (criteria "EmployerStatus" -> emp.EMPLOYEESTATUS), emp.REPORTINGTOEMPLOYEEID
    public class EmployeeMapping : ClassMapping<Employee>
    {
        public EmployeeMapping()
        {
            Property(x => x.EmployerStatus, m => m.Column("EMPLOYEESTATUS"));
            ManyToOne(x => x.ReportInttoEmployee, m => m.Column("REPORTINGTOEMPLOYEEID"));
        }
    }

    // MEMPLOYEEVERSION holds a version of the MEMPLOYEE row under the same column names
    public class EmployeeVersionMapping : ClassMapping<EmployeeVersion>
    {
        public EmployeeVersionMapping()
        {
            Property(x => x.Code, m => m.Column("EMPLOYEECODE"));
            Property(x => x.Name, m => m.Column("EMPLOYEENAME"));
            Property(x => x.EmployerStatus, m => m.Column("EMPLOYEESTATUS"));
            ManyToOne(x => x.ReportInttoEmployee, m => m.Column("REPORTINGTOEMPLOYEEID"));
        }
    }

    // advancerepay.REPAYMENTID, advancerepay.NOOFINSTALLMENTSREPAID AS AdvanceRepaymentBalanceInstallment
    public class AdvanceRepaymentMapping : ClassMapping<AdvanceRepayment>
    {
        public AdvanceRepaymentMapping()
        {
            Id(x => x.Id, m => m.Column("REPAYMENTID"));
            Property(x => x.BalanceInstallment, m => m.Column("NOOFINSTALLMENTSREPAID"));
        }
    }

    // TTDSCHALLAN ch, TTDSCHALLANDETAIL: a master class on transaction tables
    public class TDSChallanMapping : ClassMapping<TDSChallan>
    {
        public TDSChallanMapping() { Table("TTDSCHALLAN"); }
    }

    public class TDSChallanDetailMapping : ClassMapping<TDSChallanDetail>
    {
        public TDSChallanDetailMapping() { Table("TTDSCHALLANDETAIL"); }
    }

    // TADDITIONDEDUCTIONDETAIL
    public class AdditionDeductionDetailMapping : ClassMapping<AdditionDeductionDetail>
    {
        public AdditionDeductionDetailMapping() { Table("TADDITIONDEDUCTIONDETAIL"); }
    }

    // TPUNCH, TVISITORPUNCH: punches are transactions
    public class PunchMapping : ClassMapping<Punch>
    {
        public PunchMapping() { Table("TPUNCH"); }
    }

    public class VisitorPunchMapping : ClassMapping<VisitorPunch>
    {
        public VisitorPunchMapping() { Table("TVISITORPUNCH"); }
    }

    // p.PAYPRODUCTIONNUMBER, p.PAYPRODUCTIONDATE
    public class PayProductionMapping : ClassMapping<PayProduction>
    {
        public PayProductionMapping()
        {
            Property(x => x.Number, m => m.Column("PAYPRODUCTIONNUMBER"));
            Property(x => x.Date, m => m.Column("PAYPRODUCTIONDATE"));
        }
    }

    // a.ALTERNATEEMAILID, a.AADHAARNUMBER of TAPPLICANT
    public class ApplicantMapping : ClassMapping<Applicant>
    {
        public ApplicantMapping()
        {
            Property(x => x.AlternameMailId, m => m.Column("ALTERNATEEMAILID"));
            Property(x => x.AadharNumber, m => m.Column("AADHAARNUMBER"));
        }
    }

    // b.JOBNUMBER, b.JOBDATE, j.EMPLOYMENTTYPE, j.EXPERIENCE, b.DESIGNATIONLEVEL =f.GCMID, j.BENEFITS ...
    public class JobMapping : ClassMapping<Job>
    {
        public JobMapping()
        {
            Property(x => x.Number, m => m.Column("JOBNUMBER"));
            Property(x => x.Date, m => m.Column("JOBDATE"));
            Property(x => x.Benifits, m => m.Column("BENEFITS"));
            ManyToOne(x => x.EmployementType, m => m.Column("EMPLOYMENTTYPE"));
            ManyToOne(x => x.Experiance, m => m.Column("EXPERIENCE"));
            ManyToOne(x => x.DesignationLevel, m => m.Column("DESIGNATIONLEVEL"));
            ManyToOne(x => x.JobFunction, m => m.Column("JOBFUNCTION"));
            ManyToOne(x => x.EducationLevel, m => m.Column("EDUCATIONLEVEL"));
        }
    }

    // b.WAGERULEVERSION as RuleVersion, a.WAGERULEVERSION AS WageRuleVersionOVersion
    public class WageRuleVersionMapping : ClassMapping<WageRuleVersion>
    {
        public WageRuleVersionMapping() { Property(x => x.OVersion, m => m.Column("WAGERULEVERSION")); }
    }
}
