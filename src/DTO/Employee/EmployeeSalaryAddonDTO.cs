/*
 * Holds one name/value pair as two strings, tagged with an EmployeeId and a PayRevisionId, through
 * plain get/set wrappers over private fields, so any typed value must be carried as text.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeSalaryAddonDTO
    {
        /// <summary>
        /// PropertyName
        /// </summary>
        string fieldname;

        /// <summary>
        /// PropertyName
        /// </summary>
        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        /// <summary>
        /// PropertyValue
        /// </summary>
        string fieldvalue;

        /// <summary>
        /// PropertyValue
        /// </summary>
        public string FieldValue
        {
            get { return fieldvalue; }
            set { fieldvalue = value; }
        }

        /// <summary>
        /// EmployeeId and PayRevisionId read 0, and the two strings read null, until they are set.
        /// </summary>
        int employeeid;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        int payrevisionid;
        public int PayRevisionId
        {
            get { return payrevisionid; }
            set { payrevisionid = value; }
        }
    }
}
