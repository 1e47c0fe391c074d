/*
 * Carries a criteria object and a login object together, each kept in a private field behind a
 * plain getter and setter.
 */
using Evrenia.FrameworkDAL.DTO.Criteria;
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeAsynchPosttoSecurexDTO
    {
        /// <summary>
        /// Both fields start unset and are stored as given, with no checks, so either may still be
        /// null when read.
        /// </summary>
        private CriteriaDTO criteriadto;
        public CriteriaDTO CriteriaDTO
        {
            get
            {
                return criteriadto;
            }
            set
            {
                criteriadto = value;
            }
        }
        private LoginDTO logindto;
        public LoginDTO LoginDTO
        {

            get
            {
                return logindto;
            }
            set
            {
                logindto = value;
            }
        }
    }
}
