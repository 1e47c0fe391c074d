/*
 * Holds the per-employee data for a payroll mailing. This covers OuId, pay period and pay
 * configuration identifiers, employee identity and designation, and primary and secondary email
 * and mobile contacts. It also covers party, branch, allocation and pay group references. Each
 * value is a public property over a private field with no validation or formatting, so any contact
 * string may be null or empty.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayrollMailingDTO
    {
        /// <summary>
        /// Integer identifiers are explicitly set to 0 and all strings default to null. An unset id
        /// therefore reads as 0 and cannot be told apart from a stored 0.
        /// </summary>
        private int ouid = 0;
        private int payperiodid = 0;
        private string payperiodname;
        private string payperiodcode;
        private int payconfigurationid = 0;
        private int employeeid = 0;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// The primary email field is named employeeprimarymailid but is exposed as
        /// EmployeePrimaryEMailId, and the secondary email property below follows the same naming.
        /// </summary>
        private string employeeprimarymailid;
        private string employeeprimarymobilenumber;
        private string designationname;
        private int partyid = 0;
        private string partycode;
        private string partyname;
        private int partybranchid = 0;
        private string partybranchcode;
        private string partybranchname;
        private int allocationid = 0;
        private int paygroupid = 0;
        /// <summary>
        /// Secondary contacts are declared last and are independent of the primary ones, and
        /// nothing here falls back from one to the other.
        /// </summary>
        private string employeesecondaryemailid;
        private string employeesecondarymobilenumber;
        public int OuId { get => ouid; set => ouid = value; }
        public int PayPeriodId { get => payperiodid; set => payperiodid = value; }
        public string PayperiodName { get => payperiodname; set => payperiodname = value; }
        public string PayperiodCode { get => payperiodcode; set => payperiodcode = value; }
        public int PayConfigurationId { get => payconfigurationid; set => payconfigurationid = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public string EmployeePrimaryEMailId { get => employeeprimarymailid; set => employeeprimarymailid = value; }
        public string EmployeePrimaryMobileNumber { get => employeeprimarymobilenumber; set => employeeprimarymobilenumber = value; }
        public string DesignationName { get => designationname; set => designationname = value; }
        public int PartyId { get => partyid; set => partyid = value; }
        public string PartyCode { get => partycode; set => partycode = value; }
        public string PartyName { get => partyname; set => partyname = value; }
        public int PartyBranchId { get => partybranchid; set => partybranchid = value; }
        public string PartyBranchCode { get => partybranchcode; set => partybranchcode = value; }
        public string PartyBranchName { get => partybranchname; set => partybranchname = value; }
        public int AllocationId { get => allocationid; set => allocationid = value; }
        public int PaygroupId { get => paygroupid; set => paygroupid = value; }
        public string EmployeeSecondaryEMailId { get => employeesecondaryemailid; set => employeesecondaryemailid = value; }
        public string EmployeeSecondaryMobileNumber { get => employeesecondarymobilenumber; set => employeesecondarymobilenumber = value; }
    }
}
