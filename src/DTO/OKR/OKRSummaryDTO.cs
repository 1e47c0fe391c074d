/*
 * Holds an OKR score summary. OKRSummaryDTO is one owner's totals, with employee, department,
 * evaluator and organization unit details; self and evaluator scores, points and grades; and a
 * list of GoalDetailDTO items. Each item carries its own weightage, percentage and score for both
 * self and evaluator. The summary's totals are plain fields and are not computed from the list.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.OKR
{
    public class GoalDetailDTO
    {
        private int objectiveid;
        private int ownerid;
        private int type;
        private int id;
        private string objectivename;
        /// <summary>
        /// Weightage, Percentage and Score are stored side by side, and Score is not derived here.
        /// A weightage of 20 with a percentage of 50 does not become a score of 10 unless the code
        /// that fills the row sets it.
        /// </summary>
        private decimal weightage;
        private decimal percentage;
        private decimal score;
        private decimal evaluatorpercentage;
        private decimal evaluatorscore;

        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public int OwnerId { get => ownerid; set => ownerid = value; }
        public int Type { get => type; set => type = value; }
        public int Id { get => id; set => id = value; }
        public string ObjectiveName { get => objectivename; set => objectivename = value; }
        public decimal Weightage { get => weightage; set => weightage = value; }
        public decimal Percentage { get => percentage; set => percentage = value; }
        public decimal Score { get => score; set => score = value; }
        public decimal EvaluatorPercentage { get => evaluatorpercentage; set => evaluatorpercentage = value; }
        /// <summary>
        /// Spelled Evaluatorscore here but EvaluatorScore on OKRSummaryDTO, so code mapping between
        /// the two must use each class's own spelling.
        /// </summary>
        public decimal Evaluatorscore { get => evaluatorscore; set => evaluatorscore = value; }
    }

    public class OKRSummaryDTO
    {
        private int ownerid;
        private int objectiveid;
        private string employeecode;
        private string employeename;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private int reportingtoemployeeid;
        private string evaluatorcode;
        private string evaluatorname;
        private int workouid;
        private string organizationunitcode;
        private string organizationunitname;
        private decimal score;
        private decimal evaluatorscore;
        /// <summary>
        /// Self and evaluator results are kept as separate point-and-grade pairs, and the grade
        /// strings are not derived from the points here.
        /// </summary>
        private decimal selfpoint;
        private string selfgrade;
        private decimal evaluatorpoint;
        private string evaluatorgrade;
        /// <summary>
        /// goaldetailarray has no initializer, so GoalDetailArray is null on a new summary until a
        /// list is assigned. Adding details requires creating the list first.
        /// </summary>
        private IList<GoalDetailDTO> goaldetailarray;

        public IList<GoalDetailDTO> GoalDetailArray { get => goaldetailarray; set => goaldetailarray = value; }
        public int OwnerId { get => ownerid; set => ownerid = value; }
        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int DepartmentId { get => departmentid; set => departmentid = value; }
        public string DepartmentCode { get => departmentcode; set => departmentcode = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public int ReportingToEmployeeId { get => reportingtoemployeeid; set => reportingtoemployeeid = value; }
        public string EvaluatorCode { get => evaluatorcode; set => evaluatorcode = value; }
        public string Evaluatorname { get => evaluatorname; set => evaluatorname = value; }
        public int WorkOUId { get => workouid; set => workouid = value; }
        public string OrganizationUnitCode { get => organizationunitcode; set => organizationunitcode = value; }
        public string OrganizationUnitName { get => organizationunitname; set => organizationunitname = value; }
        public decimal Score { get => score; set => score = value; }
        public decimal EvaluatorScore { get => evaluatorscore; set => evaluatorscore = value; }
        public decimal Selfpoint { get => selfpoint; set => selfpoint = value; }
        public string SelfGrade { get => selfgrade; set => selfgrade = value; }
        public decimal EvaluatorPoint { get => evaluatorpoint; set => evaluatorpoint = value; }
        public string EvaluatorGrade { get => evaluatorgrade; set => evaluatorgrade = value; }
    }
}
