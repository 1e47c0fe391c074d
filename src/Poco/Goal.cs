/*
 * Holds one goal as a plain record of virtual properties over private fields, with no logic in any
 * accessor. A goal points to an employee, a KRA, an objective, an appraisal form, a list-of-values
 * type and optionally a parent goal. It carries planned, achieved and evaluator figures as
 * independent doubles. Nothing here derives a percentage from values or rolls figures up to a
 * parent, so that work happens wherever these fields are filled.
 */
using System;
using Evrenia.AccountsDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Lov;
using Evrenia.LogisticsDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class Goal : GB4Master
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string description;

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        private Employee employee;

        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        private KRA kra;

        public virtual KRA KRA
        {
            get { return kra; }
            set { kra = value; }
        }

        private DateTime plandate;

        public virtual DateTime PlanDate
        {
            get { return plandate; }
            set { plandate = value; }
        }

        private byte goalstatus;

        /// <summary>
        /// The property is named GoalOStatus while its field is goalstatus; code that maps or binds
        /// by property name must use GoalOStatus.
        /// </summary>
        public virtual byte GoalOStatus
        {
            get { return goalstatus; }
            set { goalstatus = value; }
        }

        /// <summary>
        /// Percentage, SelfPercentage and EvaluatorPercentage are stored apart from GoalValue and
        /// AchievedValue. For example, GoalValue 200 and AchievedValue 150 leave Percentage as it
        /// was rather than setting it to 75.
        /// </summary>
        private double percentage;

        public virtual double Percentage
        {
            get { return percentage; }
            set { percentage = value; }
        }

        private string remarks;

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        private double weightage;

        public virtual double Weightage
        {
            get { return weightage; }
            set { weightage = value; }
        }

        private byte forlevel;

        public virtual byte ForLevel
        {
            get { return forlevel; }
            set { forlevel = value; }
        }

        /// <summary>
        /// ForObjectId and ForPeriodId are bare ints, not references, so nothing here loads or
        /// checks what they name; ForLevel and ForPeriodType are byte codes stored beside them
        /// without any check.
        /// </summary>
        private int forobjectid;

        public virtual int ForObjectId
        {
            get { return forobjectid; }
            set { forobjectid = value; }
        }

        private byte forperiodtype;

        public virtual byte ForPeriodType
        {
            get { return forperiodtype; }
            set { forperiodtype = value; }
        }

        private int forperiodid;

        public virtual int ForPeriodId
        {
            get { return forperiodid; }
            set { forperiodid = value; }
        }

        /// <summary>
        /// PeriodFrom and PeriodTo are not compared, so a range whose end precedes its start is
        /// accepted.
        /// </summary>
        private DateTime periodfrom;

        public virtual DateTime PeriodFrom
        {
            get { return periodfrom; }
            set { periodfrom = value; }
        }

        private DateTime periodto;

        public virtual DateTime PeriodTo
        {
            get { return periodto; }
            set { periodto = value; }
        }

        private byte goalpriority;

        public virtual byte GoalPriority
        {
            get { return goalpriority; }
            set { goalpriority = value; }
        }

        /// <summary>
        /// Inside this class the simple name ValueType resolves to this property, so
        /// System.ValueType would have to be written in full here.
        /// </summary>
        private byte valuetype;

        public virtual byte ValueType
        {
            get { return valuetype; }
            set { valuetype = value; }
        }

        private double goalvalue;

        public virtual double GoalValue
        {
            get { return goalvalue; }
            set { goalvalue = value; }
        }

        private double achievedvalue;

        public virtual double AchievedValue
        {
            get { return achievedvalue; }
            set { achievedvalue = value; }
        }

        private string parentgoalids;

        public virtual string ParentGoalIds
        {
            get { return parentgoalids; }
            set { parentgoalids = value; }
        }

        private int taskid;

        public virtual int TaskId
        {
            get { return taskid; }
            set { taskid = value; }
        }

        private Objective objective;

        public virtual Objective Objective
        {
            get { return objective; }
            set { objective = value; }
        }

        /// <summary>
        /// ParentGoal refers to the same class, so goals can form a chain. The setter accepts any
        /// Goal, including this one. ParentGoalIds, a plain string, is not updated with it.
        /// </summary>
        private Goal parentgoal;

        public virtual Goal ParentGoal
        {
            get { return parentgoal; }
            set { parentgoal = value; }
        }

        private LovType lovtype;

        public virtual LovType LovType
        {
            get { return lovtype; }
            set { lovtype = value; }
        }

        private Gcm appraisalform;

        public virtual Gcm AppraisalForm
        {
            get { return appraisalform; }
            set { appraisalform = value; }
        }

        private double selfpercentage;

        public virtual double SelfPercentage
        {
            get { return selfpercentage; }
            set { selfpercentage = value; }
        }

        private double evaluatorpercentage;

        public virtual double EvaluatorPercentage
        {
            get { return evaluatorpercentage; }
            set { evaluatorpercentage = value; }
        }

        /// <summary>
        /// EvaluatorAchievedValue sits beside AchievedValue so two achieved figures can be held at
        /// once; setting one leaves the other as it was.
        /// </summary>
        private double evaluatorachievedvalue;

        public virtual double EvaluatorAchievedValue
        {
            get { return evaluatorachievedvalue; }
            set { evaluatorachievedvalue = value; }
        }
    }
}
