/*
 * Holds approved, pending, rejected and total counts for one type string as plain properties, with
 * no base type.
 */
using Evrenia.DevadminDAL.DTO.Base;
using System;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class WorkflowPendingAndEntityDetailDTO
    {
        private int approved;
        private int pending;
        private int rejected;
        /// <summary>
        /// total is stored, not summed: setting Approved to 3, Pending to 2 and Rejected to 1
        /// leaves Total at 0 until it is assigned.
        /// </summary>
        private int total;
        private string type;
        public int Approved
        {
            get { return approved; }
            set { approved = value; }
        }
        public int Pending
        {
            get { return pending; }
            set { pending = value; }
        }
        public int Rejected
        {
            get { return rejected; }
            set { rejected = value; }
        }
        public int Total
        {
            get { return total; }
            set { total = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
