/*
 * Holds one salary record for an employee over a period, with earnings, deduction and pay totals
 * as doubles; all values live in private fields behind virtual properties that store them as
 * given.
 */
using System;

namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeSalary
	{
		private int id;
		private Employee employee;
		private short slno;
		private byte type;
		/// <summary>
		/// Month is a byte and Year a double; neither range is checked, and FromDate and ToDate are
		/// kept separately from them.
		/// </summary>
		private byte month;
		private double year;
		private DateTime fromdate;
		private DateTime todate;
		private double totalearnings;
		private double totaldeduction;
		/// <summary>
		/// NetPay is its own field, not computed from TotalEarnings minus TotalDeduction here, so
		/// it matches those totals only if the caller sets all three consistently, e.g. 5000 and
		/// 1200 give 3800 only when 3800 is assigned.
		/// </summary>
		private double netpay;
		private double c2c;
		private double gratuitydays;
		private double bonusonamount;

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
		
		public virtual byte Type
		{
		  get { return type; }
		  set { type = value; }
		}
		
		public virtual byte Month
		{
		  get { return month; }
		  set { month = value; }
		}
		
		public virtual double Year
		{
		  get { return year; }
		  set { year = value; }
		}
		
		public virtual DateTime FromDate
		{
		  get { return fromdate; }
		  set { fromdate = value; }
		}
		
		public virtual DateTime ToDate
		{
		  get { return todate; }
		  set { todate = value; }
		}
		
		public virtual double TotalEarnings
		{
		  get { return totalearnings; }
		  set { totalearnings = value; }
		}
		
		public virtual double TotalDeduction
		{
		  get { return totaldeduction; }
		  set { totaldeduction = value; }
		}
		
		public virtual double NetPay
		{
		  get { return netpay; }
		  set { netpay = value; }
		}
		
		public virtual double C2C
		{
		  get { return c2c; }
		  set { c2c = value; }
		}
		
		public virtual double GratuityDays
		{
		  get { return gratuitydays; }
		  set { gratuitydays = value; }
		}
		
		public virtual double BonusOnAmount
		{
		  get { return bonusonamount; }
		  set { bonusonamount = value; }
		}
		

	}

}
