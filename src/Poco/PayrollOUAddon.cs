/*
 * Works like the other addon rows. FeAddon's setter turns non-null text into the attributes
 * dictionary through a per-instance CommonFunctionFrameDAL. Reading Attributes writes the
 * serialized dictionary into GetAddon before returning a HashtableDynamicObject view of it.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System.Collections.Generic;
    using System.Collections;
    using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
    using Evrenia.FrameworkDAL.Poco.AddonFields;
    
    public class PayrollOUAddon
    {
        private int id;
        private string feaddon;
        private string getaddon;
        /// <summary>
        /// Each instance creates its own helper when it is constructed.
        /// </summary>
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
                // A caller who sets FeAddon and then reads GetAddon sees the old value, or null,
                // until Attributes has been read once.
                this.getaddon = this.Common.SerializeJosn(attributes);
                return new HashtableDynamicObject(this.attributes);
            }
        }
    }
}
