/*
 * A small value type pairing an appraisal plan's id with its description and name; it copies on
 * assignment and defaults to id 0 and null strings.
 */
using Evrenia.PayrollDAL.Poco;
using Evrenia.FrameworkDAL.Poco;

namespace Evrenia.PayrollDAL.DTO.AppraisalPlan
{
    public struct AppraisalPlanPicklistDTO 
    {
        private int id;
        private string description;
        private string name;

        public int Id { get => id; set => id = value; }
        public string Description { get => description; set => description = value; }
        public string Name { get => name; set => name = value; }
    }
}
