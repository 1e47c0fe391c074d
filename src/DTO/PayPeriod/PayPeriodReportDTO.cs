/*
 * Holds one flat record of integer ids with matching code and name strings for a pay
 * configuration, an employee, a DA point group, a pay group, an OU and a pay period. It also
 * carries document, reference, item, party, party branch and work type text, plus two dates. Every
 * property is a plain get/set over its own private field, with no validation, conversion or
 * derived value, so a reader gets back exactly what the last writer stored. Nothing links an id to
 * its code or name: a caller that sets EmployeeId must set EmployeeCode and EmployeeName itself,
 * or they keep their old values.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayPeriod
{
    /// <summary>
    /// No constructor is declared, so a new instance starts with every int at 0, every string at
    /// null and both DateTime fields at DateTime.MinValue. Readers cannot tell an unset id from a
    /// stored 0.
    /// </summary>
    public class PayPeriodReportDTO
    {
        int periodicid;
        /// <summary>
        /// Stored as a bare int; no member of this class reads it or limits its range.
        /// </summary>
        int applicable;
        int payconfigurationid;
        string payconfigurationcode;
        string payconfigurationname;
        int employeeid;
        string employeecode;
        string employeename;
        int dagroupid;
        string dapointgroupcode;
        string dapointgroupname;
        int paygroupid;
        string paygroupcode;
        string paygroupname;
        int ouid;
        string oucode;
        string ouname;
        string oushortname;
        string oudisplayname;
        int payperiodid;
        string payperiodcode;
        string payperiodname;
        string documentnumber;
        /// <summary>
        /// DocumentDate and ReferenceDate are non-nullable DateTime, so an absent date cannot be
        /// stored as null and reads as DateTime.MinValue unless the filler writes something else.
        /// </summary>
        DateTime documentdate;
        string referencenumber;
        DateTime referencedate;
        string itemcode;
        string itemname;
        string partycode;
        string partyname;
        string partybranchcode;
        string partybranchname;
        string worktypecode;
        string worktypename;
        string worksubtypecode;
        string worksubtypename;

        /// <summary>
        /// PeriodicId is kept apart from PayPeriodId further down; the class holds both and never
        /// compares them.
        /// </summary>
        public int PeriodicId
        {
            get { return periodicid; }
            set { periodicid = value; }
        }

        public int Applicable
        {
            get { return applicable; }
            set { applicable = value; }
        }

        public int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }

        public string PayConfigurationCode
        {
            get { return payconfigurationcode; }
            set { payconfigurationcode = value; }
        }

        public string PayConfigurationName
        {
            get { return payconfigurationname; }
            set { payconfigurationname = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// DAGroupId pairs with DAPointGroupCode and DAPointGroupName only by position; each of the
        /// three is set on its own.
        /// </summary>
        public int DAGroupId
        {
            get { return dagroupid; }
            set { dagroupid = value; }
        }

        public string DAPointGroupCode
        {
            get { return dapointgroupcode; }
            set { dapointgroupcode = value; }
        }

        public string DAPointGroupName
        {
            get { return dapointgroupname; }
            set { dapointgroupname = value; }
        }

        public int PayGroupId
        {
            get { return paygroupid; }
            set { paygroupid = value; }
        }

        public string PayGroupCode
        {
            get { return paygroupcode; }
            set { paygroupcode = value; }
        }

        public string PayGroupName
        {
            get { return paygroupname; }
            set { paygroupname = value; }
        }

        /// <summary>
        /// The OU block carries four text forms (code, name, short name and display name). None is
        /// derived from another, so each must be filled separately.
        /// </summary>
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

        public string OUShortName
        {
            get { return oushortname; }
            set { oushortname = value; }
        }

        public string OUDisplayName
        {
            get { return oudisplayname; }
            set { oudisplayname = value; }
        }

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        public string DocumentNumber
        {
            get { return documentnumber; }
            set { documentnumber = value; }
        }

        public DateTime DocumentDate
        {
            get { return documentdate; }
            set { documentdate = value; }
        }

        public string ReferenceNumber
        {
            get { return referencenumber; }
            set { referencenumber = value; }
        }

        public DateTime ReferenceDate
        {
            get { return referencedate; }
            set { referencedate = value; }
        }

        /// <summary>
        /// The properties from here on are ordered differently from their fields (party before
        /// item, work subtype before work type). This has no effect on behaviour, since each
        /// property reads and writes only its own field.
        /// </summary>
        public string PartyCode
        {
            get { return partycode; }
            set { partycode = value; }
        }

        public string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        public string PartyBranchCode
        {
            get { return partybranchcode; }
            set { partybranchcode = value; }
        }

        public string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        public string ItemCode
        {
            get { return itemcode; }
            set { itemcode = value; }
        }

        public string ItemName
        {
            get { return itemname; }
            set { itemname = value; }
        }

        public string WorkSubTypeCode
        {
            get { return worksubtypecode; }
            set { worksubtypecode = value; }
        }

        public string WorkSubTypeName
        {
            get { return worksubtypename; }
            set { worksubtypename = value; }
        }

        public string WorkTypeCode
        {
            get { return worktypecode; }
            set { worktypecode = value; }
        }

        public string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }
    }
}
