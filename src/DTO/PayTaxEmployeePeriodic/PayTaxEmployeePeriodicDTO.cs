/*
 * Holds one employee's periodic tax header: period, tax type, employee and pay period ids with
 * their codes and names, a list of PayTaxEmployeePeriodicDetailDTO lines, and status, version and
 * created/modified audit values. Properties are plain get/set pairs over private fields with no
 * checks. The detail list is the only reference field created up front, so a caller can add lines
 * to a fresh instance without allocating a list first.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.PayTaxEmployeePeriodic
{
    public class PayTaxEmployeePeriodicDTO
    {
        int paytaxemployeeperiodicid;
        int periodid;
        string periodcode;
        string periodname;
        int paytaxtypeid;
        string paytaxtypecode;
        string paytaxtypename;
        int employeeid;
        string employeecode;
        string employeename;
        int payperiodid;
        string payperiodcode;
        string payperiodname;
        /// <summary>
        /// Initialised to an empty list rather than null, so Add and foreach work on a new object.
        /// The lines are held by reference, so changing the list returned by the getter changes
        /// this object's contents.
        /// </summary>
        List<PayTaxEmployeePeriodicDetailDTO> paytaxemployeeperiodicdetaiarray = new List<PayTaxEmployeePeriodicDetailDTO>();
        byte paytaxemployeeperiodicstatus;
        short paytaxemployeeperiodicversion;
        int paytaxemployeeperiodiccreatedbyid;
        DateTime paytaxemployeeperiodiccreatedon;
        int paytaxemployeeperiodicmodifiedbyid;
        DateTime paytaxemployeeperiodicmodifiedon;

        public int PayTaxEmployeePeriodicId
        {
            get { return paytaxemployeeperiodicid; }
            set { paytaxemployeeperiodicid = value; }
        }

        /// <summary>
        /// PeriodId and PayPeriodId are separate ids, each with its own code and name; the class
        /// never relates one to the other.
        /// </summary>
        public int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }

        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }

        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }

        public int PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }

        public string PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }

        public string PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }

        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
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

        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }

        public string PayPeriodCode
        {
            get { return payperiodcode; }
            set { payperiodcode = value; }
        }

        public string PayPeriodName
        {
            get { return payperiodname; }
            set { payperiodname = value; }
        }

        /// <summary>
        /// The setter stores the caller's list object itself. Assigning null makes the getter
        /// return null, after which adding lines through this property throws
        /// NullReferenceException.
        /// </summary>
        public List<PayTaxEmployeePeriodicDetailDTO> PayTaxEmployeePeriodicDetailArray
        {
            get { return paytaxemployeeperiodicdetaiarray; }
            set { paytaxemployeeperiodicdetaiarray = value; }
        }

        /// <summary>
        /// Status is a raw byte and version a short. Neither is interpreted, incremented or checked
        /// here, so whatever the caller writes comes back unchanged.
        /// </summary>
        public byte PayTaxEmployeePeriodicStatus
        {
            get { return paytaxemployeeperiodicstatus; }
            set { paytaxemployeeperiodicstatus = value; }
        }

        public short PayTaxEmployeePeriodicVersion
        {
            get { return paytaxemployeeperiodicversion; }
            set { paytaxemployeeperiodicversion = value; }
        }

        public int PayTaxEmployeePeriodicCreatedById
        {
            get { return paytaxemployeeperiodiccreatedbyid; }
            set { paytaxemployeeperiodiccreatedbyid = value; }
        }

        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable DateTime fields that read as DateTime.MinValue
        /// until set, so an unset audit time is never null.
        /// </summary>
        public DateTime PayTaxEmployeePeriodicCreatedOn
        {
            get { return paytaxemployeeperiodiccreatedon; }
            set { paytaxemployeeperiodiccreatedon = value; }
        }

        public int PayTaxEmployeePeriodicModifiedById
        {
            get { return paytaxemployeeperiodicmodifiedbyid; }
            set { paytaxemployeeperiodicmodifiedbyid = value; }
        }

        public DateTime PayTaxEmployeePeriodicModifiedOn
        {
            get { return paytaxemployeeperiodicmodifiedon; }
            set { paytaxemployeeperiodicmodifiedon = value; }
        }
    }
}
