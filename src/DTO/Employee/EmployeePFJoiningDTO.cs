/*
 * Groups one employee's PF joining details with family-pension and nominee fields in a plain
 * holder whose properties copy values in and out of private fields without validation.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeePFJoiningDTO
    {

        private int employeeid;

        private string employeepfnumber;

        private System.DateTime employeepfjoindate;

        /// <summary>
        /// Both percentage fields are doubles with no range check, so 12, 0.12 or a negative value
        /// is stored as given.
        /// </summary>
        private double employeeemployeepfpercentage;

        /// <summary>
        /// Any byte from 0 to 255 is kept as given; the family-pension percentage and number are
        /// separate fields, not cleared or checked against this one.
        /// </summary>
        private byte employeeisfamilypension;

        private double employeefamilypensionpercentage;

        private string employeenominee;

        private string employeenomineerelation;

        private string employeefamilypensionnumber;


        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeePFNumber { get => employeepfnumber; set => employeepfnumber = value; }
        public System.DateTime EmployeePFJoinDate { get => employeepfjoindate; set => employeepfjoindate = value; }
        public double EmployeeEmployeePFPercentage { get => employeeemployeepfpercentage; set => employeeemployeepfpercentage = value; }
        public byte EmployeeIsFamilyPension { get => employeeisfamilypension; set => employeeisfamilypension = value; }
        public double EmployeeFamilyPensionPercentage { get => employeefamilypensionpercentage; set => employeefamilypensionpercentage = value; }
        public string EmployeeNominee { get => employeenominee; set => employeenominee = value; }
        public string EmployeeNomineeRelation { get => employeenomineerelation; set => employeenomineerelation = value; }
        public string EmployeeFamilyPensionNumber { get => employeefamilypensionnumber; set => employeefamilypensionnumber = value; }
    }
}
