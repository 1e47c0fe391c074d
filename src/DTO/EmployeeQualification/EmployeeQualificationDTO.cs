/*
 * Carries one education row for an employee: course, institute, duration, from and to year, grade
 * and remarks, plus the owning employee's id, code and name and a serial number. Each public
 * property reads or writes its private field directly, so nothing is validated or derived. The two
 * year values use different types, a string for the start and a double for the end, so any
 * comparison between them needs a conversion by the caller.
 */
namespace Evrenia.PayrollDAL.DTO.EmployeeQualification
{
    /// <summary>
    /// Employee Qualification detail DTO
    /// </summary>
    public class EmployeeQualificationDTO
    {
        /// <summary>
        /// EmployeeQualificationId
        /// </summary>
        private int employeequalificationid;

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
        ///  EmployeeQualificationSlNo
        /// </summary>
        private short employeequalificationslno;

        /// <summary>
        /// EmployeeQualificationCourse
        /// </summary>
        private string employeequalificationcourse;

        /// <summary>
        /// EmployeeQualificationInstitute
        /// </summary>
        private string employeequalificationinstitute;

        /// <summary>
        /// EmployeeQualificationDuration
        /// </summary>
        private string employeequalificationduration;

        /// <summary>
        /// EmployeeQualificationFromYear
        /// </summary>
        private string employeequalificationfromyear;

        /// <summary>
        /// EmployeeQualificationToYear
        /// </summary>
        private double employeequalificationtoyear;

        /// <summary>
        /// EmployeeQualificationGrade
        /// </summary>
        private string employeequalificationgrade;

        /// <summary>
        /// EmployeeQualificationRemarks
        /// </summary>
        private string employeequalificationremarks;

        /// <summary>
        /// EmployeeQualificationId
        /// </summary>
        public int EmployeeQualificationId
        {
            // Reads 0 until assigned.
            get { return employeequalificationid; }
            set { employeequalificationid = value; }
        }

        /// <summary>
        /// EmployeeId
        /// </summary>
        public int EmployeeId
        {
            // Separate from EmployeeCode and EmployeeName, which are never filled from it here.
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
        ///  EmployeeQualificationSlNo
        /// </summary>
        public short EmployeeQualificationSlNo
        {
            // A short serial number with no uniqueness check.
            get { return employeequalificationslno; }
            set { employeequalificationslno = value; }
        }

        /// <summary>
        /// EmployeeQualificationCourse
        /// </summary>
        public string EmployeeQualificationCourse
        {
            // Null by default, and empty values are accepted.
            get { return employeequalificationcourse; }
            set { employeequalificationcourse = value; }
        }

        /// <summary>
        /// EmployeeQualificationInstitute
        /// </summary>
        public string EmployeeQualificationInstitute
        {
            get { return employeequalificationinstitute; }
            set { employeequalificationinstitute = value; }
        }

        /// <summary>
        /// EmployeeQualificationDuration
        /// </summary>
        public string EmployeeQualificationDuration
        {
            // Free text, so the duration is neither computed from the year fields nor checked
            // against them.
            get { return employeequalificationduration; }
            set { employeequalificationduration = value; }
        }

        /// <summary>
        /// EmployeeQualificationFromYear
        /// </summary>
        public string EmployeeQualificationFromYear
        {
            // A string start year, for example "2015", which must be parsed before it can be
            // compared with the numeric end year.
            get { return employeequalificationfromyear; }
            set { employeequalificationfromyear = value; }
        }

        /// <summary>
        /// EmployeeQualificationToYear
        /// </summary>
        public double EmployeeQualificationToYear
        {
            // A double end year such as 2019.0; calling ToString() on it gives "2019". Subtracting
            // the parsed from-year, for example 2019 - 2015 = 4, is left to the caller.
            get { return employeequalificationtoyear; }
            set { employeequalificationtoyear = value; }
        }

        /// <summary>
        /// EmployeeQualificationGrade
        /// </summary>
        public string EmployeeQualificationGrade
        {
            // Any text is accepted, with no scale or format rule.
            get { return employeequalificationgrade; }
            set { employeequalificationgrade = value; }
        }

        /// <summary>
        /// EmployeeQualificationRemarks
        /// </summary>
        public string EmployeeQualificationRemarks
        {
            // Null unless set.
            get { return employeequalificationremarks; }
            set { employeequalificationremarks = value; }
        }

    }
}
