using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // overtimedetail.ACTUALOTHOURS
    public class OverTimeDetailMapping : ClassMapping<OverTimeDetail>
    {
        public OverTimeDetailMapping() { Property(x => x.ActualHours, m => m.Column("ACTUALOTHOURS")); }
    }

    // visitorpass.ApprovedById = employee.employeeId, a.VISITORPURPOSEID = h.GCMID
    public class VisitorPassMapping : ClassMapping<VisitorPass>
    {
        public VisitorPassMapping()
        {
            ManyToOne(x => x.ApprovedById, m => m.Column("APPROVEDBYID"));
            ManyToOne(x => x.VisitPurpose, m => m.Column("VISITORPURPOSEID"));
        }
    }

    // A.WORKLOADVERSION as WorkLoadWorkLoadingVersion
    public class WorkLoadMapping : ClassMapping<WorkLoad>
    {
        public WorkLoadMapping() { Property(x => x.WorkLoadingVersion, m => m.Column("WORKLOADVERSION")); }
    }
}
