/*
 * Holds one row of employee nominee data as private fields behind pass-through properties that
 * store and return values with no checks or links between them. No field has an initializer, so a
 * new instance starts with 0 for numbers, null for text and DateTime.MinValue for both dates.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeNomineeReportDTO
    {
        #region "Variable"
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int employeenomineeid;
        /// <summary>
        /// Kept apart from employeeid, and nothing here makes the two equal.
        /// </summary>
        private int nemployeeid;
        private byte nomineetype;
        private int slno;
        private string nomineename;
        private string nrelation;
        private DateTime nomineedob;
        private string nomineeaddress;
        /// <summary>
        /// A decimal, unlike the double percentages elsewhere, so a value such as 33.33 is held
        /// exactly. Any value is accepted, including totals over 100 across rows.
        /// </summary>
        private decimal npercentage;
        private string nomineeaadharnumber;
        private string nguardian;
        private string nguardianaddress;
        /// <summary>
        /// Stored on its own and not derived from nomineedob, so the two can disagree.
        /// </summary>
        private int nomineedobyear;
        private DateTime dateofconfirmation;
        #endregion

        #region "Properties"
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
        public int EmployeeNomineeId
        {
            get { return employeenomineeid; }
            set { employeenomineeid = value; }
        }
        public int NEmployeeId
        {
            get { return nemployeeid; }
            set { nemployeeid = value; }
        }
        public byte NomineeType
        {
            get { return nomineetype; }
            set { nomineetype = value; }
        }

        public int SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public string NomineeName
        {
            get { return nomineename; }
            set { nomineename = value; }
        }
        public string NRelation
        {
            get { return nrelation; }
            set { nrelation = value; }
        }
        /// <summary>
        /// Returns DateTime.MinValue when never set.
        /// </summary>
        public DateTime NomineeDOB
        {
            get { return nomineedob; }
            set { nomineedob = value; }
        }
        public string NomineeAddress
        {
            get { return nomineeaddress; }
            set { nomineeaddress = value; }
        }
        public decimal NPercentage
        {
            get { return npercentage; }
            set { npercentage = value; }
        }
        public string NomineeAADHARNumber
        {
            get { return nomineeaadharnumber; }
            set { nomineeaadharnumber = value; }
        }
        public string NGuardian
        {
            get { return nguardian; }
            set { nguardian = value; }
        }
        public string NGuardianAddress
        {
            get { return nguardianaddress; }
            set { nguardianaddress = value; }
        }

        public int NomineeDOBYear
        {
            get { return nomineedobyear; }
            set { nomineedobyear = value; }
        }

        public DateTime DateOfConfirmation
        {
            get { return dateofconfirmation; }
            set { dateofconfirmation = value; }
        }
        #endregion
    }
}
