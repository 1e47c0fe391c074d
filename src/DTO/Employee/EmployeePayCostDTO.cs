/*
 * Holds one pay-cost figure for a year and month together with a head count. It uses pass-through
 * properties with no checks, and every field starts at its language default.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeePayCostDTO
    {
        #region "Variable"
        /// <summary>
        /// Neither year nor month is range-checked, so a month of 0 or 13 is stored as given.
        /// </summary>
        private decimal year;
        private byte month;
        private decimal c2c;
        private int headcount;
        /// <summary>
        /// Text kept apart from c2c; setting one does not update the other.
        /// </summary>
        private string c2cvalue;
        #endregion

        #region "Properties"
        public decimal Year
        {
            get { return year; }
            set { year = value; }
        }
        public byte Month
        {
            get { return month; }
            set { month = value; }
        }
        public decimal C2C
        {
            get { return c2c; }
            set { c2c = value; }
        }
        public int HeadCount
        {
            get { return headcount; }
            set { headcount = value; }
        }
        public string C2CValue
        {
            get { return c2cvalue; }
            set { c2cvalue = value; }
        }
        #endregion
    }
}
