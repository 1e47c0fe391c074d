/*
 * Minimal id, code and name triple for policy picklists, with plain pass-through properties and no
 * validation.
 */
namespace Evrenia.PayrollDAL.DTO.Policy
{
    public class PolicyPicklistDTO
    {
        private int id;
        private string code;
        private string name;

        public int Id { get { return id; } set { id = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }
    }
}
