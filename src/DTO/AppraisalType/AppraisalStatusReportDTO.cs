/*
 * Holds one row of appraisal status counts for a paginated report, inheriting from
 * ReportPaginationDTO. The fields come in pairs, each keeping a Number count and an Employees
 * count: a total pair, then pending, open, in progress, completed, overdue, appealed, accepted and
 * closed. Every property just reads or writes its int field, so no count is derived from or
 * checked against another.
 */
namespace Evrenia.PayrollDAL.DTO.AppraisalType
{
    using Evrenia.DevadminDAL.DTO.Base;
    public class AppraisalStatusReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// All eighteen counts are int and start at zero on a new instance, so a bucket that was
        /// never filled reads the same as an empty bucket. Nothing here makes the bucket counts add
        /// up to Number or Employees.
        /// </summary>
        private int number;
        private int employees;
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
        public int Number { get => this.number; set => this.number = value; }
        public int Employees { get => this.employees; set => this.employees = value; }
        public int PendingNumber { get => this.pendingnumber; set => this.pendingnumber = value; }
        public int PendingEmployees { get => this.pendingemployees; set => this.pendingemployees = value; }
        public int OpenNumber { get => this.opennumber; set => this.opennumber = value; }
        public int OpenEmployees { get => this.openemployees; set => this.openemployees = value; }
        public int inprogressNumber { get => this.inprogressnumber; set => this.inprogressnumber = value; }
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
    }
}
