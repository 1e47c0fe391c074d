using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco.Reporting;

namespace Evrenia.PayrollDAL.Mapping
{
    // The pay process report's employee (payprocessreport.Employee.Department.Code, .SortOrder) reads MEMPLOYEE.
    public class EmployeePayProcessReportMapping : ClassMapping<EmployeePayProcessReport>
    {
        public EmployeePayProcessReportMapping()
        {
            Table("MEMPLOYEE");
            Id(x => x.Id, m => m.Column("EMPLOYEEID"));
            SchemaAction(NHibernate.Mapping.ByCode.SchemaAction.All);
            Property(x => x.Code, m => m.Column("EMPLOYEECODE"));
            Property(x => x.Name, m => m.Column("EMPLOYEENAME"));
        }
    }
}
