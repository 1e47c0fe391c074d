/*
 * Holds the middle level of a shift pattern: one entry in ShiftPatternDTO's days list. It carries
 * a serial number, a day type, the shift it uses with that shift's code and description, a day
 * count, and its own list of ShiftPatternDetailDTO. The pattern's code and name sit beside
 * ShiftPatternId as plain copies, and nothing keeps them or the id in step with the parent.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.ShiftPattern
{
    public class ShiftPatternDaysDTO
    {
        private Int32 shiftpatterndaysid;
        private Int32 shiftpatternid;
        /// <summary>
        /// Copied code and name, null until set.
        /// </summary>
        private String shiftpatterncode;
        private String shiftpatternname;
        private Int16 shiftpatterndaysslno;
        /// <summary>
        /// Byte day type (0 to 255), with no meaning given to its values here.
        /// </summary>
        private Byte shiftpatterndaysdaytype;
        /// <summary>
        /// Shift id reads 0 until set; the code and description below are copies held beside it.
        /// </summary>
        private Int32 shiftid;
        private String shiftcode;
        private String shiftdescription;
        /// <summary>
        /// Byte, so the day count tops out at 255; it is not compared with the size of the detail
        /// list.
        /// </summary>
        private Byte shiftpatterndaysnumberofdays;
        /// <summary>
        /// Created empty per instance. Each ShiftPatternDetailDTO carries its own
        /// ShiftPatternDaysId, which nothing here sets from this entry's id.
        /// </summary>
        private List<ShiftPatternDetailDTO> shiftpatterndetailarray = new List<ShiftPatternDetailDTO>();

        /// <summary>
        /// ShiftPatternDaysId
        /// </summary>
        public Int32 ShiftPatternDaysId
        {
            get { return shiftpatterndaysid; }
            set { shiftpatterndaysid = value; }
        } 

        /// <summary>
        /// ShiftPatternId
        /// </summary>
        public Int32 ShiftPatternId
        {
            get { return shiftpatternid; }
            set { shiftpatternid = value; }
        } 

        /// <summary>
        /// ShiftPatternCode
        /// </summary>
        public String ShiftPatternCode
        {
            get { return shiftpatterncode; }
            set { shiftpatterncode = value; }
        } 

        /// <summary>
        /// ShiftPatternName
        /// </summary>
        public String ShiftPatternName
        {
            get { return shiftpatternname; }
            set { shiftpatternname = value; }
        } 

        /// <summary>
        /// ShiftPatternDaysSlNo
        /// </summary>
        public Int16 ShiftPatternDaysSlNo
        {
            get { return shiftpatterndaysslno; }
            set { shiftpatterndaysslno = value; }
        } 

        /// <summary>
        /// ShiftPatternDaysDayType
        /// </summary>
        public Byte ShiftPatternDaysDayType
        {
            get { return shiftpatterndaysdaytype; }
            set { shiftpatterndaysdaytype = value; }
        } 

        /// <summary>
        /// ShiftId
        /// </summary>
        public Int32 ShiftId
        {
            get { return shiftid; }
            set { shiftid = value; }
        } 

        /// <summary>
        /// ShiftCode
        /// </summary>
        public String ShiftCode
        {
            get { return shiftcode; }
            set { shiftcode = value; }
        } 

        /// <summary>
        /// ShiftDescription
        /// </summary>
        public String ShiftDescription
        {
            get { return shiftdescription; }
            set { shiftdescription = value; }
        } 

        /// <summary>
        /// ShiftPatternDaysNumberofDays
        /// </summary>
        public Byte ShiftPatternDaysNumberofDays
        {
            get { return shiftpatterndaysnumberofdays; }
            set { shiftpatterndaysnumberofdays = value; }
        } 

        /// <summary>
        /// ShiftPatternDetailArray
        /// </summary>
        public List<ShiftPatternDetailDTO> ShiftPatternDetailArray
        {
            // Returns the stored list, so additions through it land in this entry directly; the
            // setter below also accepts null.
            get { return shiftpatterndetailarray; }
            set { shiftpatterndetailarray = value; }
        }
    }
}
