/*
 * Keeps one addon row's attributes both as text and as a dictionary. FeAddon's setter parses
 * non-null text through Common into attributes. Reading Attributes serializes attributes into
 * GetAddon and returns a HashtableDynamicObject over the dictionary.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System.Collections.Generic;
    using System.Collections;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.Poco.AddonFields;
    
    public class PayrollAddonAddon
    {
        private int id;
        private string feaddon;
        private string getaddon;
        private ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
        private IDictionary attributes = new Hashtable();
    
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
                // Null input skips parsing, so attributes keeps its earlier contents rather than
                // being cleared.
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
                // Runs on every read, with no null test unlike PayRevisionAddon. GetAddon is
                // refreshed only here, so it lags behind FeAddon until Attributes is read.
                this.getaddon = this.Common.SerializeJosn(attributes);
                return new HashtableDynamicObject(this.attributes);
            }
        }
    }
}
