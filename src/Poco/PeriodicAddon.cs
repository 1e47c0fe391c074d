/*
 * Holds add-on values for a Periodic record. Setting FeAddon parses its JSON into an internal
 * attribute table. Reading Attributes writes that table back to JSON in GetAddon and returns a
 * dynamic wrapper over it.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.FrameworkDAL.Poco.AddonFields;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
namespace Evrenia.PayrollDAL.Poco
{
	#region PeriodicAddon
	public class PeriodicAddon  
    {
		#region Variable Declaration
		private int id;
		private string feaddon;
		private string getaddon;
		private ICommonFunctionFrameDAL Common= new CommonFunctionFrameDAL();
		IDictionary attributes= new Hashtable();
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
		public virtual string FeAddon
		{
			get
			{
				return feaddon;
			}
			set
			{
				feaddon=value;
				// A null FeAddon leaves the previous attribute table in place rather than clearing
				// it.
				if((feaddon != null))
				{
					this.attributes=(Common.JsonDeserializerString<Dictionary<object, object>>(feaddon));
				}
			}
		}
		public virtual string GetAddon
		{
			get
			{
				return getaddon;
			}
			set
			{
				getaddon=value;
			}
		}
		public virtual object Attributes
		{
			get
			{
				// Reading Attributes overwrites GetAddon, so GetAddon reflects the table only
				// after Attributes has been read.
				getaddon=(Common.SerializeJosn(this.attributes));
				return (new HashtableDynamicObject(this.attributes));
			}
		}
		#endregion
    }
	#endregion
}
