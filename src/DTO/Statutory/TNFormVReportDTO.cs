/*
 * Holds one row of a TN Form V report: a calendar code and name plus one dated detail with its day
 * name, particulars, detail type, separate month, year and day text, and a 64-bit serial number.
 * It extends ReportPaginationDTO.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Statutory
{
    public class TNFORMVReportDTO : ReportPaginationDTO
    {
        public string CalendarCode
        {
            get { return calendarcode; }
            set { calendarcode = value; }
        }

        public string CalendarName
        {
            get { return calendarname; }
            set { calendarname = value; }
        }

        /// <summary>
        /// Backed by the field calendardate, not by a field named after the property.
        /// </summary>
        public DateTime DetailDate
        {
            get { return calendardate; }
            set { calendardate = value; }
        }
        public string DayName
        {
            get { return dayname; }
            set { dayname = value; }
        }

        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
        public int DetailType
        {
            get { return detailtype; }
            set { detailtype = value; }
        }


        /// <summary>
        /// Month, Year and Day are strings stored apart from DetailDate; nothing derives them from
        /// it, so they can disagree with it.
        /// </summary>
        public string Month
        {
            get { return month; }
            set { month = value; }
        }

        public string Year
        {
            get { return year; }
            set { year = value; }
        }

        public string Day
        {
            get { return day; }
            set { day = value; }
        }

        /// <summary>
        /// Int64, so serials past int.MaxValue still fit.
        /// </summary>
        public Int64 SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        private string calendarcode;
        private string calendarname;
        private DateTime calendardate;
        private int detailtype;
        private string dayname;
        private string particulars;
        private string month;
        private string year;
        private string day;
        private Int64 slno;
    }
}
