/*
 * Holds one row of a leave request grid: a serial number, the leave date, a day name, a day count
 * and two day-type codes, each kept in a private field behind an unchecked get/set property.
 */
using System;

namespace PayrollDAL.DTO.Leave
{
    public class LeaveRequestGridLoadDTO
    {

        private long slno;
        private DateTime leavedate;
        private string leavedayname;
        private int nodays;
        private int leavedaytype;
        /// <summary>
        /// Kept as a byte, apart from the int leave day type above, and neither code is
        /// range-checked here.
        /// </summary>
        private byte daytype;


        public long SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public DateTime LeaveDate
        {
            get { return leavedate; }
            set { leavedate = value; }
        }

        public string LeaveDayName
        {
            get { return leavedayname; }
            set { leavedayname = value; }
        }

        public int NoDays
        {
            get { return nodays; }
            set { nodays = value; }
        }

        public int LeaveDayType
        {
            get { return leavedaytype; }
            set { leavedaytype = value; }
        }

        public byte DayType
        {
            get { return daytype; }
            set { daytype = value; }
        }


        public LeaveRequestGridLoadDTO()
        {

        }

    }
}
