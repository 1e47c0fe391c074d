/*
 * Holds one flat row that joins a periodic tax header with a single detail line. It carries the
 * header's period, tax type, employee and pay period ids, codes and names; the line's id, serial
 * number, value and remarks; and the tax type detail's id, section, display name and type. It also
 * carries IsReadonly and PayTaxTypeDetailEnumValues, which neither PayTaxEmployeePeriodicDTO nor
 * PayTaxEmployeePeriodicDetailDTO has. Because it is flat, carrying a header with N detail lines
 * takes N of these objects, each repeating the header values. Every property is a plain get/set
 * with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayTaxEmployeePeriodic
{
    public class PayTaxEmployeePeriodicLoadDTO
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
        /// The detail fields start here. Only one detail line fits per object, since none of these
        /// fields is a collection.
        /// </summary>
        int paytaxemployeeperiodicdetailid;
        short paytaxemployeeperiodicdetailslno;
        /// <summary>
        /// Unlike PayTaxEmployeePeriodicDetailDTO, which stores this value as double, this copy is
        /// decimal. For example, 0.1m is held exactly while a double 0.1 is not, and converting
        /// between the two needs an explicit cast.
        /// </summary>
        decimal paytaxemployeeperiodicdetailnumericvalue;
        string paytaxemployeeperiodicdetailremarks;
        int paytaxtypedetailid;
        /// <summary>
        /// Section and display name default to the literal "NONE", as in
        /// PayTaxEmployeePeriodicDetailDTO, so an unset row yields that text instead of null.
        /// </summary>
        string paytaxtypedetailsection = "NONE";
        string paytaxtypedetaildisplayname = "NONE";
        byte paytaxtypedetailtype;
        /// <summary>
        /// IsReadonly is a byte, not a bool. The class gives it no meaning, so any value from 0 to
        /// 255 can be stored and callers decide how to read it.
        /// </summary>
        byte isreadonly;
        /// <summary>
        /// Held as one opaque string; nothing here splits or parses it.
        /// </summary>
        string paytaxtypedetailenumvalues;
        /// <summary>
        /// The header's status, version and audit fields come after the detail fields. The version
        /// is a short, and the two times are non-nullable DateTime values that read as
        /// DateTime.MinValue until filled.
        /// </summary>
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
        /// A fresh object reports 0 here, the int default, so 0 cannot mark a missing detail line
        /// as distinct from one stored with id 0.
        /// </summary>
        public int PayTaxEmployeePeriodicDetailId
        {
            get { return paytaxemployeeperiodicdetailid; }
            set { paytaxemployeeperiodicdetailid = value; }
        }

        public short PayTaxEmployeePeriodicDetailSlNo
        {
            get { return paytaxemployeeperiodicdetailslno; }
            set { paytaxemployeeperiodicdetailslno = value; }
        }

        public decimal PayTaxEmployeePeriodicDetailNumericValue
        {
            get { return paytaxemployeeperiodicdetailnumericvalue; }
            set { paytaxemployeeperiodicdetailnumericvalue = value; }
        }

        public string PayTaxEmployeePeriodicDetailRemarks
        {
            get { return paytaxemployeeperiodicdetailremarks; }
            set { paytaxemployeeperiodicdetailremarks = value; }
        }

        public int PayTaxTypeDetailId
        {
            get { return paytaxtypedetailid; }
            set { paytaxtypedetailid = value; }
        }

        public string PayTaxTypeDetailSection
        {
            get { return paytaxtypedetailsection; }
            set { paytaxtypedetailsection = value; }
        }

        public string PayTaxTypeDetailDisplayName
        {
            get { return paytaxtypedetaildisplayname; }
            set { paytaxtypedetaildisplayname = value; }
        }

        public byte PayTaxTypeDetailType
        {
            get { return paytaxtypedetailtype; }
            set { paytaxtypedetailtype = value; }
        }

        public byte IsReadonly
        {
            get { return isreadonly; }
            set { isreadonly = value; }
        }

        public string PayTaxTypeDetailEnumValues
        {
            get { return paytaxtypedetailenumvalues; }
            set { paytaxtypedetailenumvalues = value; }
        }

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
