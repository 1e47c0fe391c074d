/*
 * Holds one revision's extra attribute set, kept both as text and as a dictionary. Setting FeAddon
 * parses the text through Common into attributes. Reading Attributes serializes attributes back
 * into GetAddon, rebuilds RepotAddon from that text, and wraps the dictionary in a
 * HashtableDynamicObject. GetAddon and RepotAddon therefore reflect a newly set FeAddon only after
 * Attributes has been read.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System.Collections.Generic;
    using System.Collections;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.Poco.AddonFields;
    
    public class PayRevisionAddon
    {
        private int id;
        private string feaddon;
        private string getaddon;
        /// <summary>
        /// Each instance creates its own helper; it is used for both parsing and serializing.
        /// </summary>
        private ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
        private IDictionary attributes = new Hashtable();
        private object reportaddon;
    
        public virtual int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    
        public virtual string FeAddon
        {
            get
            {
                return this.feaddon;
            }
            set
            {
                this.feaddon = value;
                // A null FeAddon skips parsing, so the previous dictionary, or the initial empty
                // Hashtable, stays in place.
                if (this.feaddon != null)
                    this.attributes = this.Common.JsonDeserializerString<Dictionary<object,object>>(this.feaddon);
            }
        }
    
        public virtual string GetAddon
        {
            get
            {
                return this.getaddon;
            }
            
            set 
            { 
                this.getaddon = value; 
            }
        }
    
        public virtual object Attributes
        {
            get
            {
                if (this.attributes != null)
                {
                    // Skipped when attributes is null, which can happen if parsing returns null;
                    // in that case GetAddon and RepotAddon keep their last values.
                    this.getaddon = this.Common.SerializeJosn(attributes);
                    this.reportaddon = this.Common.JsonDeserializerString(getaddon, typeof(object));                    
                }
                return new HashtableDynamicObject(this.attributes);
            }
        }
    
        public virtual object RepotAddon
        {
            get
            {
                return reportaddon;
            }
            set
            {
                this.reportaddon = value;
            }
        }
    }
}
