/*
 * Holds one report row per employee and month: the employee's id, code and name, a month as both a
 * number and a name, a year, and two decimal amounts, PTGross and PT, each stored as given.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class PTaxSlabReportDTO : ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// month and monthname are stored separately, so Month set to 3 with MonthName left unset
        /// reads back as 3 and null; nothing limits month to 1 to 12 or ties year to either value.
        /// </summary>
        private int month;
        private string monthname;
        private int year;
        private decimal ptgross;
        private decimal pt;
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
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
        public int Month
        {
            get { return month; }
            set { month = value; }
        }
        public int Year
        {
            get { return year; }
            set { year = value; }
        }
        public string MonthName
        {
            get { return monthname; }
            set { monthname = value; }
        }
        public decimal PTGross
        {
            get { return ptgross; }
            set { ptgross = value; }
        }
        public decimal PT
        {
            get { return pt; }
            set { pt = value; }
        }
    }
}
