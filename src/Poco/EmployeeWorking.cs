/*
 * Holds one dated row of an employee's posting history: department, designation, location, grade,
 * type and organisational unit for a FromDate–ToDate span. Every property is a virtual
 * auto-property with no logic.
 */
using Evrenia.AdminDAL.Poco;
using Evrenia.CostingDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Location;
namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Unlike EmployeeVersion, this class has no base class. Every member is virtual.
    /// </summary>
    public class EmployeeWorking
    {
        #region getters/setters
        /// <summary>
        /// Id and SlNo are separate, and nothing here numbers SlNo.
        /// </summary>
        public virtual int Id { get; set; }


        //Employee:Employee
        public virtual Employee Employee { get; set; }


        //SlNo:SlNo
        public virtual short SlNo { get; set; }


        //FromDate:FromDate
        public virtual System.DateTime FromDate { get; set; }


        //ToDate:ToDate
        public virtual System.DateTime ToDate { get; set; }


        //Department:Department
        public virtual Department Department { get; set; }


        //Designation:Designation
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Designation { get; set; }


        //Location:Location
        public virtual Evrenia.FrameworkDAL.Poco.Location.Location Location { get; set; }


        //Grade:Grade
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Grade { get; set; }


        //ReportingTo:ReportingTo
        public virtual Employee ReportingTo { get; set; }


        //ResourceType:ResourceType
        public virtual ResourceType ResourceType { get; set; }


        //EmployeeType:EmployeeType
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm EmployeeType { get; set; }


        //StaffType:StaffType
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm StaffType { get; set; }


        //EmployeeGroup:EmployeeGroup
        public virtual PayGroup EmployeeGroup { get; set; }


        //WorkType:WorkType
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkType { get; set; }


        //Segment:Segment
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Segment { get; set; }


        /// <summary>
        /// EmployeeGroup is typed PayGroup despite its name. Unit, like Segment, takes any Gcm
        /// record.
        /// </summary>
        public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Unit { get; set; }


        //OU:OU
        public virtual OrganizationUnit OU { get; set; }

        /// <summary>
        /// Non-nullable: holds DateTime.MinValue until set.
        /// </summary>
        public virtual System.DateTime ProbationStartDate { get; set; }

        public virtual byte IsPostingRequired { get; set; }

        /// <summary>
        /// No check that DateOfJoining precedes DateOfResignation or that FromDate precedes ToDate.
        /// </summary>
        public virtual System.DateTime DateOfJoining { get; set; }

        /// <summary>
        /// Stays DateTime.MinValue unless assigned.
        /// </summary>
        public virtual System.DateTime DateOfResignation { get; set; }

        #endregion
    }
}
