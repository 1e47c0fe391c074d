using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // Mapping exceptions that the leave, time slip, relieving, policy and payslip issue SQL shows.

    // TLEAVEDETAIL: leave.LEAVEID=leavedetail.LEAVEID, leavedetail.DAYTYPE
    public class TLeaveDetailMapping : ClassMapping<TLeaveDetail>
    {
        public TLeaveDetailMapping()
        {
            ManyToOne(x => x.TLeave, m => m.Column("LEAVEID"));
            Property(x => x.LeaveDayType, m => m.Column("DAYTYPE"));
        }
    }

    // timeslip.TIMESLIPNUMBER, timeslip.TIMESLIPDATE, timeslip.OUID= OU.OUID
    public class TimeSlipMapping : ClassMapping<TimeSlip>
    {
        public TimeSlipMapping()
        {
            Property(x => x.Number, m => m.Column("TIMESLIPNUMBER"));
            Property(x => x.Date, m => m.Column("TIMESLIPDATE"));
            ManyToOne(x => x.OrganizationUnit, m => m.Column("OUID"));
        }
    }

    // a.DATEOFRELIVING, a.RELIEVINGSTATUS of TRELIEVING
    public class RelievingMapping : ClassMapping<Relieving>
    {
        public RelievingMapping()
        {
            Property(x => x.DateOfRelieving, m => m.Column("DATEOFRELIVING"));
            Property(x => x.RelivingStatus, m => m.Column("RELIEVINGSTATUS"));
        }
    }

    // b.SETTLEMENTID as RelievingSettlementId
    public class RelievingSettlementMapping : ClassMapping<RelievingSettlement>
    {
        public RelievingSettlementMapping() { Id(x => x.Id, m => m.Column("SETTLEMENTID")); }
    }

    // a.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID; payprocess.PFEMPLOYERACTUALPERCENTAGE as PFActualEmployerPercentage
    public class PayProcessMapping : ClassMapping<PayProcess>
    {
        public PayProcessMapping()
        {
            Property(x => x.PayConfigurationId, m => m.Column("PAYCONFIGID"));
            Property(x => x.PFActualEmployerPercentage, m => m.Column("PFEMPLOYERACTUALPERCENTAGE"));
        }
    }

    // a.policydescription; mpolicyversiondetail c: b.policyversionid = c.policyversionid
    public class PolicyMapping : ClassMapping<Policy>
    {
        public PolicyMapping() { Property(x => x.Description, m => m.Column("POLICYDESCRIPTION")); }
    }

    public class PolicyVersionDetailMapping : ClassMapping<PolicyVersionDetail>
    {
        public PolicyVersionDetailMapping() { Property(x => x.PolicyVersionParentId, m => m.Column("POLICYVERSIONID")); }
    }
}
