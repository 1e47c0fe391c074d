/*
 * Holds one row of register creation counts, giving a code and name and two employee counts as
 * plain field accessors.
 */
namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class RegisterCreationOutputDTO
    {
        private string oucode;
        private string ouname;
        private int numberofactiveemployee;
        private int numberofregistercreatedemployee;
        /// <summary>
        /// IsDisplay starts at 1 on a new instance, while every other field starts at zero or null.
        /// </summary>
        private int isdisplay = 1;
        public string OuCode { get => oucode; set => oucode = value; }
        public string OuName { get => ouname; set => ouname = value; }
        public int NumberOfActiveEmployee { get => numberofactiveemployee; set => numberofactiveemployee = value; }
        public int NumberOfRegisterCreatedEmployee { get => numberofregistercreatedemployee; set => numberofregistercreatedemployee = value; }
        public int IsDisplay { get => isdisplay; set => isdisplay = value; }
    }
}
