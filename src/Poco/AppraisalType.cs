/*
 * An appraisal type with code, name, description, measure and goal weightages, remarks, and a list
 * of AppraisalTypeKRA rows, each of which lists its own AppraisalTypeMeasure rows.
 */
using Evrenia.DevadminDAL.Poco;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.Poco
{
	public class AppraisalType: GB4Master
	{
		private int id;
		private string code;
		private string name;
		private string description;
		/// <summary>
		/// These type-level weightages are not compared with the per-row KRA weightages. Rows
		/// summing to 90 under a type weightage of 100 are stored without complaint.
		/// </summary>
		private double measureweightage;
		private double goalweightage;
		private string remarks;
		/// <summary>
		/// Starts as null, and the setter does not set each row's AppraisalType back-reference.
		/// </summary>
		private System.Collections.Generic.IList<AppraisalTypeKRA> appraisaltypekradetailarray = null;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual string Code
		{
			get { return code; }
			set { code = value; }
		}
		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}
		public virtual string Description
		{
			get { return description; }
			set { description = value; }
		}
		public virtual double MeasureWeightage
		{
			get { return measureweightage; }
			set { measureweightage = value; }
		}
		public virtual double GoalWeightage
		{
			get { return goalweightage; }
			set { goalweightage = value; }
		}
		public virtual string Remarks
		{
			get { return remarks; }
			set { remarks = value; }
		}
		#endregion PrimaryColumns
	
		#region ChildGridColumns
		public virtual System.Collections.Generic.IList<AppraisalTypeKRA> AppraisalTypeKRADetailArray
		{
			get { return appraisaltypekradetailarray; }
			set { appraisaltypekradetailarray = value; }
		}
		#endregion ChildGridColumns
	}
}
