/*
 * Links an Employee to a Skill with a numeric level and free-text particulars, each kept in a
 * private field behind a virtual property.
 */
namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeSkill
	{
		private int id;
		private Employee employee;
		private short slno;
		private Skill skill;
		private double skilllevel;
		private string particulars;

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
		
		/// <summary>
		/// Spelled Slno here, not SlNo as in the sibling classes; code that binds by property name
		/// must match it.
		/// </summary>
		public virtual short Slno
		{
		  get { return slno; }
		  set { slno = value; }
		}
		
		public virtual Skill Skill
		{
		  get { return skill; }
		  set { skill = value; }
		}
		
		public virtual double SkillLevel
		{
		  get { return skilllevel; }
		  set { skilllevel = value; }
		}
		
		public virtual string Particulars
		{
		  get { return particulars; }
		  set { particulars = value; }
		}
		

	}

}
