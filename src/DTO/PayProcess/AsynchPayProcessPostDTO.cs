/*
 * Pairs a pay-process post request with the login it runs under, so both travel as one object. The
 * public logindto field and the LoginDTO property share one storage slot, so writing either
 * changes what the other returns.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class AsynchPayProcessPostDTO
    {
        private PayProcessPostDTO payprocesspostdto;
        public Evrenia.FrameworkDAL.DTO.Login.LoginDTO logindto;

        public PayProcessPostDTO PayProcessPostDTO
        {
            get { return payprocesspostdto; }
            set { payprocesspostdto = value; }
        }
        public Evrenia.FrameworkDAL.DTO.Login.LoginDTO LoginDTO
        {
            get { return logindto; }
            set { logindto = value; }
        }
    }
}
