/*
 * Leaf row of the shift pattern tree: it points to its parent ShiftPatternDays and carries a
 * serial number, a day type code and a shift. Every property stores and returns its field as
 * given. Nothing keeps the parent's ShiftPatternDetailArray in step with this reference.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class ShiftPatternDetail
    {
        private int id;
        private Evrenia.PayrollDAL.Poco.ShiftPatternDays shiftpatterndays;
        private short slno;
        /// <summary>
        /// Same kind of byte code as ShiftPatternDays.DayType, stored without any range check.
        /// </summary>
        private byte daytype;
        private Evrenia.MMDAL.Poco.Shift shift;
    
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
    
        public virtual Evrenia.PayrollDAL.Poco.ShiftPatternDays ShiftPatternDays
        {
            get
            {
                return this.shiftpatterndays;
            }
            set
            {
                this.shiftpatterndays = value;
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
    }
}
