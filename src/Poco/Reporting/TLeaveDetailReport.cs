/*
 * Describes one line of a leave transaction for reporting: its serial number, parent id, employee
 * and leave type objects, leave date, valid-till date, day count, status and approver names. Every
 * property except LeaveStatus is a virtual plain accessor.
 */
using System;
using Jallario.DevadminDAL.DTO.Enum;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class TLeaveDetailReport
    {

        private int id;
        private int tleaveid;
        private short slno;
        private EmployeeReport employee;
        private LeaveReport leavetype;
        private DateTime leavedate;
        private DateTime validtill;
        private double numberofdays;
        private byte leavestatus;
        private string adminreportingtoname;
        private string reportinttoemployeename;
        private string tleavestatusname;
        private string remarks;

        public virtual int Id { get { return id; } set { id = value; } }
        public virtual int TLeaveId { get { return tleaveid; } set { tleaveid = value; } }
        public virtual short SlNo { get { return slno; } set { slno = value; } }
        public virtual EmployeeReport Employee { get { return employee; } set { employee = value; } }
        public virtual LeaveReport LeaveType { get { return leavetype; } set { leavetype = value; } }
        public virtual DateTime LeaveDate { get { return leavedate; } set { leavedate = value; } }
        public virtual DateTime ValidTill { get { return validtill; } set { validtill = value; } }
        public virtual double NumberOfDays { get { return numberofdays; } set { numberofdays = value; } }
        public virtual string TLeaveStatusName { get { return tleavestatusname; } set { tleavestatusname = value; } }
        public virtual string AdminReportingToName { get { return adminreportingtoname; } set { adminreportingtoname = value; } }
        public virtual string ReportInttoEmployeeName { get { return reportinttoemployeename; } set { reportinttoemployeename = value; } }
        /// <summary>
        /// Setting LeaveStatus also writes TLeaveStatusName with the name from casting the byte to
        /// Gb4EnumDTO.TLeaveStatusName. A name assigned before the status is therefore replaced,
        /// while a name assigned after it overrides the derived one. The getter returns only the
        /// stored byte.
        /// </summary>
        public byte LeaveStatus { get { return leavestatus; } set { leavestatus = value; TLeaveStatusName = ((Gb4EnumDTO.TLeaveStatusName)LeaveStatus).ToString(); } }
        public virtual string Remarks { get { return remarks; } set { remarks = value; } }
    }
}
