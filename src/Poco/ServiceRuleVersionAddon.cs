/*
 * Keeps addon data both as text and as a dictionary. Setting FeAddon passes the text to
 * Common.JsonDeserializerString and stores the result as the dictionary. Reading Attributes stores
 * Common.SerializeJosn of the dictionary in getaddon and returns a HashtableDynamicObject over
 * that dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.Poco.AddonFields;

namespace Evrenia.PayrollDAL.Poco
{
    public class ServiceRuleVersionAddon
    {
        #region Variables
        private ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
        private int id;
        private String feaddon;
        private String getaddon;
         private IDictionary attributes = new Hashtable();
        #endregion Variables

        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual String FeAddon
        {
            get { return feaddon; }
            set
            {
                feaddon = value;
                // A null value updates only feaddon; the dictionary keeps its earlier contents, so
                // Attributes still reflects the previous text.
                if (value != null)
                {
                    attributes = Common.JsonDeserializerString<Dictionary<object, object>>(feaddon);
                }
            }
        }
        public virtual String GetAddon
        {
            get { return getaddon; }
            set { getaddon = value; }
        }
        public virtual object Attributes
        {
            get
            {
                // Reading this property has a side effect: it overwrites getaddon, so a value set
                // through GetAddon is lost once Attributes is read.
                getaddon = Common.SerializeJosn(attributes);
                return new HashtableDynamicObject(attributes);
            }
        }

        #endregion Properties
    }

}
