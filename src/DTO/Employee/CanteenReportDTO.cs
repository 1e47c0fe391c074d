using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// One canteen consumption line for an employee.
    /// </summary>
    public class CanteenReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Holds the employee's id, not an id for the consumption line.
        /// </summary>
        private int id = 0;
        /// <summary>
        /// The Employee Id
        /// </summary>
        public int Id
        {
            set { id = value; }
            get { return id; }
        }
        private string code;
        /// <summary>
        /// The Employee Code
        /// </summary>
        public string Code
        {
            set { code = value; }
            get { return code; }
        }
        private string name;
        /// <summary>
        /// The Employee Name
        /// </summary>
        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        private string itemcode;
        /// <summary>
        /// The Item Code
        /// </summary>
        public string ItemCode
        {
            set { itemcode = value; }
            get { return itemcode; }
        }
        private string itemname;
        /// <summary>
        /// The Item Name
        /// </summary>
        public string ItemName
        {
            set { itemname = value; }
            get { return itemname; }
        }
        private string additionalinformation;
        /// <summary>
        /// The Additional Information
        /// </summary>
        public string AdditionalInformation
        {
            set { additionalinformation = value; }
            get { return additionalinformation; }
        }
        /// <summary>
        /// No line amount is computed. For example, 3 items at a Rate of 12.50 would need the
        /// caller to produce 37.50.
        /// </summary>
        private int quantity = 0;
        /// <summary>
        /// The Quantity
        /// </summary>
        public int Quantity
        {
            set { quantity = value; }
            get { return quantity; }
        }
        private decimal rate = 0;
        /// <summary>
        /// The Rate
        /// </summary>
        public decimal Rate
        {
            set { rate = value; }
            get { return rate; }
        }
        /// <summary>
        /// The employee and employer shares are set on their own and are not checked against
        /// Quantity times Rate.
        /// </summary>
        private decimal employeecontribution = 0;
        /// <summary>
        /// The Employee Contribution
        /// </summary>
        public decimal EmployeeContribution
        {
            set { employeecontribution = value; }
            get { return employeecontribution; }
        }
        private decimal employercontribution = 0;
        /// <summary>
        /// The Employer Contribution
        /// </summary>
        public decimal EmployerContribution
        {
            set { employercontribution = value; }
            get { return employercontribution; }
        }
        /// <summary>
        /// Stays DateTime.MinValue when no date is set.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// The Date
        /// </summary>
        public DateTime Date
        {
            set { date = value; }
            get { return date; }
        }
    }
}
