/*
 * Keeps one applicant add-on as two texts and a dictionary: FeAddon text fills the dictionary, and
 * reading Attributes writes the dictionary back out as GetAddon text.
 */
using System.Collections;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;

namespace Evrenia.PayrollDAL.Poco
{
	public class ApplicantAddon
	{
		private int id;
		private string feaddon;
		private string getaddon;
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual string FeAddon
		{
			get { return feaddon; }
			// A null FeAddon leaves the previous dictionary untouched. GetAddon changes only when
			// Attributes is read or GetAddon is set directly.
			set { feaddon = value; if (value != null)  { attributes = Common.JsonDeserializerString<System.Collections.Generic.Dictionary<object, object>>(feaddon); } } 
		}
		public virtual string GetAddon
		{
			get { return getaddon; }
			set { getaddon = value; }
		}
		ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
		private IDictionary attributes = new Hashtable();
		public virtual object Attributes
		{
			get
			{
				getaddon = Common.SerializeJosn(attributes);
				return new Evrenia.FrameworkDAL.Poco.AddonFields.HashtableDynamicObject(attributes);
			}
		}

	}
}
