/*
 * Gives NHibernate by-code mappings that override the conventions for appraisals, missions, goals,
 * addition/deduction fields and OU level settings, naming only the columns and keys whose names
 * differ. TAppraisal, TAppraisalEval, TAppraisalEvalKRA and TAppraisalDetail form a chain of
 * parent-to-child collections. In each link, the child's many-to-one and the parent's bag key name
 * the same foreign-key column.
 */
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
            // The evaluations are the rows whose APPRAISALID column holds this appraisal's id.
            // OneToMany makes each element its own mapped entity, and the element type comes from
            // the property's declared list type.
            Bag(Entity => Entity.TAppraisalEvalDetailArray, Mapper => Mapper.Key(KeyMapper => KeyMapper.Column("APPRAISALID")), Relation => Relation.OneToMany());
        }
    }

    // a.APPRAISALID=b.APPRAISALID, b.MEASUREWEIGHTEDSCORE, b.APPRAISALEVALID=c.APPRAISALEVALID
    public class TAppraisalEvalMapping : ClassMapping<TAppraisalEval>
    {
        public TAppraisalEvalMapping()
        {
            // This uses the same column as the bag key in TAppraisalMapping, so one APPRAISALID
            // value ties an evaluation to its appraisal from both sides.
            ManyToOne(Entity => Entity.TAppraisal, Mapper => Mapper.Column("APPRAISALID"));
            // The property's spelling differs from the column name, so the column is named here.
            Property(Entity => Entity.MeasureWeigtedScore, Mapper => Mapper.Column("MEASUREWEIGHTEDSCORE"));
            // This is the next link down: the KRA rows whose APPRAISALEVALID column equals this
            // evaluation's id.
            Bag(Entity => Entity.TAppraisalEvalKRADetailArray, Mapper => Mapper.Key(KeyMapper => KeyMapper.Column("APPRAISALEVALID")), Relation => Relation.OneToMany());
        }
    }

    // c.APPRAISALEVALKRAID=d.APPRAISALEVALKRAID
    public class TAppraisalEvalKRAMapping : ClassMapping<TAppraisalEvalKRA>
    {
        public TAppraisalEvalKRAMapping()
        {
            ManyToOne(Entity => Entity.TAppraisalEval, Mapper => Mapper.Column("APPRAISALEVALID"));
            // This is the last link: the detail rows that carry this row's id in
            // APPRAISALEVALKRAID, the column that TAppraisalDetailMapping's many-to-one also uses.
            Bag(Entity => Entity.TAppraisalDetailDetailArray, Mapper => Mapper.Key(KeyMapper => KeyMapper.Column("APPRAISALEVALKRAID")), Relation => Relation.OneToMany());
        }
    }

    public class TAppraisalDetailMapping : ClassMapping<TAppraisalDetail>
    {
        public TAppraisalDetailMapping() { ManyToOne(Entity => Entity.TAppraisalEvalKRA, Mapper => Mapper.Column("APPRAISALEVALKRAID")); }
    }

    // g.NAME as AppraisalPlanName
    public class AppraisalPlanMapping : ClassMapping<AppraisalPlan>
    {
        public AppraisalPlanMapping() { Property(Entity => Entity.Name, Mapper => Mapper.Column("NAME")); }
    }

    // m.NAME as MeasureName
    public class MeasureMapping : ClassMapping<Measure>
    {
        public MeasureMapping() { Property(Entity => Entity.Name, Mapper => Mapper.Column("NAME")); }
    }

    // a.MISSIONID =b.MISSIONID, b.MISSIONCODE, b.MISSIONNAME
    public class PerformanceMissionMapping : ClassMapping<PerformanceMission>
    {
        public PerformanceMissionMapping()
        {
            // The key column is MISSIONID, so the a.MISSIONID=b.MISSIONID join compares against
            // this entity's id.
            Id(Entity => Entity.Id, Mapper => Mapper.Column("MISSIONID"));
            Property(Entity => Entity.Code, Mapper => Mapper.Column("MISSIONCODE"));
            Property(Entity => Entity.Name, Mapper => Mapper.Column("MISSIONNAME"));
        }
    }

    // b.GOALSTATUS
    public class GoalMapping : ClassMapping<Goal>
    {
        public GoalMapping() { Property(Entity => Entity.GoalOStatus, Mapper => Mapper.Column("GOALSTATUS")); }
    }

    // encashpostfield.FIELDID, FIELDCODE, FIELDNAME of MADDITIONDEDUCTION
    public class AdditionDeductionMapping : ClassMapping<AdditionDeduction>
    {
        public AdditionDeductionMapping()
        {
            // The id, code and name all come from FIELD-prefixed columns of the same row.
            Id(Entity => Entity.Id, Mapper => Mapper.Column("FIELDID"));
            Property(Entity => Entity.Code, Mapper => Mapper.Column("FIELDCODE"));
            Property(Entity => Entity.Name, Mapper => Mapper.Column("FIELDNAME"));
        }
    }

    // One row a unit, keyed by OUID; the columns named otherwise in the given SQL
    public class OULevelSettingMapping : ClassMapping<OULevelSetting>
    {
        public OULevelSettingMapping()
        {
            // The primary key is the unit's id, so a unit has at most one settings row.
            Id(Entity => Entity.Id, Mapper => Mapper.Column("OUID"));
            // Each many-to-one below reads the referenced row's id from the named column, and the
            // property and column names differ. For example, RepaymentPostingType is read from
            // REPAYMENTBIZTRANSACTIONTYPEID.
            ManyToOne(Entity => Entity.RepaymentPostingType, Mapper => Mapper.Column("REPAYMENTBIZTRANSACTIONTYPEID"));
            ManyToOne(Entity => Entity.MRPBizTransaction, Mapper => Mapper.Column("MRPBUYBIZTRANSACTIONID"));
            ManyToOne(Entity => Entity.ToDoBiztransaction, Mapper => Mapper.Column("TASKBIZTRANSACTIONID"));
            ManyToOne(Entity => Entity.BranchTransferBiztransaction, Mapper => Mapper.Column("BRANCHTRANSFERINDENTBIZTRANSACTIONID"));
            ManyToOne(Entity => Entity.ESIVolSharp, Mapper => Mapper.Column("ESIVOLSHARPFID"));
            ManyToOne(Entity => Entity.GratutiDaysFormula, Mapper => Mapper.Column("GRATUITYDAYSFORMULAID"));
            Property(Entity => Entity.IsLoadSimpleBooking, Mapper => Mapper.Column("LOADSIMPLEBOOKING"));
            // The property names say OT while the columns say TIME; male and female limits are
            // paired with their columns separately.
            Property(Entity => Entity.MaxAllowedOTForMale, Mapper => Mapper.Column("MAXALLOWEDTIMEFORMALE"));
            Property(Entity => Entity.MaxAllowedOTForFemale, Mapper => Mapper.Column("MAXALLOWEDTIMEFORFEMALE"));
        }
    }
}
