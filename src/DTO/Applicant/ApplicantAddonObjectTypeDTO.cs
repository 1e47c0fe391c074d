
/*
 * Holds a single field-name string behind a plain pass-through property.
 */
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    public class ApplicantAddonObjectTypeDTO
    {
        public string FieldName { get { return fieldname; } set { fieldname = value; } }
        string fieldname;
    }
}
