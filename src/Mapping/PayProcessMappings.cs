/*
 * Maps the pay process report's employee onto table MEMPLOYEE, with EMPLOYEEID as its id plus code
 * and name columns, so the report can load employee details through NHibernate.
 */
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
            Id(Entity => Entity.Id, Mapper => Mapper.Column("EMPLOYEEID"));
            // SchemaAction.All lets NHibernate's schema tools create, update, validate and drop
            // this table, as they do for other mapped tables.
            SchemaAction(NHibernate.Mapping.ByCode.SchemaAction.All);
            Property(Entity => Entity.Code, Mapper => Mapper.Column("EMPLOYEECODE"));
            Property(Entity => Entity.Name, Mapper => Mapper.Column("EMPLOYEENAME"));
        }
    }
}
