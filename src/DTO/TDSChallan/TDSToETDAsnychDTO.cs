/*
 * Bundles a CriteriaDTO and a LoginDTO into one object with get/set properties. Both read null
 * until assigned, and this class neither creates nor checks them.
 */
using Evrenia.FrameworkDAL.DTO.Criteria; 
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
  public  class TDSToETDAsnychDTO
    {
        private CriteriaDTO criteriadto;
    
        private LoginDTO logindto;

        /// <summary>
        /// CriteriaDTO
        /// </summary>
        public CriteriaDTO CriteriaDTO
        {
            get { return criteriadto; }
            set { criteriadto = value; }
        }


        /// <summary>
        /// LoginDTO
        /// </summary>
        public LoginDTO LoginDTO
        {
            get { return logindto; }
            set { logindto = value; }
        }
    }
}
