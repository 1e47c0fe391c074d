/*
 * Holds a city's id, code and name as plain virtual properties; AddressReports refers to it
 * through its City property.
 */
using Evrenia.LogisticsDAL.Poco;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
	public class CityReport
	{
		#region Variable
		private int cityid;
		private string citycode;
		private string cityname;
		#endregion
	
		#region Methods
		public virtual int CityId { get => cityid; set => cityid = value; }
		public virtual string CityCode { get => citycode; set => citycode = value; }
		public virtual string CityName { get => cityname; set => cityname = value; }
		#endregion
	}
}
