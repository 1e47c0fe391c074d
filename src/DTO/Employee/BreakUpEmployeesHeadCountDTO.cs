namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Headcount movement for a month, quarter and year. Nothing enforces Close being Open plus
    /// Joined minus Left (for example 100 + 5 - 3 = 102).
    /// </summary>
    public class BreakUpEmployeesHeadCountDTO
    {
        private int monthopen = 0;
        /// <summary>
        /// The Month Open
        /// </summary>
        public int MonthOpen
        {
            set { monthopen = value; }
            get { return monthopen; }
        }
        private int monthjoined = 0;
        /// <summary>
        /// The Month Joined
        /// </summary>
        public int MonthJoined
        {
            set { monthjoined = value; }
            get { return monthjoined; }
        }
        private int monthleft = 0;
        /// <summary>
        /// The Month Left
        /// </summary>
        public int MonthLeft
        {
            set { monthleft = value; }
            get { return monthleft; }
        }
        private int monthclose = 0;
        /// <summary>
        /// The Month Close
        /// </summary>
        public int MonthClose
        {
            set { monthclose = value; }
            get { return monthclose; }
        }
        /// <summary>
        /// The monthly and quarterly attrition are decimals, but YearAttrition is a double.
        /// </summary>
        private decimal monthlyattrition = 0;
        /// <summary>
        /// The Monthly Attrition
        /// </summary>
        public decimal MonthlyAttrition
        {
            set { monthlyattrition = value; }
            get { return monthlyattrition; }
        }
        private int quarteropen = 0;
        /// <summary>
        /// The Quarter Open
        /// </summary>
        public int QuarterOpen
        {
            set { quarteropen = value; }
            get { return quarteropen; }
        }
        private int quarterjoined = 0;
        /// <summary>
        /// The Quarter Joined
        /// </summary>
        public int QuarterJoined
        {
            set { quarterjoined = value; }
            get { return quarterjoined; }
        }
        private int quarterleft = 0;
        /// <summary>
        /// The Quarter Left
        /// </summary>
        public int QuarterLeft
        {
            set { quarterleft = value; }
            get { return quarterleft; }
        }
        private int quarterclose = 0;
        /// <summary>
        /// The Quarter Close
        /// </summary>
        public int QuarterClose
        {
            set { quarterclose = value; }
            get { return quarterclose; }
        }
        private decimal quarterattrition = 0;
        /// <summary>
        /// The Quarter Attrition
        /// </summary>
        public decimal QuarterAttrition
        {
            set { quarterattrition = value; }
            get { return quarterattrition; }
        }
        private int yearopen = 0;
        /// <summary>
        /// The Year Open
        /// </summary>
        public int YearOpen
        {
            set { yearopen = value; }
            get { return yearopen; }
        }
        private int yearjoined = 0;
        /// <summary>
        /// The Year Joined
        /// </summary>
        public int YearJoined
        {
            set { yearjoined = value; }
            get { return yearjoined; }
        }
        private int yearleft = 0;
        /// <summary>
        /// The Year Left
        /// </summary>
        public int YearLeft
        {
            set { yearleft = value; }
            get { return yearleft; }
        }
        private int yearclose = 0;
        /// <summary>
        /// The Year Close
        /// </summary>
        public int YearClose
        {
            set { yearclose = value; }
            get { return yearclose; }
        }
        /// <summary>
        /// A double, unlike the decimal month and quarter attrition, so it may carry binary
        /// rounding.
        /// </summary>
        private double yearattrition = 0;
        /// <summary>
        /// The Year Attrition
        /// </summary>
        public double YearAttrition
        {
            set { yearattrition = value; }
            get { return yearattrition; }
        }
    }
}
