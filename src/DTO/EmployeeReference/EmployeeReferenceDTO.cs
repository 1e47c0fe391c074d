/*
 * Holds one reference row for an employee: the referee, their company, designation, relationship
 * and how long they have known the employee. It also holds a verified flag, the verifier's id,
 * code and name, the verification time and remarks, along with the owning employee's id, code and
 * name. Each property is a direct read or write of its private field. Because nothing links the
 * fields, marking a row verified does not fill in who verified it or when.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.EmployeeReference
{
    /// <summary>
    /// Employee Reference detail DTO
    /// </summary>
    public class EmployeeReferenceDTO
    {
        /// <summary>
        /// EmployeeReferenceId
        /// </summary>
        private int employeereferenceid;

        /// <summary>
        /// EmployeeId
        /// </summary>
        private int employeeid;

        /// <summary>
        /// EmployeeCode
        /// </summary>
        private string employeecode;

        /// <summary>
        /// EmployeeName
        /// </summary>
        private string employeename;

        /// <summary>
        /// EmployeeReferenceSlNo
        /// </summary>
        private short employeereferenceslno;

        /// <summary>
        /// EmployeeReferenceReference
        /// </summary>
        private string employeereferencereference;

        /// <summary>
        /// EmployeeReferenceReferenceCompany
        /// </summary>
        private string employeereferencereferencecompany;

        /// <summary>
        /// EmployeeReferenceDesignation
        /// </summary>
        private string employeereferencedesignation;

        /// <summary>
        /// EmployeeReferenceRelationship
        /// </summary>
        private string employeereferencerelationship;

        /// <summary>
        /// EmployeeReferenceTimeKnown
        /// </summary>
        private string employeereferencetimeknown;

        /// <summary>
        /// EmployeeReferenceIsVerified
        /// </summary>
        private byte employeereferenceisverified;

        /// <summary>
        /// VerifiedById
        /// </summary>
        private int verifiedbyid;

        /// <summary>
        /// VerifiedByCode
        /// </summary>
        private string verifiedbycode;

        /// <summary>
        /// VerifiedByName
        /// </summary>
        private string verifiedbyname;

        /// <summary>
        /// EmployeeReferenceVerifiedOn
        /// </summary>
        private DateTime employeereferenceverifiedon;

        /// <summary>
        /// EmployeeReferenceRemarks
        /// </summary>
        private string employeereferenceremarks;

        /// <summary>
        /// EmployeeReferenceId
        /// </summary>
        public int EmployeeReferenceId
        {
            // Reads 0 until assigned, and any int is accepted.
            get { return employeereferenceid; }
            set { employeereferenceid = value; }
        }

        /// <summary>
        /// EmployeeId
        /// </summary>
        public int EmployeeId
        {
            // Does not fill EmployeeCode or EmployeeName; all three are set independently.
            get { return employeeid; }
            set { employeeid = value; }
        }

        /// <summary>
        /// EmployeeCode
        /// </summary>
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        /// <summary>
        /// EmployeeName
        /// </summary>
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        /// <summary>
        /// EmployeeReferenceSlNo
        /// </summary>
        public short EmployeeReferenceSlNo
        {
            // A short serial number; two rows may carry the same value.
            get { return employeereferenceslno; }
            set { employeereferenceslno = value; }
        }

        /// <summary>
        /// EmployeeReferenceReference
        /// </summary>
        public string EmployeeReferenceReference
        {
            // Null by default and stored exactly as given.
            get { return employeereferencereference; }
            set { employeereferencereference = value; }
        }

        /// <summary>
        /// EmployeeReferenceReferenceCompany
        /// </summary>
        public string EmployeeReferenceReferenceCompany
        {
            get { return employeereferencereferencecompany; }
            set { employeereferencereferencecompany = value; }
        }

        /// <summary>
        /// EmployeeReferenceDesignation
        /// </summary>
        public string EmployeeReferenceDesignation
        {
            get { return employeereferencedesignation; }
            set { employeereferencedesignation = value; }
        }

        /// <summary>
        /// EmployeeReferenceRelationship
        /// </summary>
        public string EmployeeReferenceRelationship
        {
            get { return employeereferencerelationship; }
            set { employeereferencerelationship = value; }
        }

        /// <summary>
        /// EmployeeReferenceTimeKnown
        /// </summary>
        public string EmployeeReferenceTimeKnown
        {
            // Kept as free text, so no duration unit is enforced.
            get { return employeereferencetimeknown; }
            set { employeereferencetimeknown = value; }
        }

        /// <summary>
        /// EmployeeReferenceIsVerified
        /// </summary>
        public byte EmployeeReferenceIsVerified
        {
            // A byte rather than a bool, so any of 0 to 255 is stored. Setting it to 1 leaves
            // VerifiedById at 0 and EmployeeReferenceVerifiedOn at DateTime.MinValue unless they
            // are set too.
            get { return employeereferenceisverified; }
            set { employeereferenceisverified = value; }
        }

        /// <summary>
        /// VerifiedById
        /// </summary>
        public int VerifiedById
        {
            // The verifier id, code and name are three separate values, so changing the id does
            // not refresh the other two.
            get { return verifiedbyid; }
            set { verifiedbyid = value; }
        }

        /// <summary>
        /// VerifiedByCode
        /// </summary>
        public string VerifiedByCode
        {
            get { return verifiedbycode; }
            set { verifiedbycode = value; }
        }

        /// <summary>
        /// VerifiedByName
        /// </summary>
        public string VerifiedByName
        {
            // Null until set, even when VerifiedById holds a value.
            get { return verifiedbyname; }
            set { verifiedbyname = value; }
        }

        /// <summary>
        /// EmployeeReferenceVerifiedOn
        /// </summary>
        public DateTime EmployeeReferenceVerifiedOn
        {
            // Reads DateTime.MinValue (0001-01-01) when no verification time has been assigned, so
            // an unset time is not null.
            get { return employeereferenceverifiedon; }
            set { employeereferenceverifiedon = value; }
        }

        /// <summary>
        /// EmployeeReferenceRemarks
        /// </summary>
        public string EmployeeReferenceRemarks
        {
            // Free text, null until set.
            get { return employeereferenceremarks; }
            set { employeereferenceremarks = value; }
        }
    }
}
