/*
 * Carries four independent get/set values: a decimal Year, a decimal C2C, an int HeadCount and a
 * string C2CValue, with nothing deriving C2CValue from C2C.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeYearlySalaryCostDTO
    {
        #region Members
        private decimal year;
        private decimal c2c;
        private int headcount;
        private string c2cvalue;
        #endregion

        #region Properties

        public decimal Year
        {
            get { return year; }
            set { year = value; }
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
