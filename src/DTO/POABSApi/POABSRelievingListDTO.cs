/*
 * Defines the request and reply for relieved employees. The post object sends key, from and
 * unitid, and each POABSEmployeeRelieving row returns co_id, dor and pan as strings.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSEmployeeRelievingPostDTO
    {
        public string key;
        public string from;
        public string unitid;
    }

    public class POABSEmployeeRelievingResponseDTO
    {
        public List<POABSEmployeeRelieving> employee;
        public string e;
        public string msg;
    }

    public class POABSEmployeeRelieving
    {
        public string co_id;
        public string dor;
        public string pan;
    }
}
