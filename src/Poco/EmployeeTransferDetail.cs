/*
 * Describes one line of an employee transfer: the Employee moved and the assignment values
 * recorded for that line, such as OrganizationUnit, Department, Location, reporting employee,
 * ResourceType and PayGroup. Several attributes share the Gcm type, so designation, grade,
 * employee type, staff type, work type, segment and unit are told apart only by which property
 * holds them. Each field is private and passed through a virtual property unchanged.
 */
namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeTransferDetail
	{
		private int id;
		/// <summary>
		/// Back reference to the owning header; it is set independently of
		/// EmployeeTransfer.EmployeeTransferDetailArray, so the two sides agree only if the caller
		/// sets both.
		/// </summary>
		private EmployeeTransfer employeetransfer;
		/// <summary>
		/// SlNo is an int here, while the other classes in this namespace use short, so values
		/// above 32767 fit.
		/// </summary>
		private int slno;
		private Employee employee;
		private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
		private Evrenia.AdminDAL.Poco.Department department;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm designation;
		private Evrenia.FrameworkDAL.Poco.Location.Location location;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm grade;
		/// <summary>
		/// ReportingTo is a second Employee reference, distinct from the transferred Employee;
		/// nothing stops it naming the same person.
		/// </summary>
		private Employee reportingto;
		private Evrenia.CostingDAL.Poco.ResourceType resourcetype;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm employeetype;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm stafftype;
		private PayGroup paygroup;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm worktype;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm segment;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm unit;
		/// <summary>
		/// LineRemarks belongs to this line only and is separate from the header's Remarks.
		/// </summary>
		private string lineremarks;

		public virtual int Id
		{
		  get { return id; }
		  set { id = value; }
		}
		
		public virtual EmployeeTransfer EmployeeTransfer
		{
		  get { return employeetransfer; }
		  set { employeetransfer = value; }
		}
		
		public virtual int SlNo
		{
		  get { return slno; }
		  set { slno = value; }
		}
		
		public virtual Employee Employee
		{
		  get { return employee; }
		  set { employee = value; }
		}
		
		public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU
		{
		  get { return ou; }
		  set { ou = value; }
		}
		
		public virtual Evrenia.AdminDAL.Poco.Department Department
		{
		  get { return department; }
		  set { department = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Designation
		{
		  get { return designation; }
		  set { designation = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Location.Location Location
		{
		  get { return location; }
		  set { location = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Grade
		{
		  get { return grade; }
		  set { grade = value; }
		}
		
		public virtual Employee ReportingTo
		{
		  get { return reportingto; }
		  set { reportingto = value; }
		}
		
		public virtual Evrenia.CostingDAL.Poco.ResourceType ResourceType
		{
		  get { return resourcetype; }
		  set { resourcetype = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm EmployeeType
		{
		  get { return employeetype; }
		  set { employeetype = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm StaffType
		{
		  get { return stafftype; }
		  set { stafftype = value; }
		}
		
		public virtual PayGroup PayGroup
		{
		  get { return paygroup; }
		  set { paygroup = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm WorkType
		{
		  get { return worktype; }
		  set { worktype = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Segment
		{
		  get { return segment; }
		  set { segment = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Unit
		{
		  get { return unit; }
		  set { unit = value; }
		}
		
		public virtual string LineRemarks
		{
		  get { return lineremarks; }
		  set { lineremarks = value; }
		}
		

	}

}
