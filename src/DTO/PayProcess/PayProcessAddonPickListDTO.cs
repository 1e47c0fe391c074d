/*
 * Pairs a Code with a Name as two independent strings; both read null until set, and neither
 * setter trims, checks or changes the value it stores.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessAddonPickListDTO
    {
        #region Variables
        private string code;
        private string name;

        #endregion

        #region properties
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        #endregion
    }
}
