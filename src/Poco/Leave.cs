/*
 * Holds the settings of one leave kind as private fields behind public virtual properties: a code,
 * a name, byte fields, a salary percentage, two Formula references and a string of leave ids. Each
 * getter returns its field and each setter stores the value unchanged, so nothing here validates a
 * value or keeps fields consistent with one another. A new object starts with zeros, null strings
 * and null formulas.
 */
using Evrenia.FrameworkDAL.Poco.Formula;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
	/// <summary>
	/// Every property is virtual, so a subclass can override any accessor; the members declared
	/// here add no logic beyond storing values on top of GB4Master.
	/// </summary>
	public class Leave : GB4Master
	{
		private int id;
		private string code;
		private string name;
		/// <summary>
		/// The Is… fields and the other byte settings accept any value from 0 to 255, so code that
		/// reads them decides what a value other than 0 or 1 means.
		/// </summary>
		private byte isencashable;
		private byte isbalancemaintained;
		private byte iscarriedover;
		private byte creditmethod;
		private byte leavetype;
		/// <summary>
		/// Kept as a double with no range check, so negatives, values above 100 or NaN pass through
		/// unchanged.
		/// </summary>
		private double leavesalarypercent;
		private byte includeholiday;
		private byte surroundingday;

		private byte isapplicable;
		/// <summary>
		/// Both Formula fields stay null until assigned, because the constructor does not create
		/// them.
		/// </summary>
		private Formula leavecreditformula;
		private Formula leavesalaryformula;
		private string displaycode;
		private byte istrackingrequired;
		private string ltaleaveids;

		#region  Constructor

		public Leave()
		{

		}

		#endregion

		#region  Virtual Properties

		public virtual int Id 
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		
		public virtual string Code 
		{
			get
			{
				return code;
			}
			set
			{
				code = value;
			}
		}
		
		public virtual string Name 
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}
		
		public virtual byte IsEncashable 
		{
			get
			{
				return isencashable;
			}
			set
			{
				isencashable = value;
			}
		}
		
		public virtual byte IsBalanceMaintained 
		{
			get
			{
				return isbalancemaintained;
			}
			set
			{
				isbalancemaintained = value;
			}
		}
		
		public virtual byte IsCarriedOver 
		{
			get
			{
				return iscarriedover;
			}
			set
			{
				iscarriedover = value;
			}
		}
		
		public virtual byte CreditMethod 
		{
			get
			{
				return creditmethod;
			}
			set
			{
				creditmethod = value;
			}
		}
		
		public virtual byte LeaveType 
		{
			get
			{
				return leavetype;
			}
			set
			{
				leavetype = value;
			}
		}
		
		public virtual double LeaveSalaryPercent 
		{
			get
			{
				return leavesalarypercent;
			}
			set
			{
				leavesalarypercent = value;
			}
		}
		
		public virtual byte IncludeHoliday 
		{
			get
			{
				return includeholiday;
			}
			set
			{
				includeholiday = value;
			}
		}
		
		public virtual byte SurroundingDay 
		{
			get
			{
				return surroundingday;
			}
			set
			{
				surroundingday = value;
			}
		}

		public virtual Formula LeaveCreditFormula 
		{
			get
			{
				return leavecreditformula;
			}
			set
			{
				leavecreditformula = value;
			}
		}
		

		public virtual byte IsApplicable 
		{
			get
			{
				return isapplicable;
			}
			set
			{
				isapplicable = value;
			}
		}

		public virtual Formula LeaveSalaryFormula 
		{
			get
			{
				return leavesalaryformula;
			}
			set
			{
				leavesalaryformula = value;
			}
		}

		public virtual string DisplayCode 
		{
			get
			{
				return displaycode;
			}
			set
			{
				displaycode = value;
			}
		}
		
		public virtual byte IsTrackingRequired 
		{
			get
			{
				return istrackingrequired;
			}
			set
			{
				istrackingrequired = value;
			}
		}
		
		public virtual string LTALeaveIds 
		{
			get
			{
				return ltaleaveids;
			}
			set
			{
				ltaleaveids = value;
			}
		}

		#endregion

	}
}
