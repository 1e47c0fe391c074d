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
            Property(Entity => Entity.EmployerStatus, Mapper => Mapper.Column("EMPLOYEESTATUS"));
            ManyToOne(Entity => Entity.ReportInttoEmployee, Mapper => Mapper.Column("REPORTINGTOEMPLOYEEID"));
        }
    }

    // MEMPLOYEEVERSION holds a version of the MEMPLOYEE row under the same column names
    public class EmployeeVersionMapping : ClassMapping<EmployeeVersion>
    {
        public EmployeeVersionMapping()
        {
            Property(Entity => Entity.Code, Mapper => Mapper.Column("EMPLOYEECODE"));
            Property(Entity => Entity.Name, Mapper => Mapper.Column("EMPLOYEENAME"));
            Property(Entity => Entity.EmployerStatus, Mapper => Mapper.Column("EMPLOYEESTATUS"));
            ManyToOne(Entity => Entity.ReportInttoEmployee, Mapper => Mapper.Column("REPORTINGTOEMPLOYEEID"));
        }
    }

    // advancerepay.REPAYMENTID, advancerepay.NOOFINSTALLMENTSREPAID AS AdvanceRepaymentBalanceInstallment
    public class AdvanceRepaymentMapping : ClassMapping<AdvanceRepayment>
    {
        public AdvanceRepaymentMapping()
        {
            Id(Entity => Entity.Id, Mapper => Mapper.Column("REPAYMENTID"));
            Property(Entity => Entity.BalanceInstallment, Mapper => Mapper.Column("NOOFINSTALLMENTSREPAID"));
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
            Property(Entity => Entity.Number, Mapper => Mapper.Column("PAYPRODUCTIONNUMBER"));
            Property(Entity => Entity.Date, Mapper => Mapper.Column("PAYPRODUCTIONDATE"));
        }
    }

    // a.ALTERNATEEMAILID, a.AADHAARNUMBER of TAPPLICANT
    public class ApplicantMapping : ClassMapping<Applicant>
    {
        public ApplicantMapping()
        {
            Property(Entity => Entity.AlternameMailId, Mapper => Mapper.Column("ALTERNATEEMAILID"));
            Property(Entity => Entity.AadharNumber, Mapper => Mapper.Column("AADHAARNUMBER"));
        }
    }

    // b.JOBNUMBER, b.JOBDATE, j.EMPLOYMENTTYPE, j.EXPERIENCE, b.DESIGNATIONLEVEL =f.GCMID, j.BENEFITS ...
    public class JobMapping : ClassMapping<Job>
    {
        public JobMapping()
        {
            Property(Entity => Entity.Number, Mapper => Mapper.Column("JOBNUMBER"));
            Property(Entity => Entity.Date, Mapper => Mapper.Column("JOBDATE"));
            Property(Entity => Entity.Benifits, Mapper => Mapper.Column("BENEFITS"));
            ManyToOne(Entity => Entity.EmployementType, Mapper => Mapper.Column("EMPLOYMENTTYPE"));
            ManyToOne(Entity => Entity.Experiance, Mapper => Mapper.Column("EXPERIENCE"));
            ManyToOne(Entity => Entity.DesignationLevel, Mapper => Mapper.Column("DESIGNATIONLEVEL"));
            ManyToOne(Entity => Entity.JobFunction, Mapper => Mapper.Column("JOBFUNCTION"));
            ManyToOne(Entity => Entity.EducationLevel, Mapper => Mapper.Column("EDUCATIONLEVEL"));
        }
    }

    // b.WAGERULEVERSION as RuleVersion, a.WAGERULEVERSION AS WageRuleVersionOVersion
    public class WageRuleVersionMapping : ClassMapping<WageRuleVersion>
    {
        public WageRuleVersionMapping() { Property(Entity => Entity.OVersion, Mapper => Mapper.Column("WAGERULEVERSION")); }
    }
}
