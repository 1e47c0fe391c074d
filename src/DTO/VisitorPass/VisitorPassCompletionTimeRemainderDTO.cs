/*
 * Groups, in one flat object, a visitor pass with its validity window, the visitor and purpose, an
 * employee and an approver, each of the last three with its own mail and mobile strings. Every
 * member is a property over its own private field, with no checks or derived values. Consistency
 * between an id and its code or name therefore depends entirely on the code that fills the object.
 * Unset strings read as null, so code that reads VisitorMailId, EmployeePrimaryEmailId or
 * ApprovedByPrimaryEmailId must handle null.
 */
using Evrenia.PayrollDAL.Poco;
using System;
using System.ComponentModel.DataAnnotations;

namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
	public  class VisitorPassCompletionTimeRemainderDTO 
	{
		private  int visitorpassid;

		/// <summary>
		/// An int here, unlike the string PassNumber of the checklist report row, so moving a value
		/// between the two needs a conversion.
		/// </summary>
		private  int visitorpassnumber;

		private  DateTime visitorpassdate;

		private  DateTime visitorpassvalidfromdate;

		/// <summary>
		/// The start time is kept as a short apart from VisitorPassValidFromDate. This class never
		/// combines the two, so the reader must assemble the full start moment.
		/// </summary>
		private  short visitorpassvalidfromtime;

		private  DateTime visitorpassvalidtodate;

		/// <summary>
		/// The end time is held the same way, apart from VisitorPassValidToDate, and is not checked
		/// against the start.
		/// </summary>
		private  short visitorpassvalidtotime;

		private  int visitorid;

		private  string visitorname;

		private  string company;

		/// <summary>
		/// Purpose is free text stored independently of VisitorPurposeId, VisitorPurposeCode and
		/// VisitorPurposeName, and nothing keeps these in agreement.
		/// </summary>
		private  string purpose;

		private  int visitorpurposeid;

		private  string visitorpurposecode;

		private  string visitorpurposename;

		private  string visitormailid;

		private  string visitormobilenumber;

		private  int employeeid;

		private  string employeecode;

		private  string employeename;

		private  string employeeprimaryemailid;

		private  string employeeprimarymobile;

		/// <summary>
		/// Reads 0 when never set, which a reader cannot tell apart from an explicit 0. The same
		/// holds for VisitorId and EmployeeId.
		/// </summary>
		private  int approvedbyid;

		private  string approvedbyname;

		private  string approvedbyprimaryemailid;

		private  string approvedbyprimarymobile;

		public int VisitorPassId
		{
			get
			{
				return visitorpassid;
			}
			set
			{
				visitorpassid = value;
			}
		}

		public int VisitorPassNumber
		{
			get
			{
				return visitorpassnumber;
			}
			set
			{
				visitorpassnumber = value;
			}
		}

		public DateTime VisitorPassDate
		{
			get
			{
				return visitorpassdate;
			}
			set
			{
				visitorpassdate = value;
			}
		}

		public DateTime VisitorPassValidFromDate
		{
			get
			{
				return visitorpassvalidfromdate;
			}
			set
			{
				visitorpassvalidfromdate = value;
			}
		}

		public short VisitorPassValidFromTime
		{
			get
			{
				return visitorpassvalidfromtime;
			}
			set
			{
				visitorpassvalidfromtime = value;
			}
		}

		public DateTime VisitorPassValidToDate
		{
			get
			{
				return visitorpassvalidtodate;
			}
			set
			{
				visitorpassvalidtodate = value;
			}
		}

		public short VisitorPassValidToTime
		{
			get
			{
				return visitorpassvalidtotime;
			}
			set
			{
				visitorpassvalidtotime = value;
			}
		}

		public int VisitorId
		{
			get
			{
				return visitorid;
			}
			set
			{
				visitorid = value;
			}
		}

		public string VisitorName
		{
			get
			{
				return visitorname;
			}
			set
			{
				visitorname = value;
			}
		}

		public string Company
		{
			get
			{
				return company;
			}
			set
			{
				company = value;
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

		public int VisitorPurposeId
		{
			get
			{
				return visitorpurposeid;
			}
			set
			{
				visitorpurposeid = value;
			}
		}

		public string VisitorPurposeCode
		{
			get
			{
				return visitorpurposecode;
			}
			set
			{
				visitorpurposecode = value;
			}
		}

		public string VisitorPurposeName
		{
			get
			{
				return visitorpurposename;
			}
			set
			{
				visitorpurposename = value;
			}
		}

		public string VisitorMailId
		{
			get
			{
				return visitormailid;
			}
			set
			{
				visitormailid = value;
			}
		}

		public string VisitorMobileNumber
		{
			get
			{
				return visitormobilenumber;
			}
			set
			{
				visitormobilenumber = value;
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

		public string EmployeeCode
		{
			get
			{
				return employeecode;
			}
			set
			{
				employeecode = value;
			}
		}

		public string EmployeeName  
		{
			get
			{
				return employeename;
			}
			set
			{
				employeename = value;
			}
		}

		public string EmployeePrimaryEmailId
		{
			get
			{
				return employeeprimaryemailid;
			}
			set
			{
				employeeprimaryemailid = value;
			}
		}

		public string EmployeePrimaryMobile
		{
			get
			{
				return employeeprimarymobile;
			}
			set
			{
				employeeprimarymobile = value;
			}
		}

		public int ApprovedById
		{
			get
			{
				return approvedbyid;
			}
			set
			{
				approvedbyid = value;
			}
		}

		public string ApprovedByName
		{
			get
			{
				return approvedbyname;
			}
			set
			{
				approvedbyname = value;
			}
		}

		public string ApprovedByPrimaryEmailId
		{
			get
			{
				return approvedbyprimaryemailid;
			}
			set
			{
				approvedbyprimaryemailid = value;
			}
		}

		public string ApprovedByPrimaryMobile
		{
			get
			{
				return approvedbyprimarymobile;
			}
			set
			{
				approvedbyprimarymobile = value;
			}
		}

	}
}
