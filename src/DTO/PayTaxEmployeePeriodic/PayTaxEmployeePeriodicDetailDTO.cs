/*
 * Holds one detail line of a periodic tax entry. It carries the line's own id and serial number, a
 * double value and remarks, the parent PayTaxEmployeePeriodicId, and the tax type detail's id,
 * section, display name and type byte, plus AlfrescoId and FileName strings. Each property is a
 * plain get/set over its private field.
 */
using System;
namespace Evrenia.PayrollDAL.DTO.PayTaxEmployeePeriodic
{
    public class PayTaxEmployeePeriodicDetailDTO
    {
        int paytaxemployeeperiodicdetailid;
        short paytaxemployeeperiodicdetailslno;
        /// <summary>
        /// The value is a double, while PayTaxEmployeePeriodicLoadDTO holds the same-named value as
        /// decimal. Moving a value between the two needs an explicit cast in either direction.
        /// </summary>
        double paytaxemployeeperiodicdetailnumericvalue;
        string paytaxemployeeperiodicdetailremarks;
        int paytaxemployeeperiodicid;
        int paytaxtypedetailid;
        /// <summary>
        /// Section and display name start as the literal "NONE" rather than null, so a line never
        /// given a tax type detail still returns a non-null string. Assigning null through the
        /// setter overrides this default.
        /// </summary>
        string paytaxtypedetailsection = "NONE";
        string paytaxtypedetaildisplayname = "NONE";
        byte paytaxtypedetailtype;
        string alfrescoid;
        byte paytaxemployeeperiodicdetailstatus;
        short paytaxemployeeperiodicdetailversion;
        int paytaxemployeeperiodicdetailcreatedbyid;
        DateTime paytaxemployeeperiodicdetailcreatedon;
        int paytaxemployeeperiodicdetailmodifiedbyid;
        DateTime paytaxemployeeperiodicdetailmodifiedon;
        string filename;

        public int PayTaxEmployeePeriodicDetailId
        {
            get { return paytaxemployeeperiodicdetailid; }
            set { paytaxemployeeperiodicdetailid = value; }
        }

        /// <summary>
        /// SlNo is a short, so it holds at most 32767; no numbering or ordering is applied here.
        /// </summary>
        public short PayTaxEmployeePeriodicDetailSlNo
        {
            get { return paytaxemployeeperiodicdetailslno; }
            set { paytaxemployeeperiodicdetailslno = value; }
        }

        public double PayTaxEmployeePeriodicDetailNumericValue
        {
            get { return paytaxemployeeperiodicdetailnumericvalue; }
            set { paytaxemployeeperiodicdetailnumericvalue = value; }
        }

        public string PayTaxEmployeePeriodicDetailRemarks
        {
            get { return paytaxemployeeperiodicdetailremarks; }
            set { paytaxemployeeperiodicdetailremarks = value; }
        }

        public int PayTaxEmployeePeriodicId
        {
            get { return paytaxemployeeperiodicid; }
            set { paytaxemployeeperiodicid = value; }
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
