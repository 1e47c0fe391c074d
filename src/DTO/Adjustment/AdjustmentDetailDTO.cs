/*
 * Holds one line of an adjustment. That means the current and previous in time, out time and day
 * type, the employee, the leave and shift with their previous counterparts, an attendance date,
 * punch-in and punch-out dates, and an MM detail id and document number. All members are stored
 * values with no logic. The defaults that differ from the language ones are MMDetailId at -1 and
 * both punch dates at 1 Jan 1899. AdjustmentDTO.AdjustmentDetailArray collects these rows, but
 * AdjustmentId here is only a value the caller sets; adding the row to that list does not fill it.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Adjustment
{
    /// <summary>
    /// Current and previous values sit side by side in separate properties, so a row records both
    /// sides only if the caller fills both.
    /// </summary>
    public class AdjustmentDetailDTO
    {
        #region AdjustmentDetail Properties
        private int adjustmentdetailid;
        public int AdjustmentDetailId
        {
            get
            {
                return adjustmentdetailid;
            }

            set
            {
                adjustmentdetailid = value;
            }
        }
        /// <summary>
        /// A short, so serial numbers run up to 32767; nothing here assigns it or checks that it is
        /// unique within a header's list.
        /// </summary>
        private short adjustmentdetailslno;
        public short AdjustmentDetailSlNo
        {
            get
            {
                return adjustmentdetailslno;
            }

            set
            {
                adjustmentdetailslno = value;
            }
        }
        /// <summary>
        /// In and out times are shorts (-32768 to 32767), stored apart from the Cal string forms
        /// below. Setting AdjustmentDetailInTime leaves AdjustmentDetailCalInTime unchanged.
        /// </summary>
        private short adjustmentdetailintime;
        public short AdjustmentDetailInTime
        {
            get
            {
                return adjustmentdetailintime;
            }

            set
            {
                adjustmentdetailintime = value;
            }
        }
        private short adjustmentdetailouttime;
        public short AdjustmentDetailOutTime
        {
            get
            {
                return adjustmentdetailouttime;
            }

            set
            {
                adjustmentdetailouttime = value;
            }
        }
        private string adjustmentdetailcalintime;
        public string AdjustmentDetailCalInTime
        {
            get
            {
                return adjustmentdetailcalintime;
            }

            set
            {
                adjustmentdetailcalintime = value;
            }
        }
        private string adjustmentdetailcalouttime;
        public string AdjustmentDetailCalOutTime
        {
            get
            {
                return adjustmentdetailcalouttime;
            }

            set
            {
                adjustmentdetailcalouttime = value;
            }
        }
        /// <summary>
        /// The current day type is a byte but the previous one below is a short, so copying
        /// previous into current needs an explicit cast. In an unchecked context a value above 255
        /// wraps; for example, 256 becomes 0.
        /// </summary>
        private byte adjustmentdetaildaytype;
        public byte AdjustmentDetailDayType
        {
            get
            {
                return adjustmentdetaildaytype;
            }

            set
            {
                adjustmentdetaildaytype = value;
            }
        }
        private short adjustmentdetailpreviousintime;
        public short AdjustmentDetailPreviousInTime
        {
            get
            {
                return adjustmentdetailpreviousintime;
            }

            set
            {
                adjustmentdetailpreviousintime = value;
            }
        }
        private short adjustmentdetailpreviousouttime;
        public short AdjustmentDetailPreviousOutTime
        {
            get
            {
                return adjustmentdetailpreviousouttime;
            }

            set
            {
                adjustmentdetailpreviousouttime = value;
            }
        }
        private string adjustmentdetailpreviouscalintime;
        public string AdjustmentDetailPreviousCalInTime
        {
            get
            {
                return adjustmentdetailpreviouscalintime;
            }

            set
            {
                adjustmentdetailpreviouscalintime = value;
            }
        }
        private string adjustmentdetailpreviouscalouttime;
        public string AdjustmentDetailPreviousCalOutTime
        {
            get
            {
                return adjustmentdetailpreviouscalouttime;
            }

            set
            {
                adjustmentdetailpreviouscalouttime = value;
            }
        }
        private short adjustmentdetailpreviousdaytype;
        public short AdjustmentDetailPreviousDayType
        {
            get
            {
                return adjustmentdetailpreviousdaytype;
            }

            set
            {
                adjustmentdetailpreviousdaytype = value;
            }
        }
        /// <summary>
        /// Starts at -1 rather than 0 and is exposed further down through MMDetailId, so an unset
        /// id reads as -1. Code checking for "none" must compare with -1.
        /// </summary>
        private int mmdetailid=-1;
        #endregion
        #region Adjustment Properties
        /// <summary>
        /// A plain value set by the caller; adding this row to a header's detail list does not fill
        /// it.
        /// </summary>
        private int adjustmentid;
        public int AdjustmentId
        {
            get
            {
                return adjustmentid;
            }

            set
            {
                adjustmentid = value;
            }
        }
        #endregion
        #region Employee Properties
        /// <summary>
        /// Employee triplet; EmployeeId is 0 until set and is not checked against the code or name.
        /// </summary>
        private int employeeid;
        public int EmployeeId
        {
            get
            {
                return employeeid;
            }

            set
            {
                employeeid = value;
            }
        }
        private string employeecode;
        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }

            set
            {
                employeecode = value;
            }
        }
        private string employeename;
        public string EmployeeName
        {
            get
            {
                return employeename;
            }

            set
            {
                employeename = value;
            }
        }
        #endregion

        #region Leave Properties
        /// <summary>
        /// The leave and shift triplets have Previous counterparts further down, and all twelve
        /// values are independent of one another.
        /// </summary>
        private int leaveid;
        public int LeaveId
        {
            get
            {
                return leaveid;
            }

            set
            {
                leaveid = value;
            }
        }
        private string leavecode;
        public string LeaveCode
        {
            get
            {
                return leavecode;
            }

            set
            {
                leavecode = value;
            }
        }
        private string leavename;
        public string LeaveName
        {
            get
            {
                return leavename;
            }

            set
            {
                leavename = value;
            }
        }
        #endregion
        #region Shift Properties
        private int shiftid;
        public int ShiftId
        {
            get
            {
                return shiftid;
            }

            set
            {
                shiftid = value;
            }
        }
        private string shiftcode;
        public string ShiftCode
        {
            get
            {
                return shiftcode;
            }

            set
            {
                shiftcode = value;
            }
        }
        private string shiftdescription;
        public string ShiftDescription
        {
            get
            {
                return shiftdescription;
            }

            set
            {
                shiftdescription = value;
            }
        }
        #endregion
        #region PreviousLeave Properties
        private int previousleaveid;
        public int PreviousLeaveId
        {
            get
            {
                return previousleaveid;
            }

            set
            {
                previousleaveid = value;
            }
        }
        private string previousleavecode;
        public string PreviousLeaveCode
        {
            get
            {
                return previousleavecode;
            }

            set
            {
                previousleavecode = value;
            }
        }
        private string previousleavename;
        public string PreviousLeaveName
        {
            get
            {
                return previousleavename;
            }

            set
            {
                previousleavename = value;
            }
        }
        #endregion
        #region PreviousShift Properties
        private int previousshiftid;
        public int PreviousShiftId
        {
            get
            {
                return previousshiftid;
            }

            set
            {
                previousshiftid = value;
            }
        }
        private string previousshiftcode;
        public string PreviousShiftCode
        {
            get
            {
                return previousshiftcode;
            }

            set
            {
                previousshiftcode = value;
            }
        }
        private string previousshiftdescription;
        public string PreviousShiftDescription
        {
            get
            {
                return previousshiftdescription;
            }

            set
            {
                previousshiftdescription = value;
            }
        }
        #endregion

        /// <summary>
        /// Holds DateTime.MinValue until set, unlike the punch dates below, which start at 1 Jan
        /// 1899. A check for a missing date must use the default of the property it reads.
        /// </summary>
        private DateTime adjustmentdetailattendancedate;
        public DateTime AdjustmentDetailAttendanceDate
        {
            get
            {
                return adjustmentdetailattendancedate;
            }

            set
            {
                adjustmentdetailattendancedate = value;
            }
        }
        /// <summary>
        /// Backs MMDetailDocumentNumber and is null until set. MMDetailId, which follows, reads the
        /// mmdetailid field declared earlier with its -1 default.
        /// </summary>
        private string mmdetaildocumentnumber;
        public int MMDetailId
        {
            get
            {
                return mmdetailid;
            }

            set
            {
                mmdetailid = value;
            }
        }
        public string MMDetailDocumentNumber
        {
            get
            {
                return mmdetaildocumentnumber;
            }

            set
            {
                mmdetaildocumentnumber = value;
            }
        }
        /// <summary>
        /// Defaults to 1 Jan 1899 rather than DateTime.MinValue, to mark "no punch".
        /// </summary>
        private DateTime adjustmentdetailpunchindate = new DateTime(1899, 1, 1);
        /// <summary>
        /// Returns 1 Jan 1899 until set. That value is later than DateTime.MinValue, so a test such
        /// as date == DateTime.MinValue will not detect an unset punch.
        /// </summary>
        public DateTime AdjustmentDetailPunchInDate
        {
            get
            {
                return adjustmentdetailpunchindate;
            }

            set
            {
                adjustmentdetailpunchindate = value;
            }
        }
        /// <summary>
        /// Same 1 Jan 1899 "no punch" default as the punch-in date.
        /// </summary>
        private DateTime adjustmentdetailpunchoutdate = new DateTime(1899, 1, 1);
        /// <summary>
        /// Set independently of the punch-in date; nothing checks that the out date falls on or
        /// after the in date.
        /// </summary>
        public DateTime AdjustmentDetailPunchOutDate
        {
            get
            {
                return adjustmentdetailpunchoutdate;
            }

            set
            {
                adjustmentdetailpunchoutdate = value;
            }
        }
    }
}
