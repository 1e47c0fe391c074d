/*
 * Defines the request and reply for pay revisions. The post object sends key, revisiondate and
 * unitid as strings, and the reply wraps a list of POAbsPayrevision rows plus e and msg strings.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{
    public class POABSPayrevsionPostDTO
    {
        public string key;
        public string revisiondate;
        public string unitid;
    }
    public class POABSPayRevsionListResponseDTO
    {
        public List<POAbsPayrevision> payrevision;
        public string e;
        public string msg;
    }
    public class POAbsPayrevision
    {
        /// <summary>
        /// Unlike the other POABS records, companycode here is an int, while employeecode stays a
        /// string.
        /// </summary>
        public int companycode;
        public string employeecode;
        public string revisionnumber;
        /// <summary>
        /// Revision and effective dates are strings, so nothing here checks their format.
        /// </summary>
        public string revisiondate;
        public string effectivefrom;
        /// <summary>
        /// Basic, da, hra and every allowance are decimals, so an unset amount reads as 0 rather
        /// than null.
        /// </summary>
        public decimal basic;
        public decimal da;
        public decimal hra;
        public decimal compositeallowance;
        public decimal foodallowance;
        public decimal gasallowance;
        public decimal mobileallowance;
        public decimal otherallowance;
        public decimal petrolallowance;
        public decimal phoneallowance;
        public decimal plantationallowance;
        public decimal servantallowance;
        public decimal specialallowance;
        public decimal uniformallowance;
        public decimal washingallowance;
        public decimal educationallowance;
        public decimal kitallowance;
        public string newjoin;


    }

}
