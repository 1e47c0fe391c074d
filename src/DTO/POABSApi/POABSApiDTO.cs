/*
 * Holds four login-related string fields that start with preset values, so a new instance can be
 * sent without any assignment.
 */
namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSAPIDTO
    {
        public string username = "apiuser";
        public string password = "YOUR_PASSWORD";
        public string imei = "YOUR_DEVICE_ID";
        public string ver = "1.0.0.0";
    }
}
