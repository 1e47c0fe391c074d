using NHibernate.Mapping.ByCode;
using NHibernate.Mapping.ByCode.Conformist;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.Mapping
{
    // Appraisal, objective and OU level setting classes: the exceptions to the conventions that the given SQL shows.

    // a.APPRAISALID=b.APPRAISALID: an evaluation refers to its appraisal by APPRAISALID
    public class TAppraisalMapping : ClassMapping<TAppraisal>
    {
        public TAppraisalMapping()
        {
            Bag(x => x.TAppraisalEvalDetailArray, m => m.Key(k => k.Column("APPRAISALID")), r => r.OneToMany());
        }
    }

    // a.APPRAISALID=b.APPRAISALID, b.MEASUREWEIGHTEDSCORE, b.APPRAISALEVALID=c.APPRAISALEVALID
    public class TAppraisalEvalMapping : ClassMapping<TAppraisalEval>
    {
        public TAppraisalEvalMapping()
        {
            ManyToOne(x => x.TAppraisal, m => m.Column("APPRAISALID"));
            Property(x => x.MeasureWeigtedScore, m => m.Column("MEASUREWEIGHTEDSCORE"));
            Bag(x => x.TAppraisalEvalKRADetailArray, m => m.Key(k => k.Column("APPRAISALEVALID")), r => r.OneToMany());
        }
    }

    // c.APPRAISALEVALKRAID=d.APPRAISALEVALKRAID
    public class TAppraisalEvalKRAMapping : ClassMapping<TAppraisalEvalKRA>
    {
        public TAppraisalEvalKRAMapping()
        {
            ManyToOne(x => x.TAppraisalEval, m => m.Column("APPRAISALEVALID"));
            Bag(x => x.TAppraisalDetailDetailArray, m => m.Key(k => k.Column("APPRAISALEVALKRAID")), r => r.OneToMany());
        }
    }

    public class TAppraisalDetailMapping : ClassMapping<TAppraisalDetail>
    {
        public TAppraisalDetailMapping() { ManyToOne(x => x.TAppraisalEvalKRA, m => m.Column("APPRAISALEVALKRAID")); }
    }

    // g.NAME as AppraisalPlanName
    public class AppraisalPlanMapping : ClassMapping<AppraisalPlan>
    {
        public AppraisalPlanMapping() { Property(x => x.Name, m => m.Column("NAME")); }
    }

    // m.NAME as MeasureName
    public class MeasureMapping : ClassMapping<Measure>
    {
        public MeasureMapping() { Property(x => x.Name, m => m.Column("NAME")); }
    }

    // a.MISSIONID =b.MISSIONID, b.MISSIONCODE, b.MISSIONNAME
    public class PerformanceMissionMapping : ClassMapping<PerformanceMission>
    {
        public PerformanceMissionMapping()
        {
            Id(x => x.Id, m => m.Column("MISSIONID"));
            Property(x => x.Code, m => m.Column("MISSIONCODE"));
            Property(x => x.Name, m => m.Column("MISSIONNAME"));
        }
    }

    // b.GOALSTATUS
    public class GoalMapping : ClassMapping<Goal>
    {
        public GoalMapping() { Property(x => x.GoalOStatus, m => m.Column("GOALSTATUS")); }
    }

    // encashpostfield.FIELDID, FIELDCODE, FIELDNAME of MADDITIONDEDUCTION
    public class AdditionDeductionMapping : ClassMapping<AdditionDeduction>
    {
        public AdditionDeductionMapping()
        {
            Id(x => x.Id, m => m.Column("FIELDID"));
            Property(x => x.Code, m => m.Column("FIELDCODE"));
            Property(x => x.Name, m => m.Column("FIELDNAME"));
        }
    }

    // One row a unit, keyed by OUID; the columns named otherwise in the given SQL
    public class OULevelSettingMapping : ClassMapping<OULevelSetting>
    {
        public OULevelSettingMapping()
        {
            Id(x => x.Id, m => m.Column("OUID"));
            ManyToOne(x => x.RepaymentPostingType, m => m.Column("REPAYMENTBIZTRANSACTIONTYPEID"));
            ManyToOne(x => x.MRPBizTransaction, m => m.Column("MRPBUYBIZTRANSACTIONID"));
            ManyToOne(x => x.ToDoBiztransaction, m => m.Column("TASKBIZTRANSACTIONID"));
            ManyToOne(x => x.BranchTransferBiztransaction, m => m.Column("BRANCHTRANSFERINDENTBIZTRANSACTIONID"));
            ManyToOne(x => x.ESIVolSharp, m => m.Column("ESIVOLSHARPFID"));
            ManyToOne(x => x.GratutiDaysFormula, m => m.Column("GRATUITYDAYSFORMULAID"));
            Property(x => x.IsLoadSimpleBooking, m => m.Column("LOADSIMPLEBOOKING"));
            Property(x => x.MaxAllowedOTForMale, m => m.Column("MAXALLOWEDTIMEFORMALE"));
            Property(x => x.MaxAllowedOTForFemale, m => m.Column("MAXALLOWEDTIMEFORFEMALE"));
        }
    }
}
