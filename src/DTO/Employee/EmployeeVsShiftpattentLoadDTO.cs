/*
 * Holds one row of an employee's shift pattern on a given date. It carries a long serial number,
 * the employee id, code and name, the pattern date, the pattern detail id, pattern id and name, a
 * day type, a number of days, pattern type text and the shift id, code and description. Each
 * property stores and returns a private field with no checks, so the shift, pattern and detail ids
 * are not tied to one another.
 */
using System;
using Microsoft.Extensions.ObjectPool;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeVsShiftpattentLoadDTO
    {
        /// <summary>
        /// A long serial number. Assigning it to an int needs an explicit cast, which drops high
        /// bits in the default unchecked context.
        /// </summary>
        private long slno;
        /// <summary>
        /// Slno,
        /// </summary>
        public long Slno
        {
            get
            {
                return slno;
            }

            set
            {
                slno = value;
            }
        }

        /// <summary>
        /// Employee id, code and name are stored independently.
        /// </summary>
        private int employeeid;
        /// <summary>
        /// EmployeeId,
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
        /// Includes a time-of-day part and reads DateTime.MinValue until set.
        /// </summary>
        private DateTime employeepatterndate;
        /// <summary>
        /// EmployeePatternDate,
        /// </summary>
        public DateTime EmployeePatternDate
        {
            get
            {
                return employeepatterndate;
            }

            set
            {
                employeepatterndate = value;
            }
        }

        /// <summary>
        /// The detail id and pattern id are separate. Nothing checks that the detail belongs to the
        /// pattern.
        /// </summary>
        private int shiftpatterndetailid;
        /// <summary>
        /// ShiftPatternDetailId,
        /// </summary>
        public int ShiftPatternDetailId
        {
            get
            {
                return shiftpatterndetailid;
            }

            set
            {
                shiftpatterndetailid = value;
            }
        }

        private int shiftpatternid;
        /// <summary>
        /// ShiftPatternId,
        /// </summary>
        public int ShiftPatternId
        {
            get
            {
                return shiftpatternid;
            }

            set
            {
                shiftpatternid = value;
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

        /// <summary>
        /// An int here, while EmployeeDailyAttendanceLoadDTO keeps DayType as a byte. Moving a
        /// value there needs a cast, which wraps above 255.
        /// </summary>
        private int daytype;
        /// <summary>
        /// DayType,
        /// </summary>
        public int DayType
        {
            get
            {
                return daytype;
            }

            set
            {
                daytype = value;
            }
        }

        /// <summary>
        /// No check for zero or negative values; 0 on a new object.
        /// </summary>
        private int numberofdays;
        /// <summary>
        /// NumberofDays,
        /// </summary>
        public int NumberofDays
        {
            get
            {
                return numberofdays;
            }

            set
            {
                numberofdays = value;
            }
        }

        /// <summary>
        /// The pattern type is free text, unlike the numeric ShiftPatternId.
        /// </summary>
        private string shiftpatterntype;
        /// <summary>
        /// ShiftPatternType,
        /// </summary>
        public string ShiftPatternType
        {
            get
            {
                return shiftpatterntype;
            }

            set
            {
                shiftpatterntype = value;
            }
        }

        /// <summary>
        /// Shift id, code and description are stored as given, with no lookup between them.
        /// </summary>
        private int shiftid;
        /// <summary>
        /// ShiftId,
        /// </summary>
        public int ShiftId
        {
            get
            {
                return shiftid;
            }

            set
            {
                shiftid = value;
            }
        }
        private string shiftcode;
        /// <summary>
        /// ShiftCode,
        /// </summary>
        public string ShiftCode
        {
            get
            {
                return shiftcode;
            }

            set
            {
                shiftcode = value;
            }
        }

        private string shiftdescription;
        /// <summary>
        /// ShiftDescription, 
        /// </summary>
        public string ShiftDescription
        {
            get
            {
                return shiftdescription;
            }

            set
            {
                shiftdescription = value;
            }
        }
    }
}
