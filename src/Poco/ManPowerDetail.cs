/*
 * Holds one row of a ManPower record: the owning ManPower, a serial number, a required count, and
 * a Department, a Shift and a Gcm work type. All properties store and return their fields without
 * checks.
 */
using System;
using Evrenia.MMDAL.Poco;
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Summary description for ManPowerDetail.
	/// </summary>
	[Serializable]
	public class ManPowerDetail
	{
		private Department department;
		/// <summary>
		/// ManPower and its ManPowerDetailArray form a cycle. With [Serializable] on both, a
		/// field-based serializer follows this back-reference too, and every referenced type such
		/// as Department, Shift and Gcm must also be serializable.
		/// </summary>
		private ManPower manpower;

		private int id;
		private int slno;
		private int required;
		private Shift shift;
		private Gcm worktype;

		#region  Constructor
		public ManPowerDetail()
		{

		}
		#endregion

		#region  Virtual Properties

		public virtual Department Department
		{
			get
			{
				return department;
			}
			set
			{
				department = value;
			}
		}

		public virtual ManPower ManPower
		{
			get
			{
				return manpower;
			}
			set
			{
				manpower = value;
			}
		}

		public virtual int Id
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

		public virtual int Slno
		{
			get
			{
				return slno;
			}
			set
			{
				slno = value;
			}
		}

		public virtual int Required
		{
			get
			{
				return required;
			}
			set
			{
				required = value;
			}
		}

		public virtual Shift Shift
		{
			get
			{
				return shift;
			}
			set
			{
				shift = value;
			}
		}

		public virtual Gcm WorkType
		{
			get
			{
				return worktype;
			}
			set
			{
				worktype = value;
			}
		}
		#endregion

	}
}
