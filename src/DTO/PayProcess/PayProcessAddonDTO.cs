/*
 * Wraps a single string, FeAddon, in a get/set property with no checks; it reads null until set.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessAddonDTO
    {
        #region Variables
        private string feaddon;
        #endregion
        #region

        public string FeAddon
        {
            get
            {
                return feaddon;
            }
            set
            {
                feaddon = value;
            }
        }
        #endregion
    }
}
