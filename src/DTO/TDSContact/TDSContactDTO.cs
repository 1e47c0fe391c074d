/*
 * Defines two carriers for TDS contact data. TDSContactDTO is a full record that links an employee
 * to a contact, with name, PAN, TAN, five address lines, type, source, sort order and audit
 * fields. TDSContactPicklistDTO is a small struct with only an id, name, PAN and TAN. Both are
 * plain get/set wrappers over private fields with no checks. The class is a reference type and the
 * picklist is a value type, so assigning a picklist entry copies it, and changing the copy leaves
 * the original unchanged.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.TDSContact
{
    public class TDSContactDTO
    {
         /// <summary>
         /// The constructor is empty, so a new record has ints and bytes at 0, shorts at 0, strings
         /// as null and dates as DateTime.MinValue.
         /// </summary>
         public TDSContactDTO()
        {
        }
        #region Private Members
        private int tdscontactid;
        /// <summary>
        /// The employee id, code and name are separate fields, and none of them is filled from
        /// another.
        /// </summary>
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// A byte code for the contact type, accepted from 0 to 255; this class gives no meaning to
        /// any value.
        /// </summary>
        private byte tdscontactcontacttype;
        private string tdscontactname;
        /// <summary>
        /// PAN and TAN are stored exactly as given, with no format, case or length check.
        /// </summary>
        private string tdscontactpan;
        private string tdscontacttan;
        /// <summary>
        /// The address is split over five fixed lines with no joining or trimming here; text beyond
        /// five lines has no field of its own.
        /// </summary>
        private string tdscontactaddressline1;
        private string tdscontactaddressline2;
        private string tdscontactaddressline3;
        private string tdscontactaddressline4;
        private string tdscontactaddressline5;
        /// <summary>
        /// A byte code for the source type, stored without a check.
        /// </summary>
        private byte tdscontactsourcetype;
        /// <summary>
        /// A short, from -32768 to 32767; this class only holds the value and does no sorting.
        /// </summary>
        private short tdscontactsortorder;
        /// <summary>
        /// The status and version fields are plain values, and nothing here changes them when other
        /// fields change.
        /// </summary>
        private byte tdscontactstatus;
        private short tdscontactversion;
        /// <summary>
        /// The audit ids and times are plain fields, set only when a caller assigns them.
        /// </summary>
        private int tdscontactcreatedbyid;
        private DateTime tdscontactcreatedon;
        private int tdscontactmodifiedbyid;
        private DateTime tdscontactmodifiedon;
        #endregion
        #region Public Calculated Properties
        /// <summary>
        /// Get/Set Contact_Id
        /// </summary>
        public int TDSContactId
        {
            get
            {
                return tdscontactid;
            }
            set
            {
                tdscontactid = value;
            }
        }
        /// <summary>
        /// Get/Set Employee_Id
        /// </summary>
        public int EmployeeId
        {
            get
            {
                return employeeid;
            }
            set
            {
                employeeid = value;
            }
        }
        /// <summary>
        /// Get/Set Employee_EmpCode
        /// </summary>
        public string EmployeeCode
        {
            get
            {
                return employeecode;
            }
            set
            {
                employeecode = value;
            }
        }
        /// <summary>
        /// Get/Set Employee_Name
        /// </summary>
        public string EmployeeName
        {
            get
            {
                return employeename;
            }
            set
            {
                employeename = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_ContactType
        /// </summary>
        public byte TDSContactContactType
        {
            get
            {
                return tdscontactcontacttype;
            }
            set
            {
                tdscontactcontacttype = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_Name
        /// </summary>
        public string TDSContactName
        {
            get
            {
                return tdscontactname;
            }
            set
            {
                tdscontactname = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_PAN
        /// </summary>
        public string TDSContactPAN
        {
            get
            {
                return tdscontactpan;
            }
            set
            {
                tdscontactpan = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_TAN
        /// </summary>
        public string TDSContactTAN
        {
            get
            {
                return tdscontacttan;
            }
            set
            {
                tdscontacttan = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_AddressLine1
        /// </summary>
        public string TDSContactAddressLine1
        {
            get
            {
                return tdscontactaddressline1;
            }
            set
            {
                tdscontactaddressline1 = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_AddressLine2
        /// </summary>
        public string TDSContactAddressLine2
        {
            get
            {
                return tdscontactaddressline2;
            }
            set
            {
                tdscontactaddressline2 = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_AddressLine3
        /// </summary>
        public string TDSContactAddressLine3
        {
            get
            {
                return tdscontactaddressline3;
            }
            set
            {
                tdscontactaddressline3 = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_AddressLine4
        /// </summary>
        public string TDSContactAddressLine4
        {
            get
            {
                return tdscontactaddressline4;
            }
            set
            {
                tdscontactaddressline4 = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_AddressLine5
        /// </summary>
        public string TDSContactAddressLine5
        {
            get
            {
                return tdscontactaddressline5;
            }
            set
            {
                tdscontactaddressline5 = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_SourceType
        /// </summary>
        public byte TDSContactSourceType
        {
            get
            {
                return tdscontactsourcetype;
            }
            set
            {
                tdscontactsourcetype = value;
            }
        }
        /// <summary>
        /// Get/Set Contact_SortOrder
        /// </summary>
        public short TDSContactSortOrder
        {
            get
            {
                return tdscontactsortorder;
            }
            set
            {
                tdscontactsortorder = value;
            }
        }
        /// <summary>
        /// Get/Set Entity_Status
        /// </summary>
        public byte TDSContactStatus
        {
            get
            {
                return tdscontactstatus;
            }
            set
            {
                tdscontactstatus = value;
            }
        }
        /// <summary>
        /// Get/Set Entity_Version
        /// </summary>
        public short TDSContactVersion
        {
            get
            {
                return tdscontactversion;
            }
            set
            {
                tdscontactversion = value;
            }
        }
        /// <summary>
        /// Get/Set Entity_CreatedById
        /// </summary>
        public int TDSContactCreatedById
        {
            get
            {
                return tdscontactcreatedbyid;
            }
            set
            {
                tdscontactcreatedbyid = value;
            }
        }
        /// <summary>
        /// Get/Set Entity_CreatedOn
        /// </summary>
        public DateTime TDSContactCreatedOn
        {
            get
            {
                return tdscontactcreatedon;
            }
            set
            {
                tdscontactcreatedon = value;
            }
        }
        /// <summary>
        /// Get/Set Entity_ModifiedById
        /// </summary>
        public int TDSContactModifiedById
        {
            get
            {
                return tdscontactmodifiedbyid;
            }
            set
            {
                tdscontactmodifiedbyid = value;
            }
        }
        /// <summary>
        /// Get/Set Entity_ModifiedOn
        /// </summary>
        public DateTime TDSContactModifiedOn
        {
            get
            {
                return tdscontactmodifiedon;
            }
            set
            {
                tdscontactmodifiedon = value;
            }
        }
        #endregion
    }
     /// <summary>
     /// Because this is a struct, list[i].Name = value does not compile when list is a List of this
     /// type, since the indexer returns a copy; to change an entry, copy it out, change the copy
     /// and store it back.
     /// </summary>
     public struct TDSContactPicklistDTO
     {
         /// <summary>
         /// A default or new instance has Id 0 and all three strings null.
         /// </summary>
         private int id;

         public int Id
         {
             get { return id; }
             set { id = value; }
         }
         private string name;

         public string Name
         {
             get { return name; }
             set { name = value; }
         }
         /// <summary>
         /// PAN and TAN here are separate copies of the strings, and nothing links them to a
         /// TDSContactDTO after the struct is built.
         /// </summary>
         private string pan;

         public string PAN
         {
             get { return pan; }
             set { pan = value; }
         }
         private string tan;

         public string TAN
         {
             get { return tan; }
             set { tan = value; }
         }
     }
}
