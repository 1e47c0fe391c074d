/*
 * Stores a measure with a name, description and remarks, a KRA reference, a LovType reference and
 * a byte text setting. Each property writes and reads its field with no checks. The accessors list
 * set before get, which has no effect on behaviour.
 */
using Evrenia.FrameworkDAL.Poco.Lov;
using Evrenia.DevadminDAL.Poco;


namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Summary description for Measure.
	/// </summary>
	public class Measure : GB4Master
	{
		private int id;
		private string name;
		private string description;
		private KRA kra;
		private LovType lovtype;
		/// <summary>
		/// IsText is a byte, so any value from 0 to 255 is stored, and LovType stays null unless
		/// assigned.
		/// </summary>
		private byte istext;
		private string remarks;


		#region  Constructor

		public Measure()
		{
		}

		#endregion

		#region  Virtual Properties

		public virtual int Id
		{
			set
			{
				id = value;
			}
			get
			{
				return id;
			}
		}

		public virtual string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}
		
		public virtual string Description
		{
			set
			{
				description = value;
			}
			get
			{
				return description;
			}
		}

		public virtual KRA KRA
		{
			set
			{
				kra = value;
			}
			get
			{
				return kra;
			}
		}

		public virtual byte IsText
		{
			set
			{
				istext = value;
			}
			get
			{
				return istext;
			}
		}

		public virtual LovType LovType
		{
			set
			{
				lovtype = value;
			}
			get
			{
				return lovtype;
			}
		}

		public virtual string Remarks
		{
			set
			{
				remarks = value;
			}
			get
			{
				return remarks;
			}
		}
		#endregion

	}
}
