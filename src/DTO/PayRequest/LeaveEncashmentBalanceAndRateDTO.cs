/*
 * Carries two decimal values, EncashEligibleDays and Rate, which both start at 0 and are stored
 * without checks, so negative or fractional values pass through unchanged; LeaveEncashmentPostDTO
 * holds its rate as double instead.
 */
namespace Evrenia.PayrollDAL.DTO.PayRequest
{
    public class LeaveEncashmentBalanceAndRateDTO
    {
        private decimal encasheligibledays = 0;
        private decimal rate = 0;
        public decimal EncashEligibleDays
        {
            get
            {
                return encasheligibledays;
            }
            set
            {
                encasheligibledays = value;
            }
        }
        public decimal Rate
        {
            get
            {
                return rate;
            }
            set
            {
                rate = value;
            }
        }
    }
}
