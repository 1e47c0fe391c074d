/*
 * One line of a leave transaction: a back-reference to its TLeave, a serial number, the employee,
 * the leave kind, the leave date, a validity date, a day count, status and day-type codes, and a
 * link to an MMDetail. The properties only store and return fields, and none of them checks dates,
 * counts or status values.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    
    public class TLeaveDetail
    {
        private int id;
        /// <summary>
        /// Not set when the line is added to TLeave.TLeaveDetailArray; both sides must be assigned.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.TLeave tleave;
        private short slno;
        private Evrenia.PayrollDAL.Poco.Employee employee;
        /// <summary>
        /// Holds a Leave reference, exposed through the LeaveType property.
        /// </summary>
        private Evrenia.PayrollDAL.Poco.Leave leavetype;
        private DateTime leavedate;
        /// <summary>
        /// Defaults to DateTime.MinValue if unset; there is no check that it falls on or after
        /// LeaveDate.
        /// </summary>
        private DateTime validtill;
        /// <summary>
        /// A double, so a half-day line can hold 0.5; lines are not summed into the header here.
        /// </summary>
        private double numberofdays;
        /// <summary>
        /// LeaveStatus and LeaveDayType are raw bytes with no value checks.
        /// </summary>
        private byte leavestatus;
        private byte leavedaytype;
        /// <summary>
        /// A reference into MMDAL, null until set.
        /// </summary>
        private Evrenia.MMDAL.Poco.MMDetail mmdetail;
    
        public virtual int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.TLeave TLeave
        {
            get
            {
                return this.tleave;
            }
            set
            {
                this.tleave = value;
            }
        }
    
        public virtual short SlNo
        {
            get
            {
                return this.slno;
            }
            set
            {
                this.slno = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.Employee Employee
        {
            get
            {
                return this.employee;
            }
            set
            {
                this.employee = value;
            }
        }
    
        public virtual Evrenia.PayrollDAL.Poco.Leave LeaveType
        {
            get
            {
                return this.leavetype;
            }
            set
            {
                this.leavetype = value;
            }
        }
    
        public virtual DateTime LeaveDate
        {
            get
            {
                return this.leavedate;
            }
            set
            {
                this.leavedate = value;
            }
        }
    
        public virtual DateTime ValidTill
        {
            get
            {
                return this.validtill;
            }
            set
            {
                this.validtill = value;
            }
        }
    
        public virtual double NumberOfDays
        {
            get
            {
                return this.numberofdays;
            }
            set
            {
                this.numberofdays = value;
            }
        }
    
        public virtual byte LeaveStatus
        {
            get
            {
                return this.leavestatus;
            }
            set
            {
                this.leavestatus = value;
            }
        }
    
        public virtual byte LeaveDayType
        {
            get
            {
                return this.leavedaytype;
            }
            set
            {
                this.leavedaytype = value;
            }
        }
    
        public virtual Evrenia.MMDAL.Poco.MMDetail MMDetail
        {
            get
            {
                return this.mmdetail;
            }
            set
            {
                this.mmdetail = value;
            }
        }
    }
}
