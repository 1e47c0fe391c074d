#region Filename Description
/*****************************************************************************/
// FileName            :  TLeaveDetailDTO.cs
/*****************************************************************************/
// Description	       :  Data Transfer Object of TLeaveDetail Entity
/*****************************************************************************/
#endregion
#region Using
using System;
using Evrenia.DevadminDAL.DTO.Base;
#endregion

namespace Evrenia.PayrollDAL.DTO.TLeave
{
	/// <summary>
	/// DataTransferObject of Entity  TLeaveDetail
	/// </summary>
    public class TLeaveDetailDTO
    {
        #region Private Variable Declarations
        /// <summary>
        /// Holds this row's own id. Like the other plain int fields here, it reads 0 until
        /// assigned, unlike the three id fields further down that start at -1.
        /// </summary>
        private int tleavedetailid;
        private int tleaveid;
        /// <summary>
        /// Int16, so serial numbers above 32767 cannot be stored. Assigning from an int needs an
        /// explicit cast, and in an unchecked context 32768 wraps to -32768.
        /// </summary>
        private Int16 tleavedetailslno;
        /// <summary>
        /// Starts at -1 rather than 0, so a newly built object reports -1 for EmployeeId until a
        /// caller assigns one. A test for 0 as "not set" will not catch this default.
        /// </summary>
        private int employeeid = -1;
        private string employeecode;
        private string employeename;
        private string employeethumbnail;
        /// <summary>
        /// Starts at -1, the same as employeeid, so an unassigned LeaveTypeId reads -1, not 0.
        /// </summary>
        private int leavetypeid = -1;
        private string leavetypecode;
        private string leavetypename;
        /// <summary>
        /// No DateTime field in this class has an initialiser, so each one reads as
        /// default(DateTime), which is DateTime.MinValue, until it is set.
        /// </summary>
        private DateTime tleavedetailleavedate;
        private DateTime tleavedetailvalidtill;
        /// <summary>
        /// Stored as double while leavebalance is decimal. Moving a value between the two needs an
        /// explicit cast either way, and a double cannot hold every decimal fraction exactly.
        /// </summary>
        private double tleavedetailnumberofdays;
        /// <summary>
        /// A byte, so only 0 to 255 fit. The setter accepts any of them without checking which
        /// values are meaningful.
        /// </summary>
        private byte tleavedetailleavestatus;
        private byte tleavedetailleavedaytype;
        private DateTime fromdate;
        private DateTime todate;
        private DateTime resignationfromdate;
        private DateTime resignationtodate;
        private DateTime dateofjoining;
        private DateTime attendancedate;
        private DateTime attendancetodate;
        private decimal leavebalance;
        /// <summary>
        /// An int while TLeaveDetailLeaveDayType is a byte. Copying this value into that property
        /// needs an explicit cast, and in an unchecked context 300 would become 44 (300 - 256).
        /// </summary>
        private int tempdaytypeforsaving;
        /// <summary>
        /// Starts at -1 like employeeid and leavetypeid, so an unassigned MMDetailId reads -1.
        /// </summary>
        private int mmdetailid = -1;
        private string mmdetaildocumentnumber;

        #endregion
        #region Public Variable Declarations
  public int TLeaveDetailId
  {
   get { return this.tleavedetailid; }
   set { this.tleavedetailid = value; }
  }
        public int TLeaveId
  {
   get { return this.tleaveid; }
   set { this.tleaveid = value; }
  }
        public Int16 TLeaveDetailSlNo
        {
            get { return this.tleavedetailslno; }
            set { this.tleavedetailslno = value; }
        }
        public int EmployeeId
  {
   get { return this.employeeid; }
   set { this.employeeid = value; }
  }
        public string EmployeeCode
  {
   get { return this.employeecode; }
   set { this.employeecode = value; }
  }
        public string EmployeeName
  {
   get { return this.employeename; }
   set { this.employeename = value; }
  }
        public string EmployeeThumbNail
        {
            get { return this.employeethumbnail; }
            set { this.employeethumbnail = value; }
        }
        public int LeaveTypeId
        {
            get { return this.leavetypeid; }
            set { this.leavetypeid = value; }
        }
        public string LeaveTypeCode
        {
            get { return this.leavetypecode; }
            set { this.leavetypecode = value; }
        }
        public string LeaveTypeName
        {
            get { return this.leavetypename; }
            set { this.leavetypename = value; }
        }
        /// <summary>
        /// The leave date and the valid-till date are set independently. Nothing here checks that
        /// TLeaveDetailValidTill falls on or after TLeaveDetailLeaveDate.
        /// </summary>
        public DateTime TLeaveDetailLeaveDate
        {
            get { return this.tleavedetailleavedate; }
            set { this.tleavedetailleavedate = value; }
        }

        public DateTime TLeaveDetailValidTill
        {
            get { return this.tleavedetailvalidtill; }
            set { this.tleavedetailvalidtill = value; }
        }
        public double TLeaveDetailNumberOfDays
        {
            get { return this.tleavedetailnumberofdays; }
            set { this.tleavedetailnumberofdays = value; }
        }
        public byte TLeaveDetailLeaveStatus
        {
            get { return this.tleavedetailleavestatus; }
            set { this.tleavedetailleavestatus = value; }
        }
        public byte TLeaveDetailLeaveDayType
        {
            get { return this.tleavedetailleavedaytype; }
            set { this.tleavedetailleavedaytype = value; }
        }
        /// <summary>
        /// FromDate and ToDate are plain pass-through values. The class does not check their order
        /// or derive TLeaveDetailNumberOfDays from them, so the caller must keep them consistent.
        /// </summary>
        public DateTime FromDate
        {
            get { return this.fromdate; }
            set { this.fromdate = value; }
        }
        public DateTime ToDate
        {
            get { return this.todate; }
            set { this.todate = value; }
        }

        public DateTime ResignationFromDate
        {
           get { return this.resignationfromdate; }
         set { this.resignationfromdate = value; }
        }

        public DateTime ResignationToDate
        {
            get { return this.resignationtodate; }
            set { this.resignationtodate = value; }
        }

        public DateTime DateOfJoining
        {
            get { return this.dateofjoining; }
            set { this.dateofjoining = value; }
        }
        public DateTime AttendanceDate
        {
            get { return this.attendancedate; }
            set { this.attendancedate = value; }
        }
        public DateTime AttendanceToDate
        {
            get { return this.attendancetodate; }
            set { this.attendancetodate = value; }
        }
        /// <summary>
        /// Decimal with no range check, so a negative balance is stored as given.
        /// </summary>
        public decimal LeaveBalance
        {
            get { return this.leavebalance; }
            set { this.leavebalance = value; }
        }
        public int TempDayTypeForSaving
        {
            get { return this.tempdaytypeforsaving; }
            set { this.tempdaytypeforsaving = value; }
        }
        public int MMDetailId
  {
   get { return this.mmdetailid; }
   set { this.mmdetailid = value; }
  }
        public string MMDetailDocumentNumber
  {
   get { return this.mmdetaildocumentnumber; }
   set { this.mmdetaildocumentnumber = value; }
  }
        #endregion
    }
}
