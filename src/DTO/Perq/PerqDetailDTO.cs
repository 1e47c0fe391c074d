/*
 * Holds one Perq detail line: a serial number, the nature's id, code and name, double values for
 * the perq value, the charged amount and the net value, and remarks.
 */
using Evrenia.DevadminDAL.DTO.Base;
namespace  Evrenia.PayrollDAL.DTO.Perq
{
    public class PerqDetailDTO
    {
        public int PerqDetailId { get; set; }
        public short PerqDetailSlNo { get; set; }
        public int PerqNatureId { get; set; }
        public string PerqNatureCode { get; set; }
        public string PerqNatureName { get; set; }
        public double PerqDetailPerqValue { get; set; }
        public double PerqDetailCharged { get; set; }
        public double PerqDetailPerqNetValue { get; set; }
        public string PerqDetailRemarks { get; set; }
    }
}
