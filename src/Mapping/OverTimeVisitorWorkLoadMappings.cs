/*
 * Renames columns for NHibernate: the overtime detail's actual hours, the visitor pass's approver
 * and visit purpose links, and the workload's version.
 */
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // overtimedetail.ACTUALOTHOURS
    public class OverTimeDetailMapping : ClassMapping<OverTimeDetail>
    {
        public OverTimeDetailMapping() { Property(Entity => Entity.ActualHours, Mapper => Mapper.Column("ACTUALOTHOURS")); }
    }

    // visitorpass.ApprovedById = employee.employeeId, a.VISITORPURPOSEID = h.GCMID
    public class VisitorPassMapping : ClassMapping<VisitorPass>
    {
        public VisitorPassMapping()
        {
            // Both are many-to-one, so despite its name ApprovedById holds the approving employee
            // as an object, loaded through APPROVEDBYID, not an id number.
            ManyToOne(Entity => Entity.ApprovedById, Mapper => Mapper.Column("APPROVEDBYID"));
            ManyToOne(Entity => Entity.VisitPurpose, Mapper => Mapper.Column("VISITORPURPOSEID"));
        }
    }

    // A.WORKLOADVERSION as WorkLoadWorkLoadingVersion
    public class WorkLoadMapping : ClassMapping<WorkLoad>
    {
        public WorkLoadMapping() { Property(Entity => Entity.WorkLoadingVersion, Mapper => Mapper.Column("WORKLOADVERSION")); }
    }
}
