/*
 * Holds one row of an absenteeism breakdown: a text label, planned and worked amounts, absent and
 * leave amounts, and three percentage figures. All are plain settable properties with no logic
 * between them. Numeric fields start at 0, so an object that is never filled reads as all zeros,
 * while Particulars stays null.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class BreakUpEmployeesAbsentismDTO
    {
        /// <summary>
        /// Null until set, since unlike the numeric fields it has no initializer.
        /// </summary>
        private string particulars;
        /// <summary>
        /// The Particulars
        /// </summary>
        public string Particulars
        {
            set { particulars = value; }
            get { return particulars; }
        }
        private decimal totalplanned = 0;
        /// <summary>
        /// The TotalPlanned
        /// </summary>
        public decimal TotalPlanned
        {
            set { totalplanned = value; }
            get { return totalplanned; }
        }
        private decimal worked = 0;
        /// <summary>
        /// The Worked
        /// </summary>
        public decimal Worked
        {
            set { worked = value; }
            get { return worked; }
        }
        private decimal absent = 0;
        /// <summary>
        /// The Absent
        /// </summary>
        public decimal Absent
        {
            set { absent = value; }
            get { return absent; }
        }
        private decimal leave = 0;
        /// <summary>
        /// The Leave
        /// </summary>
        public decimal Leave
        {
            set { leave = value; }
            get { return leave; }
        }
        /// <summary>
        /// The three percentage properties are stored as given. Nothing here computes them from
        /// Leave, Absent or TotalPlanned, so the code that fills this object must keep them
        /// consistent with those amounts.
        /// </summary>
        private decimal leavepercent = 0;
        /// <summary>
        /// The Leave Percent
        /// </summary>
        public decimal LeavePercent
        {
            set { leavepercent = value; }
            get { return leavepercent; }
        }
        private decimal absentpercent = 0;
        /// <summary>
        /// The Absent Percent
        /// </summary>
        public decimal AbsentPercent
        {
            set { absentpercent = value; }
            get { return absentpercent; }
        }
        private decimal leaveabsentpercent = 0;
        /// <summary>
        /// The Leave & Absent Percent
        /// </summary>
        public decimal LeaveAbsentPercent
        {
            set { leaveabsentpercent = value; }
            get { return leaveabsentpercent; }
        }
    }
}
