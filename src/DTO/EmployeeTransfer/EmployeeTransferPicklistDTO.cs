/*
 * A value type that pairs a transfer id with its transfer number, each behind a plain property.
 * Copies made on assignment are independent of each other.
 */
namespace Evrenia.PayrollDAL.DTO.EmployeeTransfer
{
    public struct EmployeeTransferPicklistDTO
    {
        private int id;
        private string transfernumber;
        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string TransferNumber
        {
            get
            {
                return transfernumber;
            }

            set
            {
                transfernumber = value;
            }
        }
    }
}
