/*
 * Carries one qualification entry tied to an Employee, exposing each private field through a
 * virtual property that only stores and returns it.
 */
namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeQualification
	{
		private int id;
		private Employee employee;
		/// <summary>
		/// SlNo is a short, so it holds -32768 to 32767; nothing in this class assigns or checks
		/// it.
		/// </summary>
		private short slno;
		private string course;
		private string institute;
		private string duration;
		/// <summary>
		/// FromYear is held as text and ToYear as a double, so comparing or ordering the two needs
		/// a conversion by the caller.
		/// </summary>
		private string fromyear;
		private double toyear;
		private string grade;
		private string remarks;

		public virtual int Id
		{
		  get { return id; }
		  set { id = value; }
		}
		
		public virtual Employee Employee
		{
		  get { return employee; }
		  set { employee = value; }
		}
		
		public virtual short SlNo
		{
		  get { return slno; }
		  set { slno = value; }
		}
		
		public virtual string Course
		{
		  get { return course; }
		  set { course = value; }
		}
		
		public virtual string Institute
		{
		  get { return institute; }
		  set { institute = value; }
		}
		
		public virtual string Duration
		{
		  get { return duration; }
		  set { duration = value; }
		}
		
		public virtual string FromYear
		{
		  get { return fromyear; }
		  set { fromyear = value; }
		}
		
		public virtual double ToYear
		{
		  get { return toyear; }
		  set { toyear = value; }
		}
		
		public virtual string Grade
		{
		  get { return grade; }
		  set { grade = value; }
		}
		
		public virtual string Remarks
		{
		  get { return remarks; }
		  set { remarks = value; }
		}
		

	}

}
