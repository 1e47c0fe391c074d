/*
 * Holds one output row of an employee-to-user dump. It carries employee identity and dates,
 * ROLEID, USERID and WORKOUID keys, contact details, login restrictions and out-of-office
 * settings. Each upper-case property in the Properties region is a plain get/set over its
 * underscore-prefixed field in the Fields region, with no validation or conversion. Nothing links
 * the employee values to the user values, so a caller must set USERID, ROLEID and the rest itself.
 * Unset dates read as DateTime.MinValue and strings as null.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    using System;

    public class EmployeeToUserDumpOutPutDTO
    {
        #region Fields
        /// <summary>
        /// Each private field backs exactly one property below, so renaming one means changing both
        /// the field and its accessor pair.
        /// </summary>
        int _SLNO;
        int _EMPLOYEEID;
        string _EMPLOYEECODE;
        string _EMPLOYEENAME;
        int _ROLEID;
        string _USERPASSWORD;
        DateTime _DATEOFBIRTH;
        int _CODEDEFINEID;
        string _PRIMARYEMAILID;
        string _PRIMARYMOBILE;
        DateTime _DATEOFJOINING;
        DateTime _DATEOFRESIGNATION;
        int _WORKOUID;
        int _EMPLOYEESTATUS;
        int _USERID;
        int _NOOFSESSIONS;
        int _LOGINONWORKDAYSONLY;
        int _LOGINFROMTIME;
        int _LOGINTOTIME;
        string _LOGINMACHINE;
        string _LOGINIP;
        string _ACTUALSTOREPASSWORD;
        int _ISOUTOFOFFICE;
        DateTime _OUTOFOFFICEFROMDATE;
        DateTime _OUTOFOFFICETODATE;
        string _OUTOFOFFICEREMARKS;
        #endregion
        #region  Properties



        public int SLNO
        {
            get { return this._SLNO; }
            set { this._SLNO = value; }
        }

        public int EMPLOYEEID
        {
            get { return this._EMPLOYEEID; }
            set { this._EMPLOYEEID = value; }
        }

        public string EMPLOYEECODE
        {
            get { return this._EMPLOYEECODE; }
            set { this._EMPLOYEECODE = value; }
        }

        public string EMPLOYEENAME
        {
            get { return this._EMPLOYEENAME; }
            set { this._EMPLOYEENAME = value; }
        }

        public int ROLEID
        {
            get { return this._ROLEID; }
            set { this._ROLEID = value; }
        }

        /// <summary>
        /// USERPASSWORD and ACTUALSTOREPASSWORD are separate string properties, and setting one
        /// leaves the other unchanged.
        /// </summary>
        public string USERPASSWORD
        {
            get { return this._USERPASSWORD; }
            set { this._USERPASSWORD = value; }
        }
        public DateTime DATEOFBIRTH
        {
            get { return this._DATEOFBIRTH; }
            set { this._DATEOFBIRTH = value; }
        }
        public int CODEDEFINEID
        {
            get { return this._CODEDEFINEID; }
            set { this._CODEDEFINEID = value; }
        }
        public string PRIMARYEMAILID
        {
            get { return this._PRIMARYEMAILID; }
            set { this._PRIMARYEMAILID = value; }
        }
        public string PRIMARYMOBILE
        {
            get { return this._PRIMARYMOBILE; }
            set { this._PRIMARYMOBILE = value; }
        }
        public DateTime DATEOFJOINING
        {
            get { return this._DATEOFJOINING; }
            set { this._DATEOFJOINING = value; }
        }
        /// <summary>
        /// DATEOFRESIGNATION is non-nullable, so an unset value reads as DateTime.MinValue rather
        /// than null, and filters on it must compare with that default.
        /// </summary>
        public DateTime DATEOFRESIGNATION
        {
            get { return this._DATEOFRESIGNATION; }
            set { this._DATEOFRESIGNATION = value; }
        }
        public int WORKOUID
        {
            get { return this._WORKOUID; }
            set { this._WORKOUID = value; }
        }
        public int EMPLOYEESTATUS
        {
            get { return this._EMPLOYEESTATUS; }
            set { this._EMPLOYEESTATUS = value; }
        }
        public int USERID
        {
            get { return this._USERID; }
            set { this._USERID = value; }
        }
        /// <summary>
        /// NOOFSESSIONS is stored as given; 0 and negative values are not rejected.
        /// </summary>
        public int NOOFSESSIONS
        {
            get { return this._NOOFSESSIONS; }
            set { this._NOOFSESSIONS = value; }
        }
        /// <summary>
        /// LOGINONWORKDAYSONLY is an int rather than a bool, and LOGINFROMTIME and LOGINTOTIME are
        /// plain ints with no check that the from value is below the to value.
        /// </summary>
        public int LOGINONWORKDAYSONLY
        {
            get { return this._LOGINONWORKDAYSONLY; }
            set { this._LOGINONWORKDAYSONLY = value; }
        }

        public int LOGINFROMTIME
        {
            get { return this._LOGINFROMTIME; }
            set { this._LOGINFROMTIME = value; }
        }

        public int LOGINTOTIME
        {
            get { return this._LOGINTOTIME; }
            set { this._LOGINTOTIME = value; }
        }




        public string LOGINMACHINE
        {
            get { return this._LOGINMACHINE; }
            set { this._LOGINMACHINE = value; }
        }

        public string LOGINIP
        {
            get { return this._LOGINIP; }
            set { this._LOGINIP = value; }
        }

        public string ACTUALSTOREPASSWORD
        {
            get { return this._ACTUALSTOREPASSWORD; }
            set { this._ACTUALSTOREPASSWORD = value; }
        }


        /// <summary>
        /// ISOUTOFOFFICE is an int, and OUTOFOFFICEFROMDATE and OUTOFOFFICETODATE are checked
        /// neither against it nor against each other, so a from-date after the to-date is accepted.
        /// </summary>
        public int ISOUTOFOFFICE
        {
            get { return this._ISOUTOFOFFICE; }
            set { this._ISOUTOFOFFICE = value; }
        }

        public DateTime OUTOFOFFICEFROMDATE
        {
            get { return this._OUTOFOFFICEFROMDATE; }
            set { this._OUTOFOFFICEFROMDATE = value; }
        }

        public DateTime OUTOFOFFICETODATE
        {
            get { return this._OUTOFOFFICETODATE; }
            set { this._OUTOFOFFICETODATE = value; }
        }

        public string OUTOFOFFICEREMARKS
        {
            get { return this._OUTOFOFFICEREMARKS; }
            set { this._OUTOFOFFICEREMARKS = value; }
        }

        #endregion Properties

    }
}
