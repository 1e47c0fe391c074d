/*
 * Defines three data holders for an employee reporting hierarchy. The first is a flat row per
 * employee with its Elevel, parent and administrative reporting-to details. The second is a tree
 * node with the same kind of details plus object links to its parent and children. The third is a
 * small attribute object that a node can reference through Attr. None of the classes contains
 * logic: every property returns or stores its field directly, so callers build the tree, link the
 * nodes and fill the attribute object, and nothing keeps the Elevel, parent id, code and name
 * values consistent across the three types.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Evrenia.FrameworkDAL.CustomCode.Tree;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    /// <summary>
    /// Holds a subset of a node's data: Elevel, parent id, code and name. The values are set one by
    /// one and are not read from a node, so they match the owning node only if the caller copies
    /// them.
    /// </summary>
    public class EmployeeHierachyTreeAttributeDTO
    {
        private int elevel;
        private int parentid;
        private string employeecode;
        private string employeename;

        public int Elevel
        {
            get { return elevel; }
            set { elevel = value; }
        }

        public int ParentId
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }

        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }
    }
    /// <summary>
    /// Implements ITreeNode over its own type, so a node's parent and children are themselves nodes
    /// of this class. The interface members are met by the public members of this class.
    /// </summary>
    public class EmployeeHierachyTreeDTO : ITreeNode<EmployeeHierachyTreeDTO>
    {
        private int elevel;
        private int id;
        private string code;
        private string name;
        private int parentid;
        private string parentcode;
        private string parentname;
        private string designation;
        private string department;
        private string employeephoto;
        private string thumbnail;

        private string primaryemailid;
        private string primarymobile;
        private string bloodgroup;
        private string fathername;
        /// <summary>
        /// Starts at -1 instead of int's default of 0, so a node whose AdminReportingToId is never
        /// set can be told apart from one given id 0. Code that tests for a missing value must
        /// check for -1, not 0.
        /// </summary>
        private int adminreportingtoid = -1;
        private string adminreportingtocode;
        private string adminreportingtoname;
        /// <summary>
        /// Parent and the children list are independent references. Assigning Parent does not add
        /// this node to the parent's children, and adding to children does not set the child's
        /// Parent, so callers must set both sides to keep the tree consistent. ParentId is likewise
        /// stored apart from Parent.
        /// </summary>
        private EmployeeHierachyTreeDTO parent;
        private EmployeeHierachyTreeAttributeDTO attr;
        /// <summary>
        /// The field is named Children and exposed as the lower-case children property. It starts
        /// as null, so a node without children may have a null list rather than an empty one.
        /// </summary>
        private IList<EmployeeHierachyTreeDTO> Children;



        
        public int Elevel
        {
            get { return elevel; }
            set { elevel = value; }
        }
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int ParentId
        {
            get { return parentid; }
            set { parentid = value; }
        }
        public string ParentCode
        {
            get { return parentcode; }
            set { parentcode = value; }
        }
        public string ParentName
        {
            get { return parentname; }
            set { parentname = value; }
        }
       
        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        public string Department
        {
            get { return department; }
            set { department = value; }
        }
        public string EmployeePhoto
        {
            get { return employeephoto; }
            set { employeephoto = value; }
        }
        public string ThumbNail
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }

        public string PrimaryEmailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }
        public string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }

        public string BloodGroup
        {
            get { return bloodgroup; }
            set { bloodgroup = value; }
        }


        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        public int AdminReportingToId
        {
            get { return adminreportingtoid; }
            set { adminreportingtoid = value; }
        }
        public string AdminReportingToCode
        {
            get { return adminreportingtocode; }
            set { adminreportingtocode = value; }
        }
        public string AdminReportingToName
        {
            get { return adminreportingtoname; }
            set { adminreportingtoname = value; }
        }

        /// <summary>
        /// Parent, children and Attr are virtual, so a derived class can override how these links
        /// are stored or fetched.
        /// </summary>
        public virtual EmployeeHierachyTreeDTO Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public virtual IList<EmployeeHierachyTreeDTO> children
        {
            get { return Children; }
            set { Children = value; }
        }

        public virtual EmployeeHierachyTreeAttributeDTO Attr
        {
            get { return attr; }
            set { attr = value; }
        }
     
    }
    /// <summary>
    /// Flat counterpart of the tree node: it uses EmployeeId, EmployeeCode and EmployeeName where
    /// the node uses Id, Code and Name. It has no Parent, children or Attr links, so the hierarchy
    /// is expressed only through ParentId and Elevel.
    /// </summary>
    public class EmployeeHierarchyDTO
    {
        private int elevel;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private int parentid;
        private string parentcode;
        private string parentname;
        private string designation;
        private string department;
        private string employeephoto;
        private string thumbnail;
        private string primaryemailid;
        private string primarymobile;
        private string bloodgroup;
        private string fathername;
        /// <summary>
        /// Has the same -1 starting value as the tree node, so a row and a node both report -1 when
        /// no administrative reporting-to id was assigned.
        /// </summary>
        private int adminreportingtoid = -1;
        private string adminreportingtocode;
        private string adminreportingtoname;
        public int Elevel
        {
            get { return elevel; }
            set { elevel = value; }
        }
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public int ParentId
        {
            get { return parentid; }
            set { parentid = value; }
        }
        public string ParentCode
        {
            get { return parentcode; }
            set { parentcode = value; }
        }
        public string ParentName
        {
            get { return parentname; }
            set { parentname = value; }
        }

        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
        public string Department
        {
            get { return department; }
            set { department = value; }
        }
        public string EmployeePhoto
        {
            get { return employeephoto; }
            set { employeephoto = value; }
        }
        public string ThumbNail
        {
            get { return thumbnail; }
            set { thumbnail = value; }
        }

        public string PrimaryEmailId
        {
            get { return primaryemailid; }
            set { primaryemailid = value; }
        }
        public string PrimaryMobile
        {
            get { return primarymobile; }
            set { primarymobile = value; }
        }

        public string BloodGroup
        {
            get { return bloodgroup; }
            set { bloodgroup = value; }
        }


        public string FatherName
        {
            get { return fathername; }
            set { fathername = value; }
        }

        public int AdminReportingToId
        {
            get { return adminreportingtoid; }
            set { adminreportingtoid = value; }
        }
        public string AdminReportingToCode
        {
            get { return adminreportingtocode; }
            set { adminreportingtocode = value; }
        }
        public string AdminReportingToName
        {
            get { return adminreportingtoname; }
            set { adminreportingtoname = value; }
        }
    }
}
