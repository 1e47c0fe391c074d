/*
 * Keeps query text for addition/deduction details and pay periods as constants, with :name
 * parameters left in the text for the caller to fill.
 */
namespace Evrenia.PayrollDAL.Query
{
    public class AdditionDeductionDetailQueryBuilder
    {
        /// <summary>
        /// An object query over the AdditionDeductionDetail entity that filters through its
        /// Employee, PayPeriod and OU references and is fixed to Applicable 5 and PeriodType 0. The
        /// leading where 1=1 lets each condition begin with and.
        /// </summary>
        public const string GET_ADDITIONDEDUCTIONDETAIL_PERIODIC =
                              "select \r\n            additiondeductiondetail\r\n            from \r\n            AdditionDeductionDetail additiondeductiondetail\r\n            where 1=1 \r\n             and  additiondeductiondetail.Employee.Id in(:employeeid) \r\n             and  additiondeductiondetail.PayPeriod.Id in(:payperiodid) \r\n             and  additiondeductiondetail.OU.Id in(:ouid) \r\n             and  additiondeductiondetail.Applicable in(5) \r\n             and  additiondeductiondetail.PeriodType in(0)\r\n";
        /// <summary>
        /// Has the same shape with no pay period filter, and is fixed to PeriodType 1 and
        /// PayRevisionNature 1. FromDate must be on or after the :fromdate value, and ToDate is
        /// capped by a fixed far-future literal.
        /// </summary>
        public const string GET_ADDITIONDEDUCTIONDETAIL_PAYREVISION =
                              "select \r\n            additiondeductiondetail\r\n            from \r\n            AdditionDeductionDetail additiondeductiondetail\r\n            where 1=1 \r\n             and  additiondeductiondetail.Employee.Id in(:employeeid) \r\n             and  additiondeductiondetail.OU.Id in(:ouid) \r\n             and  additiondeductiondetail.Applicable in(5) \r\n             and  additiondeductiondetail.PeriodType in(1) \r\n             and  additiondeductiondetail.PayRevisionNature in(1) \r\n             and  additiondeductiondetail.FromDate>=':fromdate'\r\n             and  additiondeductiondetail.ToDate<='31-Dec-9999' \r\n";
        /// <summary>
        /// Plain SQL returning the code of each PERIODTYPE 0 period whose FROMDATE to TODATE range
        /// contains the :fromdate value, both ends included.
        /// </summary>
        public const string GET_PAYPERIOD =
                              "select PAYPERIODCODE as PayPeriodCode from MPAYPERIOD where ':fromdate' between FROMDATE and TODATE and PERIODTYPE=0";

    }
}
