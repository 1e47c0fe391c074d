/*
 * Holds one labelled row of appraisal counts for a paginated report, inheriting from
 * ReportPaginationDTO. Id, Code and Name label the row. They are followed by the same nine Number
 * and Employees count pairs as AppraisalStatusReportDTO (total, pending, open, in progress,
 * completed, overdue, appealed, accepted and closed) and a StringEvalStatus text. Each property is
 * a direct field accessor with no derived values.
 */
namespace Evrenia.PayrollDAL.DTO.AppraisalType
{
    using Evrenia.DevadminDAL.DTO.Base;
    public class AppraisalSummaryReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// A new instance has Id zero and null Code and Name, so an unlabelled row is not
        /// distinguishable by type alone. Callers that key rows by Id get zero for any row they did
        /// not label.
        /// </summary>
        private int id;
        private string code;
        private string name;
        private int number;
        private int employees;
        /// <summary>
        /// Each bucket keeps two separate ints, one for a count and one for employees. Nothing
        /// computes one from the other or from the totals in Number and Employees.
        /// </summary>
        private int pendingnumber;
        private int pendingemployees;
        private int opennumber;
        private int openemployees;
        private int inprogressnumber;
        private int inprogressemployees;
        private int completednumber;
        private int completedemployees;
        private int overduenumber;
        private int overdueemployees;
        private int appealednumber;
        private int appealedemployees;
        private int acceptednumber;
        private int acceptedemployees;
        private int closednumber;
        private int closedemployees;
        /// <summary>
        /// StringEvalStatus is a lone text field with no numeric status beside it in this class,
        /// unlike AppraisalReportDTO, where it sits next to a byte status.
        /// </summary>
        private string stringevalstatus;
        public int Id { get => this.id; set => this.id = value; }
        public string Code { get => this.code; set => this.code = value; }
        public string Name { get => this.name; set => this.name = value; }
        public int Number { get => this.number; set => this.number = value; }
        public int Employees { get => this.employees; set => this.employees = value; }
        public int PendingNumber { get => this.pendingnumber; set => this.pendingnumber = value; }
        public int PendingEmployees { get => this.pendingemployees; set => this.pendingemployees = value; }
        public int OpenNumber { get => this.opennumber; set => this.opennumber = value; }
        public int OpenEmployees { get => this.openemployees; set => this.openemployees = value; }
        public int InprogressNumber { get => this.inprogressnumber; set => this.inprogressnumber = value; }
        public int InprogressEmployees { get => this.inprogressemployees; set => this.inprogressemployees = value; }
        public int CompletedNumber { get => this.completednumber; set => this.completednumber = value; }
        public int CompletedEmployees { get => this.completedemployees; set => this.completedemployees = value; }
        public int OverdueNumber { get => this.overduenumber; set => this.overduenumber = value; }
        public int OverdueEmployees { get => this.overdueemployees; set => this.overdueemployees = value; }
        public int AppealedNumber { get => this.appealednumber; set => this.appealednumber = value; }
        public int AppealedEmployees { get => this.appealedemployees; set => this.appealedemployees = value; }
        public int AcceptedNumber { get => this.acceptednumber; set => this.acceptednumber = value; }
        public int AcceptedEmployees { get => this.acceptedemployees; set => this.acceptedemployees = value; }
        public int ClosedNumber { get => this.closednumber; set => this.closednumber = value; }
        public int ClosedEmployees { get => this.closedemployees; set => this.closedemployees = value; }
        public string StringEvalStatus { get => this.stringevalstatus; set => this.stringevalstatus = value; }
    }
}
