/*
 * Mirrors the employee-list request and reply for edited records. The post object has the same
 * key, from and unitid, and POAbsEmployeeListEdited carries the same string fields as
 * POAbsEmployeeList except gsal and cpf.
 */
using System.Collections.Generic;
namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSEmployeeListEditedPostDTO
    {
        public string key;
        public string from;
        public string unitid;
    }

    public class POABSEmployeeListEditedResponseDTO
    {
        public List<POAbsEmployeeListEdited> employee;
        public string e;
        public string msg;
    }


    public class POAbsEmployeeListEdited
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
    }

}
