/*
 * Bundles a CriteriaDTO, a LoginDTO and a list of CrewTimesheetStatusDTO records into one object
 * that can be passed as a single argument. All three are reference types with no initializer, so
 * each stays null until assigned, and a consumer must check or set them before use.
 */
using System.Collections.Generic;
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.DTO.MonthlyAttendance
{
    public class TimeSheetAsynchSubmitDTO
    {
        private CriteriaDTO criteriadto;

        public CriteriaDTO CriteriaDTO
        {
            get { return criteriadto; }
            set { criteriadto = value; }
        }

        private LoginDTO logindto;

        public LoginDTO LoginDTO
        {
            get { return logindto; }
            set { logindto = value; }
        }

        private List<CrewTimesheetStatusDTO> crewtimesheetstatusdtos;

        public List<CrewTimesheetStatusDTO> CrewTimesheetStatusDTOs
        {
            get { return crewtimesheetstatusdtos; }
            set { crewtimesheetstatusdtos = value; }
        }
    }
}
