/*
 * Holds one punch record as plain state: an employee, a device and a reason reference, two dates,
 * two short time values, byte-coded status and type fields, raw biometric bytes, geographic text
 * and a distance. Every member is a private field behind a virtual get/set property with no
 * checks, so whatever a caller writes, including null or out-of-range codes, is read back
 * unchanged. Only ProcessInstanceId starts with a value other than the type default.
 */
#region Oracle to C#
#region Class


namespace Evrenia.PayrollDAL.Poco
{
    using System;

    using Evrenia.AdminDAL.Poco;
    using Evrenia.FMDAL.Poco;
    public class Punch 
    {
        #region Variables
        /// <summary>
        /// Zero until assigned; the class never generates or checks it.
        /// </summary>
        private int id;
        private Employee employee;
        /// <summary>
        /// DateTime fields default to DateTime.MinValue until set, and the attendance and punch
        /// dates are kept independent of each other.
        /// </summary>
        private DateTime attendancedate;
        private DateTime punchdate;
        /// <summary>
        /// A 16-bit signed value, so it holds only -32768 to 32767; because the property takes
        /// Int16, a caller holding a larger int must narrow it before assigning.
        /// </summary>
        private Int16 punchtime;
        private byte punchstatus;
        /// <summary>
        /// The getter returns the stored array itself rather than a copy, so changing the returned
        /// bytes changes this punch's data.
        /// </summary>
        private byte[] biometric;
        private byte verificationstatus;
        private string geocode;
        private byte punchtype;
        private string additionalinformation;
        private byte sitetype;
        private int siteid;
        private string geolocation;
        private Device device;
        /// <summary>
        /// Kept in a separate field from punchtime, so overwriting PunchTime leaves this value as
        /// it was; nothing in the class copies one into the other.
        /// </summary>
        private Int16 originalpunchtime;
        private Reason punchreason;
        private byte recordtype;
        /// <summary>
        /// A double that defaults to 0.0, so an unset distance cannot be told apart from a real
        /// zero.
        /// </summary>
        private Double geodistance;
        /// <summary>
        /// Starts as the string "-1" rather than null, so a new Punch returns "-1" from
        /// ProcessInstanceId until a caller sets it, and a null check will not detect an unset
        /// value.
        /// </summary>
        private string processinstanceid = "-1";
        private int functionalreportingto;
        private int adminreportingto;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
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
        public virtual DateTime PunchDate
        {
            get { return punchdate; }
            set { punchdate = value; }
        }
        public virtual Int16 PunchTime
        {
            get { return punchtime; }
            set { punchtime = value; }
        }
        public virtual byte PunchStatus
        {
            get { return punchstatus; }
            set { punchstatus = value; }
        }
        public virtual byte[] Biometric
        {
            get { return biometric; }
            set { biometric = value; }
        }
        public virtual byte VerificationStatus
        {
            get { return verificationstatus; }
            set { verificationstatus = value; }
        }
        public virtual string GeoCode
        {
            get { return geocode; }
            set { geocode = value; }
        }
        public virtual byte PunchType
        {
            get { return punchtype; }
            set { punchtype = value; }
        }
        public virtual string AdditionalInformation
        {
            get { return additionalinformation; }
            set { additionalinformation = value; }
        }
        public virtual byte SiteType
        {
            get { return sitetype; }
            set { sitetype = value; }
        }
        public virtual int SiteId
        {
            get { return siteid; }
            set { siteid = value; }
        }
        public virtual string Geolocation
        {
            get { return geolocation; }
            set { geolocation = value; }
        }
        public virtual Device Device
        {
            get { return device; }
            set { device = value; }
        }
        public virtual Int16 OriginalPunchTime
        {
            get { return originalpunchtime; }
            set { originalpunchtime = value; }
        }
        public virtual Reason PunchReason
        {
            get { return punchreason; }
            set { punchreason = value; }
        }
        public virtual byte RecordType
        {
            get { return recordtype; }
            set { recordtype = value; }
        }
        public virtual Double GeoDistance
        {
            get { return geodistance; }
            set { geodistance = value; }
        }

        public virtual string ProcessInstanceId
        {
            get { return processinstanceid; }
            set { processinstanceid = value; }
        }

        public virtual int FunctionalReportingTo
        {
            get { return functionalreportingto; }
            set { functionalreportingto = value; }
        }
        public virtual int AdminReportingTo
        {
            get { return adminreportingto; }
            set { adminreportingto = value; }
        }
        #endregion Properties
    }
    #endregion Class
}
#endregion Oracle to C#
