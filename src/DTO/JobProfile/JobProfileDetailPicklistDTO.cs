/*
 * Value type pairing an int id with particulars text for one detail pick-list entry; assignment
 * copies it, so copies change independently.
 */
namespace Evrenia.PayrollDAL.DTO.JobProfile
{
    public struct JobProfileDetailPicklistDTO
    {
        private int id;
        private string particulars;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Particulars
        {
            get { return particulars; }
            set { particulars = value; }
        }
    }
}
