/*
 * Carries a single integer id behind a read-write property with no checks.
 */
namespace Evrenia.PayrollDAL.DTO.Applicant
{
    public class ApplicantAddonDTO
    {
        private int applicantaddonid;

        public int ApplicantAddonId { get => applicantaddonid; set => applicantaddonid = value; }
    }
}
