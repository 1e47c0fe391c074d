/*
 * Holds one name-value pair tied to an OUId. Unlike the report rows it has no base type, and
 * because both name and value are strings, callers must convert any typed value.
 */
using Evrenia.DevadminDAL.DTO.Base;
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class OuAddonDetailsDTO
    {
        string fieldname;
        string fieldvalue;
        int ouid;


        public string FieldName { get => fieldname; set => fieldname = value; }
        public string FieldValue { get => fieldvalue; set => fieldvalue = value; }
        public int OUId { get => ouid; set => ouid = value; }

        public OuAddonDetailsDTO()
        {

        }
    }
}
