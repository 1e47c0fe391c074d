/*
 * Holds an employee version id and its start DateTime together with the employee's id, code and
 * name, as stored properties without checks. Because it is a struct, each copy carries its own
 * values.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// A struct is a value type, copied on assignment, on passing and on return.
    /// default(EmployeeVersionPickListDTO) has 0 ids, null strings and DateTime.MinValue. Setting a
    /// property on an element read from a List&lt;T&gt; changes only that copy, and writing
    /// list[i].EmployeeCode directly does not compile.
    /// </summary>
    public struct EmployeeVersionPickListDTO
    {
        private int employeeversionid;
        /// <summary>
        /// EmployeeVersionId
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
        /// <summary>
        /// Not checked against the version id, so any pairing is stored as given.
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
        /// <summary>
        /// Copying the struct copies the string references. Strings are immutable, so the copies
        /// cannot change each other's text.
        /// </summary>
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
        /// EmployeeName 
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
    }
}
