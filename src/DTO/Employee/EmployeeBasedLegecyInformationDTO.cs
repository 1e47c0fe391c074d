/*
 * Holds one employee's record as flat text: code and name plus department, employee and staff
 * type, work OU, designation, pay configuration, work type, and the EffectiveFrom and DOJ values.
 * Apart from EmployeeId, every value is a string.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeBasedLegecyInformationDTO
    {
        private int employeeid;
        private string employeecode;
        private string employeename;       
        private string departmentname;
        private string employeetype;
        private string stafftype;
        private string workou;
        /// <summary>
        /// EffectiveFrom and DOJ accept any text, so an empty string, null or an unparseable date
        /// is stored as is, and no ordering between them is checked.
        /// </summary>
        private string effectivefrom;
        private string dessignation;
        private string payconfiguration;
        private string doj;
        private string worktype;
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }        
        public string DepartmentName { get => departmentname; set => departmentname = value; }
        public string EmployeeType { get => employeetype; set => employeetype = value; }
        public string StaffType { get => stafftype; set => stafftype = value; }
        public string WorkOU { get => workou; set => workou = value; }
        public string EffectiveFrom { get => effectivefrom; set => effectivefrom = value; }
        public string Dessignation { get => dessignation; set => dessignation = value; }
        public string PayConfiguration { get => payconfiguration; set => payconfiguration = value; }
        public string DOJ { get => doj; set => doj = value; }
        public string WorkType { get => worktype; set => worktype = value; }



    }
}
