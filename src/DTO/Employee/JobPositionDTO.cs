/*
 * Carries one job position as an id with its code and name, each a plain get and set over a
 * private field with no checks; the id reads 0 and the strings read null until set.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class JobPositionDTO
    {
        private int jobpositionid;
        private string jobpositioncode;
        private string jobpositionname;

        public int JobPositionId
        {
            get { return jobpositionid; }
            set { jobpositionid = value; }
        }

        public string JobPositionCode
        {
            get { return jobpositioncode; }
            set { jobpositioncode = value; }
        }

        public string JobPositionName
        {
            get { return jobpositionname; }
            set { jobpositionname = value; }
        }
    }
}
