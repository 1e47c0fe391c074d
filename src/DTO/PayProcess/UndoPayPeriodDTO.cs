/*
 * Carries only a long PostNumber, which is 0 until assigned.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class UndoPayPeriodDTO
    {
        private long postnumber = 0;

        public long PostNumber { get => postnumber; set => postnumber = value; }
    }
}
