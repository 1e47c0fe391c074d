/*
 * Holds an id, code and name for reporting. Each virtual property only reads or writes its field,
 * so unset values stay 0 or null.
 */
namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class DAPointGroupReport
    {
        #region Properties
        private int id;
        private string code;
        private string name;
        #endregion

        #region Getters/Setters
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
    }
}
