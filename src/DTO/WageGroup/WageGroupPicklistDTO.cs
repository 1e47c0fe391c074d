/*
 * Pairs a wage group id with its wage version text for pick lists. Because it is a struct, each
 * assignment copies both values.
 */
using Evrenia.PayrollDAL.Poco;
using System.ComponentModel.DataAnnotations;


namespace Evrenia.PayrollDAL.DTO.WageGroup
{
	public  struct WageGroupPicklistDTO
	{
		private  int id;

		private  string wageversion;

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}

		public string WageVersion
		{
			get
			{
				return wageversion;
			}
			set
			{
				wageversion = value;
			}
		}

	}
}
