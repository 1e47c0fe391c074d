/*
 * Declares NHibernate by-code mappings for leave details, time slips, relievings, settlements, pay
 * processes and policies. Each constructor sets columns, ids or many-to-one links only for the
 * members it names. The mappings take effect only once these ClassMapping types are added to the
 * mapper that builds the model.
 */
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
            // Mapped as many-to-one, so LEAVEID loads the owning TLeave object rather than a bare
            // number, which lets queries walk from a detail to its leave.
            ManyToOne(Entity => Entity.TLeave, Mapper => Mapper.Column("LEAVEID"));
            Property(Entity => Entity.LeaveDayType, Mapper => Mapper.Column("DAYTYPE"));
        }
    }

    // timeslip.TIMESLIPNUMBER, timeslip.TIMESLIPDATE, timeslip.OUID= OU.OUID
    public class TimeSlipMapping : ClassMapping<TimeSlip>
    {
        public TimeSlipMapping()
        {
            Property(Entity => Entity.Number, Mapper => Mapper.Column("TIMESLIPNUMBER"));
            Property(Entity => Entity.Date, Mapper => Mapper.Column("TIMESLIPDATE"));
            // OrganizationUnit is likewise a many-to-one over OUID, giving a reference to the unit
            // the time slip belongs to.
            ManyToOne(Entity => Entity.OrganizationUnit, Mapper => Mapper.Column("OUID"));
        }
    }

    // a.DATEOFRELIVING, a.RELIEVINGSTATUS of TRELIEVING
    public class RelievingMapping : ClassMapping<Relieving>
    {
        public RelievingMapping()
        {
            // The column is spelled DATEOFRELIVING, so its name can't be inferred from the
            // property name.
            Property(Entity => Entity.DateOfRelieving, Mapper => Mapper.Column("DATEOFRELIVING"));
            Property(Entity => Entity.RelivingStatus, Mapper => Mapper.Column("RELIEVINGSTATUS"));
        }
    }

    // b.SETTLEMENTID as RelievingSettlementId
    public class RelievingSettlementMapping : ClassMapping<RelievingSettlement>
    {
        /// <summary>
        /// SETTLEMENTID is the settlement's identifier, which NHibernate uses to tell rows apart
        /// and to load a single settlement.
        /// </summary>
        public RelievingSettlementMapping() { Id(Entity => Entity.Id, Mapper => Mapper.Column("SETTLEMENTID")); }
    }

    // a.PAYCONFIGID=payconfigurationdetail.PAYCONFIGURATIONID; payprocess.PFEMPLOYERACTUALPERCENTAGE as PFActualEmployerPercentage
    public class PayProcessMapping : ClassMapping<PayProcess>
    {
        public PayProcessMapping()
        {
            Property(Entity => Entity.PayConfigurationId, Mapper => Mapper.Column("PAYCONFIGID"));
            Property(Entity => Entity.PFActualEmployerPercentage, Mapper => Mapper.Column("PFEMPLOYERACTUALPERCENTAGE"));
        }
    }

    // a.policydescription; mpolicyversiondetail c: b.policyversionid = c.policyversionid
    public class PolicyMapping : ClassMapping<Policy>
    {
        public PolicyMapping() { Property(Entity => Entity.Description, Mapper => Mapper.Column("POLICYDESCRIPTION")); }
    }

    public class PolicyVersionDetailMapping : ClassMapping<PolicyVersionDetail>
    {
        /// <summary>
        /// PolicyVersionParentId reads POLICYVERSIONID, the column the policy SQL joins version
        /// details on.
        /// </summary>
        public PolicyVersionDetailMapping() { Property(Entity => Entity.PolicyVersionParentId, Mapper => Mapper.Column("POLICYVERSIONID")); }
    }
}
