/*
 * Holds a row of the salary reconciliation report as plain get/set pairs over private fields. One
 * type carries the columns of all three forms, and nothing on a row marks which form it belongs
 * to. A reader therefore relies on the call that produced the row to know which columns hold
 * values. Counts are ints and money and day figures are decimals. Nothing is derived inside the
 * class: Difference, DiffEarnings, IncrementDifference and LeaveLossDiff are stored values, not
 * computed from their neighbours.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// One row of the salary reconciliation report, holding the columns of its three forms: the
    /// per-unit summary of a pay period against the one before (headcounts as int, earnings as
    /// decimal), the per-employee reconciliation, and the list of employees paid before joining
    /// or after resigning (BeforeDOJ, AfterDOR).
    /// </summary>
    public class SalaryReconcillationReportDTO : ReportPaginationDTO
    {
        int ouid;
        string oucode;
        /// <summary>
        /// SlNo is a long here, while the other report rows in this program use int serial numbers,
        /// so copying it into those needs a narrowing conversion.
        /// </summary>
        long slno;
        string payperiodcode;
        int previousemployee;
        int newjoineeemployee;
        int previousresigned;
        int number;
        int calculated;
        int difference;
        int resigned;
        decimal previousearnings;
        decimal newjoineeearnings;
        decimal previousresignedearnings;
        decimal resignedearnings;
        decimal totalearnings;
        decimal calculatedearnings;
        decimal diffearnings;
        decimal incrementdifference;
        decimal leavelossdiff;
        int employeeid;
        string employeecode;
        string employeename;
        /// <summary>
        /// DOJ and DOR are non-nullable DateTimes, so an employee who has not resigned can only
        /// show DateTime.MinValue or whatever date the source returns in DOR.
        /// </summary>
        DateTime doj;
        DateTime dor;
        /// <summary>
        /// EmployeeStatus is a byte, so it holds only 0 to 255 and a larger status code would not
        /// fit.
        /// </summary>
        byte employeestatus;
        decimal leavelossdays;
        decimal leaveloss;
        decimal preworkingdays;
        decimal preattendancedays;
        decimal preleavelossdays;
        decimal preleaveloss;
        decimal netsalary;
        /// <summary>
        /// BeforeDOJ and AfterDOR are strings, not flags, so a reader has to compare their text
        /// rather than test a boolean.
        /// </summary>
        string beforedoj;
        string afterdor;

        public int OUId { get { return ouid; } set { ouid = value; } }
        public string OUCode { get { return oucode; } set { oucode = value; } }
        public long SlNo { get { return slno; } set { slno = value; } }
        public string PayPeriodCode { get { return payperiodcode; } set { payperiodcode = value; } }
        public int PreviousEmployee { get { return previousemployee; } set { previousemployee = value; } }
        public int NewJoineeEmployee { get { return newjoineeemployee; } set { newjoineeemployee = value; } }
        public int PreviousResigned { get { return previousresigned; } set { previousresigned = value; } }
        public int Number { get { return number; } set { number = value; } }
        public int Calculated { get { return calculated; } set { calculated = value; } }
        public int Difference { get { return difference; } set { difference = value; } }
        public int Resigned { get { return resigned; } set { resigned = value; } }
        public decimal PreviousEarnings { get { return previousearnings; } set { previousearnings = value; } }
        public decimal NewJoineeEarnings { get { return newjoineeearnings; } set { newjoineeearnings = value; } }
        public decimal PreviousResignedEarnings { get { return previousresignedearnings; } set { previousresignedearnings = value; } }
        public decimal ResignedEarnings { get { return resignedearnings; } set { resignedearnings = value; } }
        public decimal TotalEarnings { get { return totalearnings; } set { totalearnings = value; } }
        public decimal CalculatedEarnings { get { return calculatedearnings; } set { calculatedearnings = value; } }
        public decimal DiffEarnings { get { return diffearnings; } set { diffearnings = value; } }
        public decimal IncrementDifference { get { return incrementdifference; } set { incrementdifference = value; } }
        public decimal LeaveLossDiff { get { return leavelossdiff; } set { leavelossdiff = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public DateTime DOJ { get { return doj; } set { doj = value; } }
        public DateTime DOR { get { return dor; } set { dor = value; } }
        public byte EmployeeStatus { get { return employeestatus; } set { employeestatus = value; } }
        public decimal LeaveLossDays { get { return leavelossdays; } set { leavelossdays = value; } }
        public decimal LeaveLoss { get { return leaveloss; } set { leaveloss = value; } }
        public decimal PreWorkingDays { get { return preworkingdays; } set { preworkingdays = value; } }
        public decimal PreAttendanceDays { get { return preattendancedays; } set { preattendancedays = value; } }
        public decimal PreLeaveLossDays { get { return preleavelossdays; } set { preleavelossdays = value; } }
        public decimal PreLeaveLoss { get { return preleaveloss; } set { preleaveloss = value; } }
        public decimal NetSalary { get { return netsalary; } set { netsalary = value; } }
        public string BeforeDOJ { get { return beforedoj; } set { beforedoj = value; } }
        public string AfterDOR { get { return afterdor; } set { afterdor = value; } }
    }
}
