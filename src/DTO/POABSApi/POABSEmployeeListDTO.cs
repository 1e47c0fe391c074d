/*
 * Defines the request and reply for an employee list. The post object sends key, from and unitid,
 * and the reply wraps a list of POAbsEmployeeList rows together with e and msg strings.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSEmployeeListPostDTO
    {
        public string key;
        public string from;
        public string unitid;
    }

    public class POABSEmployeeListResponseDTO
    {
        public List<POAbsEmployeeList> employee;
        public string e;
        public string msg;
    }

    /// <summary>
    /// Every field is a string, including the dates, gsal and cpf, so any parsing or number
    /// conversion is left to the caller.
    /// </summary>
    public class POAbsEmployeeList
    {
        public string co_id;
        public string name;
        public string sex;
        public string dob;
        public string pan;
        public string doj;
        public string hname;
        public string place;
        public string district;
        public string post;
        public string gsal;
        public string cpf;
    }
}
