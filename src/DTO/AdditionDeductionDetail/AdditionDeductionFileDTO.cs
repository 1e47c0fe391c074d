/*
 * Holds one file row in six auto-properties. SL_NO and DED_AMT start at zero, and the four strings
 * start null.
 */
namespace Evrenia.PayrollDAL.DTO.AdditionDeductionDetail
{
    public class AdditionDeductionFileDTO
    {
        public string YY_MM { get; set; }
        public string EMP_NO { get; set; }
        public string DED_CODE { get; set; }
        public short SL_NO { get; set; }
        public string REFERENCE_NO { get; set; }
        public double DED_AMT { get; set; }
    }
}
