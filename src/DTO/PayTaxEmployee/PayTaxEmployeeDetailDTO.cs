/*
 * Holds one detail line of a pay-tax employee record as plain get/set properties. It carries its
 * own id, serial number, numeric value and remarks, plus the id of the parent record. It also
 * names the tax-type detail it answers, with that detail's section, display name and type, and
 * holds an AlfrescoId string and a FileName. Instances sit in the PayTaxEmployeeDTO detail list,
 * and nothing here checks that PayTaxEmployeeId matches that parent.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayTaxEmployee
{
    public class PayTaxEmployeeDetailDTO
    {
        private Int32 paytaxemployeedetailid;
        /// <summary>
        /// Int16, so serial numbers run up to 32767, and nothing here keeps them unique.
        /// </summary>
        private Int16 paytaxemployeedetailslno;
        /// <summary>
        /// Double, unlike the Decimal used for the same value in PayTaxEmployeeLoadDTO. Copying
        /// between the two needs an explicit cast, and a Double cannot hold every decimal fraction
        /// exactly, for example 0.1.
        /// </summary>
        private Double paytaxemployeedetailnumericvalue;
        /// <summary>
        /// No default, so remarks read null until set, unlike the "NONE" defaults on the section
        /// and display name below.
        /// </summary>
        private String paytaxemployeedetailremarks;
        private Int32 paytaxemployeeid;
        private Int32 paytaxtypedetailid;
        private String paytaxtypedetailsection="NONE";
        private String paytaxtypedetaildisplayname="NONE";
        private Byte paytaxtypedetailtype;
        /// <summary>
        /// AlfrescoId and FileName have no default and read null until set.
        /// </summary>
        private string alfrescoid;
        private string filename;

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
        public Double PayTaxEmployeeDetailNumericValue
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
        /// PayTaxEmployeeId
        /// </summary>
        public Int32 PayTaxEmployeeId
        {
            get { return paytaxemployeeid; }
            set { paytaxemployeeid = value; }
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
        public string AlfrescoId
        {
            get { return alfrescoid; }
            set { alfrescoid = value; }
        }

        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }
    }
}
