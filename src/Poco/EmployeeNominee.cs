/*
 * Holds one nominee row for an employee as a plain data object: every field is private and reached
 * only through a virtual get/set property pair that stores and returns the value unchanged, with
 * no validation, defaults or derived values.
 */
using System;

namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeNominee
	{
		private int id;
		private Employee employee;
		private byte nomineetype;
		private short slno;
		private string nomineename;
		private string relation;
		/// <summary>
		/// If never assigned, dob keeps DateTime.MinValue, the default for a DateTime field, so an
		/// unknown date and that value look the same to callers.
		/// </summary>
		private DateTime dob;
		private string address;
		/// <summary>
		/// Percentage is kept as a double exactly as assigned; no range check, and no sum across an
		/// employee's nominee rows, is done here.
		/// </summary>
		private double percentage;
		private string guardian;
		private string guardianaddress;
		private string aadharnumber;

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
		
		public virtual byte NomineeType
		{
		  get { return nomineetype; }
		  set { nomineetype = value; }
		}
		
		public virtual short SlNo
		{
		  get { return slno; }
		  set { slno = value; }
		}
		
		public virtual string NomineeName
		{
		  get { return nomineename; }
		  set { nomineename = value; }
		}
		
		public virtual string Relation
		{
		  get { return relation; }
		  set { relation = value; }
		}
		
		public virtual DateTime DOB
		{
		  get { return dob; }
		  set { dob = value; }
		}
		
		public virtual string Address
		{
		  get { return address; }
		  set { address = value; }
		}
		
		public virtual double Percentage
		{
		  get { return percentage; }
		  set { percentage = value; }
		}
		
		public virtual string Guardian
		{
		  get { return guardian; }
		  set { guardian = value; }
		}
		
		public virtual string GuardianAddress
		{
		  get { return guardianaddress; }
		  set { guardianaddress = value; }
		}
		
		public virtual string AadharNumber
		{
		  get { return aadharnumber; }
		  set { aadharnumber = value; }
		}
		

	}

}
