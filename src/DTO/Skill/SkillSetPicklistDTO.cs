/*
 * Carries one skill-set picklist entry as a mutable class: id, code, name, display label and a
 * record count, each a property over its own private field.
 */
namespace Evrenia.PayrollDAL.DTO.Skill
{
    public class SkillSetPicklistDTO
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
        /// <summary>
        /// A long, so counts above int.MaxValue (2,147,483,647) still fit; unset it reads 0.
        /// </summary>
        public long NumberOfRecords
        {
            get { return numberofrecords; }
            set { numberofrecords = value; }
        }
        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        private int id;
        private string name;
        private string code;
        private long numberofrecords;
        private string label;
    }
}
