/*
 * Carries an id, code and name for one shift pattern as a mutable struct. Copies are independent
 * of each other, and default(ShiftPatternPicklistDTO) has Id 0 with Code and Name null.
 */
using System;


namespace Evrenia.PayrollDAL.DTO.ShiftPattern
{
    public struct ShiftPatternPicklistDTO
    {
        private Int32 id;
        private String code;
        private String name;

        /// <summary>
        /// Id
        /// </summary>
        public Int32 Id
        {
            get { return id; }
            set { id = value; }
        } 

        /// <summary>
        /// Code
        /// </summary>
        public String Code
        {
            get { return code; }
            set { code = value; }
        } 

        /// <summary>
        /// Name
        /// </summary>
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
