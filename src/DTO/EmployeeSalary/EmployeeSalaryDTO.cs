/*
 * Carries one salary record for an employee: month and year, serial number, salary type, a from
 * and to date range, total earnings, total deduction, net pay, a C2C figure, gratuity days and a
 * bonus-on amount. It also holds the employee's id, code and name. Every property reads or writes
 * its private field with no calculation. Totals and net pay are therefore stored side by side, and
 * nothing here keeps them consistent with each other.
 */
namespace Evrenia.PayrollDAL.DTO.EmployeeSalary
{
    /// <summary>
    /// Employee Salary detail DTO
    /// </summary>
    public class EmployeeSalaryDTO
    {
        /// <summary>
        /// EmployeeSalaryId
        /// </summary>
        private int employeesalaryid;

        /// <summary>
        /// EmployeeSalaryMonth
        /// </summary>
        private byte employeesalarymonth;

        /// <summary>
        /// EmployeeSalaryYear
        /// </summary>
        private double employeesalaryyear;

        /// <summary>
        /// EmployeeId
        /// </summary>
        private int employeeid;
        /// <summary>
        /// EmployeeCode
        /// </summary>
        private string employeecode;
        /// <summary>
        ///  EmployeeName
        /// </summary>
        private string employeename;

        /// <summary>
        /// EmployeeSalarySlNo
        /// </summary>
        private short employeesalaryslno;

        /// <summary>
        ///  EmployeeSalaryType
        /// </summary>
        private byte employeesalarytype;

        /// <summary>
        ///  EmployeeSalaryFromDate
        /// </summary>
        private System.DateTime employeesalaryfromdate;

        /// <summary>
        /// EmployeeSalaryToDate
        /// </summary>
        private System.DateTime employeesalarytodate;

        /// <summary>
        /// EmployeeSalaryTotalEarnings
        /// </summary>
        private double employeesalarytotalearnings;

        /// <summary>
        /// EmployeeSalaryTotalDeduction
        /// </summary>
        private double employeesalarytotaldeduction;

        /// <summary>
        /// EmployeeSalaryNetPay
        /// </summary>
        private double employeesalarynetpay;

        /// <summary>
        /// EmployeeSalaryC2C
        /// </summary>
        private double employeesalaryc2c;
        /// <summary>
        /// EmployeeSalaryGratuityDays
        /// </summary>
        private double employeesalarygratuitydays;

        /// <summary>
        /// EmployeeSalaryBonusOnAmount
        /// </summary>
        private double employeesalarybonusonamount;

        /// <summary>
        /// EmployeeSalaryId
        /// </summary>
        public int EmployeeSalaryId
        {
            // Reads 0 until assigned.
            get { return employeesalaryid; }
            set { employeesalaryid = value; }
        }

        /// <summary>
        /// EmployeeId
        /// </summary>
        public int EmployeeId
        {
            // Separate from EmployeeCode and EmployeeName, which must be set on their own.
            get { return employeeid; }
            set { employeeid = value; }
        }
        /// <summary>
        /// EmployeeCode
        /// </summary>
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        /// <summary>
        ///  EmployeeName
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// EmployeeSalarySlNo
        /// </summary>
        public short EmployeeSalarySlNo
        {
            // A short serial number, with no check for duplicates within a month.
            get { return employeesalaryslno; }
            set { employeesalaryslno = value; }
        }

        /// <summary>
        ///  EmployeeSalaryType
        /// </summary>
        public byte EmployeeSalaryType
        {
            // A byte type holding 0 to 255, with no mapping to named values here.
            get { return employeesalarytype; }
            set { employeesalarytype = value; }
        }
        /// <summary>
        /// EmployeeSalaryMonth
        /// </summary>
        public byte EmployeeSalaryMonth
        {
            // A byte month with no range check, so 0 (the default) and 13 are both stored.
            get { return employeesalarymonth; }
            set { employeesalarymonth = value; }
        }

        /// <summary>
        /// EmployeeSalaryYear
        /// </summary>
        public double EmployeeSalaryYear
        {
            // Kept as a double, so a year such as 2024 is exact. Converting back with an (int)
            // cast truncates any fraction, so 2024.9 becomes 2024.
            get { return employeesalaryyear; }
            set { employeesalaryyear = value; }
        }

        /// <summary>
        ///  EmployeeSalaryFromDate
        /// </summary>
        public System.DateTime EmployeeSalaryFromDate
        {
            // Defaults to DateTime.MinValue, and it is not compared with the to date.
            get { return employeesalaryfromdate; }
            set { employeesalaryfromdate = value; }
        }

        /// <summary>
        /// EmployeeSalaryToDate
        /// </summary>
        public System.DateTime EmployeeSalaryToDate
        {
            // May be earlier than the from date without any error.
            get { return employeesalarytodate; }
            set { employeesalarytodate = value; }
        }

        /// <summary>
        /// EmployeeSalaryTotalEarnings
        /// </summary>
        public double EmployeeSalaryTotalEarnings
        {
            // Not summed from any component rows inside this type.
            get { return employeesalarytotalearnings; }
            set { employeesalarytotalearnings = value; }
        }

        /// <summary>
        /// EmployeeSalaryTotalDeduction
        /// </summary>
        public double EmployeeSalaryTotalDeduction
        {
            // Stored independently of earnings.
            get { return employeesalarytotaldeduction; }
            set { employeesalarytotaldeduction = value; }
        }

        /// <summary>
        /// EmployeeSalaryNetPay
        /// </summary>
        public double EmployeeSalaryNetPay
        {
            // Not derived from the totals. With earnings set to 50000 and deduction to 5000, this
            // still reads 0 until 45000 is assigned explicitly.
            get { return employeesalarynetpay; }
            set { employeesalarynetpay = value; }
        }

        /// <summary>
        /// EmployeeSalaryC2C
        /// </summary>
        public double EmployeeSalaryC2C
        {
            // An independent double, not computed from earnings or net pay.
            get { return employeesalaryc2c; }
            set { employeesalaryc2c = value; }
        }
        /// <summary>
        /// EmployeeSalaryGratuityDays
        /// </summary>
        public double EmployeeSalaryGratuityDays
        {
            // A double, so fractional day counts such as 15.5 are kept as given.
            get { return employeesalarygratuitydays; }
            set { employeesalarygratuitydays = value; }
        }

        /// <summary>
        /// EmployeeSalaryBonusOnAmount
        /// </summary>
        public double EmployeeSalaryBonusOnAmount
        {
            // Stored as given, with no link to the earnings total.
            get { return employeesalarybonusonamount; }
            set { employeesalarybonusonamount = value; }
        }

    }
}
