/*
 * Stores one reference contact recorded for an employee, plus who verified it and when; every
 * value sits in a private field behind a virtual get/set property with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeReference
	{
		private int id;
		private Employee employee;
		private short slno;
		private string reference;
		private string referencecompany;
		private string designation;
		private string relationship;
		private string timeknown;
		/// <summary>
		/// IsVerified is a byte rather than a bool, so any value from 0 to 255 can be stored; this
		/// class gives no meaning to the values.
		/// </summary>
		private byte isverified;
		/// <summary>
		/// VerifiedBy is a second Employee reference, separate from the Employee the reference
		/// belongs to; the two are set independently.
		/// </summary>
		private Employee verifiedby;
		private DateTime verifiedon;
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
		
		public virtual string Reference
		{
		  get { return reference; }
		  set { reference = value; }
		}
		
		public virtual string ReferenceCompany
		{
		  get { return referencecompany; }
		  set { referencecompany = value; }
		}
		
		public virtual string Designation
		{
		  get { return designation; }
		  set { designation = value; }
		}
		
		public virtual string Relationship
		{
		  get { return relationship; }
		  set { relationship = value; }
		}
		
		public virtual string TimeKnown
		{
		  get { return timeknown; }
		  set { timeknown = value; }
		}
		
		public virtual byte IsVerified
		{
		  get { return isverified; }
		  set { isverified = value; }
		}
		
		public virtual Employee VerifiedBy
		{
		  get { return verifiedby; }
		  set { verifiedby = value; }
		}
		
		public virtual DateTime VerifiedOn
		{
		  get { return verifiedon; }
		  set { verifiedon = value; }
		}
		
		public virtual string Remarks
		{
		  get { return remarks; }
		  set { remarks = value; }
		}
		

	}

}
