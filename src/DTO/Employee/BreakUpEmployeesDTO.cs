namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Gender mix and tenure and age averages for one group. Every figure is stored; none is
    /// derived.
    /// </summary>
    public class BreakUpEmployeesDTO
    {
        private int male = 0;
        /// <summary>
        /// The Male Count
        /// </summary>
        public int Male
        {
            set { male = value; }
            get { return male; }
        }
        private int female = 0;
        /// <summary>
        /// The Female Count
        /// </summary>
        public int Female
        {
            set { female = value; }
            get { return female; }
        }
        /// <summary>
        /// Not checked against Male plus Female.
        /// </summary>
        private int total = 0;
        /// <summary>
        /// The Total
        /// </summary>
        public int Total
        {
            set { total = value; }
            get { return total; }
        }
        /// <summary>
        /// Stored as given. If derived as a share of Total, 30 of 120 gives 25, and nothing here
        /// keeps it in step with the counts.
        /// </summary>
        private double malepercent = 0;
        /// <summary>
        /// The Male Percent
        /// </summary>
        public double MalePercent
        {
            set { malepercent = value; }
            get { return malepercent; }
        }
        private double femalepercent = 0;
        /// <summary>
        /// The Female Percent
        /// </summary>
        public double FemalePercent
        {
            set { femalepercent = value; }
            get { return femalepercent; }
        }
        /// <summary>
        /// Years and months are separate fields, and neither is converted into the other here.
        /// </summary>
        private double avgtenureyears = 0;
        /// <summary>
        /// The Average of Tenure Years
        /// </summary>
        public double AvgTenureYears
        {
            set { avgtenureyears = value; }
            get { return avgtenureyears; }
        }
        private double avgtenuremonths = 0;
        /// <summary>
        /// The Average of Tenure Months
        /// </summary>
        public double AvgTenureMonths
        {
            set { avgtenuremonths = value; }
            get { return avgtenuremonths; }
        }
        private double avgageyears = 0;
        /// <summary>
        /// The Average of Age Years
        /// </summary>
        public double AvgAgeYears
        {
            set { avgageyears = value; }
            get { return avgageyears; }
        }
        private double avgagemonths = 0;
        /// <summary>
        /// The Average of Age Months
        /// </summary>
        public double AvgAgeMonths
        {
            set { avgagemonths = value; }
            get { return avgagemonths; }
        }
    }
}
