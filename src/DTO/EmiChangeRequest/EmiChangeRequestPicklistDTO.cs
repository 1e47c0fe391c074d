/*
 * A small value type with an id, a number, a date and display strings for an employee and an
 * advance, each behind a plain get/set property. Because it is a struct, it is copied on
 * assignment, and changing a copy's properties leaves the original untouched.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.EmiChangeRequest
{
    /// <summary>
    /// default(EmiChangeRequestPicklistDTO) has Id 0, null strings and DateTime.MinValue. An
    /// element read from a List of this type is a copy, so list[i].Id = 5 does not compile: read
    /// the element out, change it, then write it back.
    /// </summary>
    public struct EmiChangeRequestPicklistDTO
    {
        private int id;
        private string number;
        private DateTime date;
        private string employeecode;
        private string employeename;
        private string advancename;

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Number
        {
            get
            {
                return number;
            }

            set
            {
                number = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return date;
            }

            set
            {
                date = value;
            }
        }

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

        public string AdvanceName
        {
            get
            {
                return advancename;
            }

            set
            {
                advancename = value;
            }
        }
    }
}
