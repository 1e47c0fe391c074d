
/*
 * Holds one string name/value pair tied to an applicant by an int id, with each property reading
 * and writing its private field directly.
 */
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    public class ApplicantAddonDetailDTO
    {
        public string FieldName { get { return fieldname; } set { fieldname = value; } }
        public string FieldValue { get { return fieldvalue; } set { fieldvalue = value; } }
        public int ApplicantId { get { return applicantid; } set { applicantid = value; } }
        string fieldname, fieldvalue;
        int applicantid;
    }
}
