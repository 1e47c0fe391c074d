/*
 * Carries appraisal report data as two plain property bags with no logic.
 * AppraisalConsolidatedReportDTO is a value-type row holding one employee, evaluator, KRA and
 * measure with their scores. AppraisalReportDTO is a class holding one appraisal with its plan,
 * type, employee, evaluator, evaluation, designation and department fields. Every property reads
 * and writes its own private field directly, so nothing is validated, derived or kept in step
 * between properties, and the order of sets does not matter. The class inherits from
 * ReportPaginationDTO, while the struct has no base type.
 */
namespace Evrenia.PayrollDAL.DTO.AppraisalType
{
    using System;
    using Evrenia.DevadminDAL.DTO.Base;
    /// <summary>
    /// Being a struct, each assignment, argument pass or read from a collection copies every field,
    /// so changing a property on a copy leaves the original unchanged. To update a row held in a
    /// List&lt;T&gt;, read it into a local, change it and write it back through the indexer. A
    /// default instance has zero numbers and null strings.
    /// </summary>
    public struct AppraisalConsolidatedReportDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int appraisalevalid;
        private int evaluatorid;
        private string evaluatorcode;
        private string evalutorname;
        /// <summary>
        /// Only the end of the performance period is kept in this row. An instance that never had
        /// it set holds DateTime.MinValue.
        /// </summary>
        private DateTime performanceto;
        /// <summary>
        /// EvalSlNo and SlNo are 16-bit, so values above 32767 cannot be stored. An explicit cast
        /// of a larger int in an unchecked context wraps, so 32768 becomes -32768.
        /// </summary>
        private short evalslno;
        private int kraid;
        private string kraname;
        private short slno;
        private int measureid;
        private string measurename;
        /// <summary>
        /// Score, ActualScore and Average are decimal, so a value such as 3.75 is held exactly in
        /// base 10. None of the three is computed from the others here.
        /// </summary>
        private decimal score;
        private int appraisalplanid;
        private string appraisalplanname;
        private decimal actualscore;
        private decimal average;
        /// <summary>
        /// NumberOfRecords is a long, unlike the int fields around it, so a total above 2147483647
        /// still fits. A caller copying it into an int needs an explicit cast and can lose range.
        /// </summary>
        private long numberofrecords;
        public int EmployeeId { get => this.employeeid; set => this.employeeid = value; }
        public string EmployeeCode { get => this.employeecode; set => this.employeecode = value; }
        public string EmployeeName { get => this.employeename; set => this.employeename = value; }
        public int AppraisalEvalId { get => this.appraisalevalid; set => this.appraisalevalid = value; }
        public int EvaluatorId { get => this.evaluatorid; set => this.evaluatorid = value; }
        public string EvaluatorCode { get => this.evaluatorcode; set => this.evaluatorcode = value; }
        public string EvalutorName { get => this.evalutorname; set => this.evalutorname = value; }
        public DateTime PerformanceTo { get => this.performanceto; set => this.performanceto = value; }
        public short EvalSlNo { get => this.evalslno; set => this.evalslno = value; }
        public int KRAID { get => this.kraid; set => this.kraid = value; }
        public string KRAName { get => this.kraname; set => this.kraname = value; }
        public short SlNo { get => this.slno; set => this.slno = value; }
        public int MeasureId { get => this.measureid; set => this.measureid = value; }
        public string MeasureName { get => this.measurename; set => this.measurename = value; }
        public decimal Score { get => this.score; set => this.score = value; }
        public int AppraisalPlanId { get => this.appraisalplanid; set => this.appraisalplanid = value; }
        public string AppraisalPlanName { get => this.appraisalplanname; set => this.appraisalplanname = value; }
        public decimal ActualScore { get => this.actualscore; set => this.actualscore = value; }
        public decimal Average { get => this.average; set => this.average = value; }
        public long NumberOfRecords { get => this.numberofrecords; set => this.numberofrecords = value; }
    }
    /// <summary>
    /// One row of an appraisal report, with paging members inherited from ReportPaginationDTO.
    /// Plan, type, employee, evaluator and organisation values are flat copies held as numbers and
    /// strings rather than references to other objects, so editing one report object never changes
    /// another.
    /// </summary>
    public class AppraisalReportDTO : ReportPaginationDTO
    {
        private int tappraisalid;
        private int appraisalplanid;
        private string appraisalplanname;
        private string appraisalplandescription;
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int evaluatorid;
        private string evaluatorcode;
        private string evaluatorname;
        /// <summary>
        /// The performance window is two independent DateTime values, and nothing here checks that
        /// the start comes before the end.
        /// </summary>
        private DateTime appraisalplanperformancefrom;
        private DateTime appraisalplanperformanceto;
        /// <summary>
        /// Each byte code is paired with a string field for its text (SelfAppraisal with
        /// StringAppraisalPlanSelfAppraisal, Nature with StringAppraisalPlanNature). Setting the
        /// byte does not touch the string, so code that fills one must fill the other. A byte holds
        /// only 0 to 255.
        /// </summary>
        private byte appraisalplanselfappraisal;
        private byte appraisalplannature;
        private string stringappraisalplanselfappraisal;
        private string stringappraisalplannature;
        private int tappraisalevalid;
        private string tappraisalevalevalremarks;
        /// <summary>
        /// The evaluation status is held both as this byte and as StringEvalStatus. The two are set
        /// separately, so they agree only if the caller sets both.
        /// </summary>
        private byte tappraisalevalevalstatus;
        /// <summary>
        /// Both weighted scores are decimal, like the scores in the consolidated row, so the two
        /// types can be combined without casts.
        /// </summary>
        private decimal tappraisalevalgoalweightedscore;
        private decimal tappraisalevalmeasureweigtedscore;
        private int tappraisalevalmodifiedbyid;
        private DateTime tappraisalevalmodifiedon;
        /// <summary>
        /// The evaluation serial number and version are 16-bit shorts. They have the same 32767
        /// ceiling as the consolidated row's serial numbers.
        /// </summary>
        private short tappraisalevalslno;
        private short tappraisalevalversion;
        /// <summary>
        /// Designation and department each come in two sets, one for the appraised employee and one
        /// prefixed Evaluator. In each set the id and the code and name strings are separate fields
        /// that nothing keeps in step.
        /// </summary>
        private int designationid;
        private int evaluatordesignationid;
        private string designationcode;
        private string designationname;
        private string evaluatordesignationcode;
        private string evaluatordesignationname;
        private int departmentid;
        private int evaluatordepartmentid;
        private string departmentcode;
        private string departmentname;
        private string evaluatordepartmentcode;
        private string evaluatordepartmentname;
        /// <summary>
        /// TAppraisalStatus and TAppraisalVersion belong to the appraisal itself and are distinct
        /// from the TAppraisalEval status and version above. Setting one pair leaves the other
        /// unchanged.
        /// </summary>
        private byte tappraisalstatus;
        private short tappraisalversion;
        /// <summary>
        /// SecurityLevel is an int whose text sits in StringSecurityLevel. As with the other coded
        /// values, the two are assigned independently.
        /// </summary>
        private int securitylevel;
        private string stringsecuritylevel;
        private string stringevalstatus;
        public int TAppraisalId { get => this.tappraisalid; set => this.tappraisalid = value; }
        public int AppraisalPlanId { get => this.appraisalplanid; set => this.appraisalplanid = value; }
        public string AppraisalPlanName { get => this.appraisalplanname; set => this.appraisalplanname = value; }
        public string AppraisalPlanDescription { get => this.appraisalplandescription; set => this.appraisalplandescription = value; }
        public int AppraisalTypeId { get => this.appraisaltypeid; set => this.appraisaltypeid = value; }
        public string AppraisalTypeCode { get => this.appraisaltypecode; set => this.appraisaltypecode = value; }
        public string AppraisalTypeName { get => this.appraisaltypename; set => this.appraisaltypename = value; }
        public int EmployeeId { get => this.employeeid; set => this.employeeid = value; }
        public string EmployeeCode { get => this.employeecode; set => this.employeecode = value; }
        public string EmployeeName { get => this.employeename; set => this.employeename = value; }
        public int EvaluatorId { get => this.evaluatorid; set => this.evaluatorid = value; }
        public string EvaluatorCode { get => this.evaluatorcode; set => this.evaluatorcode = value; }
        public string EvaluatorName { get => this.evaluatorname; set => this.evaluatorname = value; }
        public DateTime AppraisalPlanPerformanceFrom { get => this.appraisalplanperformancefrom; set => this.appraisalplanperformancefrom = value; }
        public DateTime AppraisalPlanPerformanceTo { get => this.appraisalplanperformanceto; set => this.appraisalplanperformanceto = value; }
        public byte AppraisalPlanSelfAppraisal { get => this.appraisalplanselfappraisal; set => this.appraisalplanselfappraisal = value; }
        public byte AppraisalPlanNature { get => this.appraisalplannature; set => this.appraisalplannature = value; }
        public string StringAppraisalPlanSelfAppraisal { get => this.stringappraisalplanselfappraisal; set => this.stringappraisalplanselfappraisal = value; }
        public string StringAppraisalPlanNature { get => this.stringappraisalplannature; set => this.stringappraisalplannature = value; }
        public int TAppraisalEvalId { get => this.tappraisalevalid; set => this.tappraisalevalid = value; }
        public string TAppraisalEvalEvalRemarks { get => this.tappraisalevalevalremarks; set => this.tappraisalevalevalremarks = value; }
        public byte TAppraisalEvalEvalStatus { get => this.tappraisalevalevalstatus; set => this.tappraisalevalevalstatus = value; }
        public decimal TAppraisalEvalGoalWeightedScore { get => this.tappraisalevalgoalweightedscore; set => this.tappraisalevalgoalweightedscore = value; }
        public decimal TAppraisalEvalMeasureWeigtedScore { get => this.tappraisalevalmeasureweigtedscore; set => this.tappraisalevalmeasureweigtedscore = value; }
        public int TAppraisalEvalModifiedById { get => this.tappraisalevalmodifiedbyid; set => this.tappraisalevalmodifiedbyid = value; }
        public DateTime TAppraisalEvalModifiedOn { get => this.tappraisalevalmodifiedon; set => this.tappraisalevalmodifiedon = value; }
        public short TAppraisalEvalSlno { get => this.tappraisalevalslno; set => this.tappraisalevalslno = value; }
        public short TAppraisalEvalVersion { get => this.tappraisalevalversion; set => this.tappraisalevalversion = value; }
        public int DesignationId { get => this.designationid; set => this.designationid = value; }
        public int EvaluatorDesignationId { get => this.evaluatordesignationid; set => this.evaluatordesignationid = value; }
        public string DesignationCode { get => this.designationcode; set => this.designationcode = value; }
        public string DesignationName { get => this.designationname; set => this.designationname = value; }
        public string EvaluatorDesignationCode { get => this.evaluatordesignationcode; set => this.evaluatordesignationcode = value; }
        public string EvaluatorDesignationName { get => this.evaluatordesignationname; set => this.evaluatordesignationname = value; }
        public int DepartmentId { get => this.departmentid; set => this.departmentid = value; }
        public int EvaluatorDepartmentId { get => this.evaluatordepartmentid; set => this.evaluatordepartmentid = value; }
        public string DepartmentCode { get => this.departmentcode; set => this.departmentcode = value; }
        public string DepartmentName { get => this.departmentname; set => this.departmentname = value; }
        public string EvaluatorDepartmentCode { get => this.evaluatordepartmentcode; set => this.evaluatordepartmentcode = value; }
        public string EvaluatorDepartmentName { get => this.evaluatordepartmentname; set => this.evaluatordepartmentname = value; }
        public byte TAppraisalStatus { get => this.tappraisalstatus; set => this.tappraisalstatus = value; }
        public short TAppraisalVersion { get => this.tappraisalversion; set => this.tappraisalversion = value; }
        public int SecurityLevel { get => this.securitylevel; set => this.securitylevel = value; }
        public string StringSecurityLevel { get => this.stringsecuritylevel; set => this.stringsecuritylevel = value; }
        public string StringEvalStatus { get => this.stringevalstatus; set => this.stringevalstatus = value; }
    }
}
