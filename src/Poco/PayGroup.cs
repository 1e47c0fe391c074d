/*
 * A minimal master record that adds only an id, a code and a name to GB4Master, as virtual
 * properties over private fields with no checks or derived values.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class PayGroup : Evrenia.DevadminDAL.Poco.GB4Master
    {
        
        int id;   
        string code;   
        string name;   
                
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

    }
}
