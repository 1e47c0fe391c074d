/*
 * Carries the header of a pay-tax employee record and one of its detail lines, flattened into a
 * single object of plain get/set properties. Unlike PayTaxEmployeeDTO it has no detail list; the
 * detail fields sit beside the header fields. A record with several detail lines therefore takes
 * several instances that repeat the same header values. It also carries enum values text for the
 * tax-type detail and a read-only flag, which the nested detail class lacks. Building the nested
 * shape from these takes grouping instances by PayTaxEmployeeId and copying each detail's fields
 * into a PayTaxEmployeeDetailDTO, converting the numeric value from Decimal to Double.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayTaxEmployee
{
    public class PayTaxEmployeeLoadDTO
    {
        private Int32 paytaxemployeeid;
        private Int32 periodid;
        /// <summary>
        /// As in PayTaxEmployeeDTO, header code and name strings default to "NONE" so they read
        /// non-null when never filled.
        /// </summary>
        private String periodcode = "NONE";
        private String periodname = "NONE";
        private Int32 paytaxtypeid;
        private String paytaxtypecode = "NONE";
        private String paytaxtypename = "NONE";
        private Int32 employeeid;
        private String employeecode = "NONE";
        private String employeename = "NONE";
        /// <summary>
        /// Status is a Byte (0 to 255) and version an Int16 (up to 32767); neither is checked here.
        /// </summary>
        private Byte paytaxemployeestatus;
        private Int16 paytaxemployeeversion;
        private Int32 paytaxemployeecreatedbyid;
        /// <summary>
        /// Created and modified stamps read DateTime.MinValue until set.
        /// </summary>
        private DateTime paytaxemployeecreatedon;
        private Int32 paytaxemployeemodifiedbyid;
        private DateTime paytaxemployeemodifiedon;

        /// <summary>
        /// Fields from here to the enum values belong to the single detail line this instance
        /// carries. The detail id and serial number read 0 when none was filled.
        /// </summary>
        private Int32 paytaxemployeedetailid;
        private Int16 paytaxemployeedetailslno;
        /// <summary>
        /// Decimal here, while PayTaxEmployeeDetailDTO stores the same value as Double. Converting
        /// to that class needs an explicit cast and can lose exactness on values such as 0.1. Going
        /// the other way, casting a Double that is NaN, infinite or beyond Decimal's range to
        /// Decimal throws OverflowException.
        /// </summary>
        private Decimal paytaxemployeedetailnumericvalue;
        /// <summary>
        /// Remarks have no default and read null until set.
        /// </summary>
        private String paytaxemployeedetailremarks;
        private Int32 paytaxtypedetailid;
        /// <summary>
        /// Detail section and display name default to "NONE", matching the nested detail class.
        /// </summary>
        private String paytaxtypedetailsection = "NONE";
        private String paytaxtypedetaildisplayname = "NONE";
        private Byte paytaxtypedetailtype; 
        /// <summary>
        /// Text with no default that reads null until set; this class does not parse or check it.
        /// </summary>
        private String paytaxtypedetailenumvalues;

        /// <summary>
        /// A Byte rather than a bool, so it can hold any value from 0 to 255; this class gives no
        /// meaning to any of them.
        /// </summary>
        private Byte isreadonly;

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

        /// <summary>
        /// PayTaxEmployeeDetailId
        /// </summary>
        public Int32 PayTaxEmployeeDetailId
        {
            get { return paytaxemployeedetailid; }
            set { paytaxemployeedetailid = value; }
        }

        /// <summary>
        /// PayTaxEmployeeDetailSlNo
        /// </summary>
        public Int16 PayTaxEmployeeDetailSlNo
        {
            get { return paytaxemployeedetailslno; }
            set { paytaxemployeedetailslno = value; }
        }

        /// <summary>
        /// PayTaxEmployeeDetailNumericValue
        /// </summary>
        public Decimal PayTaxEmployeeDetailNumericValue
        {
            get { return paytaxemployeedetailnumericvalue; }
            set { paytaxemployeedetailnumericvalue = value; }
        }

        /// <summary>
        /// PayTaxEmployeeDetailRemarks
        /// </summary>
        public String PayTaxEmployeeDetailRemarks
        {
            get { return paytaxemployeedetailremarks; }
            set { paytaxemployeedetailremarks = value; }
        } 
        
        /// <summary>
        /// PayTaxTypeDetailId
        /// </summary>
        public Int32 PayTaxTypeDetailId
        {
            get { return paytaxtypedetailid; }
            set { paytaxtypedetailid = value; }
        }

        /// <summary>
        /// PayTaxTypeDetailSection
        /// </summary>
        public String PayTaxTypeDetailSection
        {
            get { return paytaxtypedetailsection; }
            set { paytaxtypedetailsection = value; }
        }

        /// <summary>
        /// PayTaxTypeDetailDisplayName
        /// </summary>
        public String PayTaxTypeDetailDisplayName
        {
            get { return paytaxtypedetaildisplayname; }
            set { paytaxtypedetaildisplayname = value; }
        }

        /// <summary>
        /// PayTaxTypeDetailType
        /// </summary>
        public Byte PayTaxTypeDetailType
        {
            get { return paytaxtypedetailtype; }
            set { paytaxtypedetailtype = value; }
        }

        /// <summary>
        /// PayTaxTypeDetailEnumValues
        /// </summary>
        public String PayTaxTypeDetailEnumValues
        {
            get { return paytaxtypedetailenumvalues; }
            set { paytaxtypedetailenumvalues = value; }
        }

        /// <summary>
        /// Exposes the read-only flag as the raw Byte, so callers compare it against whatever
        /// values they treat as read-only.
        /// </summary>
        public Byte IsReadonly
        {
            get { return isreadonly; }
            set { isreadonly = value; }
        }
    }
}
