/*
 * Value type for one leave pick-list entry holding an id, code, name and carried-over byte, with
 * each property a direct get and set of its field. A default instance has id 0, a null code and
 * name, and IsCarriedOver 0.
 */
using System;
namespace Evrenia.PayrollDAL.DTO.Leave
{
    public struct LeavePicklistDTO
    {
        private int id;
      

        /// <summary>
        /// LeaveCode, String
        /// </summary>
        private string code;

        /// <summary>
        /// LeaveName, String
        /// </summary>
        private string name;
        private byte iscarriedover;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// LeaveCode property
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        /// <summary>
        /// LeaveName property
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Plain byte with no paired name text. Because the type is a struct, changing this on an
        /// element read from a List changes a copy, and the change reaches the list only when that
        /// copy is stored back.
        /// </summary>
        public byte IsCarriedOver
        {
            get
            {
                return iscarriedover;
            }
            set
            {
                iscarriedover = value;
            }
        }
    }
}
