/*
 * Holds one gratuity group detail row: the group's id, code and name, a serial number, a
 * years-from and years-to range, a number of days, and a basis given as an id, code and name.
 * Every property passes straight through to its field.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.GratuityGroup
{ 
	public class GratuityGroupDetailDTO
	{
		#region Variables
		private int gratuitygroupdetailid;
		private int gratuitygroupid;
		private string gratuitygroupcode;
		private string gratuitygroupname;
		private Int16 gratuitygroupdetailslno;
		/// <summary>
		/// The years-from and years-to values are doubles; the class does not check that from is
		/// not above to, and it does not say whether either bound is inclusive.
		/// </summary>
		private double gratuitygroupdetailyearsfrom;
		private double gratuitygroupdetailyearsto;
		private double gratuitygroupdetailnoofdays;
		/// <summary>
		/// The based-on id has no initializer, so it starts at 0 rather than -1.
		/// </summary>
		private int basedonid;
		private string basedoncode;
		private string basedonname;
		#endregion

		#region Properties
		public int GratuityGroupDetailId { get { return gratuitygroupdetailid; } set { gratuitygroupdetailid = value; } }
		public int GratuityGroupId { get { return gratuitygroupid; } set { gratuitygroupid = value; } }
		public string GratuityGroupCode { get { return gratuitygroupcode; } set { gratuitygroupcode = value; } }
		public string GratuityGroupName { get { return gratuitygroupname; } set { gratuitygroupname = value; } }
		public Int16 GratuityGroupDetailSlNo { get { return gratuitygroupdetailslno; } set { gratuitygroupdetailslno = value; } }
		public double GratuityGroupDetailYearsFrom { get { return gratuitygroupdetailyearsfrom; } set { gratuitygroupdetailyearsfrom = value; } }
		public double GratuityGroupDetailYearsTo { get { return gratuitygroupdetailyearsto; } set { gratuitygroupdetailyearsto = value; } }
		public double GratuityGroupDetailNoOfDays { get { return gratuitygroupdetailnoofdays; } set { gratuitygroupdetailnoofdays = value; } }
		public int BasedOnId { get { return basedonid; } set { basedonid = value; } }
		public string BasedOnCode { get { return basedoncode; } set { basedoncode = value; } }
		public string BasedOnName { get { return basedonname; } set { basedonname = value; } }
		#endregion
	}
} 
