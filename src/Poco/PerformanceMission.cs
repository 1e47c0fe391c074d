/*
 * A master record that inherits GB4Master and holds a code, a name, an active flag, remarks and a
 * VisionId.
 */
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region PerformanceMission
	public class PerformanceMission : Evrenia.DevadminDAL.Poco.GB4Master
    {
		#region Variable Declaration
		private int id;
		private string code;
		private string name;
		/// <summary>
		/// A plain int rather than an object reference, so zero stands for unset. Nothing here
		/// checks that the id exists.
		/// </summary>
		private int visionid;
		/// <summary>
		/// A byte, so any value from 0 to 255 is stored.
		/// </summary>
		private byte isactive;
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
		public virtual string Code
		{
			get
			{
				return code;
			}
			set
			{
				code=value;
			}
		}
		public virtual string Name
		{
			get
			{
				return name;
			}
			set
			{
				name=value;
			}
		}
		public virtual int VisionId
		{
			get
			{
				return visionid;
			}
			set
			{
				visionid=value;
			}
		}
		public virtual byte IsActive
		{
			get
			{
				return isactive;
			}
			set
			{
				isactive=value;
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
