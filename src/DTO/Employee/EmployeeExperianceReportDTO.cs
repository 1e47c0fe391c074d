/*
 * Holds one previous-employment record for an employee in a report. It pairs the employee's id,
 * code and name with an experience id, serial number, employer, city, from and to month-year text,
 * number of years, designation, salary drawn and reason for leaving. Some properties are written
 * on one line and others across blocks, but each stores and returns a private field with no
 * checks. Nothing derives the number of years from the from and to values; each is set on its own.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeExperianceReportDTO
    {
        /// <summary>
        /// Employee id, code and name repeat on every experience row of the same employee, since
        /// this type holds one record at a time.
        /// </summary>
        private int employeeid;
        /// <summary>
        /// EmployeeId
        /// </summary>
        public int EmployeeId
        {
            get
            {
                return employeeid;
            }

            set
            {
                employeeid = value;
            }
        }

        private string employeecode;
        /// <summary>
        /// EmployeeCode
        /// </summary>
        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }

            set
            {
                employeecode = value;
            }
        }

        private string employeename;
        /// <summary>
        /// EmployeeName,
        /// </summary>
        public string EmployeeName
        {
            get
            {
                return employeename;
            }

            set
            {
                employeename = value;
            }
        }

        /// <summary>
        /// Reads 0 until set.
        /// </summary>
        private int employeeexperienceid;
        /// <summary>
        /// EmployeeExperienceId
        /// </summary>
        public int EmployeeExperienceId
        {
            get { return employeeexperienceid; }
            set { employeeexperienceid = value; }
        }
        /// <summary>
        /// A short holds only -32768 to 32767. Assigning an int needs an explicit cast.
        /// </summary>
        private short employeeexperienceslno;
        /// <summary>
        /// EmployeeExperienceSlno
        /// </summary>
        public short EmployeeExperienceSlno
        {
            get { return employeeexperienceslno; }
            set { employeeexperienceslno = value; }
        }
        /// <summary>
        /// Employer and city are free text, null until set.
        /// </summary>
        private string employeeexperienceemployer;
        /// <summary>
        /// EmployeeExperienceEmployer
        /// </summary>
        public string EmployeeExperienceEmployer
        {
            get
            {
                return employeeexperienceemployer;
            }

            set
            {
                employeeexperienceemployer = value;
            }
        }

        private string employeeexperiencecity;
        /// <summary>
        /// EmployeeExperienceCity
        /// </summary>
        public string EmployeeExperienceCity
        {
            get { return employeeexperiencecity; }
            set { employeeexperiencecity = value; }
        }
        /// <summary>
        /// The from and to month-year values are strings, not DateTime. Comparing them as strings
        /// follows character order, which need not match calendar order.
        /// </summary>
        private string employeeexperiencefrommonthyear;
        /// <summary>
        /// EmployeeExperienceFromMonthYear
        /// </summary>
        public string EmployeeExperienceFromMonthYear
        {
            get
            {
                return employeeexperiencefrommonthyear;
            }

            set
            {
                employeeexperiencefrommonthyear = value;
            }
        }

        private string employeeexperiencetomonthyear;
        /// <summary>
        /// EmployeeExperienceToMonthYear
        /// </summary>
        public string EmployeeExperienceToMonthYear
        {
            get { return employeeexperiencetomonthyear; }
            set { employeeexperiencetomonthyear = value; }
        }
        /// <summary>
        /// Decimal, so fractional years are stored exactly. The value is not computed from the from
        /// and to strings.
        /// </summary>
        private decimal employeeexperiencenumberofyear;
        /// <summary>
        /// EmployeeExperienceNumberOfYear
        /// </summary>
        public decimal EmployeeExperienceNumberOfYear
        {
            get
            {
                return employeeexperiencenumberofyear;
            }

            set
            {
                employeeexperiencenumberofyear = value;
            }
        }

        private string employeeexperiencedesignation;
        /// <summary>
        /// EmployeeExperienceDesignation
        /// </summary>
        public string EmployeeExperienceDesignation
        {
            get
            {
                return employeeexperiencedesignation;
            }

            set
            {
                employeeexperiencedesignation = value;
            }
        }

        /// <summary>
        /// Starts at 0, so an unset salary reads the same as a salary of zero.
        /// </summary>
        private decimal employeeexperiencesalarydrawn;
        /// <summary>
        /// EmployeeExperienceSalaryDrawn
        /// </summary>
        public decimal EmployeeExperienceSalaryDrawn
        {
            get { return employeeexperiencesalarydrawn; }
            set { employeeexperiencesalarydrawn = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        private string employeeexperiencereasonforleaving;
        /// <summary>
        /// EmployeeExperienceReasonForLeaving
        /// </summary>
        public string EmployeeExperienceReasonForLeaving
        {
            get
            {
                return employeeexperiencereasonforleaving;
            }

            set
            {
                employeeexperiencereasonforleaving = value;
            }
        }
    }
}
