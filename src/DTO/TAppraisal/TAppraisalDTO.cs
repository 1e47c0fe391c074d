/*
 * A mutable record that holds one appraisal's header: employee, evaluator, plan, type, department,
 * designation, target designation and grade. It also carries overall scores, pay increase and
 * audit fields, plus a list of TAppraisalEvalDTO items. Each property reads or writes one field
 * with no checks. The only non-default starting values are −1 on the four department and
 * designation ids, 0 on the two overall scores, and an empty evaluation list.
 */
#region Namespaces
#region System Defined
using System;
using System.Collections.Generic;
#endregion
#endregion

namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    /// <summary>
    /// No constructor is declared, so field initialisers alone set the starting state. Scores and
    /// increases here are double, while OverAllScorePerformanceAppraisalReportDTO holds the
    /// matching totals as decimal.
    /// </summary>
    public class TAppraisalDTO
    {
        #region Private Variables
        /// <summary>
        /// tappraisalid starts at 0 because no initialiser is given.
        /// </summary>
        private int tappraisalid;

        #region AppraisalPlan
        private int appraisalplanid;
        private string appraisalplandescription;
        private string appraisalplanname;
        #endregion




        #region Employee
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string employeemailid;
        private string employeemobile;
        #endregion


        /// <summary>
        /// The explicit 0 initialisers equal the default for double. The scores are stored values,
        /// and nothing here recomputes them from the items in the evaluation list.
        /// </summary>
        private double tappraisaloverallmeasurescore = 0;
        private double tappraisaloverallgoalscore = 0;
        private string tappraisalevalremarks;

        #region ToDesignation
        private int todesignationid;
        private string todesignationcode;
        private string todesignationname;
        #endregion

        #region ToGrade
        private int togradeid;
        private string togradecode;
        private string togradename;
        #endregion


        /// <summary>
        /// The percent and amount increases are separate stored doubles. No member derives one from
        /// the other, so setting PercentIncrease to 10 leaves AmountIncrease unchanged.
        /// </summary>
        private double tappraisalpercentincrease;
        private double tappraisalamountincrease;

        /// <summary>
        /// The initialiser means a new instance starts with an empty list rather than null, so
        /// callers can Add to it straight away.
        /// </summary>
        private List<TAppraisalEvalDTO> tappraisalevaldetailarray = new List<TAppraisalEvalDTO>();


        /// <summary>
        /// sourcetype and status are bytes (0 to 255). Sort order and version are Int16 (−32768 to
        /// 32767), so an unchecked cast from a larger int wraps instead of failing.
        /// </summary>
        private byte tappraisalsourcetype;
        private Int16 tappraisalsortorder;
        private byte tappraisalstatus;
        private Int16 tappraisalversion;
        private int tappraisalcreatedbyid;
        /// <summary>
        /// Unset created and modified dates read as DateTime.MinValue, not null, because DateTime
        /// is a value type.
        /// </summary>
        private DateTime tappraisalcreatedon;
        private int tappraisalmodifiedbyid;
        private DateTime tappraisalmodifiedon;


        #region AppraisalType
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        #endregion



        #region Department
        /// <summary>
        /// The department id starts at −1, unlike most ids here, which start at 0. An instance
        /// whose department was never assigned can therefore be told apart from one assigned id 0.
        /// </summary>
        private int departmentid = -1;
        private string departmentcode;
        private string departmentname;
        #endregion

        #region EvaluatorDepartment
        /// <summary>
        /// The evaluator department id uses the same −1 starting value, independently of
        /// departmentid.
        /// </summary>
        private int evaluatordepartmentid = -1;
        private string evaluatordepartmentcode;
        private string evaluatordepartmentname;
        #endregion


        #region Designation
        /// <summary>
        /// The designation ids also start at −1. The to-designation id above starts at 0 because it
        /// has no initialiser.
        /// </summary>
        private int designationid = -1;
        private string designationcode;
        private string designationname;
        #endregion

        #region EvaluatorDesignation
        private int evaluatordesignationid = -1;
        private string evaluatordesignationcode;
        private string evaluatordesignationname;
        #endregion
        /// <summary>
        /// The four plan dates are stored separately. Nothing here checks that a "from" date comes
        /// before its "to" date.
        /// </summary>
        private DateTime appraisalplanperformancefrom;
        private DateTime appraisalplanperformanceto;
        private DateTime appraisalplanentryfrom;
        private DateTime appraisalplanentryto;

        #region Evaluator
        /// <summary>
        /// The evaluator id starts at 0, not −1 like the evaluator department and designation ids.
        /// </summary>
        private int evaluatorid;
        private string evaluatorname;
        private string evaluatormailid;
        private string evaluatormobile;
        #endregion

        private int typeofappriasal;
        #endregion

        #region public Variables
        public int TAppraisalId { get { return tappraisalid; } set { tappraisalid = value; } }


        #region AppraisalPlan
        public int AppraisalPlanId { get { return appraisalplanid; } set { appraisalplanid = value; } }
        public string AppraisalPlanDescription { get { return appraisalplandescription; } set { appraisalplandescription = value; } }
        public string AppraisalPlanName { get { return appraisalplanname; } set { appraisalplanname = value; } }
        #endregion


        #region Employee
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public string EmployeeMailId { get { return employeemailid; } set { employeemailid = value; } }
        public string EmployeeMobile { get { return employeemobile; } set { employeemobile = value; } }
        #endregion
        /// <summary>
        /// The overall scores and increases are double here. Copying into the report DTO's decimal
        /// fields needs a (decimal) cast.
        /// </summary>
        public double TAppraisalOverAllMeasureScore { get { return tappraisaloverallmeasurescore; } set { tappraisaloverallmeasurescore = value; } }
        public double TAppraisalOverAllGoalScore { get { return tappraisaloverallgoalscore; } set { tappraisaloverallgoalscore = value; } }
        public string TAppraisalEvalRemarks { get { return tappraisalevalremarks; } set { tappraisalevalremarks = value; } }
        #region ToDesignation
        public int ToDesignationId { get { return todesignationid; } set { todesignationid = value; } }
        public string ToDesignationCode { get { return todesignationcode; } set { todesignationcode = value; } }
        public string ToDesignationName { get { return todesignationname; } set { todesignationname = value; } }
        #endregion
        #region ToGrade
        public int ToGradeId { get { return togradeid; } set { togradeid = value; } }
        public string ToGradeCode { get { return togradecode; } set { togradecode = value; } }
        public string ToGradeName { get { return togradename; } set { togradename = value; } }
        #endregion
        public double TAppraisalPercentIncrease { get { return tappraisalpercentincrease; } set { tappraisalpercentincrease = value; } }
        public double TAppraisalAmountIncrease { get { return tappraisalamountincrease; } set { tappraisalamountincrease = value; } }


        /// <summary>
        /// The getter returns the stored list itself, so items added through it are seen by every
        /// holder of this object. The setter replaces the list and accepts null, after which
        /// callers can no longer Add to it safely.
        /// </summary>
        public List<TAppraisalEvalDTO> TAppraisalEvalDetailArray { get { return tappraisalevaldetailarray; } set { tappraisalevaldetailarray = value; } }


        public byte TAppraisalSourceType { get { return tappraisalsourcetype; } set { tappraisalsourcetype = value; } }
        public Int16 TAppraisalSortOrder { get { return tappraisalsortorder; } set { tappraisalsortorder = value; } }
        public byte TAppraisalStatus { get { return tappraisalstatus; } set { tappraisalstatus = value; } }
        public Int16 TAppraisalVersion { get { return tappraisalversion; } set { tappraisalversion = value; } }
        public int TAppraisalCreatedById { get { return tappraisalcreatedbyid; } set { tappraisalcreatedbyid = value; } }
        public DateTime TAppraisalCreatedOn { get { return tappraisalcreatedon; } set { tappraisalcreatedon = value; } }
        public int TAppraisalModifiedById { get { return tappraisalmodifiedbyid; } set { tappraisalmodifiedbyid = value; } }
        public DateTime TAppraisalModifiedOn { get { return tappraisalmodifiedon; } set { tappraisalmodifiedon = value; } }

        #region AppraisalType
        public int AppraisalTypeId { get { return appraisaltypeid; } set { appraisaltypeid = value; } }
        public string AppraisalTypeCode { get { return appraisaltypecode; } set { appraisaltypecode = value; } }
        public string AppraisalTypeName { get { return appraisaltypename; } set { appraisaltypename = value; } }
        #endregion


        #region Department
        /// <summary>
        /// This property reads −1 until it is set, because of the field initialiser.
        /// </summary>
        public int DepartmentId { get { return departmentid; } set { departmentid = value; } }
        public string DepartmentCode { get { return departmentcode; } set { departmentcode = value; } }
        public string DepartmentName { get { return departmentname; } set { departmentname = value; } }
        #endregion
        #region EvaluatorDepartment
        public int EvaluatorDepartmentId { get { return evaluatordepartmentid; } set { evaluatordepartmentid = value; } }
        public string EvaluatorDepartmentCode { get { return evaluatordepartmentcode; } set { evaluatordepartmentcode = value; } }
        public string EvaluatorDepartmentName { get { return evaluatordepartmentname; } set { evaluatordepartmentname = value; } }
        #endregion
        #region Designation
        public int DesignationId { get { return designationid; } set { designationid = value; } }
        public string DesignationCode { get { return designationcode; } set { designationcode = value; } }
        public string DesignationName { get { return designationname; } set { designationname = value; } }
        #endregion
        #region EvaluatorDesignation
        /// <summary>
        /// This property also reads −1 until it is set.
        /// </summary>
        public int EvaluatorDesignationId { get { return evaluatordesignationid; } set { evaluatordesignationid = value; } }
        public string EvaluatorDesignationCode { get { return evaluatordesignationcode; } set { evaluatordesignationcode = value; } }
        public string EvaluatorDesignationName { get { return evaluatordesignationname; } set { evaluatordesignationname = value; } }
        #endregion
        /// <summary>
        /// Each date property is a plain pass-through with no range check.
        /// </summary>
        public DateTime AppraisalPlanPerformanceFrom
        { get { return appraisalplanperformancefrom; } set { appraisalplanperformancefrom = value; } }
        public DateTime AppraisalPlanPerformanceTo
        { get { return appraisalplanperformanceto; } set { appraisalplanperformanceto = value; } }
        public DateTime AppraisalPlanEntryFrom
        { get { return appraisalplanentryfrom; } set { appraisalplanentryfrom = value; } }
        public DateTime AppraisalPlanEntryTo
        { get { return appraisalplanentryto; } set { appraisalplanentryto = value; } }


        #region Evaluator
        public int EvaluatorId { get { return evaluatorid; } set { evaluatorid = value; } }
        public string EvaluatorName { get { return evaluatorname; } set { evaluatorname = value; } }
        public string EvaluatorMailId { get { return evaluatormailid; } set { evaluatormailid = value; } }
        public string EvaluatorMobile { get { return evaluatormobile; } set { evaluatormobile = value; } }
        #endregion

        public int TypeOfAppriasal
        { get { return typeofappriasal; } set { typeofappriasal = value; } }
        #endregion
    }
}
