/*
 * Stores one nominee row for an employee: nominee type, serial number, name, relation, date of
 * birth, address, share percentage, guardian and guardian address, and Aadhaar number, alongside
 * the owning employee's id, code and name. Every public property reads or writes its private field
 * directly, without checks or derived values. The CheckingCopyFromOption value is the only field
 * given a starting value, so a new instance reports 1 there while its other numbers read 0.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.EmployeeNominee
{
    /// <summary>
    /// Employee Nominee detail DTO
    /// </summary>
    public class EmployeeNomineeDTO
    {
        /// <summary>
        /// EmployeeNomineeId
        /// </summary>
        private int employeenomineeid;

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
        /// EmployeeNomineeNomineeType
        /// </summary>
        private byte employeenomineenomineetype;

        /// <summary>
        /// EmployeeNomineeSlNo
        /// </summary>
        private short employeenomineeslno;

        /// <summary>
        /// EmployeeNomineeNomineeName
        /// </summary>
        private string employeenomineenomineename;

        /// <summary>
        /// employeenomineerelation
        /// </summary>
        private string employeenomineerelation;

        /// <summary>
        /// EmployeeNomineeDOB
        /// </summary>
        private DateTime employeenomineedob;

        /// <summary>
        /// EmployeeNomineeAddress
        /// </summary>
        private string employeenomineeaddress;

        /// <summary>
        /// EmployeeNomineePercentage
        /// </summary>
        private double employeenomineepercentage;

        /// <summary>
        /// Employeenomineeguardian
        /// </summary>
        private string employeenomineeguardian;

        /// <summary>
        /// Employeenomineeguardianaddress
        /// </summary>
        private string employeenomineeguardianaddress;

        /// <summary>
        /// EmployeeNomineeAadharNumber
        /// </summary>
        private string employeenomineeaadharnumber;

        /// <summary>
        /// The initialiser runs when a new instance is constructed, so each new object starts at 1
        /// instead of 0 until the property setter changes it.
        /// </summary>
        private int checkingcopyfromoption = 1;

        /// <summary>
        ///  EmployeeNomineeId
        /// </summary>
        public int EmployeeNomineeId
        {
            get { return employeenomineeid; }
            set { employeenomineeid = value; }
        }

        /// <summary>
        /// EmployeeId
        /// </summary>
        public int EmployeeId
        {
            // Setting the id does not populate the employee code or name.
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
        /// EmployeeNomineeNomineeType
        /// </summary>
        public byte EmployeeNomineeNomineeType
        {
            // The nominee type is a byte, so 0 to 255 are accepted without mapping to named
            // values.
            get { return employeenomineenomineetype; }
            set { employeenomineenomineetype = value; }
        }

        /// <summary>
        /// EmployeeNomineeSlNo
        /// </summary>
        public short EmployeeNomineeSlNo
        {
            // A short serial number; duplicates and gaps are not detected here.
            get { return employeenomineeslno; }
            set { employeenomineeslno = value; }
        }

        /// <summary>
        ///  EmployeeNomineeNomineeName
        /// </summary>
        public string EmployeeNomineeNomineeName
        {
            get { return employeenomineenomineename; }
            set { employeenomineenomineename = value; }
        }

        /// <summary>
        /// employeenomineerelation
        /// </summary>
        public string EmployeeNomineeRelation
        {
            // Free-text relation, null until set.
            get { return employeenomineerelation; }
            set { employeenomineerelation = value; }
        }

        /// <summary>
        /// EmployeeNomineeDOB
        /// </summary>
        public DateTime EmployeeNomineeDOB
        {
            // A DateTime is not nullable, so an unknown birth date reads as DateTime.MinValue
            // (0001-01-01) rather than null.
            get { return employeenomineedob; }
            set { employeenomineedob = value; }
        }

        /// <summary>
        /// EmployeeNomineeAddress
        /// </summary>
        public string EmployeeNomineeAddress
        {
            get { return employeenomineeaddress; }
            set { employeenomineeaddress = value; }
        }

        /// <summary>
        /// EmployeeNomineePercentage
        /// </summary>
        public double EmployeeNomineePercentage
        {
            // Each row holds its own share, and nothing here sums the shares across nominees. Two
            // rows set to 60 and 50 are both accepted, even though together they exceed 100.
            get { return employeenomineepercentage; }
            set { employeenomineepercentage = value; }
        }

        /// <summary>
        /// Employeenomineeguardian
        /// </summary>
        public string EmployeeNomineeGuardian
        {
            // Stored whether or not the nominee is a minor, because no age check against
            // EmployeeNomineeDOB happens here.
            get { return employeenomineeguardian; }
            set { employeenomineeguardian = value; }
        }
        /// <summary>
        /// Employeenomineeguardianaddress
        /// </summary>
        public string EmployeeNomineeGuardianAddress
        {
            get { return employeenomineeguardianaddress; }
            set { employeenomineeguardianaddress = value; }
        }

        /// <summary>
        /// EmployeeNomineeAadharNumber
        /// </summary>
        public string EmployeeNomineeAadharNumber
        {
            // Kept as a string, so leading zeros and the exact characters given are preserved, and
            // no length or digit check is applied.
            get { return employeenomineeaadharnumber; }
            set { employeenomineeaadharnumber = value; }
        }

        /// <summary>
        /// CheckingCopyFromOption
        /// </summary>
        public int CheckingCopyFromOption
        {
            // Reads 1 on a new instance because of the field initialiser, and the setter accepts
            // any int.
            get { return checkingcopyfromoption; }
            set { checkingcopyfromoption = value; }
        }
    }
}
