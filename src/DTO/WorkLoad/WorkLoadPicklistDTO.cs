/*
 * Value-type pick-list entry holding an id, a name and a short version; a copy taken from a
 * collection changes independently of the stored entry.
 */
namespace Evrenia.PayrollDAL.DTO.WorkLoad
{
    public struct WorkLoadPicklistDTO
    {
        private int id;
        private short workloadversion;
        private string name;

        public int Id { get { return id; } set { id = value; } }
        public short WorkLoadingVersion { get { return workloadversion; } set { workloadversion = value; } }
        public string Name { get { return name; } set { name = value; } }
    }
}
