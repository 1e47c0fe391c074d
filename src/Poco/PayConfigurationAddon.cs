/*
 * Keeps a JSON string of extra fields and exposes it as a dynamic object. Setting FeAddon parses
 * the JSON into the attributes dictionary. Reading Attributes writes that dictionary back into
 * GetAddon as JSON before wrapping it.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class PayConfigurationAddon
    {
        Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.ICommonFunctionFrameDAL Common = new Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction.CommonFunctionFrameDAL();
        
        int id;   
        string feaddon;   
        string getaddon;   
        
        /// <summary>
        /// Starts as an empty Hashtable, so Attributes yields an empty object until FeAddon gets a
        /// non-null value.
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

            // A null FeAddon leaves the previously parsed attributes in place rather than clearing
            // them.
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
                // GetAddon is refreshed only here, so it reflects the current attributes only
                // after Attributes has been read.
                getaddon = Common.SerializeJosn(attributes);
return new Evrenia.FrameworkDAL.Poco.AddonFields.HashtableDynamicObject(attributes); 
            }
        }

    }
}
