using System;

namespace Evrenia.PayrollDAL.DTO.Punch
{
	/// <summary>
	/// One location sample for a user. TimeStamp stays DateTime.MinValue until it is set.
	/// </summary>
	public class LocationTrackPostDTO
	{
		private int locationtrackid;
		private int userid;
		/// <summary>
		/// Starts at -1 rather than 0, so a DeviceId that was never set reads as -1. Test against
		/// -1, not 0, to find it.
		/// </summary>
		private int deviceid = -1;
		private string geocode;
		private DateTime timestamp;
		private string locationdescription;

		/// <summary>
		/// Gets or sets the LocationTrackId property.
		/// </summary>
		public int LocationTrackId
		{
			get { return locationtrackid; }
			set
			{
				locationtrackid = value;
			}
		}

		/// <summary>
		/// Gets or sets the UserId property.
		/// </summary>
		public int UserId
		{
			get { return userid; }
			set
			{
				userid = value;
			}
		}

		/// <summary>
		/// Gets or sets the DeviceId property.
		/// </summary>
		public int DeviceId
		{
			get { return deviceid; }
			set
			{
				deviceid = value;
			}
		}

		/// <summary>
		/// Gets or sets the GeoCode property.
		/// </summary>
		public string GeoCode
		{
			get { return geocode; }
			set
			{
				geocode = value;
			}
		}

		/// <summary>
		/// Gets or sets the TimeStamp property.
		/// </summary>
		public DateTime TimeStamp
		{
			get { return timestamp; }
			set
			{
				timestamp = value;
			}
		}

		/// <summary>
		/// Gets or sets the LocationDescription property.
		/// </summary>
		public string LocationDescription
		{
			get { return locationdescription; }
			set
			{
				locationdescription = value;
			}
		}


	}
}
