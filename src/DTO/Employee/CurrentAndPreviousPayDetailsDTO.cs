/*
 * Holds one line of a pay comparison for an employee in a pay period: a serial number, a
 * particulars label, and the current and previous values as text. Properties pass straight through
 * to their fields.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class CurrentAndPreviousPayDetailsDTO
    {
        private int payperioid;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int slno;
        private string particulars;
        /// <summary>
        /// Details and PreviousDetails are strings, so pay figures arrive already formatted. They
        /// are not compared or subtracted here.
        /// </summary>
        private string details;
        private string previousdetails;
        public int PayPeriodId { get => payperioid; set => payperioid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public int SlNo { get => slno; set => slno = value; }
        public string Details { get => details; set => details = value; }
        public string PreviousDetails { get => previousdetails; set => previousdetails = value; }
        public string Particulars { get => particulars; set => particulars = value; }

        public CurrentAndPreviousPayDetailsDTO()
        { }
    }
}
