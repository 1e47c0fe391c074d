/*
 * One KRA line inside an appraisal evaluation. It links back to its TAppraisalEval and holds a
 * position number, the KRA, two weighted scores and a list of TAppraisalDetail rows. Unlike most
 * classes here it has no base class.
 */
namespace Evrenia.PayrollDAL.Poco
{
	public class TAppraisalEvalKRA
	{
		
		int id;   
		TAppraisalEval tappraisaleval;  
		short slno;   
		KRA kra;  
		/// <summary>
		/// Both scores are stored as given. The class does not compute them from the detail rows or
		/// from each other.
		/// </summary>
		double krameasureweightedscore;   
		double kragoalweightedscore;   
		/// <summary>
		/// Null until assigned; nothing here links these rows back to this line.
		/// </summary>
		System.Collections.Generic.IList<TAppraisalDetail> tappraisaldetaildetailarray;
		
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}

	    public virtual TAppraisalEval TAppraisalEval
		{
			get { return tappraisaleval; }
			set { tappraisaleval = value; }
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

	    public virtual double KRAMeasureWeightedScore
		{
			get { return krameasureweightedscore; }
			set { krameasureweightedscore = value; }
		}

	    public virtual double KRAGoalWeightedScore
		{
			get { return kragoalweightedscore; }
			set { kragoalweightedscore = value; }
		}

	    public virtual System.Collections.Generic.IList<TAppraisalDetail> TAppraisalDetailDetailArray
		{
			get { return tappraisaldetaildetailarray; }
			set { tappraisaldetaildetailarray = value; }
		}

	}
}
