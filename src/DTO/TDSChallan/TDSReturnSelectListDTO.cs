/*
 * Carries one return id as a value type, copied on each assignment.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{ 
    public struct TDSReturnSelectListDTO
    {
        private int tdsreturnid;
     
        public int TDSReturnId { get { return tdsreturnid; }set { tdsreturnid = value; } }


    }
}
