/*
 * Holds one wage rule picklist entry: its id, the service rule id and name, and the party, party
 * branch and work type names.
 */
namespace Elvitix.PayrollDAL.DTO.WageRule
{
    public class WageRulePicklistDTO
    {

        private int id;
        private int serviceruleid;
        private string servicerulename;
        private string partyname;
        private string partybranchname;
        private string worktypename;

        /// <summary>
        /// Every property in this class is virtual, unlike the other DTOs here, so a derived class
        /// can override any getter or setter.
        /// </summary>
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual int ServiceRuleId
        {
            get { return serviceruleid; }
            set { serviceruleid = value; }
        }

        public virtual string ServiceRuleName
        {
            get { return servicerulename; }
            set { servicerulename = value; }
        }

        public virtual string PartyName
        {
            get { return partyname; }
            set { partyname = value; }
        }

        public virtual string PartyBranchName
        {
            get { return partybranchname; }
            set { partybranchname = value; }
        }

        public virtual string WorkTypeName
        {
            get { return worktypename; }
            set { worktypename = value; }
        }


        /// <summary>
        /// Leaves both ids at zero and every name null.
        /// </summary>
        public WageRulePicklistDTO()
        {

        }

    }
}
