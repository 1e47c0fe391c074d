/*
 * A value-type picklist entry of id, code and name that is copied on assignment; a default value
 * has Id 0 and a null Code and Name.
 */
namespace Evrenia.PayrollDAL.DTO.GratuityGroup
{
    public struct GratuityGroupPicklistDTO
    {
        #region Variables
        private int id;
        private string code;
        private string name;
        #endregion

        #region Properties
        public int Id { get { return id; } set { id = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }
        #endregion
    }
}
