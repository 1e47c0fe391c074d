/*
 * Describes one dated version of a policy: the policy's id, code and name, a version number, a
 * from/to date range, remarks and a list of PolicyVersionDetailDTO rows. Each private field backs
 * one get/set property that does no checks.
 */
using System;
using System.Collections.Generic;

namespace  Evrenia.PayrollDAL.DTO.Policy
{
    public class PolicyVersionDTO
    {
        #region Members
        private int                               id;
        private int                               policyid;
        private string                            policycode;
        private string                            policyname;
        /// <summary>
        /// The version is a short, capped at 32767; PolicyVersionPicklistDTO also uses short, while
        /// PolicyVersionReportPicklistDTO widens it to int.
        /// </summary>
        private short                             policyversionversion;
        /// <summary>
        /// Both dates read DateTime.MinValue until they are assigned, and nothing here keeps the to
        /// date on or after the from date.
        /// </summary>
        private DateTime                          policyversionfromdate;
        private DateTime                          policyversiontodate;
        private string                            policyversionremarks;

        /// <summary>
        /// This field has no access modifier, so it is private. It starts null, so a caller must
        /// assign a list before reading or adding to PolicyVersionDetailArray.
        /// </summary>
        IList<PolicyVersionDetailDTO>             policyversiondetailarray;
        #endregion

        #region Public Members
        public int                                PolicyVersionId
        {
           get { return id; }
           set { id = value; }
        }
        public int                                PolicyId
        {
            get { return policyid; }
            set { policyid = value; }
        }

        public string                             PolicyCode
        {
            get { return policycode; }
            set { policycode = value; }
        }

        public string                             PolicyName
        {
            get { return policyname; }
            set { policyname = value; }
        }
        public short                              PolicyVersionVersion
        {
            get { return policyversionversion; }
            set { policyversionversion = value;}
        }
        public DateTime                           PolicyVersionFromDate
        {
            get { return policyversionfromdate; }
            set { policyversionfromdate = value;}
        }

        public DateTime                           PolicyVersionToDate
        {
            get { return policyversiontodate; }
            set { policyversiontodate = value;}
        }

        public string                             PolicyVersionRemarks
        {
            get { return policyversionremarks; }
            set { policyversionremarks = value; }
        }

        /// <summary>
        /// Only this property is virtual, so a subclass can override how the detail list is read or
        /// replaced.
        /// </summary>
        public virtual IList<PolicyVersionDetailDTO> PolicyVersionDetailArray
        {
            get { return policyversiondetailarray; }
            set { policyversiondetailarray = value; }
        }
        #endregion
    }
}
