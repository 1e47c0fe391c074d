/*
 * Holds the lowest level of a shift pattern: one line under a ShiftPatternDaysDTO, keyed back to
 * it by ShiftPatternDaysId. It carries a serial number, a day type, a day-type text, and the shift
 * used with that shift's code and description. All properties are plain get/set with no checks;
 * strings read null and numbers 0 until set.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.ShiftPattern
{
    public class ShiftPatternDetailDTO
    {
        private Int32 shiftpatterndetailid;
        /// <summary>
        /// Parent id. Nothing in this class or in ShiftPatternDaysDTO copies the parent's id into
        /// it, so whoever builds the tree sets it.
        /// </summary>
        private Int32 shiftpatterndaysid;
        private Int16 shiftpatterndetailslno;
        /// <summary>
        /// Holds both a Byte day type and a String day-type text. The two are stored independently,
        /// and this class does not keep one in step with the other.
        /// </summary>
        private Byte shiftpatterndetaildaytype;
        private String shiftpatterndetaildaystype;
        private Int32 shiftid;
        private String shiftcode;
        private String shiftdescription;

        /// <summary>
        /// ShiftPatternDetailId
        /// </summary>
        public Int32 ShiftPatternDetailId
        {
            get { return shiftpatterndetailid; }
            set { shiftpatterndetailid = value; }
        } 

        /// <summary>
        /// ShiftPatternDaysId
        /// </summary>
        public Int32 ShiftPatternDaysId
        {
            get { return shiftpatterndaysid; }
            set { shiftpatterndaysid = value; }
        } 

        /// <summary>
        /// ShiftPatternDetailSlNo
        /// </summary>
        public Int16 ShiftPatternDetailSlNo
        {
            get { return shiftpatterndetailslno; }
            set { shiftpatterndetailslno = value; }
        } 

        /// <summary>
        /// ShiftPatternDetailDayType
        /// </summary>
        public Byte ShiftPatternDetailDayType
        {
            get { return shiftpatterndetaildaytype; }
            set { shiftpatterndetaildaytype = value; }
        } 

        /// <summary>
        /// ShiftPatternDetailDaysType
        /// </summary>
        public String ShiftPatternDetailDaysType
        {
            get { return shiftpatterndetaildaystype; }
            set { shiftpatterndetaildaystype = value; }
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
    }
}
