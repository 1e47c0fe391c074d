/*
 * Carries the values a pick list entry needs for an overtime record: id, number, two dates, and
 * employee code and name.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.OverTime
{
    /// <summary>
    /// A struct, so assignment copies all six fields, and a default instance has Id 0, null strings
    /// and DateTime.MinValue dates. Because it is mutable, setting a property on a copy returned by
    /// an indexer, such as list[i].Id = 5 on a List, does not compile.
    /// </summary>
    public struct OverTimePicklistDTO
    {
        private int id;

        private string overtimenumber;

        private DateTime overtimedate;

        private DateTime forthedate;

        private string employeecode;

        private string employeename;
  
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string OverTimeNumber
        {
            get { return overtimenumber; }
            set { overtimenumber = value; }
        }
        public DateTime OverTimeDate
        {
            get { return overtimedate; }
            set { overtimedate = value; }
        }
        public DateTime FortheDate
        {
            get { return forthedate; }
            set { forthedate = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
    }
}
