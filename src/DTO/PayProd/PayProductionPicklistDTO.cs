/*
 * Describes one pay production entry for a picklist. It holds the entry's id, number, date,
 * transaction type id and reference number, with the employee's and department's code and name
 * attached. Properties store and return their fields without any checks.
 */
using System;

namespace Union.PayrollDAL.DTO.PayProd
{
    public class PayProductionPicklistDTO
    {

        private int id;
        private string number;
        /// <summary>
        /// A value-type date, so before it is set it holds DateTime.MinValue and callers cannot
        /// tell unset apart from that date.
        /// </summary>
        private DateTime date;
        private int biztransactiontypeid;
        private string referencenumber;
        /// <summary>
        /// Employee and department data are held as flat code and name strings rather than linked
        /// objects, so they change only when set here.
        /// </summary>
        private string employeecode;
        private string employeename;
        private string departmentcode;
        private string departmentname;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public int BizTransactionTypeId
        {
            get { return biztransactiontypeid; }
            set { biztransactiontypeid = value; }
        }

        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }


        public PayProductionPicklistDTO()
        {

        }

    }
}
