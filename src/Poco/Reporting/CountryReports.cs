/*
 * Carries a country's id, code and name as a plain record with no validation. Unlike the other
 * report classes, its properties are not virtual, so a derived type cannot override them.
 */
namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class CountryReports
    {
        #region Properties
        private int countryid;
        private string countrycode; 
        private string countryname;
        #endregion

        #region Getters/Setters
        public int CountryId
        {
            get { return countryid; }
            set { countryid = value; }
        }

        public string CountryCode
        {
            get { return countrycode; }
            set { countrycode = value; }
        }
        public string CountryName
        {
            get { return countryname; }
            set { countryname = value; }
        }
        #endregion
    }
}
