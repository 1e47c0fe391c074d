// Stand-in for the maker's Evrenia.FrameworkDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.FrameworkDAL.DTO.AddOnField, written from their callers.
namespace Evrenia.FrameworkDAL.DTO.AddOnField
{
    public class AddOnFieldDTO
    {
        public string EntityCode { get; set; }
        public byte OperationType { get; set; }
        public string AddOnFieldFieldName { get; set; }
        public byte AddOnFieldDataType { get; set; }
        public string AddOnFieldRemarks { get; set; }
        public int LovTypeId { get; set; }
    }
}
