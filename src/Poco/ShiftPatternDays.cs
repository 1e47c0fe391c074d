/*
 * Holds one entry of a shift pattern: its owning ShiftPattern, a serial number, a day type code, a
 * shift from MMDAL, a count of days, and a list of ShiftPatternDetail rows beneath it. Setting
 * ShiftPattern here does not add this entry to that pattern's list. Adding the entry to the list
 * does not set ShiftPattern either, so both sides must be set.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System.Collections.Generic;    
    
    public class ShiftPatternDays
    {
        private int id;
        private Evrenia.PayrollDAL.Poco.ShiftPattern shiftpattern;
        /// <summary>
        /// A short serial number; nothing here enforces uniqueness, ordering or a starting value
        /// within a pattern.
        /// </summary>
        private short slno;
        private byte daytype;
        private Evrenia.MMDAL.Poco.Shift shift;
        /// <summary>
        /// A byte, so at most 255; it is not checked against the size of the detail list.
        /// </summary>
        private byte numberofdays;
        /// <summary>
        /// Null until assigned. Detail rows point back through their own ShiftPatternDays property,
        /// which this class never sets.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.ShiftPatternDetail> shiftpatterndetailarray;
    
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
    
        public virtual Evrenia.PayrollDAL.Poco.ShiftPattern ShiftPattern
        {
            get
            {
                return this.shiftpattern;
            }
            set
            {
                this.shiftpattern = value;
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
    
        public virtual byte DayType
        {
            get
            {
                return this.daytype;
            }
            set
            {
                this.daytype = value;
            }
        }
    
        public virtual Evrenia.MMDAL.Poco.Shift Shift
        {
            get
            {
                return this.shift;
            }
            set
            {
                this.shift = value;
            }
        }
    
        public virtual byte NumberofDays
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
    
        public virtual IList<Evrenia.PayrollDAL.Poco.ShiftPatternDetail> ShiftPatternDetailArray
        {
            get
            {
                return this.shiftpatterndetailarray;
            }
            set
            {
                this.shiftpatterndetailarray = value;
            }
        }
    }
}
