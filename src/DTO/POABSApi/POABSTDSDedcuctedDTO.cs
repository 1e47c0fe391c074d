/*
 * Defines the request and reply for deducted TDS of one month. The post object sends key, mnth,
 * yer and unitid, and the reply wraps POABSTDSDedcucted rows plus e and msg strings.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSTDSDedcuctedPostDTO
    {
        public string key;
        public string mnth;
        public string yer;
        public string unitid;

    }

    public class POABSTDSDedcuctedResponseDTO
    {
        public List<POABSTDSDedcucted> tdsdeducteddata;
        public string e;
        public string msg;
    }

    public class POABSTDSDedcucted
    {

        public string companycode;
        public string employeecode;
        /// <summary>
        /// The amounts are decimals that default to 0, while the codes and dates stay strings.
        /// </summary>
        public decimal tdsdeducted;
        public string fromdate;
        public string todate;
        public decimal tdsit;
        public decimal tdssc;
        public decimal tdscess;
        public decimal tdsinterest;
        public decimal tdsother;
        public decimal tdstotal;
    }


}
