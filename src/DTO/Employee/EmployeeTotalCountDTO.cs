/*
 * Wraps a single record count as a long, which allows totals up to about 9.2 × 10^18.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeTotalCountDTO
    {
        private long numberofrecords;
        public long NumberOfRecords
        {
            get
            {
                return numberofrecords;
            }

            set
            {
                numberofrecords = value;
            }
        }
    }
}
