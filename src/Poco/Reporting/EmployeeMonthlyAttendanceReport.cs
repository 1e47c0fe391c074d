/*
 * Describes one employee row for a monthly attendance report: identity, department, location, sort
 * order, and the ids of a pay configuration and a designation. Each virtual property only stores
 * and returns its field. Department, location and organization unit are held as object references,
 * while pay configuration and designation are bare ids, so no linked object can be reached from
 * those two.
 */
using Evrenia.AdminDAL.Poco.Reporting;
using Evrenia.FrameworkDAL.Poco.Reporting;
using Evrenia.AdminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco.Reporting
{
    public class EmployeeMonthlyAttendanceReport
    {
        #region Properties
        private int id;
        private string code;
        private string name;
        private DepartmentReport department;
        private LocationReport location;
        /// <summary>
        /// A short, so sort positions run from -32768 to 32767; an unset value reads as 0 and ties
        /// are left to whatever code does the sorting.
        /// </summary>
        private short sortorder;
        /// <summary>
        /// Stored as plain ids, unlike the object references above, and nothing here checks that
        /// they match an existing record.
        /// </summary>
        private int payconfigurationid;
        private int designationid;
        /// <summary>
        /// Held by reference, so the getter hands back the same OrganizationUnit object that was
        /// set, not a copy.
        /// </summary>
        private OrganizationUnit currentou;
        #endregion

        #region Getters/Setters
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        public virtual DepartmentReport Department
        {
            get { return department; }
            set { department = value; }
        }
        public virtual LocationReport Location
        {
            get { return location; }
            set { location = value; }
        }
        public virtual short SortOrder
        {
            get { return sortorder; }
            set { sortorder = value; }
        }
        public virtual int PayConfigurationId
        {
            get { return payconfigurationid; }
            set { payconfigurationid = value; }
        }
        public virtual int DesignationId
        {
            get { return designationid; }
            set { designationid = value; }
        }
        public virtual OrganizationUnit CurrentOU
        {
            get { return currentou; }
            set { currentou = value; }
        }
        #endregion
    }
}
