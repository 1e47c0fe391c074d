/*
 * A value-type pair of an id and a number, so each copy is independent; a default instance has id
 * 0 and a null number.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace  Evrenia.PayrollDAL.DTO.Perq
{
    public struct PerqPicklistDTO
    {
        private int id;
        private string number;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Number
        {
            get { return number; }
            set { number = value; }
        }
    }
}
