/*
 * Holds free-form add-on fields as a JSON string. FeAddon takes JSON in and parses it into an
 * attribute dictionary, Attributes exposes that dictionary as a dynamic object, and reading
 * Attributes writes the dictionary back out as JSON into GetAddon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.Poco.AddonFields;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WageRuleVersionAddon
    public class WageRuleVersionAddon
    {
        private int id;
        private string feaddon;
        private string getaddon;
        private IDictionary attributes = new Hashtable();
        ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
        public virtual int Id { get => id; set => id = value; }
        public virtual string FeAddon
        {
            get => feaddon;
            // Assigning null stores null in FeAddon but keeps the previous attributes instead of
            // clearing them.
            set { feaddon = value; if (value != null) { attributes = Common.JsonDeserializerString<Dictionary<object, object>>(feaddon); } }
        }
        public virtual string GetAddon { get => getaddon; set => getaddon = value; }
        public virtual Object Attributes
        {
            get
            {
                // Reading Attributes is the only step here that refreshes GetAddon, so GetAddon
                // stays out of date until Attributes is read after the last change to FeAddon.
                getaddon = Common.SerializeJosn(attributes);
                return new HashtableDynamicObject(attributes);
            }
        }
    }
    #endregion
}
