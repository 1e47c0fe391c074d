/*
 * Defines the request and reply for periodic payroll rows of one month. The post object sends key,
 * mnth, yer and unitid as strings, and the reply wraps a list of POAbsPeriodic rows plus e and msg
 * strings.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.POABSApi
{

    public class POABSPeriodicPostDTO
    {
        public string key;
        public string mnth;
        public string yer;
        public string unitid;
    }

    public class POABSPeriodicListResponseDTO
    {
        public List<POAbsPeriodic> payroll;
        public string e;
        public string msg;
    }



    public class POAbsPeriodic
    {
        /// <summary>
        /// Here companycode is a string, unlike the int used in POAbsPayrevision.
        /// </summary>
        public string companycode;
        public string employeecode;
        public string payperiodcode;
        /// <summary>
        /// fromdate and todate are plain strings; nothing here checks their format or that todate
        /// follows fromdate.
        /// </summary>
        public string fromdate;
        public string todate;
        /// <summary>
        /// The earned pay heads, the deductions such as advance, esi and pf, and the extras such as
        /// bonus and incentive are all decimals, so each one that is not set stays at 0.
        /// </summary>
        public decimal earnedbasic;
        public decimal earnedda;
        public decimal earnedhra;
        public decimal earnedcompositeallowance;
        public decimal earnedfoodallowance;
        public decimal earnedgasallowance;
        public decimal earnedmobileallowance;
        public decimal earnedotherallowance;
        public decimal earnedpetrolallowance;
        public decimal earnedphoneallowance;
        public decimal earnedplantationallowance;
        public decimal earnedservantallowance;
        public decimal earnedspecialallowance;
        public decimal earneduniformallowance;
        public decimal earnedwashingallowance;
        public decimal earnededucationallowance;
        public decimal earnedkitallowance;
        public decimal equipmentbata;
        public decimal lta;
        public decimal medicalallowance;
        public decimal nonpfarrear;
        public decimal advance;
        public decimal loa;
        public decimal otherdeduct;
        public decimal pfarrear;
        public decimal esi;
        public decimal pf;
        public decimal cpf;
        public decimal bonus;
        public decimal leaveencashment;
        public decimal incentive;


    }
}
