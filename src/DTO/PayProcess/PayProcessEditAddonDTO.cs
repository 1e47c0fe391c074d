/*
 * Holds one editable addon field as a name, a grid name, a type string and an untyped value; all
 * four stay null until assigned.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessEditAddonDTO
    {
        private string fieldname;
        private object fieldvalue;
        private string fieldnameforgird;
        private string fieldtype;

        public String FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        /// <summary>
        /// FieldValue is typed object, so it accepts any value, with value types boxed, and reading
        /// it back needs a cast that matches what was stored.
        /// </summary>
        public Object FieldValue
        {
            get { return fieldvalue; }
            set { fieldvalue = value; }
        }

        public String FieldNameForGird
        {
            get { return fieldnameforgird; }
            set { fieldnameforgird = value; }
        }

        public String FieldType
        {
            get { return fieldtype; }
            set { fieldtype = value; }
        }
    }
}
