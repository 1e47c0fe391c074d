/*
 * A mutable record that carries, in one flat object, the values a performance-appraisal report row
 * needs: appraisal totals, plan, type, employee, evaluation, evaluator, KRA, detail line, measure
 * and list-of-values entries. Each public property reads or writes exactly one private field with
 * no checks or side effects, so the object holds whatever its filler assigns. No member computes,
 * links or copies anything between these groups. Totals, weights and counts are therefore stored
 * values, not derived ones.
 */
#region Namespaces
using System;
#endregion

namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with default values: 0 for numbers,
    /// null for strings and DateTime.MinValue for dates. The code sets no other starting value;
    /// maxscore is given 0 explicitly, which is already its default.
    /// </summary>
    public class OverAllScorePerformanceAppraisalReportDTO
    {
        #region Private Variables

        #region TAppraisalDTO
        /// <summary>
        /// The regions are named after other DTOs, but this class holds no reference to any of
        /// them. A value stored here is its own copy, and a later change on the object it came from
        /// is not reflected here.
        /// </summary>
        private int appraisalid;
        private decimal amountincrease;
        private decimal percentincrease;
        /// <summary>
        /// The overall goal and measure scores are stored as given. No member derives them from the
        /// evaluation, KRA or detail scores below, so changing those fields leaves these totals as
        /// they were. They are decimal here, while TAppraisalDTO keeps its overall scores as
        /// double, so moving a value either way needs an explicit cast.
        /// </summary>
        private decimal overallgoalscore;
        private decimal overallmeasurescore;
        private string remarks;
        private decimal krameasureweightage;
        /// <summary>
        /// This is decimal, while the same-named value on TAppraisalDetailDTO is double. Copying
        /// from that class needs a (decimal) cast, and copying back needs a (double) cast.
        /// </summary>
        private decimal tappraisaldetailweightedscore;
        private decimal weightage;
        #endregion

        #region AppraisalPlan
        private int appraisalplanid;
        private string appraisalplandescription;
        /// <summary>
        /// DateTime is a value type, so a plan date that was never assigned reads as
        /// DateTime.MinValue rather than null. A report that needs "no date" must compare against
        /// that value.
        /// </summary>
        private DateTime appraisalplanentryfrom;
        private DateTime appraisalplanentryto;
        private string appraisalplanname;
        /// <summary>
        /// Byte fields accept only 0 to 255. Filling one from an int needs a cast, and an unchecked
        /// cast wraps: 300 becomes 44 (300 − 256).
        /// </summary>
        private byte appraisalplannature;
        private DateTime appraisalplanperformancefrom;
        private DateTime appraisalplanperformanceto;
        private byte appraisalplanselfappraisal;
        #endregion

        #region AppraisalType
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        private string appraisaltypedescription;
        private decimal appraisaltypegoalweightage;
        private decimal appraisaltypemeasureweightage;
        private string appraisaltyperemarks;
        /// <summary>
        /// maxscore and overallmaxscore, near the end of the class, are separate double fields.
        /// Nothing here ties one to the other or to the decimal scores.
        /// </summary>
        private double maxscore = 0;
        #endregion

        #region Employee
        /// <summary>
        /// The employee block holds plain ids and names. Nothing here validates that an id matches
        /// its code or name.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        private byte employeestatus;
        private string employeesex;
        private int employeetypeid;
        private int stafftypeid;
        private int worktypeid;
        private int designationid;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int shiftid;
        private int divisionid;
        private int ourbranchid;
        private int loctionid;
        private int unitid;
        private int paygroupid;
        /// <summary>
        /// The target designation and grade fields are independent of designationid. Setting one
        /// does not change the other.
        /// </summary>
        private int todesignationid;
        private string todesignationcode;
        private string todesignationname;
        private int togradeid;
        private string togradecode;
        private string togradename;
        #endregion

        #region TAppraisalEval
        private int appraisalevalid;
        private int appraisalevalslno;
        /// <summary>
        /// Evaluation-level scores are decimal, the same as the overall totals above, so they can
        /// be summed into those totals without a cast.
        /// </summary>
        private decimal measureweightscore;
        private decimal goalweightedscore;
        private string appraisalevalremarks;
        private byte appraisalevalstatus;
        #endregion

        #region Evaluator
        /// <summary>
        /// The evaluator fields form a separate set from the employee fields. Assigning EvaluatorId
        /// does not fill any evaluator code, name or organisational id. Unlike the employee block,
        /// this set has no sex, department code or department name.
        /// </summary>
        private int evaluatorid;
        private string evaluatoremployeecode;
        private string evaluatoremployeename;
        private byte evaluatoremployeestatus;
        private int evaluatoremployeetypeid;
        private int evaluatorstafftypeid;
        private int evaluatorworktypeid;
        private int evaluatordesignationid;
        private int evaluatordepartmentid;
        private int evaluatorshiftid;
        private int evaluatordivisionid;
        private int evaluatorourbranchid;
        private int evaluatorloctionid;
        private int evaluatorunitid;
        private int evaluatorpaygroupid;
        #endregion

        #region TAppraisalEvalKRADTO
        private int appraisalevalkraid;
        private int appraisalevalkraslno;
        /// <summary>
        /// KRA-level scores are decimal and stored independently. Nothing here checks that they add
        /// up to the evaluation-level scores.
        /// </summary>
        private decimal krameasureweightscore;
        private decimal kragoalweightedscore;
        private string kraname;
        private string kradescription;
        private int kradepartment;
        private byte nature;
        private string kraremarks;
        #endregion

        #region TAppraisalDetailDTO
        private int appraisaldetailid;
        /// <summary>
        /// This serial number is int here but Int16 on TAppraisalDetailDTO. Widening from that
        /// class is implicit. Narrowing back needs a cast, and an unchecked cast of 40000 gives
        /// −25536 (40000 − 65536).
        /// </summary>
        private int appraisaldetailslno;
        private string particulars;
        /// <summary>
        /// score is decimal, while TAppraisalDetailDTO keeps its detail score as double. Conversion
        /// is explicit in both directions.
        /// </summary>
        private decimal score;
        #endregion
        #region TAppraisalDetailMeasureDTO
        private int appraisaldetailevalkraid;
        private int appraisaldetailmeasureid;
        #endregion

        #region KRAMeasureDTO
        private string measurename;
        private string measuredescription;
        private int measurekraid;
        /// <summary>
        /// istext is a byte rather than a bool, so code must compare it with a number instead of
        /// using it directly in a condition.
        /// </summary>
        private byte istext;
        private string measureremarks;
        #endregion

        #region LOVDTO
        private int lovid;
        private string lovcode;
        private string lovname;
        /// <summary>
        /// lovscore is double, while score is decimal. Comparing or assigning between them needs a
        /// cast, for example (decimal)LOVScore.
        /// </summary>
        private double lovscore;
        #endregion

        #region LOVTypeDTO
        private int lovtypeid;
        private string lovtypecode;
        private string lovtypename;
        /// <summary>
        /// This is a byte like istext, so it must be tested against a number rather than used as a
        /// bool.
        /// </summary>
        private byte lovtypescorerequired;
        #endregion

        #endregion

        #region public Variables

        #region TAppraisalDTO
        /// <summary>
        /// Every property in this class is a plain pass-through to its backing field. Setters
        /// accept any value of the type, including null for strings and negative ids, with no
        /// validation.
        /// </summary>
        public int AppraisalId { get { return appraisalid; } set { appraisalid = value; } }
        public decimal AmountIncrease { get { return amountincrease; } set { amountincrease = value; } }
        public decimal PercentIncrease { get { return percentincrease; } set { percentincrease = value; } }
        public decimal OverAllGoalScore { get { return overallgoalscore; } set { overallgoalscore = value; } }
        public decimal OverAllMeasureScore { get { return overallmeasurescore; } set { overallmeasurescore = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }
        public decimal KRAMeasureWeightage { get { return krameasureweightage; } set { krameasureweightage = value; } }
        public decimal TAppraisalDetailWeightedScore { get { return tappraisaldetailweightedscore; } set { tappraisaldetailweightedscore = value; } }
        public decimal Weightage { get { return weightage; } set { weightage = value; } }
        #endregion

        #region AppraisalPlan
        public int AppraisalPlanId { get { return appraisalplanid; } set { appraisalplanid = value; } }
        public string AppraisalPlanDescription { get { return appraisalplandescription; } set { appraisalplandescription = value; } }
        public DateTime AppraisalPlanEntryFrom { get { return appraisalplanentryfrom; } set { appraisalplanentryfrom = value; } }
        public DateTime AppraisalPlanEntryTo { get { return appraisalplanentryto; } set { appraisalplanentryto = value; } }
        public string AppraisalPlanName { get { return appraisalplanname; } set { appraisalplanname = value; } }
        public byte AppraisalPlanNature { get { return appraisalplannature; } set { appraisalplannature = value; } }
        public DateTime AppraisalPlanPerformanceFrom { get { return appraisalplanperformancefrom; } set { appraisalplanperformancefrom = value; } }
        public DateTime AppraisalPlanPerformanceTo { get { return appraisalplanperformanceto; } set { appraisalplanperformanceto = value; } }
        public byte AppraisalPlanSelfAppraisal { get { return appraisalplanselfappraisal; } set { appraisalplanselfappraisal = value; } }
        #endregion

        #region AppraisalType
        public int AppraisalTypeId { get { return appraisaltypeid; } set { appraisaltypeid = value; } }
        public string AppraisalTypeCode { get { return appraisaltypecode; } set { appraisaltypecode = value; } }
        public string AppraisalTypeName { get { return appraisaltypename; } set { appraisaltypename = value; } }
        public string AppraisalTypeDescription { get { return appraisaltypedescription; } set { appraisaltypedescription = value; } }
        public decimal AppraisalTypeGoalWeightage { get { return appraisaltypegoalweightage; } set { appraisaltypegoalweightage = value; } }
        public decimal AppraisalTypeMeasureWeightage { get { return appraisaltypemeasureweightage; } set { appraisaltypemeasureweightage = value; } }
        public string AppraisalTypeRemarks { get { return appraisaltyperemarks; } set { appraisaltyperemarks = value; } }

        /// <summary>
        /// MaxScore is double while the weightage values are decimal, so arithmetic that mixes them
        /// needs a cast.
        /// </summary>
        public double MaxScore { get { return maxscore; } set { maxscore = value; } }
        #endregion
        #region Employee
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public byte EmployeeStatus { get { return employeestatus; } set { employeestatus = value; } }
        public string EmployeeSex { get { return employeesex; } set { employeesex = value; } }
        public int EmployeeTypeId { get { return employeetypeid; } set { employeetypeid = value; } }
        public int StaffTypeId { get { return stafftypeid; } set { stafftypeid = value; } }
        public int WorkTypeId { get { return worktypeid; } set { worktypeid = value; } }
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        public int ShiftId { get { return shiftid; } set { shiftid = value; } }
        public int DivisionId { get { return divisionid; } set { divisionid = value; } }
        public int OurBranchId { get { return ourbranchid; } set { ourbranchid = value; } }
        public int LoctionId { get { return loctionid; } set { loctionid = value; } }
        public int UnitId { get { return unitid; } set { unitid = value; } }
        public int PayGroupId { get { return paygroupid; } set { paygroupid = value; } }
        public int ToDesignationId { get { return todesignationid; } set { todesignationid = value; } }
        public string ToDesignationCode { get { return todesignationcode; } set { todesignationcode = value; } }
        public string ToDesignationName { get { return todesignationname; } set { todesignationname = value; } }
        public int ToGradeId { get { return togradeid; } set { togradeid = value; } }
        public string ToGradeCode { get { return togradecode; } set { togradecode = value; } }
        public string ToGradeName { get { return togradename; } set { togradename = value; } }
        #endregion

        #region TAppraisalEval
        public int AppraisalEvalId { get { return appraisalevalid; } set { appraisalevalid = value; } }
        public int AppraisalEvalSlNo { get { return appraisalevalslno; } set { appraisalevalslno = value; } }
        public decimal MeasureWeightScore { get { return measureweightscore; } set { measureweightscore = value; } }
        public decimal GoalWeightedScore { get { return goalweightedscore; } set { goalweightedscore = value; } }
        public string AppraisalEvalRemarks { get { return appraisalevalremarks; } set { appraisalevalremarks = value; } }
        public byte AppraisalEvalStatus { get { return appraisalevalstatus; } set { appraisalevalstatus = value; } }
        #endregion
        #region Evaluator
        public int EvaluatorId { get { return evaluatorid; } set { evaluatorid = value; } }
        public string EvaluatorEmployeeCode { get { return evaluatoremployeecode; } set { evaluatoremployeecode = value; } }
        public string EvaluatorEmployeeName { get { return evaluatoremployeename; } set { evaluatoremployeename = value; } }
        public byte EvaluatorEmployeeStatus { get { return evaluatoremployeestatus; } set { evaluatoremployeestatus = value; } }
        public int EvaluatorEmployeeTypeId { get { return evaluatoremployeetypeid; } set { evaluatoremployeetypeid = value; } }
        public int EvaluatorStaffTypeId { get { return evaluatorstafftypeid; } set { evaluatorstafftypeid = value; } }
        public int EvaluatorWorkTypeId { get { return evaluatorworktypeid; } set { evaluatorworktypeid = value; } }
        public int EvaluatorDesignationId { get { return evaluatordesignationid; } set { evaluatordesignationid = value; } }
        public int EvaluatorDepartmentId { get { return evaluatordepartmentid; } set { evaluatordepartmentid = value; } }
        public int EvaluatorShiftId { get { return evaluatorshiftid; } set { evaluatorshiftid = value; } }
        public int EvaluatorDivisionId { get { return evaluatordivisionid; } set { evaluatordivisionid = value; } }
        public int EvaluatorOurBranchId { get { return evaluatorourbranchid; } set { evaluatorourbranchid = value; } }
        public int EvaluatorLoctionId { get { return evaluatorloctionid; } set { evaluatorloctionid = value; } }
        public int EvaluatorUnitId { get { return evaluatorunitid; } set { evaluatorunitid = value; } }
        public int EvaluatorPayGroupId { get { return evaluatorpaygroupid; } set { evaluatorpaygroupid = value; } }
        #endregion

        #region TAppraisalEvalKRADTO
        public int AppraisalEvalKRAId { get { return appraisalevalkraid; } set { appraisalevalkraid = value; } }
        public int AppraisalEvalKRASlNo { get { return appraisalevalkraslno; } set { appraisalevalkraslno = value; } }
        public decimal KRAMeasureWeightScore { get { return krameasureweightscore; } set { krameasureweightscore = value; } }
        public decimal KRAGoalWeightedScore { get { return kragoalweightedscore; } set { kragoalweightedscore = value; } }
        public string KRAName { get { return kraname; } set { kraname = value; } }
        public string KRADescription { get { return kradescription; } set { kradescription = value; } }
        public int KRADepartment { get { return kradepartment; } set { kradepartment = value; } }
        public byte Nature { get { return nature; } set { nature = value; } }
        public string KRARemarks { get { return kraremarks; } set { kraremarks = value; } }
        #endregion
        #region TAppraisalDetailDTO
        public int AppraisalDetailId { get { return appraisaldetailid; } set { appraisaldetailid = value; } }
        public int AppraisalDetailSlNo { get { return appraisaldetailslno; } set { appraisaldetailslno = value; } }
        public string Particulars { get { return particulars; } set { particulars = value; } }
        public decimal Score { get { return score; } set { score = value; } }

        #endregion
        #region TAppraisalDetailMeasureDTO
        public int AppraisalDetailEvalKRAID { get { return appraisaldetailevalkraid; } set { appraisaldetailevalkraid = value; } }
        public int AppraisalDetailMeasureId { get { return appraisaldetailmeasureid; } set { appraisaldetailmeasureid = value; } }
        #endregion

        #region KRAMeasureDTO
        public string MeasureName { get { return measurename; } set { measurename = value; } }
        public string MeasureDescription { get { return measuredescription; } set { measuredescription = value; } }
        public int MeasureKRAId { get { return measurekraid; } set { measurekraid = value; } }
        public byte IsText { get { return istext; } set { istext = value; } }
        public string MeasureRemarks { get { return measureremarks; } set { measureremarks = value; } }
        #endregion

        #region LOVDTO
        public int LOVId { get { return lovid; } set { lovid = value; } }
        public string LOVCode { get { return lovcode; } set { lovcode = value; } }
        public string LOVName { get { return lovname; } set { lovname = value; } }
        public double LOVScore { get { return lovscore; } set { lovscore = value; } }
        #endregion

        #region LOVTypeDTO
        public int LOVTypeId { get { return lovtypeid; } set { lovtypeid = value; } }
        public string LOVTypeCode { get { return lovtypecode; } set { lovtypecode = value; } }
        public string LOVTypeName { get { return lovtypename; } set { lovtypename = value; } }
        public byte LOVTypeScoreRequired { get { return lovtypescorerequired; } set { lovtypescorerequired = value; } }
        #endregion

        #endregion
        /// <summary>
        /// This field is declared outside the regions and is independent of maxscore. A report can
        /// carry different values in the two fields.
        /// </summary>
        private double overallmaxscore;
        public double OverallMaxScore { get { return overallmaxscore; } set { overallmaxscore = value; } }

        /// <summary>
        /// numberofrecords is long and is not computed by this class. It stays 0 until a caller
        /// sets it.
        /// </summary>
        private long numberofrecords;
        public long NumberOfRecords { get { return numberofrecords; } set { numberofrecords = value; } }
    }
}
