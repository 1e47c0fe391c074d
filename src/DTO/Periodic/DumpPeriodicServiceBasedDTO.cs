/*
 * Holds one row of ids, an employee code and a from/to date range. Each value sits in a private
 * field behind a plain get/set property, so the class stores whatever it is given, with no logic
 * and no validation.
 */
using System;

using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Periodic
{
    /// <summary>
    /// Transaction model for DumpPeriodicServiceBasedPopulate for Payroll Module
    /// </summary>
    public class DumpPeriodicServiceBasedDTO
    {
       /// <summary>
       /// Each private field backs exactly one public property below. The accessors do no checks,
       /// so any value, including 0, a negative id or a null code, is stored as given.
       /// </summary>
       private int ouid;
       private int payperiodid;
       private int partyid;
       private int partybranchid;
       private int employeeid;
       private string employeecode;
       private int worktypeid;
       private int subtypeid;
       /// <summary>
       /// Both dates stay at DateTime.MinValue until they are assigned, and nothing here keeps
       /// todate on or after fromdate.
       /// </summary>
       private DateTime fromdate;
       private DateTime todate;
       private int mmdetailid;
       private int periodicid;
       private int version;
       /// <summary>
       /// SubTypeId and WorkSubTypeId are separate properties with separate fields, so setting one
       /// leaves the other at 0.
       /// </summary>
       private int postingpositionid;
       private int worksubtypeid;

       #region public Data Members

       public int OuId {
            get { return ouid; }
            set { ouid = value; }
        }
        public int PayPeriodId {
            get { return payperiodid; }
            set { payperiodid = value; }
        }
        public int PartyId {
            get { return partyid; }
            set { partyid = value; }
        }
        public int PartyBranchId {
            get { return partybranchid; }
            set { partybranchid = value; }
        }
        public int EmployeeId {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public int WorkTypeId {
            get { return worktypeid; }
            set { worktypeid = value; }
        }
        public int SubTypeId {
            get { return subtypeid; }
            set { subtypeid = value; }
        }
        public DateTime FromDate {
            get { return fromdate; }
            set { fromdate = value; }
        }
        public DateTime ToDate {
            get { return todate; }
            set { todate = value; }
        }
        public int MMDetailId {
            get { return mmdetailid; }
            set { mmdetailid = value; }
        }
        public int PeriodicId {
            get { return periodicid; }
            set { periodicid = value; }
        }
        public int Version {
            get { return version; }
            set { version = value; }
        }
        public int PostingPositionId {
            get { return postingpositionid; }
            set { postingpositionid = value; }
        }
        public int WorkSubTypeId {
            get { return worksubtypeid; }
            set { worksubtypeid = value; }
        }
        #endregion
    }

}
