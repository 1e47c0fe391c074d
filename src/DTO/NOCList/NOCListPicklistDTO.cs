/*
 * A picklist entry as a struct with id, code and name, so copies are independent and a default
 * instance has Id 0 with null code and name.
 */
namespace PayrollDAL.DTO.NOCList
{
    public struct NOCListPicklistDTO
    {
        private int id;
        private string code;
        private string name;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
