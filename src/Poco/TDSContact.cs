/*
 * A contact record tied to an Employee, holding a byte contact type, a name, PAN and TAN strings,
 * and five free-text address lines. All are virtual properties over private fields with no
 * formatting or length checks. It extends GB4Master.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class TDSContact : Evrenia.DevadminDAL.Poco.GB4Master
    {
        
        int id;   
        Employee employee;  
        /// <summary>
        /// A byte code with no named values here, so any value from 0 to 255 is accepted.
        /// </summary>
        byte contacttype;   
        string name;   
        /// <summary>
        /// PAN and TAN are stored as given; the class does not validate their format or length.
        /// </summary>
        string pan;   
        string tan;   
        /// <summary>
        /// Five separate lines rather than one block. The class neither joins them nor requires any
        /// of them, and unset lines stay null.
        /// </summary>
        string addressline1;   
        string addressline2;   
        string addressline3;   
        string addressline4;   
        string addressline5;   
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }

        public virtual byte ContactType
        {
            get { return contacttype; }
            set { contacttype = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual string PAN
        {
            get { return pan; }
            set { pan = value; }
        }

        public virtual string TAN
        {
            get { return tan; }
            set { tan = value; }
        }

        public virtual string AddressLine1
        {
            get { return addressline1; }
            set { addressline1 = value; }
        }

        public virtual string AddressLine2
        {
            get { return addressline2; }
            set { addressline2 = value; }
        }

        public virtual string AddressLine3
        {
            get { return addressline3; }
            set { addressline3 = value; }
        }

        public virtual string AddressLine4
        {
            get { return addressline4; }
            set { addressline4 = value; }
        }

        public virtual string AddressLine5
        {
            get { return addressline5; }
            set { addressline5 = value; }
        }

    }
}
