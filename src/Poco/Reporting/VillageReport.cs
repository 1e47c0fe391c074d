/*
 * Holds a village's id, code and name for reporting through virtual properties that store values
 * unchanged.
 */
namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class VillageReport
    {

        private int id;
        private string code;
        private string name;

        public virtual int Id { get { return id; } set { id = value; } }
        public virtual string Code { get { return code; } set { code = value; } }
        public virtual string Name { get { return name; } set { name = value; } }
    }
}
