/*
 * A master record for a pay element with an id, code, name and three byte-coded attributes.
 * PayConfigurationDetail rows reference it through their Payelement property.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class Payelement : Evrenia.DevadminDAL.Poco.GB4Master
    {
        
        int id;   
        string code;   
        string name;   
        /// <summary>
        /// The three type fields are bytes with no range check or named values here, so any code
        /// from 0 to 255 is stored as given.
        /// </summary>
        byte periodtype;   
        byte costtype;   
        byte salarytype;   
                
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

        public virtual byte PeriodType
        {
            get { return periodtype; }
            set { periodtype = value; }
        }

        public virtual byte CostType
        {
            get { return costtype; }
            set { costtype = value; }
        }

        public virtual byte SalaryType
        {
            get { return salarytype; }
            set { salarytype = value; }
        }

    }
}
