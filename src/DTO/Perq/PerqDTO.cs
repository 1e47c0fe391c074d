/*
 * Models a Perq header in PerqDTO together with a list of PerqDetailDTO lines. Next to each
 * foreign id (OU, transaction type, period, employee, previous employer) the header repeats that
 * record's code and name. It also holds dates, remarks, byte flags and double amounts, and it owns
 * the detail list.
 */
using System;
using System.Collections.Generic;

using Evrenia.DevadminDAL.DTO.Base;

namespace  Evrenia.PayrollDAL.DTO.Perq
{
    public class PerqDTO
    {
        public int PerqId { get; set; }

        public int OUId { get; set; }

        public string OUCode { get; set; }

        public string OUName { get; set; }

        public int BIZTransactionTypeId { get; set; }

        public string BIZTransactionTypeCode { get; set; }

        public string BIZTransactionTypeName { get; set; }

        /// <summary>
        /// BIZTransactionTypeAssetPostType, PerqType, PerqIsDirector and PerqStatus are bytes, so
        /// each can only hold a value from 0 to 255.
        /// </summary>
        public byte BIZTransactionTypeAssetPostType { get; set; }

        public int PeriodId { get; set; }

        public string PeriodCode { get; set; }

        public string PeriodName { get; set; }

        /// <summary>
        /// Every DateTime property reads DateTime.MinValue until it is set.
        /// </summary>
        public DateTime PeriodFromDate { get; set; }

        public DateTime PeriodToDate { get; set; }

        public string PerqNumber { get; set; }

        public DateTime PerqPerqDate { get; set; }

        public string PerqReferenceNumber { get; set; }

        public DateTime PerqReferenceDate { get; set; }

        public int EmployeeId { get; set; }

        public string EmployeeCode { get; set; }

        public string EmployeeName { get; set; }

        public int PreviousEmployerId { get; set; }

        public string PreviousEmployerCode { get; set; }

        public string PreviousEmployerName { get; set; }

        public byte PerqType { get; set; }

        public DateTime PerqPeriodFrom { get; set; }

        public DateTime PerqPeriodTo { get; set; }

        public string PerqRemarks { get; set; }

        /// <summary>
        /// The money values are doubles, so sums can carry binary rounding; for example, 0.1 + 0.2
        /// gives 0.30000000000000004.
        /// </summary>
        public double PerqSalaryOtherThanPerq { get; set; } 

        public byte PerqIsDirector { get; set; }

        public double PerqProfitInLiueOfSalary { get; set; }

        public double PerqTdsDeducted { get; set; }

        public double PerqTdsEmployer { get; set; }

        public double PerqTdsPaid { get; set; }

        public DateTime PerqDateOfPayment { get; set; }

        public string PerqIncharge { get; set; }

        public string PerqDesignation { get; set; }

        public double PerqTotalPerqValue { get; set; }

        public byte PerqStatus { get; set; }

        /// <summary>
        /// PerqVersion is a short, so it cannot exceed 32767.
        /// </summary>
        public short PerqVersion { get; set; }

        public int PerqCreatedById { get; set; }

        public DateTime PerqCreatedOn { get; set; }

        public int PerqModifiedById { get; set; }

        public DateTime PerqModifiedOn { get; set; }

        /// <summary>
        /// The list starts empty, so a new header can add details without a null check, but the
        /// setter accepts any list, including null.
        /// </summary>
        private List<PerqDetailDTO> perqdetailarray = new List<PerqDetailDTO>();
        public List<PerqDetailDTO> PerqDetailArray
        {
            get { return perqdetailarray; }
            set { perqdetailarray = value; }
        }
    }
}
