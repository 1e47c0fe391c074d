/*
 * Pairs an employee version id with the DateTime from which that version applies, as two plain
 * stored properties without checks. A new instance holds 0 and DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
   public class EmployeeVersionInPayProcessDTO
    {
        private int employeeversionid;
        /// <summary>
        /// EmployeeVersionId,
        /// </summary>
        public int EmployeeVersionId
        {
            get
            {
                return employeeversionid;
            }

            set
            {
                employeeversionid = value;
            }
        }
        /// <summary>
        /// Includes a time-of-day part, which takes part in comparisons.
        /// </summary>
        private DateTime versionfrom;
        /// <summary>
        /// VersionFrom 
        /// </summary>
        public DateTime VersionFrom
        {
            get
            {
                return versionfrom;
            }

            set
            {
                versionfrom = value;
            }
        }
    }
}
