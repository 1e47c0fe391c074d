/*
 * Keeps a JSON string of extra fields for monthly attendance and exposes it as a dynamic object.
 * Assigning FeAddon parses it into the attributes dictionary. Reading Attributes serializes that
 * dictionary back into GetAddon before wrapping it.
 */
namespace Evrenia.PayrollDAL.Poco
{
	public class TMonthlyAttendanceAddon
	{
        Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL Common = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
        
        int id;   
        string feaddon;   
        string getaddon;   
        
        /// <summary>
        /// Starts as an empty Hashtable, so Attributes returns an empty object until a non-null
        /// FeAddon is assigned.
        /// </summary>
        System.Collections.IDictionary attributes=new System.Collections.Hashtable();
        
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string FeAddon
        {
            get { return feaddon; }
            set { feaddon = value;

            // Assigning null stores null in FeAddon but keeps the attributes parsed from the last
            // non-null value.
            if (value != null) 
            {
                attributes = Common.JsonDeserializerString<System.Collections.Generic.Dictionary<object, object>>(feaddon);
            }
            }
        }

        public virtual string GetAddon
        {
            get { return getaddon; }
            set { getaddon = value; }
        }

        public virtual object Attributes
        {
            get { 
                // This read has a side effect: GetAddon is overwritten with the current
                // attributes, so it is current only after Attributes has been read.
                getaddon = Common.SerializeJosn(attributes);
return new Evrenia.FrameworkDAL.Poco.AddonFields.HashtableDynamicObject(attributes); 
            }
        }

	}
}
