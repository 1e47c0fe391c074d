/*
 * Holds one employee's attendance-versus-punch comparison for a single Date: in and out times from
 * two sources, each kept both as an int and as a separate string, plus a free-text Status. All
 * members are plain get/set properties over private fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class AttendanceVsPunchDTO: ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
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
        /// The string times are not derived from the int times below. Setting PunchInTime leaves
        /// CallPunchInTime unchanged, so callers fill both if both are read.
        /// </summary>
        private string callpunchintime;
        private string callpunchouttime;
        private string callattintime;
        private string callattouttime;

        private string status;
        private DateTime date;
        /// <summary>
        /// The int times read 0 when unset, so an unset time cannot be told apart from an assigned
        /// 0.
        /// </summary>
        private int punchintime;
        private int punchouttime;
        private int attintime;
        private int attouttime;


        public string CallPunchInTime
        {
            get { return callpunchintime; }
            set { callpunchintime = value; }
        }
        public string CallPunchOutTime
        {
            get { return callpunchouttime; }
            set { callpunchouttime = value; }
        }

        public string CallAttInTime
        {
            get { return callattintime; }
            set { callattintime = value; }
        }

        public string CallAttOutTime
        {
            get { return callattouttime; }
            set { callattouttime = value; }
        }
        
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// Non-nullable; reads DateTime.MinValue until assigned.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public int PunchInTime
        {
            get { return punchintime; }
            set { punchintime = value; }
        }

        public int PunchOutTime
        {
            get { return punchouttime; }
            set { punchouttime = value; }
 }
        public int AttInTime
        {
            get { return attintime; }
            set { attintime = value; }
        }
        public int AttOutTime
        {
            get { return attouttime; }
            set { attouttime = value; }
        }
    }
}
