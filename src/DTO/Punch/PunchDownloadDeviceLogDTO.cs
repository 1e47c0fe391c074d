/*
 * Plain data holder for one device log row, made only of auto-properties with no validation or
 * defaults of its own.
 */
namespace Evrenia.PayrollDAL.DTO.Punch
{
    using System;

    public class PunchDownloadDeviceLogDTO
    {
        public int Id { get; set; }

        public string EmployeeCode { get; set; }

        /// <summary>
        /// An unset DateTime here, as in ModifiedOn, stays DateTime.MinValue.
        /// </summary>
        public DateTime LogDateTime { get; set; }

        public string Direction { get; set; }

        public string SerialNo { get; set; }

        public DateTime ModifiedOn { get; set; }

        public string ItemCode { get; set; }
    }
}
