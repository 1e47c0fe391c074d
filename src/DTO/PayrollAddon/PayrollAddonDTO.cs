/*
 * Holds a payroll addon record: its id, revision text, from and to dates, remarks, a list of
 * PayrollAddonAddon items, sort order, status, version and audit values. It also declares
 * PayrollAddonPicklistDTO, a two-field struct of id and revision. All properties are plain get/set
 * pairs with no checks, and nothing compares the from date with the to date.
 */
using System;
using System.Collections.Generic;
using Evrenia.PayrollDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.PayrollAddon
{
    public class PayrollAddonDTO
    {
        int payrolladdonid;
        string payrolladdonrevision;
        DateTime payrolladdonfromdate;
        DateTime payrolladdontodate;
        string payrolladdonremarks;
        /// <summary>
        /// Unlike the detail list in PayTaxEmployeePeriodicDTO, this field is not initialised, so
        /// PayrollAddonAddon is null on a new object. A caller must assign a list before adding to
        /// it.
        /// </summary>
        IList<PayrollAddonAddon> payrolladdonaddon;
        short payrolladdonsortorder;
        byte payrolladdonstatus;
        short payrolladdonversion;
        int payrolladdoncreatedbyid;
        DateTime payrolladdoncreatedon;
        int payrolladdonmodifiedbyid;
        DateTime payrolladdonmodifiedon;

        public int PayrollAddonId
        {
            get { return payrolladdonid; }
            set { payrolladdonid = value; }
        }

        public string PayrollAddonRevision
        {
            get { return payrolladdonrevision; }
            set { payrolladdonrevision = value; }
        }

        /// <summary>
        /// Both dates are non-nullable DateTime, so an open-ended range cannot be stored as null
        /// and reads as DateTime.MinValue if never set.
        /// </summary>
        public DateTime PayrollAddonFromDate
        {
            get { return payrolladdonfromdate; }
            set { payrolladdonfromdate = value; }
        }

        public DateTime PayrollAddonToDate
        {
            get { return payrolladdontodate; }
            set { payrolladdontodate = value; }
        }

        public string PayrollAddonRemarks
        {
            get { return payrolladdonremarks; }
            set { payrolladdonremarks = value; }
        }

        public IList<PayrollAddonAddon> PayrollAddonAddon
        {
            get { return payrolladdonaddon; }
            set { payrolladdonaddon = value; }
        }

        public short PayrollAddonSortOrder
        {
            get { return payrolladdonsortorder; }
            set { payrolladdonsortorder = value; }
        }

        public byte PayrollAddonStatus
        {
            get { return payrolladdonstatus; }
            set { payrolladdonstatus = value; }
        }

        public short PayrollAddonVersion
        {
            get { return payrolladdonversion; }
            set { payrolladdonversion = value; }
        }

        public int PayrollAddonCreatedById
        {
            get { return payrolladdoncreatedbyid; }
            set { payrolladdoncreatedbyid = value; }
        }

        public DateTime PayrollAddonCreatedOn
        {
            get { return payrolladdoncreatedon; }
            set { payrolladdoncreatedon = value; }
        }

        public int PayrollAddonModifiedById
        {
            get { return payrolladdonmodifiedbyid; }
            set { payrolladdonmodifiedbyid = value; }
        }

        public DateTime PayrollAddonModifiedOn
        {
            get { return payrolladdonmodifiedon; }
            set { payrolladdonmodifiedon = value; }
        }
    }

    /// <summary>
    /// As a struct, it is copied on every assignment or by-value pass. With var p = list[0]; p.Id =
    /// 5; only the copy changes, and list[0].Id = 5 on a List&lt;PayrollAddonPicklistDTO&gt; does
    /// not compile. A default value has Id 0 and Revision null.
    /// </summary>
    public struct PayrollAddonPicklistDTO
    {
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
