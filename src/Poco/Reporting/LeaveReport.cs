namespace Evrenia.PayrollDAL.Poco.Reporting
{
    /// <summary>
    /// Leave type (MLEAVE) as read for reports, such as TLeaveDetailReport.LeaveType; Id, Code
    /// and Name only.
    /// </summary>
    public class LeaveReport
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
