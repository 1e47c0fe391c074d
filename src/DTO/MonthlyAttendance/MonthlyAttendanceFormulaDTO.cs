using System;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    /// <summary>
    /// DTO's are light weight classes containing only the basic data, which acts as a payload when the objects are transfered
    /// across the layers, tiers or different components of our application
    /// DTO's are data structures meant to carry just the data.
    /// Don’t put business logic in a DTO at all, just use get; set; for the properties. 
    /// </summary>
    public class MonthlyAttendanceFormulaDTO
    {
        #region Class Members

        /// <summary>
        /// The formula values are held as text, not numbers. Nothing here evaluates or validates
        /// them, and each is null until set.
        /// </summary>
        [NonSerialized]
        private string presentdays;

        [NonSerialized]
        private string workdays;

        [NonSerialized]
        private string absent;

        [NonSerialized]
        private string leavedays;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance for MonthlyAttendanceFormulaDTO class.
        /// </summary>
        public MonthlyAttendanceFormulaDTO()
        {
        }

        #endregion

        #region Properties
        public string PresentDays
        {
            get { return presentdays; }
            set { presentdays = value; }
        }

        public string WorkDays
        {
            get { return workdays; }
            set { workdays = value; }
        }

        public string Absent
        {
            get { return absent; }
            set { absent = value; }
        }

        public string LeaveDays
        {
            get { return leavedays; }
            set { leavedays = value; }
        }

        #endregion
    }
}
