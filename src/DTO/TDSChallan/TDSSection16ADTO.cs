/*
 * Holds one deduction line for a salary detail record, linked to TDSSalaryDetailDTO through
 * TDSSalaryDetailId and keyed by a SectionId string. Its properties pass values straight to their
 * fields.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    public class TDSSection16ADTO
    {
        private long tdssection16id;
        private long tdssalarydetailid;
        private int slno;
        private int runningslno;
        private int employeeid;
        private string sectionid;
        /// <summary>
        /// Holds whole units only; a decimal amount must be cast, which truncates toward zero, so
        /// 150.9m becomes 150.
        /// </summary>
        private int totaldeduction;

        public long TDSSection16Id { get { return tdssection16id; } set { tdssection16id = value; } }
        public long TDSSalaryDetailId { get { return tdssalarydetailid; } set { tdssalarydetailid = value; } }
        public int SlNo { get { return slno; } set { slno = value; } }
        public int RunningSlNo { get { return runningslno; } set { runningslno = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string SectionId { get { return sectionid; } set { sectionid = value; } }
        public int TotalDeduction { get { return totaldeduction; } set { totaldeduction = value; } }
        public TDSSection16ADTO()
        {
        }
    }//class
}//namespace
