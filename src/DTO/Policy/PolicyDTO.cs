/*
 * Holds a policy header with its currency and a list of versions; every property is a plain
 * pass-through to its field with no checks.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Policy
{
    public class PolicyDTO
    {
        int policyid;
        String policycode;
        String policyname;
        string policydescription;
        int policypageid;

        /// <summary>
        /// Starts at -1 rather than the int default of 0, so a new instance with no currency
        /// assigned reports -1.
        /// </summary>
        int currencyid = -1;
        String currencycode;
        String currencyname;

        /// <summary>
        /// Left null until assigned, so a list must be set before any version can be added to it.
        /// </summary>
        IList<PolicyVersionDTO> policyversionarray;

        short policyversion;
        int isupdate = 0;

        public int PolicyId { get { return policyid; } set { policyid = value; } }
        public string PolicyCode { get { return policycode; } set { policycode = value; } }
        public string PolicyName { get { return policyname; } set { policyname = value; } }
        public string PolicyDescription { get { return policydescription; } set { policydescription = value; } }
        /// <summary>
        /// Virtual, so a derived class may override how the page id is read or stored.
        /// </summary>
        public virtual int PolicyPageId { get { return policypageid; } set { policypageid = value; } }
        
        public int CurrencyId { get { return currencyid; } set { currencyid = value; } }
        public string CurrencyCode { get { return currencycode; } set { currencycode = value; } }
        public string CurrencyName { get { return currencyname; } set { currencyname = value; } }

        public IList<PolicyVersionDTO> PolicyVersionArray { get { return policyversionarray; } set { policyversionarray = value; } }

        public short PolicyVersion { get { return policyversion; } set { policyversion = value; } }
        public int IsUpdate { get { return isupdate; } set { isupdate = value; } }

    }
}
