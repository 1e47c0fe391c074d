/*
 * Summarizes one employee's time slip usage for a single year and month. It holds the employee's
 * id, code and name, the year and month parts, counts of permissions taken and remaining, and the
 * slip duration and remaining hours. Properties are plain pass-throughs to private fields.
 */
namespace PayrollDAL.DTO.TimeSlip
{
    public class TimeSlipSummaryDTO
    {

        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// Year and month are separate ints rather than a DateTime, so nothing here checks that the
        /// month lies between 1 and 12.
        /// </summary>
        private int yearpart;
        private int monthpart;
        /// <summary>
        /// Occurrence counts are ints, while the duration and hours below are decimal, which keeps
        /// fractional hours exact in base ten.
        /// </summary>
        private int permissiontakentimes;
        private int balancetimes;
        private decimal timeslipduration;
        private decimal balancehours;


        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public int YearPart
        {
            get { return yearpart; }
            set { yearpart = value; }
        }

        public int MonthPart
        {
            get { return monthpart; }
            set { monthpart = value; }
        }

        public int PermissionTakenTimes
        {
            get { return permissiontakentimes; }
            set { permissiontakentimes = value; }
        }

        public int BalanceTimes
        {
            get { return balancetimes; }
            set { balancetimes = value; }
        }

        public decimal TimeSlipDuration
        {
            get { return timeslipduration; }
            set { timeslipduration = value; }
        }

        public decimal BalanceHours
        {
            get { return balancehours; }
            set { balancehours = value; }
        }


        public TimeSlipSummaryDTO()
        {

        }

    }
}
