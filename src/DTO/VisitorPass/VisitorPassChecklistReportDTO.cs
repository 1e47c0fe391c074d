/*
 * Carries one row of a visitor pass checklist report as plain get/set properties over private
 * fields, with no validation, computation or coupling between members. Each property reads and
 * writes only its own field. Setting an id such as DepartmentId therefore leaves the matching
 * name, such as DepartmentName, untouched, and whoever fills the row must set both. Unset strings
 * read as null, ints and bytes as 0, and dates as DateTime.MinValue.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.ComponentModel.DataAnnotations;


namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
	/// <summary>
	/// Derives from ReportPaginationDTO, so a row can be passed wherever that base type is
	/// expected.
	/// </summary>
	public class VisitorPassChecklistReportDTO : Evrenia.DevadminDAL.DTO.Base.ReportPaginationDTO
	  {
		private  string passnumber;

		private  DateTime passdate;

		/// <summary>
		/// Nothing here checks that ValidFromDate is on or before ValidToDate, so an inverted
		/// window is stored as given.
		/// </summary>
		private  DateTime validfromdate;

		private  DateTime validtodate;

		private  int contactid;

		private  string contactname;

		private  string companyname;

		/// <summary>
		/// A byte, so the type code spans 0 to 255. VisitorPassTypeName is a separate field and is
		/// not looked up from this value.
		/// </summary>
		private  byte visitorpasstype;

		private  string visitorpasstypename;

		/// <summary>
		/// A byte count, capped at 255. An int such as 256 needs an explicit cast to fit, and in an
		/// unchecked context it then wraps to 0.
		/// </summary>
		private  byte pax;

		private  int employeeid;

		private  string persontomeet;

		private  int designationid;

		private  string designationname;

		private  int departmentid;

		private  string departmentname;

		private  string reoprtingto;

		private  string purpose;

		private  string remarks;

		private  string visitortype;

		private  int locationid;

		private  string location;

		public string PassNumber
		{
			get
			{
				return passnumber;
			}
			set
			{
				passnumber = value;
			}
		}

		public DateTime PassDate
		{
			get
			{
				return passdate;
			}
			set
			{
				passdate = value;
			}
		}

		public DateTime ValidFromDate
		{
			get
			{
				return validfromdate;
			}
			set
			{
				validfromdate = value;
			}
		}

		public DateTime ValidToDate
		{
			get
			{
				return validtodate;
			}
			set
			{
				validtodate = value;
			}
		}

		public int ContactId
		{
			get
			{
				return contactid;
			}
			set
			{
				contactid = value;
			}
		}

		public string ContactName
		{
			get
			{
				return contactname;
			}
			set
			{
				contactname = value;
			}
		}

		public string CompanyName
		{
			get
			{
				return companyname;
			}
			set
			{
				companyname = value;
			}
		}

		public byte VisitorPassType
		{
			get
			{
				return visitorpasstype;
			}
			set
			{
				visitorpasstype = value;
			}
		}

		public string VisitorPassTypeName
		{
			get
			{
				return visitorpasstypename;
			}
			set
			{
				visitorpasstypename = value;
			}
		}

		public byte PAX
		{
			get
			{
				return pax;
			}
			set
			{
				pax = value;
			}
		}

		public int EmployeeId
		{
			get
			{
				return employeeid;
			}
			set
			{
				employeeid = value;
			}
		}

		public string PersonToMeet
		{
			get
			{
				return persontomeet;
			}
			set
			{
				persontomeet = value;
			}
		}

		public int DesignationId
		{
			get
			{
				return designationid;
			}
			set
			{
				designationid = value;
			}
		}

		public string DesignationName
		{
			get
			{
				return designationname;
			}
			set
			{
				designationname = value;
			}
		}

		public int DepartmentId
		{
			get
			{
				return departmentid;
			}
			set
			{
				departmentid = value;
			}
		}

		public string DepartmentName
		{
			get
			{
				return departmentname;
			}
			set
			{
				departmentname = value;
			}
		}

		public string ReoprtingTo
		{
			get
			{
				return reoprtingto;
			}
			set
			{
				reoprtingto = value;
			}
		}

		public string Purpose
		{
			get
			{
				return purpose;
			}
			set
			{
				purpose = value;
			}
		}

		public string Remarks
		{
			get
			{
				return remarks;
			}
			set
			{
				remarks = value;
			}
		}

		public string VisitorType
		{
			get
			{
				return visitortype;
			}
			set
			{
				visitortype = value;
			}
		}

		public int LocationId
		{
			get
			{
				return locationid;
			}
			set
			{
				locationid = value;
			}
		}

		public string Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}

	}
}
