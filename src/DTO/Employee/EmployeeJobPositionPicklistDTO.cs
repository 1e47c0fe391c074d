/*
 * Carries one job-position picklist entry as an integer Id plus Code and Name strings, each a
 * plain get/set over a private field with no checks.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeJobPositionPicklistDTO
    {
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

        int id;
        string code;
        string name;
    }
}
