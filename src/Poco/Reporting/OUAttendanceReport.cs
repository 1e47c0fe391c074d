/*
 * Like the other report reference classes, this class only stores values. Each virtual property
 * reads and writes its own field unchecked, so NHibernate can proxy the class for lazy loading.
 */
namespace Evrenia.PayrollDAL.Poco.Reporting
{
    /// <summary>
    /// Organisation unit (MORGANIZATIONUNIT) of a MonthlyAttendanceReport row; Id, Code and
    /// Name only.
    /// </summary>
    public class OUAttendanceReport
    {
        #region Properties
        /// <summary>
        /// Id defaults to 0, with Code and Name null, until a value is set or loaded.
        /// </summary>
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
