/*
 * Carries one report row that totals taken leave for an employee, together with the employee's
 * organisation unit, department, designation and thumbnail. The class inherits from
 * ReportPaginationDTO, and every property here only reads or writes its own backing field, so no
 * value is computed inside it.
 */
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.FrameworkDAL.DALUtilities;

namespace Evrenia.PayrollDAL.DTO.TLeave
{
    public class TotalTakenLeaveDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Kept as free text; no setter limits which strings are accepted.
        /// </summary>
        private string periodtype;
        public string PeriodType
        {
            get
            {
                return periodtype;
            }
            set
            {
                periodtype = value;
            }
        }
        /// <summary>
        /// The field is named eenployeeid but backs EmployeeId. Like every int id in this class it
        /// starts at 0, not at the -1 used by TLeaveDTO's lookup ids.
        /// </summary>
        private int eenployeeid;
        public int EmployeeId
        {
            get { return eenployeeid; }
            set
            {
                eenployeeid = value;
            }
        }
        private string employeecode;
        public string EmployeeCode
        {
            get { return employeecode; }
            set
            {
                employeecode = value;
            }
        }
        private string employeename;
        public string EmployeeName
        {
            get { return employeename; }
            set
            {
                employeename = value;
            }
        }
        private int ouid;
        public int OUId
        {
            // set is declared before get here and in the next few properties; accessor order has
            // no effect.
            set { ouid = value; }
            get { return ouid; }
        }
        private string oucode;
        public string OUCode
        {
            set { oucode = value; }
            get { return oucode; }
        }
        private string ouname;
        public string OUName
        {
            set { ouname = value; }
            get { return ouname; }
        }
        private int departmentid;
        public int DepartmentId
        {
            set { departmentid = value; }
            get { return departmentid; }
        }
        private string departmentcode;
        public string DepartmentCode
        {
            set { departmentcode = value; }
            get { return departmentcode; }
        }
        private string departmentname;
        public string DepartmentName
        {
            get { return departmentname; }
            set
            {
                departmentname = value;
            }
        }
        private int designationid;
        public int DesignationId
        {
            get { return designationid; }
            set
            {
                designationid = value;
            }
        }
        private string designationcode;
        public string DesignationCode
        {
            get { return designationcode; }
            set
            {
                designationcode = value;
            }
        }
        private string designationname;
        public string DesignationName
        {
            get { return designationname; }
            set
            {
                designationname = value;
            }
        }
        /// <summary>
        /// Stored as a string and passed through unchanged; no conversion or check happens here.
        /// </summary>
        private string thumbnail;
        public string ThumbNail
        {
            get { return thumbnail; }
            set
            {
                thumbnail = value;
            }
        }

        /// <summary>
        /// A decimal, so a fractional total such as 1.5 is held exactly. It reads 0 when nothing is
        /// assigned.
        /// </summary>
        private decimal totaltakenleave;

        public decimal TotalTakenLeave
        {
            get { return totaltakenleave; }
            set { totaltakenleave = value; }
        }
    }
}
