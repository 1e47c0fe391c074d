/*
 * Holds a key, e and msg as strings, all null until assigned.
 */
namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSAuthenticationDTO
    {
        public string key;
        public string e;
        public string msg;
    }
}
