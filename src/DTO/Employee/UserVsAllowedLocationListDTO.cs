/*
 * Holds one row pairing an employee with a location, plus remarks, an attendance type and a
 * geofencing status. All of these are plain strings except the int EmployeeId, and each property
 * stores its own field as given. The class derives from ReportPaginationDTO.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class UserVsAllowedLocationListDTO : ReportPaginationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string locationname;
        private string remarks;
        /// <summary>
        /// AttendanceType and GEOFencingStatus are free strings, so the class limits neither to a
        /// fixed set of values.
        /// </summary>
        private string attendancetype;
        private string geofencingstatus;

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
        public string LocationName
        {
            get { return locationname; }
            set { locationname = value; }
        }
        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public string AttendanceType
        {
            get { return attendancetype; }
            set { attendancetype = value; }
        }
        public string GEOFencingStatus
        {
            get { return geofencingstatus; }
            set { geofencingstatus = value; }
        }
    }
}
