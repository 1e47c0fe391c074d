/*
 * Holds a payroll OU record: its own id, the OU id, code and name it refers to, revision text,
 * from and to dates, remarks, a list of PayrollOUAddon items, sort order, status, version and
 * audit values. It also declares PayrollOUPicklistDTO, a struct carrying just an id and a
 * revision. Properties are plain get/set pairs with no validation.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.PayrollOU
{
    public class PayrollOUDTO
    {
        /// <summary>
        /// PayrollOUId is this record's own id and OUId is the OU it refers to. They are stored
        /// separately, and nothing ties OUCode or OUName to OUId.
        /// </summary>
        int payrollouid;
        int ouid;
        string oucode;
        string ouname;
        string payrollourevision;
        DateTime payrolloufromdate;
        DateTime payrolloutodate;
        string payrollouremarks;
        /// <summary>
        /// Not initialised, so PayrollOUAddon returns null on a new object until a list is
        /// assigned. The setter keeps the caller's list object itself.
        /// </summary>
        IList<PayrollOUAddon> payrollouaddon;
        short payrollousortorder;
        byte payrolloustatus;
        short payrollouversion;
        int payrolloucreatedbyid;
        DateTime payrolloucreatedon;
        int payrolloumodifiedbyid;
        DateTime payrolloumodifiedon;

        public int PayrollOUId
        {
            get { return payrollouid; }
            set { payrollouid = value; }
        }

        public int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public string OUCode
        {
            get { return oucode; }
            set { oucode = value; }
        }

        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }

        public string PayrollOURevision
        {
            get { return payrollourevision; }
            set { payrollourevision = value; }
        }

        /// <summary>
        /// From and to dates are plain DateTime with no ordering check, so a to date earlier than
        /// the from date is accepted as is.
        /// </summary>
        public DateTime PayrollOUFromDate
        {
            get { return payrolloufromdate; }
            set { payrolloufromdate = value; }
        }

        public DateTime PayrollOUToDate
        {
            get { return payrolloutodate; }
            set { payrolloutodate = value; }
        }

        public string PayrollOURemarks
        {
            get { return payrollouremarks; }
            set { payrollouremarks = value; }
        }

        public short PayrollOUSortOrder
        {
            get { return payrollousortorder; }
            set { payrollousortorder = value; }
        }

        public byte PayrollOUStatus
        {
            get { return payrolloustatus; }
            set { payrolloustatus = value; }
        }

        public short PayrollOUVersion
        {
            get { return payrollouversion; }
            set { payrollouversion = value; }
        }

        public int PayrollOUCreatedById
        {
            get { return payrolloucreatedbyid; }
            set { payrolloucreatedbyid = value; }
        }

        public DateTime PayrollOUCreatedOn
        {
            get { return payrolloucreatedon; }
            set { payrolloucreatedon = value; }
        }

        public int PayrollOUModifiedById
        {
            get { return payrolloumodifiedbyid; }
            set { payrolloumodifiedbyid = value; }
        }

        public DateTime PayrollOUModifiedOn
        {
            get { return payrolloumodifiedon; }
            set { payrolloumodifiedon = value; }
        }

        public IList<PayrollOUAddon> PayrollOUAddon
        {
            get { return payrollouaddon; }
            set { payrollouaddon = value; }
        }
    }

    // Struct to hold the Payroll OU Picklist values
    public struct PayrollOUPicklistDTO
    {
        /// <summary>
        /// Being a struct, reading an element out of a List&lt;PayrollOUPicklistDTO&gt; gives a
        /// copy, so setting Id on that copy leaves the list unchanged. A default value has Id 0 and
        /// Revision null.
        /// </summary>
        int id;
        string revision;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

    }
}
