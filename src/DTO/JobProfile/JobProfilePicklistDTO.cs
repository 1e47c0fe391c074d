/*
 * Value type pairing an int id with a name for one job profile pick-list entry, copied by value on
 * assignment.
 */
namespace Evrenia.PayrollDAL.DTO.JobProfile
{
    public struct JobProfilePicklistDTO
    {
        private int id;
        private string name;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
