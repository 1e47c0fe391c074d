/*
 * Holds the relieving header values as plain get/set pairs over private fields, with no logic.
 * Both dates are non-nullable DateTimes, so an unset one reads as DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    /// <summary>
    /// Header figures of one relieving (TRELIEVING) shown beside an employee's settlement lines.
    /// </summary>
    public class SettlementRelatedOtherDetailsDTO
    {
        int relievingid;
        int employeeid;
        /// <summary>
        /// SettlementAmount is stored as given, not summed from the settlement lines it is shown
        /// with.
        /// </summary>
        decimal settlementamount;
        DateTime relievingdate;
        DateTime separationdate;

        public int RelievingId { get { return relievingid; } set { relievingid = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public decimal SettlementAmount { get { return settlementamount; } set { settlementamount = value; } }
        public DateTime RelievingDate { get { return relievingdate; } set { relievingdate = value; } }
        public DateTime SeparationDate { get { return separationdate; } set { separationdate = value; } }
    }
}
