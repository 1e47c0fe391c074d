/*
 * Carries the ids and statuses for changing an objective or goal. Unlike in the view records, both
 * statuses are ints here, and Type is a plain int whose values this class does not define.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.OKR
{
  public  class OBjectiveAndGoalUpdateDTO
    {
        private int objectiveid;
        private int goalid;
        private int type;
        private int objectivestatus;
        private int goalstatus;

        public int ObjectiveId { get => objectiveid; set => objectiveid = value; }
        public int GoalId { get => goalid; set => goalid = value; }
        public int Type { get => type; set => type = value; }
        public int ObjectiveStatus { get => objectivestatus; set => objectivestatus = value; }
        public int GoalStatus { get => goalstatus; set => goalstatus = value; }
    }
}
