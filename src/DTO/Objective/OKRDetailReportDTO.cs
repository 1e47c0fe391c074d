/*
 * Holds rows for two paged OKR reports; both classes inherit ReportPaginationDTO, so each row also
 * carries the members that base class declares. OKRDetailReportDTO puts one detail item's
 * weightage, percentage and score, self and evaluator, in the same row as its owner's employee,
 * department, evaluator and organization unit data. It omits the points and grades kept on the
 * summary form. TargetVsActualReportDTO puts one goal's target value beside its achieved and
 * evaluator-achieved values. No value here is computed or checked.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Objective
{
    
    /// <summary>
    /// The score fields mirror GoalDetailDTO and the people fields mirror OKRSummaryDTO, but the
    /// row is flat. An owner with several items therefore appears as several rows repeating the
    /// same employee and department values.
    /// </summary>
    public class OKRDetailReportDTO : ReportPaginationDTO
    {
        private int objectiveid;
        private int ownerid;
        private int type;
        private int id;
        private string objectivename;
        private decimal weightage;
        private decimal percentage;
        private decimal score;
        private decimal evaluatorpercentage;
        private decimal evaluatorscore;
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
        /// Spelled Evaluatorscore, matching GoalDetailDTO, and Evaluatorname below matches
        /// OKRSummaryDTO, so mappings from those types can use the same names.
        /// </summary>
        public decimal Evaluatorscore { get => evaluatorscore; set => evaluatorscore = value; }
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
    }

    public class TargetVsActualReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// ForLevel is a byte here, while the objective and goal records hold the level as a
        /// string. Only whole numbers from 0 to 255 fit, and ForLevelName carries the readable
        /// text.
        /// </summary>
        private byte forlevel;
        private string forlevelname;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int goalid;
        private string goalname;
        private int ownerid;
        private int objectiveid;
        private string objectivename;
        /// <summary>
        /// GoalValue, AchievedValue and EvaluatorAchievedValue are stored as given. For a goal of
        /// 100 with 80 achieved and 75 by the evaluator's measure, the row keeps 100, 80 and 75,
        /// and any ratio such as 80 out of 100 is left to whoever reads it.
        /// </summary>
        private decimal goalvalue;
        private decimal achievedvalue;
        private decimal evaluatorachievedvalue;
        private int workouid;
        private string organizationunitcode;
        private string organizationunitname;

        public byte ForLevel { get => forlevel; set => forlevel = value; }
        public string ForLevelName { get => forlevelname; set => forlevelname = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        /// <summary>
        /// Goalid is spelled with a lower-case i, unlike GoalId on the other goal records, so code
        /// copying between them must map the names explicitly.
        /// </summary>
        public int Goalid { get => goalid; set => goalid = value; }
        public string GoalName { get => goalname; set => goalname = value; }
        public int OwnerId { get => ownerid; set => ownerid = value; }
        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public string ObjectiveName { get => objectivename; set => objectivename = value; }
        public decimal GoalValue { get => goalvalue; set => goalvalue = value; }
        public decimal AchievedValue { get => achievedvalue; set => achievedvalue = value; }
        public decimal EvaluatorAchievedValue { get => evaluatorachievedvalue; set => evaluatorachievedvalue = value; }
        public int WorkOUId { get => workouid; set => workouid = value; }
        public string OrganizationUnitCode { get => organizationunitcode; set => organizationunitcode = value; }
        public string OrganizationUnitName { get => organizationunitname; set => organizationunitname = value; }
    }
}
