/*
 * Carries a single int OUId, 0 until set, with no base type and no other members.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class UserAccessOUReportDTO
    {
        private int ouid;

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }  
       
    }
}
