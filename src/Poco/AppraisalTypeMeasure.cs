/*
 * One measure row under an AppraisalTypeKRA: its parent, a short serial number, the Measure and a
 * weightage.
 */
using Evrenia.DevadminDAL.Poco;
using Evrenia.MMDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	public class AppraisalTypeMeasure
	{
		private int id;
		private AppraisalTypeKRA appraisaltypekra;
		private short slno;
		private Measure measure;
		/// <summary>
		/// Weightage is a double with no range check, and nothing sums it against the parent's
		/// KRAMeasureWeightage.
		/// </summary>
		private double weightage;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual AppraisalTypeKRA AppraisalTypeKRA
		{
			get { return appraisaltypekra; }
			set { appraisaltypekra = value; }
		}
		public virtual short Slno
		{
			get { return slno; }
			set { slno = value; }
		}
		public virtual Measure Measure
		{
			get { return measure; }
			set { measure = value; }
		}
		public virtual double Weightage
		{
			get { return weightage; }
			set { weightage = value; }
		}
		#endregion PrimaryColumns
	}
}
