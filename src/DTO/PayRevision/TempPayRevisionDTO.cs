/*
 * Carries a reduced pay revision record: the id, the number, the revision and effective-from
 * dates, and the employee and pay configuration, each as an id, code and name. Its property names
 * and types match the same members of PayRevisionDTO, so a value read from one can be assigned to
 * the other without conversion.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayRevision
{
    public class TempPayRevisionDTO
    {
        private int payrevisionid = 0;
        /// <summary>
        /// Employee and pay configuration ids start at -1 and PayRevisionId starts at 0, the same
        /// defaults as in PayRevisionDTO, so the same checks for unassigned ids apply to both.
        /// </summary>
        private int employeeid = -1;
        private string employeecode;
        private string employeename;
        private int payconfigurationid = -1;
        private string payconfigurationcode;
        private string payconfigurationname;
        private string payrevisionpayrevisionnumber;
        /// <summary>
        /// Both dates start at DateTime.MinValue until they are assigned.
        /// </summary>
        private DateTime payrevisionrevisiondate = default(DateTime);
        private DateTime payrevisioneffectivefrom = default(DateTime);
        public int PayRevisionId { get { return payrevisionid; } set { payrevisionid = value; } }
        public string PayRevisionPayRevisionNumber { get { return payrevisionpayrevisionnumber; } set { payrevisionpayrevisionnumber = value; } }
        public DateTime PayRevisionEffectiveFrom { get { return payrevisioneffectivefrom; } set { payrevisioneffectivefrom = value; } }
        public DateTime PayRevisionRevisionDate { get { return payrevisionrevisiondate; } set { payrevisionrevisiondate = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public int PayConfigurationId { get { return payconfigurationid; } set { payconfigurationid = value; } }
        public string PayConfigurationCode { get { return payconfigurationcode; } set { payconfigurationcode = value; } }
        public string PayConfigurationName { get { return payconfigurationname; } set { payconfigurationname = value; } }
    }
}
