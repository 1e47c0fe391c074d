/*
 * Wraps one record count as a long, which starts at 0 and holds counts beyond the int range.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessTotalCountDTO
    {
        private long numberofrecords;

        public long NumberOfRecords
        {
            get { return numberofrecords; }
            set { numberofrecords = value; }
        }
    }
}
