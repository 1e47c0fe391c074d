/*
 * Unlike the list calls, this request carries rows outward. The post object holds a key and a list
 * of POABSEmployeeTDSCalculated rows, and the reply returns only status, e and msg.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSEmployeeTDSCalculatedPostDTO
    {
        public string key;
        public List<POABSEmployeeTDSCalculated> tdstobecollected;
    }

    public class POABSEmployeeTDSCalculated
    {
        /// <summary>
        /// Every amount here is a string, unlike the decimal TDS amounts in POABSTDSDedcucted.
        /// </summary>
        public string tdsdate;
        public string unitid;
        public string empid;
        public string tdsamount;
        public string itamount;
        public string scamount;
        public string cessamount;
        public string tdsinterestamount;
        public string tdsotheramount;
        public string tdstotalamount;
    }

    public class POABSEmployeeTDSCalculatedResponseDTO
    {
        public string status;
        public string e;
        public string msg;
    }
}
