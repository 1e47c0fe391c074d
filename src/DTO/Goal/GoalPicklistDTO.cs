/*
 * A value type holding an id, name and description. Being a struct, it is copied on each
 * assignment, and a default instance has Id 0 and null strings.
 */
namespace Evrenia.PayrollDAL.DTO.Goal
{
    ///<summary>
    ///Struct GoalPicklistDTO
    ///</summary>
    public struct GoalPicklistDTO
    {
        private int id;
        private string name;
        private string description;
        public int Id
        {
            set { id = value; }
            get { return id; }
        }
        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        public string Description
        {
            set { description = value; }
            get { return description; }
        }
    }
}
