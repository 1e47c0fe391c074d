/*
 * Holds one report row of an employee's shift pattern on a date. It carries the employee code and
 * name, the pattern code and name, department code and name, the pattern date, and text for punch
 * type, attendance type and geo fencing. It derives from ReportPaginationDTO, so rows also carry
 * that base's members. Only codes and names are kept, with no ids, and each property stores and
 * returns its field unchanged.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Usable wherever a ReportPaginationDTO is expected, where only the base members are visible.
    /// </summary>
    public class EmployeeVsShiftPatternDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Employee code and name are not checked against each other.
        /// </summary>
        private string employeecode;
        /// <summary>
        /// EmployeeCode,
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
        /// The pattern is identified here only by code and name.
        /// </summary>
        private string shiftpatterncode;
        /// <summary>
        /// ShiftPatternCode,
        /// </summary>
        public string ShiftPatternCode
        {
            get
            {
                return shiftpatterncode;
            }

            set
            {
                shiftpatterncode = value;
            }
        }

        private string shiftpatternname;
        /// <summary>
        /// ShiftPatternName,
        /// </summary>
        public string ShiftPatternName
        {
            get
            {
                return shiftpatternname;
            }

            set
            {
                shiftpatternname = value;
            }
        }

        private string departmentcode;
        /// <summary>
        /// DepartmentCode,
        /// </summary>
        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }

            set
            {
                departmentcode = value;
            }
        }

        private string departmentname;
        /// <summary>
        /// DepartmentName,
        /// </summary>
        public string DepartmentName
        {
            get
            {
                return departmentname;
            }

            set
            {
                departmentname = value;
            }
        }

        /// <summary>
        /// A non-nullable DateTime that reads DateTime.MinValue until set. Its time-of-day part
        /// takes part in comparisons.
        /// </summary>
        private DateTime patterndate;
        /// <summary>
        /// PatternDate,
        /// </summary>
        public DateTime PatternDate
        {
            get
            {
                return patterndate;
            }

            set
            {
                patterndate = value;
            }
        }


        /// <summary>
        /// Punch type, attendance type and geo fencing are plain strings, so any text, including
        /// null, is accepted.
        /// </summary>
        private string punchtype;
        /// <summary>
        /// PunchType,
        /// </summary>
        public string PunchType
        {
            get
            {
                return punchtype;
            }

            set
            {
                punchtype = value;
            }
        }

        private string attendancetype;
        /// <summary>
        /// AttendanceType, 
        /// </summary>
        public string AttendanceType
        {
            get
            {
                return attendancetype;
            }

            set
            {
                attendancetype = value;
            }
        }

        private string geofencing;
        /// <summary>
        /// GeoFencing, 
        /// </summary>
        public string GeoFencing
        {
            get
            {
                return geofencing;
            }

            set
            {
                geofencing = value;
            }
        }
    }
}
