/*
 * Holds one line of a Perq: a back-reference, a serial number, a Gcm nature value, the PerqValue,
 * Charged and PerqNetValue amounts, and remarks.
 */
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PerqDetail
	public class PerqDetail  
    {
		#region Variable Declaration
		private int id;
		/// <summary>
		/// Back-reference to the parent entry. Setting it does not add this line to the parent's
		/// PerqDetailArray.
		/// </summary>
		private Perq perq;
		/// <summary>
		/// A short, so serial numbers above 32767 cannot be stored.
		/// </summary>
		private short slno;
		private Gcm perqnature;
		private double perqvalue;
		private double charged;
		/// <summary>
		/// Stored independently of PerqValue and Charged. No arithmetic between the three happens
		/// here.
		/// </summary>
		private double perqnetvalue;
		private string remarks;
		#endregion
		#region Properties
		public virtual int Id
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
			}
		}
		public virtual Perq Perq
		{
			get
			{
				return perq;
			}
			set
			{
				perq=value;
			}
		}
		public virtual short SlNo
		{
			get
			{
				return slno;
			}
			set
			{
				slno=value;
			}
		}
		public virtual Gcm PerqNature
		{
			get
			{
				return perqnature;
			}
			set
			{
				perqnature=value;
			}
		}
		public virtual double PerqValue
		{
			get
			{
				return perqvalue;
			}
			set
			{
				perqvalue=value;
			}
		}
		public virtual double Charged
		{
			get
			{
				return charged;
			}
			set
			{
				charged=value;
			}
		}
		public virtual double PerqNetValue
		{
			get
			{
				return perqnetvalue;
			}
			set
			{
				perqnetvalue=value;
			}
		}
		public virtual string Remarks
		{
			get
			{
				return remarks;
			}
			set
			{
				remarks=value;
			}
		}
		#endregion
    }
	#endregion
}
