/*
 * Pairs one CrewTimesheetStatusDTO with its list of CrewTimesheetHistoryOutPutDTO rows, so a
 * status and its history travel as one object. Both members have no initializer and stay null
 * until assigned.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class TimeSheetStatusAndHistoryReportDTO
    {
        private CrewTimesheetStatusDTO crewtimesheetstatusdto;

        public CrewTimesheetStatusDTO CrewTimesheetStatusDTO
        {
            get { return crewtimesheetstatusdto; }
            set { crewtimesheetstatusdto = value; }
        }

        private List<CrewTimesheetHistoryOutPutDTO> crewtimesheethistoryoutputdtos;

        public List<CrewTimesheetHistoryOutPutDTO> CrewTimesheetHistoryOutPutDTOs
        {
            get { return crewtimesheethistoryoutputdtos; }
            set { crewtimesheethistoryoutputdtos = value; }
        }
    }
}
