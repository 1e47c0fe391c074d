/*
 * Carries one previous-employment row for an employee: employer, city, from and to month-year,
 * years of experience, designation, salary drawn and reason for leaving. It also holds the owning
 * employee's id, code and name. Each private field is read and written directly by its public
 * property, with no validation or derived values, so every property reads exactly what was last
 * assigned or the type default. The employee columns are plain copies and are not kept in step
 * with each other.
 */
namespace Evrenia.PayrollDAL.DTO.EmployeeExperience
{
    /// <summary>
    /// Employee Experience detail DTO
    /// </summary>
    public class EmployeeExperienceDTO
    {
        /// <summary>
        /// EmployeeExperienceId
        /// </summary>
        private int employeeexperienceid;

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
        /// EmployeeExperienceSlno
        /// </summary>
        private short employeeexperienceslno;

        /// <summary>
        ///  EmployeeExperienceEmployer
        /// </summary>
        private string employeeexperienceemployer;

        /// <summary>
        /// EmployeeExperienceCity
        /// </summary>
        private string employeeexperiencecity;

        /// <summary>
        ///  EmployeeExperienceFromMonthYear
        /// </summary>
        private string employeeexperiencefrommonthyear;

        /// <summary>
        ///  EmployeeExperienceToMonthYear
        /// </summary>
        private string employeeexperiencetomonthyear;

        /// <summary>
        /// EmployeeExperienceNumberOfYear
        /// </summary>
        private double employeeexperiencenumberofyear;

        /// <summary>
        ///  EmployeeExperienceDesignation
        /// </summary>
        private string employeeexperiencedesignation;

        /// <summary>
        /// EmployeeExperienceSalaryDrawn
        /// </summary>
        private double employeeexperiencesalarydrawn;

        /// <summary>
        /// EmployeeExperienceReasonForLeaving
        /// </summary>
        private string employeeexperiencereasonforleaving;

        /// <summary>
        /// EmployeeExperienceId
        /// </summary>
        public int EmployeeExperienceId
        {
            // Reads 0 until assigned, and any int is accepted.
            get { return employeeexperienceid; }
            set { employeeexperienceid = value; }
        }

        /// <summary>
        /// EmployeeId
        /// </summary>
        public int EmployeeId
        {
            // Holding an employee id does not fill EmployeeCode or EmployeeName; each must be set
            // on its own.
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
        /// EmployeeExperienceSlno
        /// </summary>
        public short EmployeeExperienceSlno
        {
            // A short serial number limited to -32768 to 32767. Nothing here prevents two rows for
            // the same employee from sharing a number.
            get { return employeeexperienceslno; }
            set { employeeexperienceslno = value; }
        }

        /// <summary>
        ///  EmployeeExperienceEmployer
        /// </summary>
        public string EmployeeExperienceEmployer
        {
            // Null by default, and empty strings are stored as given.
            get { return employeeexperienceemployer; }
            set { employeeexperienceemployer = value; }
        }

        /// <summary>
        /// EmployeeExperienceCity
        /// </summary>
        public string EmployeeExperienceCity
        {
            get { return employeeexperiencecity; }
            set { employeeexperiencecity = value; }
        }

        /// <summary>
        ///  EmployeeExperienceFromMonthYear
        /// </summary>
        public string EmployeeExperienceFromMonthYear
        {
            // Kept as text, so no date format is enforced. Ordinal string comparison also does not
            // follow calendar order: "12/2019" sorts before "2/2019" because '1' comes before '2'.
            get { return employeeexperiencefrommonthyear; }
            set { employeeexperiencefrommonthyear = value; }
        }

        /// <summary>
        ///  EmployeeExperienceToMonthYear
        /// </summary>
        public string EmployeeExperienceToMonthYear
        {
            // The end value is not checked against the start value, so an end earlier than the
            // start is stored unchanged.
            get { return employeeexperiencetomonthyear; }
            set { employeeexperiencetomonthyear = value; }
        }

        /// <summary>
        /// EmployeeExperienceNumberOfYear
        /// </summary>
        public double EmployeeExperienceNumberOfYear
        {
            // Not calculated from the from and to strings. Setting from "01/2018" and to "06/2020"
            // leaves this at 0 until a value such as 2.5 is assigned explicitly.
            get { return employeeexperiencenumberofyear; }
            set { employeeexperiencenumberofyear = value; }
        }

        /// <summary>
        ///  EmployeeExperienceDesignation
        /// </summary>
        public string EmployeeExperienceDesignation
        {
            get { return employeeexperiencedesignation; }
            set { employeeexperiencedesignation = value; }
        }

        /// <summary>
        /// EmployeeExperienceSalaryDrawn
        /// </summary>
        public double EmployeeExperienceSalaryDrawn
        {
            // A double amount with no rounding or currency handling. A value such as 12345.67 may
            // carry binary representation error in later arithmetic.
            get { return employeeexperiencesalarydrawn; }
            set { employeeexperiencesalarydrawn = value; }
        }

        /// <summary>
        /// EmployeeExperienceReasonForLeaving
        /// </summary>
        public string EmployeeExperienceReasonForLeaving
        {
            // Free text, null until set.
            get { return employeeexperiencereasonforleaving; }
            set { employeeexperiencereasonforleaving = value; }
        }

    }
}
