/*
 * Holds an employee, an attendance date, a punch time and contact details. Each date or time value
 * is paired with a text form that is stored separately and never derived by this class.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Punch
{
    public class VerificationPunchDTO
    {
        int employeeid;
        String employeename;
        DateTime attendancedate;
        String attendancedatestring;
        /// <summary>
        /// An int here, while PunchDTO keeps PunchPunchTime as a short. Assigning this value to
        /// that property needs an explicit cast, and values above 32767 do not survive it.
        /// </summary>
        int punctime;
        String punchtimestring;
        String employeemail;
        String employeemobile;

        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public String EmployeeName { get { return employeename; } set { employeename = value; } }
        public DateTime AttendanceDate { get { return attendancedate; } set { attendancedate = value; } }
        public String AttendanceDateString { get { return attendancedatestring; } set { attendancedatestring = value; } }
        public int PunchTime { get { return punctime; } set { punctime = value; } }
        public String PunchTimeString { get { return punchtimestring; } set { punchtimestring = value; } }
        public String EmployeeMail { get { return employeemail; } set { employeemail = value; } }
        public String EmployeeMobile { get { return employeemobile; } set { employeemobile = value; } }
    }
}
