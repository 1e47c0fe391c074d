/*
 * Keeps a record's extra fields as a JSON string. Setting FeAddon parses it into a dictionary, and
 * reading Attributes writes that dictionary back as JSON into GetAddon and returns a dynamic
 * wrapper over it.
 */
using System.Collections;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.Poco.AddonFields;

namespace Evrenia.PayrollDAL.Poco
{
    public class OverTimeDetailAddon
    {
        private int id; private string feaddon; private string getaddon; private ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL(); private IDictionary attributes = new Hashtable();

        public virtual int Id { get => id; set => id = value; }
        public virtual string FeAddon
        {
            get => feaddon;
            set
            {
                feaddon = value;
                // A null value keeps the previous dictionary, which starts as an empty Hashtable.
                if (value != null) attributes = Common.JsonDeserializerString<Dictionary<object, object>>(feaddon);
            }
        }
        public virtual string GetAddon { get => getaddon; set => getaddon = value; }
        /// <summary>
        /// GetAddon is refreshed only by this getter, so it holds the JSON as it stood at the last
        /// read.
        /// </summary>
        public virtual object Attributes { get { getaddon = Common.SerializeJosn(attributes); return new HashtableDynamicObject(attributes); } }
    }
}
