using System;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
	/// <summary>
	/// A struct, so assigning it or reading it from a collection yields a copy. Setting a property
	/// on that copy leaves the stored value unchanged. Writing list[i].Id = 1 on a
	/// List&lt;RelievingPicklistDTO&gt; does not compile.
	/// </summary>
	public struct RelievingPicklistDTO
	{
		private int id;
		private string relievingnumber;
		/// <summary>
		/// Field and property keep the spelling seperation. This differs from
		/// RelievingSeparationDate in RelievingDTO, so mapping code must use each name exactly as
		/// written.
		/// </summary>
		private DateTime seperationdate;
		private string code;
		private string name;
		private string settlementtype;

		/// <summary>
		/// Gets or sets the Id property.
		/// </summary>
		public int Id
		{
			get { return id; }
			set
			{
				id = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingNumber property.
		/// </summary>
		public string RelievingNumber
		{
			get { return relievingnumber; }
			set
			{
				relievingnumber = value;
			}
		}

		/// <summary>
		/// Gets or sets the SeperationDate property.
		/// </summary>
		public DateTime SeperationDate
		{
			get { return seperationdate; }
			set
			{
				seperationdate = value;
			}
		}

		/// <summary>
		/// Gets or sets the Code property.
		/// </summary>
		public string Code
		{
			get { return code; }
			set
			{
				code = value;
			}
		}

		/// <summary>
		/// Gets or sets the Name property.
		/// </summary>
		public string Name
		{
			get { return name; }
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Gets or sets the SettlementType property.
		/// </summary>
		public string SettlementType
		{
			get { return settlementtype; }
			set
			{
				settlementtype = value;
			}
		}
	}
}
