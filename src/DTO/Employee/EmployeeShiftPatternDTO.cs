/*
 * Holds one employee's shift pattern entry: an employee id, a pattern detail id, a pattern date, a
 * number of days and a shift id, each behind a plain property.
 */
using System;
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeShiftPatternDTO
    {
        private int employeeid;
        private int shiftpatterndetailid;
        private DateTime employeepatterndate;
        private int numberofdays;
        /// <summary>
        /// Starts at -1 rather than 0, so a new instance whose shift was never set can be told
        /// apart from one set to shift id 0.
        /// </summary>
        private int shiftid = -1;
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
        /// The count is not checked to be positive; any int, including 0 or a negative value, is
        /// stored.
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
    }
}
