/*
 * A value type holding an id, code and name for picking an appraisal type; it copies on assignment
 * and defaults to 0 and nulls.
 */
namespace Evrenia.PayrollDAL.DTO.AppraisalType
{
    public struct AppraisalTypePicklistDTO 
    {
        private int id;
        private string code;
        private string name;

        public int Id { get => id; set => id = value; }
        public string Code { get => code; set => code = value; }
        public string Name { get => name; set => name = value; }
    }
}
