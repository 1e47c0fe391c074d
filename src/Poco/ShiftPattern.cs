/*
 * Describes a named shift pattern with a type code, a date string, a day count, and a list of
 * ShiftPatternDays entries. Each entry points back to its pattern and may hold its own list of
 * ShiftPatternDetail rows, giving a three-level tree. The properties only store and return fields.
 * Callers therefore have to keep the back-references and the Days count in step; this class does
 * not.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    using System.Collections.Generic;    
    using Evrenia.AdminDAL.Poco;
    using Evrenia.DevadminDAL.Poco;
    
    public class ShiftPattern : GB4Master
    {
        private int id;
        private string code;
        private string name;
        private byte type;
        /// <summary>
        /// Free text; no format is parsed or checked.
        /// </summary>
        private string dates;
        /// <summary>
        /// A byte, so the value is capped at 255; it is never compared with the number of entries
        /// in ShiftPatternDaysArray.
        /// </summary>
        private byte days;
        /// <summary>
        /// Null until assigned; the getter returns the same list instance, so adding entries
        /// through it changes this pattern.
        /// </summary>
        private IList<Evrenia.PayrollDAL.Poco.ShiftPatternDays> shiftpatterndaysarray;
    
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
    
        public virtual string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
    
        public virtual string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    
        public virtual byte Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }
    
        public virtual string Dates
        {
            get
            {
                return this.dates;
            }
            set
            {
                this.dates = value;
            }
        }
    
        public virtual byte Days
        {
            get
            {
                return this.days;
            }
            set
            {
                this.days = value;
            }
        }
    
        public virtual IList<Evrenia.PayrollDAL.Poco.ShiftPatternDays> ShiftPatternDaysArray
        {
            get
            {
                return this.shiftpatterndaysarray;
            }
            set
            {
                this.shiftpatterndaysarray = value;
            }
        }
    }
}
