/*
 * Stores a pay-process record's extra fields as JSON text. FeAddon parses into a dictionary when
 * set, and reading Attributes serializes the dictionary into GetAddon before returning a dynamic
 * wrapper over it.
 */
using System.Collections;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.Poco.AddonFields;

namespace Evrenia.PayrollDAL.Poco
{
    public class PayProcessAddon
    {
        private int id; private string feaddon; private string getaddon; private ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL(); private IDictionary attributes = new Hashtable();

        public virtual int Id { get => id; set => id = value; }
        public virtual string FeAddon
        {
            get => feaddon;
            set
            {
                feaddon = value;
                // Assigning null leaves the last parsed dictionary, or the initial empty
                // Hashtable, in place.
                if (value != null) attributes = Common.JsonDeserializerString<Dictionary<object, object>>(feaddon);
            }
        }
        public virtual string GetAddon { get => getaddon; set => getaddon = value; }
        /// <summary>
        /// Until Attributes is read, GetAddon keeps whatever was last assigned to it directly.
        /// </summary>
        public virtual object Attributes { get { getaddon = Common.SerializeJosn(attributes); return new HashtableDynamicObject(attributes); } }
    }
}
