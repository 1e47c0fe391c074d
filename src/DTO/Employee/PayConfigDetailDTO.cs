/*
 * Pairs a field code with a field name as two plain strings, each null until set, with no other
 * state or behaviour.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class PayConfigDetailDTO
    {
        private string fieldcode;
        private string fieldname;

        public string FieldCode
        {
            get { return fieldcode; }
            set { fieldcode = value; }
        }
        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }        
    }
}
