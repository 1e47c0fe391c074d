/*
 * Holds only a raw FeAddon string; unlike WageRuleVersionAddon, it does not parse the string into
 * attributes.
 */
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
namespace Evrenia.PayrollDAL.Poco
{
    #region WorkLoadDetailAddon
    public class WorkLoadDetailAddon
    {
        private string feaddon;
        public virtual string FeAddon { get => feaddon; set => feaddon = value; }
        ICommonFunctionFrameDAL Common = new CommonFunctionFrameDAL();
    }
    #endregion
}
