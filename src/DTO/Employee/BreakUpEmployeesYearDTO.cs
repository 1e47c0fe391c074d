/*
 * Holds one year's entry in a year-over-year comparison: the year, a count for it, and the change
 * and percentage change. All are plain properties that default to 0.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class BreakUpEmployeesYearDTO
    {
        private int year = 0;
        /// <summary>
        /// The Year
        /// </summary>
        public int Year
        {
            set { year = value; }
            get { return year; }
        }
        private int yearcount = 0;
        /// <summary>
        /// The Year Count
        /// </summary>
        public int YearCount
        {
            set { yearcount = value; }
            get { return yearcount; }
        }
        private int change = 0;
        /// <summary>
        /// The Change
        /// </summary>
        public int Change
        {
            set { change = value; }
            get { return change; }
        }
        /// <summary>
        /// Stored as given and not derived from Change and YearCount here, so callers must set both
        /// consistently.
        /// </summary>
        private decimal changepercent = 0;
        /// <summary>
        /// The ChangePercent
        /// </summary>
        public decimal ChangePercent
        {
            set { changepercent = value; }
            get { return changepercent; }
        }
    }
}
