/*
 * Holds one flat record of plan, employee, evaluator, department, designation, KRA and measure
 * fields as private fields behind pass-through properties, with no logic or validation. Unlike
 * AppraisalEvaluatorDTO, no field has an initialiser, so every id starts at 0, strings at null and
 * dates at DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    /// <summary>
    /// Instance-only state with no behaviour; setters accept any value of the declared type.
    /// </summary>
    public class AppraisalLoadDTO
    {
        private int appraisalid;
        private int appraisalplanid;
        private string appraisalplandescription;
        private string appraisalplanname;
        private DateTime appraisalplanperformancefrom;
        private DateTime appraisalplanperformanceto;
        private DateTime appraisalplanentryfrom;
        private DateTime appraisalplanentryto;
        /// <summary>
        /// Byte fields hold 0 to 255; the same-named fields in AppraisalEvaluatorDTO are strings,
        /// so copying between the two needs a conversion.
        /// </summary>
        private byte appraisalplannature;
        private byte appraisalplanselfappraisal;
        /// <summary>
        /// Serial numbers here are long, while the matching serial fields in AppraisalEvaluatorDTO
        /// are short, so copying a value across needs an explicit cast that wraps silently if it
        /// exceeds the short range.
        /// </summary>
        private long employeeeslno;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private long evalslno;
        private int association;
        private int evaluatorid;
        private string evaluatorcode;
        private string evaluatorname;
        /// <summary>
        /// Department and designation ids default to 0 here, not -1 as in AppraisalEvaluatorDTO, so
        /// an empty check written for one class gives a different result on the other.
        /// </summary>
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int designationid;
        private string designationcode;
        private string designationname;
        private int kraid;
        private string kraname;
        private string kradescription;
        private long tappraisalevalkraslno;
        /// <summary>
        /// Both weighted scores are stored as given; nothing in this class derives them.
        /// </summary>
        private decimal krakrameasureweightedscore;
        private decimal krakragoalweightedscore;
        private long measureslno;
        private int measureid;
        private string measurename;
        private string measuredescription;
        private string appraisalstatus;
        /// <summary>
        /// A long count kept on each instance, so every record carries its own copy of the value
        /// assigned to it.
        /// </summary>
        private long numberofrecords;


        /// <summary>
        /// Each property reads and writes only its own backing field, with no check on null, empty
        /// or range.
        /// </summary>
        public int AppraisalId { get => appraisalid; set => appraisalid = value; }
        public int AppraisalPlanId { get => appraisalplanid; set => appraisalplanid = value; }
        public string AppraisalPlanDescription { get => appraisalplandescription; set => appraisalplandescription = value; }
        public string AppraisalPlanName { get => appraisalplanname; set => appraisalplanname = value; }
        public DateTime AppraisalPlanPerformanceFrom { get => appraisalplanperformancefrom; set => appraisalplanperformancefrom = value; }
        public DateTime AppraisalPlanPerformanceTo { get => appraisalplanperformanceto; set => appraisalplanperformanceto = value; }
        public DateTime AppraisalPlanEntryFrom { get => appraisalplanentryfrom; set => appraisalplanentryfrom = value; }
        public DateTime AppraisalPlanEntryTo { get => appraisalplanentryto; set => appraisalplanentryto = value; }
        public byte AppraisalPlanNature { get => appraisalplannature; set => appraisalplannature = value; }
        public byte AppraisalPlanSelfAppraisal { get => appraisalplanselfappraisal; set => appraisalplanselfappraisal = value; }
        /// <summary>
        /// Property names are kept exactly as spelled, so any code that binds by name must use them
        /// as they stand.
        /// </summary>
        public long Employeeeslno { get => employeeeslno; set => employeeeslno = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public long Evalslno { get => evalslno; set => evalslno = value; }
        public int Association { get => association; set => association = value; }
        public int EvaluatorId { get => evaluatorid; set => evaluatorid = value; }
        public string EvaluatorCode { get => evaluatorcode; set => evaluatorcode = value; }
        public string EvaluatorName { get => evaluatorname; set => evaluatorname = value; }
        public int DepartmentId { get => departmentid; set => departmentid = value; }
        public string DepartmentCode { get => departmentcode; set => departmentcode = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public int DesignationId { get => designationid; set => designationid = value; }
        public string DesignationCode { get => designationcode; set => designationcode = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public int KRAId { get => kraid; set => kraid = value; }
        public string KRAName { get => kraname; set => kraname = value; }
        public string KRADescription { get => kradescription; set => kradescription = value; }
        public long TAppraisalEvalKRASlno { get => tappraisalevalkraslno; set => tappraisalevalkraslno = value; }
        public decimal KRAKRAMeasureWeightedScore { get => krakrameasureweightedscore; set => krakrameasureweightedscore = value; }
        public decimal KRAKRAGoalWeightedScore { get => krakragoalweightedscore; set => krakragoalweightedscore = value; }
        public long Measureslno { get => measureslno; set => measureslno = value; }
        public int MeasureId { get => measureid; set => measureid = value; }
        public string MeasureName { get => measurename; set => measurename = value; }
        public string MeasureDescription { get => measuredescription; set => measuredescription = value; }
        public string AppraisalStatus { get => appraisalstatus; set => appraisalstatus = value; }
        public long NumberOfRecords { get => numberofrecords; set => numberofrecords = value; }
    }
}
