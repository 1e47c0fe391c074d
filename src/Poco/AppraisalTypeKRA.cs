/*
 * One KRA row of an AppraisalType: its parent, a serial number, the KRA, its measure and goal
 * weightages, and a list of AppraisalTypeMeasure rows beneath it.
 */
using Evrenia.DevadminDAL.Poco;
using System.Collections.Generic;
using Evrenia.MMDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class AppraisalTypeKRA
	{
		private int id;
		private AppraisalType appraisaltype;
		/// <summary>
		/// Slno is a short, so serials above 32767 cannot be stored, and nothing here checks for
		/// duplicate serials among rows.
		/// </summary>
		private short slno;
		private KRA kra;
		private double krameasureweightage;
		private double kragoalweightage;
		/// <summary>
		/// Null until assigned. Rows placed in it carry their own AppraisalTypeKRA reference, which
		/// this setter does not fill in.
		/// </summary>
		private System.Collections.Generic.IList<AppraisalTypeMeasure> appraisaltypemeasuredetailarray = null;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual AppraisalType AppraisalType
		{
			get { return appraisaltype; }
			set { appraisaltype = value; }
		}
		public virtual short Slno
		{
			get { return slno; }
			set { slno = value; }
		}
		public virtual KRA KRA
		{
			get { return kra; }
			set { kra = value; }
		}
		public virtual double KRAMeasureWeightage
		{
			get { return krameasureweightage; }
			set { krameasureweightage = value; }
		}
		public virtual double KRAGoalWeightage
		{
			get { return kragoalweightage; }
			set { kragoalweightage = value; }
		}
		#endregion PrimaryColumns
	
		#region ChildGridColumns
		public virtual System.Collections.Generic.IList<AppraisalTypeMeasure> AppraisalTypeMeasureDetailArray
		{
			get { return appraisaltypemeasuredetailarray; }
			set { appraisaltypemeasuredetailarray = value; }
		}
		#endregion ChildGridColumns
	}
}
