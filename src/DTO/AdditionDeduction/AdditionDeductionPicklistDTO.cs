/*
 * Holds one picklist entry as a mutable struct with an id, code, name, field code and field name.
 */
namespace Evrenia.PayrollDAL.DTO.AdditionDeduction
{
    /// <summary>
    /// As a value type, assignment copies all five members. A property of an element read from a
    /// List cannot be set in place, and a default instance has Id 0 and null strings.
    /// </summary>
    public struct AdditionDeductionPicklistDTO
    {
        #region Properties
        private int id;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string fieldcode;
        public string FieldCode
        {
            get { return fieldcode; }
            set { fieldcode = value; }
        }
        private string fieldname;
        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }
        #endregion
    }
}
