/*
 * Holds one named field and its text value for an organization unit, keyed by OUId, storing and
 * returning each value unchanged.
 */
namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class OuAddonDTO
    {
        private string fieldname;
        private string fieldvalue;
        private int ouid;

        public string FieldName { get { return fieldname; } set { fieldname = value; } }
        public string FieldValue { get { return fieldvalue; } set { fieldvalue = value; } }
        public int OUId { get { return ouid; } set { ouid = value; } }
    }
}
