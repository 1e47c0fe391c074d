/*
 * Holds one perq entry for an employee as a transaction that inherits GB4Transaction. It covers
 * numbering, dates, references, the period covered, an optional previous employer, salary and perq
 * totals, TDS amounts and payment details. The line items are in PerqDetailArray. Every property
 * simply stores its value, and totals are not computed from the lines here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region Perq
	public class Perq : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
		#region Variable Declaration
		private int id;
		private OrganizationUnit ou;
		private BIZTransactionType biztransactiontype;
		private Period period;
		private string number;
		/// <summary>
		/// These are non-nullable DateTime fields. An unset date reads as DateTime.MinValue, the
		/// only way this class can show that no date was given.
		/// </summary>
		private DateTime perqdate;
		private string referencenumber;
		private DateTime referencedate;
		private Employee employee;
		/// <summary>
		/// A byte code. Any value from 0 to 255 is stored, and no other field depends on it here.
		/// </summary>
		private byte type;
		/// <summary>
		/// Null when unset. Nothing here requires it for any Type value.
		/// </summary>
		private TDSContact previousemployer;
		/// <summary>
		/// PeriodFrom and PeriodTo are not checked against each other, so a range that ends before
		/// it starts is stored as given.
		/// </summary>
		private DateTime periodfrom;
		private DateTime periodto;
		private string remarks;
		private double salaryotherthanperq;
		/// <summary>
		/// Stored, not summed from PerqDetailArray. For example, with lines whose net values are
		/// 1200 and 800, it keeps whatever the caller last set until the caller writes 2000.
		/// </summary>
		private double totalperqvalue;
		/// <summary>
		/// A byte, so any value from 0 to 255 is kept.
		/// </summary>
		private byte isdirector;
		private double profitinliueofsalary;
		/// <summary>
		/// TdsDeducted, TdsEmployer and TdsPaid are separate doubles, and no relation between them
		/// is kept here.
		/// </summary>
		private double tdsdeducted;
		private double tdsemployer;
		private double tdspaid;
		private DateTime dateofpayment;
		private string incharge;
		private string designation;
		/// <summary>
		/// Null until assigned. Each PerqDetail points back through its Perq property, and setting
		/// this list does not update those references.
		/// </summary>
		private IList<PerqDetail> perqdetailarray;
		#endregion
		#region Properties
		public virtual int Id
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
			}
		}
		public virtual OrganizationUnit OU
		{
			get
			{
				return ou;
			}
			set
			{
				ou=value;
			}
		}
		public virtual BIZTransactionType BIZTransactionType
		{
			get
			{
				return biztransactiontype;
			}
			set
			{
				biztransactiontype=value;
			}
		}
		public virtual Period Period
		{
			get
			{
				return period;
			}
			set
			{
				period=value;
			}
		}
		public virtual string Number
		{
			get
			{
				return number;
			}
			set
			{
				number=value;
			}
		}
		public virtual DateTime PerqDate
		{
			get
			{
				return perqdate;
			}
			set
			{
				perqdate=value;
			}
		}
		public virtual string ReferenceNumber
		{
			get
			{
				return referencenumber;
			}
			set
			{
				referencenumber=value;
			}
		}
		public virtual DateTime ReferenceDate
		{
			get
			{
				return referencedate;
			}
			set
			{
				referencedate=value;
			}
		}
		public virtual Employee Employee
		{
			get
			{
				return employee;
			}
			set
			{
				employee=value;
			}
		}
		public virtual byte Type
		{
			get
			{
				return type;
			}
			set
			{
				type=value;
			}
		}
		public virtual TDSContact PreviousEmployer
		{
			get
			{
				return previousemployer;
			}
			set
			{
				previousemployer=value;
			}
		}
		public virtual DateTime PeriodFrom
		{
			get
			{
				return periodfrom;
			}
			set
			{
				periodfrom=value;
			}
		}
		public virtual DateTime PeriodTo
		{
			get
			{
				return periodto;
			}
			set
			{
				periodto=value;
			}
		}
		public virtual string Remarks
		{
			get
			{
				return remarks;
			}
			set
			{
				remarks=value;
			}
		}
		public virtual double SalaryOtherThanPerq
		{
			get
			{
				return salaryotherthanperq;
			}
			set
			{
				salaryotherthanperq=value;
			}
		}
		public virtual double TotalPerqValue
		{
			get
			{
				return totalperqvalue;
			}
			set
			{
				totalperqvalue=value;
			}
		}
		public virtual byte IsDirector
		{
			get
			{
				return isdirector;
			}
			set
			{
				isdirector=value;
			}
		}
		public virtual double ProfitInLiueOfSalary
		{
			get
			{
				return profitinliueofsalary;
			}
			set
			{
				profitinliueofsalary=value;
			}
		}
		public virtual double TdsDeducted
		{
			get
			{
				return tdsdeducted;
			}
			set
			{
				tdsdeducted=value;
			}
		}
		public virtual double TdsEmployer
		{
			get
			{
				return tdsemployer;
			}
			set
			{
				tdsemployer=value;
			}
		}
		public virtual double TdsPaid
		{
			get
			{
				return tdspaid;
			}
			set
			{
				tdspaid=value;
			}
		}
		public virtual DateTime DateOfPayment
		{
			get
			{
				return dateofpayment;
			}
			set
			{
				dateofpayment=value;
			}
		}
		public virtual string Incharge
		{
			get
			{
				return incharge;
			}
			set
			{
				incharge=value;
			}
		}
		public virtual string Designation
		{
			get
			{
				return designation;
			}
			set
			{
				designation=value;
			}
		}
		public virtual IList<PerqDetail> PerqDetailArray
		{
			get
			{
				return perqdetailarray;
			}
			set
			{
				perqdetailarray=value;
			}
		}
		#endregion
    }
	#endregion
}
