/*
 * Carries a single report date, which stays DateTime.MinValue until it is assigned.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    public class VisitorPassDetailReportDTO
    {
        private DateTime date;
        #region Public Variables

        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        #endregion
    }
}
