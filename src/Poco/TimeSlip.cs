/*
 * Records one time slip transaction for an employee on an attendance date. It holds the
 * transaction type, organization unit and period, number and date, shift, a byte type, a duration,
 * start and end times, reasons, approver and location. Reporting-line and configuration values are
 * kept as int ids. It extends GB4Transaction, and every member is a virtual property over a
 * private field with no logic, so no time, duration or approval rule is applied here.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    
    public class TimeSlip : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
        
        int id;   
        Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;  
        Evrenia.AdminDAL.Poco.OrganizationUnit organizationunit;  
        Evrenia.AdminDAL.Poco.Period period;  
        string number;   
        /// <summary>
        /// Date and AttendanceDate are separate value-type dates, each DateTime.MinValue until set;
        /// the class does not tie one to the other.
        /// </summary>
        DateTime date;   
        Employee employee;  
        DateTime attendancedate;   
        Evrenia.MMDAL.Poco.Shift shift;  
        /// <summary>
        /// A byte code with no named values here, so any value from 0 to 255 is stored.
        /// </summary>
        byte type;   
        /// <summary>
        /// Duration, start and end are shorts, so each ranges from -32768 to 32767. Nothing here
        /// checks that end follows start or that Duration equals their difference; for example,
        /// start 540 and end 600 with Duration left at 0 is accepted.
        /// </summary>
        short duration;   
        string reason;   
        /// <summary>
        /// The approver is an Employee reference, while the reporting-line fields below are plain
        /// ints.
        /// </summary>
        Employee approvedby;  
        short timeslipstarttime;   
        short timeslipendtime;   
        string ondutylocation;   
        string employeemobilenumber;   
        /// <summary>
        /// This is the AdminDAL Reason entity, distinct from the free-text Reason string property.
        /// </summary>
        Evrenia.AdminDAL.Poco.Reason permissionreason;  
        /// <summary>
        /// A free-text name kept alongside the int reporting ids; the class does not resolve it to
        /// anyone.
        /// </summary>
        string dynamicapprovalname;   
        /// <summary>
        /// These three ints are ids, not loaded objects. They default to 0, so an unassigned value
        /// reads the same as an explicit 0.
        /// </summary>
        int functionalreportingto;   
        int functionalreportingtooffunctionalreportingto;   
        int adminreportingto;   
        /// <summary>
        /// An int id rather than a PayConfiguration reference, so it gives no direct access to the
        /// configuration's formulas or details.
        /// </summary>
        int payconfigurationid;   
        Evrenia.MMDAL.Poco.MMDetail mmdetail;  
        /// <summary>
        /// Kept apart from BizTransactionType; the class does not check that this class id matches
        /// that type.
        /// </summary>
        int biztransactionclassid;   
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OrganizationUnit
        {
            get { return organizationunit; }
            set { organizationunit = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.Period Period
        {
            get { return period; }
            set { period = value; }
        }

        public virtual string Number
        {
            get { return number; }
            set { number = value; }
        }

        public virtual DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        public virtual DateTime AttendanceDate
        {
            get { return attendancedate; }
            set { attendancedate = value; }
        }

        public virtual Evrenia.MMDAL.Poco.Shift Shift
        {
            get { return shift; }
            set { shift = value; }
        }

        public virtual byte Type
        {
            get { return type; }
            set { type = value; }
        }

        public virtual short Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public virtual string Reason
        {
            get { return reason; }
            set { reason = value; }
        }

        public virtual Employee ApprovedBy
        {
            get { return approvedby; }
            set { approvedby = value; }
        }

        public virtual short TimeSlipStartTime
        {
            get { return timeslipstarttime; }
            set { timeslipstarttime = value; }
        }

        public virtual short TimeSlipEndTime
        {
            get { return timeslipendtime; }
            set { timeslipendtime = value; }
        }

        public virtual string OnDutyLocation
        {
            get { return ondutylocation; }
            set { ondutylocation = value; }
        }

        public virtual string EmployeeMobileNumber
        {
            get { return employeemobilenumber; }
            set { employeemobilenumber = value; }
        }

        public virtual string DynamicApprovalName
        {
            get { return dynamicapprovalname; }
            set { dynamicapprovalname = value; }
        }

        public virtual int FunctionalReportingTo
        {
            get { return functionalreportingto; }
            set { functionalreportingto = value; }
        }

        public virtual int FunctionalReportingToOfFunctionalReportingTo
        {
            get { return functionalreportingtooffunctionalreportingto; }
            set { functionalreportingtooffunctionalreportingto = value; }
        }

        public virtual int AdminReportingTo
        {
            get { return adminreportingto; }
            set { adminreportingto = value; }
        }

        public virtual int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }

        public virtual Evrenia.MMDAL.Poco.MMDetail MMDetail
        {
            get { return mmdetail; }
            set { mmdetail = value; }
        }

        public virtual Evrenia.AdminDAL.Poco.Reason PermissionReason
        {
            get { return permissionreason; }
            set { permissionreason = value; }
        }

        public virtual int BiztransactionClassId
        {
            get { return biztransactionclassid; }
            set { biztransactionclassid = value; }
        }

    }
}
