using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Header figures of one relieving (TRELIEVING) shown beside an employee's settlement lines.
    /// </summary>
    public class SettlementRelatedOtherDetailsDTO
    {
        public int RelievingId { get; set; }
        public int EmployeeId { get; set; }
        public decimal SettlementAmount { get; set; }
        public DateTime RelievingDate { get; set; }
        public DateTime SeparationDate { get; set; }
    }
}
