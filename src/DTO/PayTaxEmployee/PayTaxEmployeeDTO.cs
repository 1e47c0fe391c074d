/*
 * Holds one pay-tax record for an employee in a period, together with its detail lines, as plain
 * get/set properties with no validation or logic. The header carries ids for the period, tax type
 * and employee alongside their codes and names, plus status, version and audit stamps. The detail
 * lines live in a list of PayTaxEmployeeDetailDTO that starts empty. Nothing ties the header's
 * PayTaxEmployeeId to the PayTaxEmployeeId on each detail, so a caller filling either side sets
 * both.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.PayTaxEmployee
{
    public class PayTaxEmployeeDTO
    {
        /// <summary>
        /// All id fields are Int32 and read 0 until set.
        /// </summary>
        private Int32 paytaxemployeeid;
        private Int32 periodid;
        /// <summary>
        /// The code and name strings start as "NONE" rather than null, so an instance whose lookup
        /// text was never filled still returns a non-null string. Setting null through the property
        /// replaces that default.
        /// </summary>
        private String periodcode="NONE";
        private String periodname="NONE";
        private Int32 paytaxtypeid;
        private String paytaxtypecode="NONE";
        private String paytaxtypename="NONE";
        private Int32 employeeid;
        private String employeecode="NONE";
        private String employeename="NONE";
        /// <summary>
        /// Created with each instance, so PayTaxEmployeeDetailArray is an empty list, not null,
        /// until a caller assigns another one.
        /// </summary>
        private List<PayTaxEmployeeDetailDTO> paytaxemployeedetailarray = new List<PayTaxEmployeeDetailDTO>();
        /// <summary>
        /// Byte, so the status holds 0 to 255; this class gives no meaning to any value.
        /// </summary>
        private Byte paytaxemployeestatus;
        /// <summary>
        /// Int16, holding at most 32767.
        /// </summary>
        private Int16 paytaxemployeeversion;
        private Int32 paytaxemployeecreatedbyid;
        /// <summary>
        /// Unset DateTime fields stay at DateTime.MinValue, not null, for the created and modified
        /// stamps alike.
        /// </summary>
        private DateTime paytaxemployeecreatedon;
        private Int32 paytaxemployeemodifiedbyid;
        private DateTime paytaxemployeemodifiedon;

        /// <summary>
        /// PayTaxEmployeeId
        /// </summary>
        public Int32 PayTaxEmployeeId
        {
            get { return paytaxemployeeid; }
            set { paytaxemployeeid = value; }
        } 

        /// <summary>
        /// PeriodId
        /// </summary>
        public Int32 PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }

        /// <summary>
        /// PeriodCode
        /// </summary>
        public String PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }

        /// <summary>
        /// PeriodName
        /// </summary>
        public String PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }  

        /// <summary>
        /// PayTaxTypeId
        /// </summary>
        public Int32 PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }

        /// <summary>
        /// PayTaxTypeCode
        /// </summary>
        public String PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }

        /// <summary>
        /// PayTaxTypeName
        /// </summary>
        public String PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }  

        /// <summary>
        /// EmployeeId
        /// </summary>
        public Int32 EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        } 

        /// <summary>
        /// EmployeeCode
        /// </summary>
        public String EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// EmployeeName
        /// </summary>
        public String EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }  
        
        /// <summary>
        /// PayTaxEmployeeDetailArray
        /// </summary>
        public List<PayTaxEmployeeDetailDTO> PayTaxEmployeeDetailArray
        {
            // Hands out the stored list itself, so Add or Remove on the returned list changes this
            // object's details directly.
            get { return paytaxemployeedetailarray; }
            // Replaces the whole list and accepts null, after which the getter returns null
            // instead of an empty list.
            set { paytaxemployeedetailarray = value; }
        } 

        /// <summary>
        /// PayTaxEmployeeStatus
        /// </summary>
        public Byte PayTaxEmployeeStatus
        {
            get { return paytaxemployeestatus; }
            set { paytaxemployeestatus = value; }
        } 

        /// <summary>
        /// PayTaxEmployeeVersion
        /// </summary>
        public Int16 PayTaxEmployeeVersion
        {
            get { return paytaxemployeeversion; }
            set { paytaxemployeeversion = value; }
        } 

        /// <summary>
        /// PayTaxEmployeeCreatedById
        /// </summary>
        public Int32 PayTaxEmployeeCreatedById
        {
            get { return paytaxemployeecreatedbyid; }
            set { paytaxemployeecreatedbyid = value; }
        } 

        /// <summary>
        /// PayTaxEmployeeCreatedOn
        /// </summary>
        public DateTime PayTaxEmployeeCreatedOn
        {
            get { return paytaxemployeecreatedon; }
            set { paytaxemployeecreatedon = value; }
        } 

        /// <summary>
        /// PayTaxEmployeeModifiedById
        /// </summary>
        public Int32 PayTaxEmployeeModifiedById
        {
            get { return paytaxemployeemodifiedbyid; }
            set { paytaxemployeemodifiedbyid = value; }
        } 

        /// <summary>
        /// PayTaxEmployeeModifiedOn
        /// </summary>
        public DateTime PayTaxEmployeeModifiedOn
        {
            get { return paytaxemployeemodifiedon; }
            set { paytaxemployeemodifiedon = value; }
        }
    }

 }
