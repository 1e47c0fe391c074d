/*
 * Defines the request and reply for employee transfers. The post object sends key, deputeddate and
 * unitid, and the reply wraps a list of POABSTDSEmployeeTransfer rows plus e and msg strings.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSTDSEmployeeTransferPostDTO
    {
        public string key;
        public string deputeddate;
        public string unitid;
    }

    public class POABSTDSEmployeeTransferResponseDTO
    {
        public List<POABSTDSEmployeeTransfer> transfer;
        public string e;
        public string msg;
    }

    public class POABSTDSEmployeeTransfer
    {

        public string employeecode;
        public string joindate;
        public decimal firmfrom;
        public string firmto;
    }
}
