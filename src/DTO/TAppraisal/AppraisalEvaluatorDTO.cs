/*
 * Holds one flat appraisal record that combines fields from the appraisal header, the evaluation,
 * the KRA and measure detail, the plan, and the employee's and evaluator's department and
 * designation, all in a single object. There is no behaviour: each private field sits behind a
 * public property whose getter returns it and whose setter stores the given value with no check,
 * conversion or rounding. A new instance has type defaults (0, null, DateTime.MinValue), except
 * four department and designation ids that start at -1. Callers fill and read it through the
 * properties only.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    /// <summary>
    /// Every member is instance state, with no static or shared data, so two instances never affect
    /// each other and nothing needs to be set in any order.
    /// </summary>
    public class AppraisalEvaluatorDTO
    {
        /// <summary>
        /// Appraisal-level fields: identity, plan and employee; ints default to 0 and strings to
        /// null until a setter runs.
        /// </summary>
        private int tappraisalid;
        private int appraisalplanid;
        private string appraisalplandescription;
        private string appraisalplanname;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Decimal keeps scores in exact base-10 with up to 28 significant digits; nothing here
        /// rounds or limits them, so whatever precision the caller assigns is kept as is.
        /// </summary>
        private decimal tappraisaloverallmeasurescore;
        private decimal tappraisaloverallgoalscore;
        private string tappraisalevalremarks;
        private int todesignationid;
        private string todesignationcode;
        private string todesignationname;
        private int togradeid;
        private string togradecode;
        private string togradename;
        private decimal tappraisalpercentincrease;
        private decimal tappraisalamountincrease;
        /// <summary>
        /// Byte holds 0 to 255 and short holds -32768 to 32767; assigning an int needs an explicit
        /// cast by the caller, and an unchecked cast of an out-of-range value wraps silently.
        /// </summary>
        private byte tappraisalsourcetype;
        private short tappraisalsortorder;
        private byte tappraisalstatus;
        private short tappraisalversion;
        private int tappraisalcreatedbyid;
        /// <summary>
        /// A DateTime field that is never set reads back as DateTime.MinValue, not null, because
        /// DateTime is a value type; a check for a missing date has to compare against that value.
        /// </summary>
        private DateTime tappraisalcreatedon;
        private int tappraisalmodifiedbyid;
        private DateTime tappraisalmodifiedon;
        /// <summary>
        /// Fields for one evaluation entry within the appraisal, each with its own modified-by,
        /// modified-on and version values kept apart from the appraisal-level ones above.
        /// </summary>
        private int tappraisalevalid;
        private short tappraisalevalslno;
        private int evaluatorid;
        private string evaluatorcode;
        private string evaluatorname;
        private decimal tappraisalevalmeasureweigtedscore;
        private decimal tappraisalevalgoalweightedscore;
        private string tappraisalevalevalremarks;
        private byte tappraisalevalevalstatus;
        private int tappraisalevalmodifiedbyid;
        private DateTime tappraisalevalmodifiedon;
        private short tappraisalevalversion;
        /// <summary>
        /// Fields for one KRA entry under the evaluation: its id, serial number and the two
        /// weighted scores, followed by the KRA's id, name and description.
        /// </summary>
        private int tappraisalevalkraid;
        private short tappraisalevalkraslno;
        private decimal tappraisalevalkrakrameasureweightedscore;
        private decimal tappraisalevalkrakragoalweightedscore;
        private int kraid;
        private string kraname;
        private string kradescription;
        /// <summary>
        /// Fields for one detail row, naming the measure and the LOV entry it uses, with a raw
        /// score and a weighted score stored separately; nothing here derives one from the other.
        /// </summary>
        private int tappraisaldetailid;
        private short tappraisaldetailslno;
        private int measureid;
        private string measurename;
        private string measuredescription;
        private int lovid;
        private string lovcode;
        private string lovname;
        private string tappraisaldetailparticulars;
        private decimal tappraisaldetailscore;
        private decimal tappraisaldetailweightedscore;
        /// <summary>
        /// Plan period fields as four separate dates; no code checks that a from date is before its
        /// to date.
        /// </summary>
        private DateTime appraisalplanperformancefrom;
        private DateTime appraisalplanperformanceto;
        private DateTime appraisalplanentryfrom;
        private DateTime appraisalplanentryto;
        /// <summary>
        /// Nature and self-appraisal are strings here, while AppraisalLoadDTO keeps fields of the
        /// same names as byte, so moving values between the two needs an explicit conversion.
        /// </summary>
        private string appraisalplannature;
        private string appraisalplanselfappraisal;
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        /// <summary>
        /// These four ids start at -1 instead of 0, so a fresh instance reports -1 for them until
        /// assigned; code that treats 0 as empty will not see a new instance as empty on these
        /// fields.
        /// </summary>
        private int departmentid = -1;
        private string departmentcode;
        private string departmentname;
        private int evaluatordepartmentid = -1;
        private string evaluatordepartmentcode;
        private string evaluatordepartmentname;
        private int designationid = -1;
        private string designationcode;
        private string designationname;
        private int evaluatordesignationid = -1;
        private string evaluatordesignationcode;
        private string evaluatordesignationname;
        private int lovtypeid;
        /// <summary>
        /// MaxScore is an int while the weightage and score fields below are decimal, so mixing
        /// them in arithmetic promotes the int to decimal.
        /// </summary>
        private int maxscore;
        /// <summary>
        /// Weightage and score totals stored side by side; the class never computes any of them
        /// from the detail scores, so they hold exactly what the caller last assigned.
        /// </summary>
        private decimal krameasureweightage;
        private decimal totalmeasurescore;
        private decimal measurescoretotalweightage;
        private decimal weightagescore;
        private decimal newkrameasureWeightage;
        private decimal newmeasureWeightage;

        /// <summary>
        /// Each property reads and writes only its own backing field, so reading a property always
        /// returns the last value set through it, including null for strings.
        /// </summary>
        public int TAppraisalId { get => tappraisalid; set => tappraisalid = value; }
        public int AppraisalPlanId { get => appraisalplanid; set => appraisalplanid = value; }
        public string AppraisalPlanDescription { get => appraisalplandescription; set => appraisalplandescription = value; }
        public string AppraisalPlanName { get => appraisalplanname; set => appraisalplanname = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public decimal TAppraisalOverAllMeasureScore { get => tappraisaloverallmeasurescore; set => tappraisaloverallmeasurescore = value; }
        public decimal TAppraisalOverAllGoalScore { get => tappraisaloverallgoalscore; set => tappraisaloverallgoalscore = value; }
        public string TAppraisalEvalRemarks { get => tappraisalevalremarks; set => tappraisalevalremarks = value; }
        public int ToDesignationId { get => todesignationid; set => todesignationid = value; }
        public string ToDesignationCode { get => todesignationcode; set => todesignationcode = value; }
        public string ToDesignationName { get => todesignationname; set => todesignationname = value; }
        public int ToGradeId { get => togradeid; set => togradeid = value; }
        public string ToGradeCode { get => togradecode; set => togradecode = value; }
        public string ToGradeName { get => togradename; set => togradename = value; }
        public decimal TAppraisalPercentIncrease { get => tappraisalpercentincrease; set => tappraisalpercentincrease = value; }
        public decimal TAppraisalAmountIncrease { get => tappraisalamountincrease; set => tappraisalamountincrease = value; }
        public byte TAppraisalSourceType { get => tappraisalsourcetype; set => tappraisalsourcetype = value; }
        public short TAppraisalSortOrder { get => tappraisalsortorder; set => tappraisalsortorder = value; }
        public byte TAppraisalStatus { get => tappraisalstatus; set => tappraisalstatus = value; }
        public short TAppraisalVersion { get => tappraisalversion; set => tappraisalversion = value; }
        public int TAppraisalCreatedById { get => tappraisalcreatedbyid; set => tappraisalcreatedbyid = value; }
        public DateTime TAppraisalCreatedOn { get => tappraisalcreatedon; set => tappraisalcreatedon = value; }
        public int TAppraisalModifiedById { get => tappraisalmodifiedbyid; set => tappraisalmodifiedbyid = value; }
        public DateTime TAppraisalModifiedOn { get => tappraisalmodifiedon; set => tappraisalmodifiedon = value; }
        public int TAppraisalEvalId { get => tappraisalevalid; set => tappraisalevalid = value; }
        public short TAppraisalEvalSlno { get => tappraisalevalslno; set => tappraisalevalslno = value; }
        public int EvaluatorId { get => evaluatorid; set => evaluatorid = value; }
        public string EvaluatorCode { get => evaluatorcode; set => evaluatorcode = value; }
        public string EvaluatorName { get => evaluatorname; set => evaluatorname = value; }
        /// <summary>
        /// Property names are used exactly as written, spelling included; code that binds by name
        /// must match them character for character.
        /// </summary>
        public decimal TAppraisalEvalMeasureWeigtedScore { get => tappraisalevalmeasureweigtedscore; set => tappraisalevalmeasureweigtedscore = value; }
        public decimal TAppraisalEvalGoalWeightedScore { get => tappraisalevalgoalweightedscore; set => tappraisalevalgoalweightedscore = value; }
        public string TAppraisalEvalEvalRemarks { get => tappraisalevalevalremarks; set => tappraisalevalevalremarks = value; }
        public byte TAppraisalEvalEvalStatus { get => tappraisalevalevalstatus; set => tappraisalevalevalstatus = value; }
        public int TAppraisalEvalModifiedById { get => tappraisalevalmodifiedbyid; set => tappraisalevalmodifiedbyid = value; }
        public DateTime TAppraisalEvalModifiedOn { get => tappraisalevalmodifiedon; set => tappraisalevalmodifiedon = value; }
        public short TAppraisalEvalVersion { get => tappraisalevalversion; set => tappraisalevalversion = value; }
        public int TAppraisalEvalKRAId { get => tappraisalevalkraid; set => tappraisalevalkraid = value; }
        public short TAppraisalEvalKRASlno { get => tappraisalevalkraslno; set => tappraisalevalkraslno = value; }
        public decimal TAppraisalEvalKRAKRAMeasureWeightedScore { get => tappraisalevalkrakrameasureweightedscore; set => tappraisalevalkrakrameasureweightedscore = value; }
        public decimal TAppraisalEvalKRAKRAGoalWeightedScore { get => tappraisalevalkrakragoalweightedscore; set => tappraisalevalkrakragoalweightedscore = value; }
        public int KRAId { get => kraid; set => kraid = value; }
        public string KRAName { get => kraname; set => kraname = value; }
        public string KRADescription { get => kradescription; set => kradescription = value; }
        public int TAppraisalDetailId { get => tappraisaldetailid; set => tappraisaldetailid = value; }
        public short TAppraisalDetailSlno { get => tappraisaldetailslno; set => tappraisaldetailslno = value; }
        public string TAppraisalDetailParticulars { get => tappraisaldetailparticulars; set => tappraisaldetailparticulars = value; }
        public decimal TAppraisalDetailScore { get => tappraisaldetailscore; set => tappraisaldetailscore = value; }
        public decimal TAppraisalDetailWeightedScore { get => tappraisaldetailweightedscore; set => tappraisaldetailweightedscore = value; }
        public int MeasureId { get => measureid; set => measureid = value; }
        public string MeasureName { get => measurename; set => measurename = value; }
        public string MeasureDescription { get => measuredescription; set => measuredescription = value; }
        public int LovId { get => lovid; set => lovid = value; }
        public string LovCode { get => lovcode; set => lovcode = value; }
        public string LovName { get => lovname; set => lovname = value; }
        public DateTime AppraisalPlanPerformanceFrom { get => appraisalplanperformancefrom; set => appraisalplanperformancefrom = value; }
        public DateTime AppraisalPlanPerformanceTo { get => appraisalplanperformanceto; set => appraisalplanperformanceto = value; }
        public DateTime AppraisalPlanEntryFrom { get => appraisalplanentryfrom; set => appraisalplanentryfrom = value; }
        public DateTime AppraisalPlanEntryTo { get => appraisalplanentryto; set => appraisalplanentryto = value; }
        public string AppraisalPlanNature { get => appraisalplannature; set => appraisalplannature = value; }
        public string AppraisalPlanSelfAppraisal { get => appraisalplanselfappraisal; set => appraisalplanselfappraisal = value; }
        public int AppraisalTypeId { get => appraisaltypeid; set => appraisaltypeid = value; }
        public string AppraisalTypeCode { get => appraisaltypecode; set => appraisaltypecode = value; }
        public string AppraisalTypeName { get => appraisaltypename; set => appraisaltypename = value; }
        /// <summary>
        /// Reads -1 when never assigned because of the field initialiser above, unlike the other
        /// int ids, which read 0.
        /// </summary>
        public int DepartmentId { get => departmentid; set => departmentid = value; }
        public string DepartmentCode { get => departmentcode; set => departmentcode = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public int EvaluatorDepartmentId { get => evaluatordepartmentid; set => evaluatordepartmentid = value; }
        public string EvaluatorDepartmentCode { get => evaluatordepartmentcode; set => evaluatordepartmentcode = value; }
        public string EvaluatorDepartmentName { get => evaluatordepartmentname; set => evaluatordepartmentname = value; }
        public int DesignationId { get => designationid; set => designationid = value; }
        public string DesignationCode { get => designationcode; set => designationcode = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public int EvaluatorDesignationId { get => evaluatordesignationid; set => evaluatordesignationid = value; }
        public string EvaluatorDesignationCode { get => evaluatordesignationcode; set => evaluatordesignationcode = value; }
        public string EvaluatorDesignationName { get => evaluatordesignationname; set => evaluatordesignationname = value; }
        public int LOVTypeId { get => lovtypeid; set => lovtypeid = value; }
        public int MaxScore { get => maxscore; set => maxscore = value; }
        public decimal KRAMeasureWeightage { get => krameasureweightage; set => krameasureweightage = value; }
        public decimal TotalMeasureScore { get => totalmeasurescore; set => totalmeasurescore = value; }
        public decimal MeasureScoreTotalWeightage { get => measurescoretotalweightage; set => measurescoretotalweightage = value; }
        public decimal WeightageScore { get => weightagescore; set => weightagescore = value; }
        /// <summary>
        /// The property name and its backing field name are spelled differently, so a search for
        /// one name will not find the other.
        /// </summary>
        public decimal NewKRAMeasaureWeightage { get => newkrameasureWeightage; set => newkrameasureWeightage = value; }
        public decimal NewMeasaureWeightage { get => newmeasureWeightage; set => newmeasureWeightage = value; }
    }
}
