/*
 * Holds one employee's record for a PayPeriod and inherits GB4Transaction. It carries an
 * applicability byte, an OrganizationUnit, a DAPointGroup, a PayConfiguration, a PayGroup, an
 * MMDetail and a Gcm sub-type. It also holds int ids for monthly attendance and two reporting-to
 * values, plus a list of PeriodicAddon entries. Properties only pass values through to their
 * fields.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Extensions.ObjectPool;
using Evrenia.PayrollDAL.Poco; 
using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.MMDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using Evrenia.FrameworkDAL.CustomCode.GenericClass.CommonFunction;
using Evrenia.FrameworkDAL.CustomCode;
namespace Evrenia.PayrollDAL.Poco
{
	#region Periodic
	public class Periodic : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
		#region Variable Declaration
		private int id;
		private PayPeriod payperiod;
		/// <summary>
		/// A byte, so any value from 0 to 255 is accepted.
		/// </summary>
		private byte applicable;
		private OrganizationUnit ou;
		private Employee employee;
		private DAPointGroup dagroup;
		private PayConfiguration payconfiguration;
		/// <summary>
		/// Null until assigned. Each PeriodicAddon keeps its own JSON strings and attribute table,
		/// so the entries in this list do not share state.
		/// </summary>
		private IList<PeriodicAddon> periodicaddon;
		private PayGroup paygroup;
		private MMDetail mmdetail;
		private Gcm mainsubtype;
		/// <summary>
		/// These are int ids rather than references, so zero means unset. Nothing here loads or
		/// checks the rows they name.
		/// </summary>
		private int monthlyattendanceid;
		private int functionalreportingto;
		private int adminreportingto;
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
		public virtual PayPeriod PayPeriod
		{
			get
			{
				return payperiod;
			}
			set
			{
				payperiod=value;
			}
		}
		public virtual byte Applicable
		{
			get
			{
				return applicable;
			}
			set
			{
				applicable=value;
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
		public virtual DAPointGroup DAGroup
		{
			get
			{
				return dagroup;
			}
			set
			{
				dagroup=value;
			}
		}
		public virtual PayConfiguration PayConfiguration
		{
			get
			{
				return payconfiguration;
			}
			set
			{
				payconfiguration=value;
			}
		}
		public virtual PayGroup PayGroup
		{
			get
			{
				return paygroup;
			}
			set
			{
				paygroup=value;
			}
		}
		public virtual IList<PeriodicAddon> PeriodicAddon
		{
			get
			{
				return periodicaddon;
			}
			set
			{
				periodicaddon=value;
			}
		}
		public virtual MMDetail MMDetail
		{
			get
			{
				return mmdetail;
			}
			set
			{
				mmdetail=value;
			}
		}
		public virtual Gcm MainSubType
		{
			get
			{
				return mainsubtype;
			}
			set
			{
				mainsubtype=value;
			}
		}
		public virtual int MonthlyAttendanceId
		{
			get
			{
				return monthlyattendanceid;
			}
			set
			{
				monthlyattendanceid=value;
			}
		}
		public virtual int FunctionalReportingTo
		{
			get
			{
				return functionalreportingto;
			}
			set
			{
				functionalreportingto=value;
			}
		}
		public virtual int AdminReportingTo
		{
			get
			{
				return adminreportingto;
			}
			set
			{
				adminreportingto=value;
			}
		}
		#endregion
    }
	#endregion
}
