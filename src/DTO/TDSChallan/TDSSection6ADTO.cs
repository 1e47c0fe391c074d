/*
 * Holds one Section 6A entry tied to a TDS salary detail and an employee, as plain get/set
 * properties with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSSection6ADTO
    {
        /// <summary>
        /// The entry and salary-detail ids are Int64, while the employee id and both serial numbers
        /// are Int32. Since int and Int32 are the same type, SlNo and RunningSlNo hold the same
        /// range.
        /// </summary>
        private Int64 tdssection6Aid;
        private Int64 tdssalarydetailid;
        private Int32 slno;
        private int runningslno;
        private Int32 employeeid;
        /// <summary>
        /// Despite its name this id is a string, so it reads null until set and is not compared
        /// numerically.
        /// </summary>
        private String section6aid;
        /// <summary>
        /// Int32, so the total holds whole numbers only, from -2,147,483,648 to 2,147,483,647; a
        /// fractional amount has to be converted before it is assigned.
        /// </summary>
        private Int32 totalamount;

        /// <summary>
        /// TDSSection6AId
        /// </summary>
        public Int64 TDSSection6AId
        {
            get { return tdssection6Aid; }
            set { tdssection6Aid = value; }
        }

        /// <summary>
        /// TDSSalaryDetailId
        /// </summary>
        public Int64 TDSSalaryDetailId
        {
            get { return tdssalarydetailid; }
            set { tdssalarydetailid = value; }
        }


        /// <summary>
        /// SlNo
        /// </summary>
        public Int32 SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public int RunningSlNo
        {
            get { return runningslno; }
            set { runningslno = value; }
        }

        /// <summary>
        /// EmployeeId
        /// </summary>
        public Int32 EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        /// <summary>
        /// Section6AId
        /// </summary>
        public string Section6AId
        {
            get { return section6aid; }
            set { section6aid = value; }
        }

        /// <summary>
        /// TotalAmount
        /// </summary>
        public Int32 TotalAmount
        {
            get { return totalamount; }
            set { totalamount = value; }
        }
    }
}
