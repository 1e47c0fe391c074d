using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
	/// <summary>
	/// One relieving record for an employee. It carries organisation unit, transaction type,
	/// incharge, relieving type, NOC list and pay period, each as an id/code/name group. It also
	/// holds settlement figures, day counts, status bytes and audit fields. Unset ids read as 0,
	/// except PayPeriodId, which starts at -1.
	/// </summary>
	public class RelievingDTO
	{
		

		private int relievingid;
		private int ouid;
		private string oucode;
		private string ouname;
		private int biztransactiontypeid;
		private string biztransactiontypecode;
		private string biztransactiontypename;
		private string relievingrelievingnumber;
		private DateTime relievingrelievingdate;
		/// <summary>
		/// String copy of the relieving date, set on its own. Updating RelievingRelievingDate does
		/// not update this field, so both must be written together.
		/// </summary>
		private string relievingrelievingdatestringformat;
		private string relievingreferencenumber;
		private DateTime relievingreferencedate;
		private int employeeid;
		private string employeecode;
		private string employeename;
		private int inchargeid;
		private string inchargecode;
		private string inchargename;
		private int relievingtypeid;
		private string relievingtypecode;
		private string relievingtypename;
		private int noclistid;
		private string noclistcode;
		private string noclistname;
		private string relievingreason;
		private DateTime relievingdateofintimation;
		private DateTime relievingdateofrelieving;
		private DateTime relievingseparationdate;
		/// <summary>
		/// Same rule as the relieving date string: it is not derived from RelievingSeparationDate
		/// and can drift from it.
		/// </summary>
		private string relievingseparationdatestringformat;
		private string relievingremarks;
		/// <summary>
		/// Exposed through the property RelievingRelivingStatus, spelled differently from this
		/// field. A text search on one name will not find the other.
		/// </summary>
		private byte relievingrelievingstatus;
		private double relievingsettlementamount;
		/// <summary>
		/// Settlement type and status are bytes, so they only hold 0 to 255. Assigning a larger int
		/// needs an explicit cast, and an unchecked cast wraps around, so 256 becomes 0.
		/// </summary>
		private byte relievingsettlementtype;
		private byte relievingsettlementstatus;
		private double relievingexcessleavedays;
		private double relievingbonuspercent;
		/// <summary>
		/// Status, relieving status and UpdateEmpRelievingStatus are three separate bytes. Changing
		/// one does not touch the others.
		/// </summary>
		private byte relievingstatus;
		/// <summary>
		/// Int16 holds at most 32767. An unchecked increment past that wraps around to -32768.
		/// </summary>
		private Int16 relievingversion;
		private byte updateemprelievingstatus;
		private int relievingcreatedbyid;
		private DateTime relievingcreatedon;
		private string relievingcreatedbyname;
		private int relievingmodifiedbyid;
		private DateTime relievingmodifiedon;
		private string relievingmodifiedbyname;
		/// <summary>
		/// Starts as an empty list, so detail rows can be added right away. The setter stores the
		/// given reference, including null, and does not copy it.
		/// </summary>
		private List<RelievingDetailDTO> relievingdetailarray = new List<RelievingDetailDTO>();
		/// <summary>
		/// The day counts are doubles, so fractional days such as 0.5 can be stored. Nothing here
		/// checks that they add up to RelievingPayForDays.
		/// </summary>
		private double relievingsalaryfordays;
		private double relievingnoticeperiod;
		private double relievingrecoverydays;
		private double relievingterminationdays;
		private double relievingotherdays;
		private double relievingpayfordays;
		private string relievingdaysremarks;
		/// <summary>
		/// Starts at -1 while every other id starts at 0. An unset pay period therefore reads as
		/// -1, and checks must compare against -1.
		/// </summary>
		private int payperiodid =-1;
		private string payperiodcode;
		private string payperiodname;

		/// <summary>
		/// Declared apart from the other day counts. Its property, RelievingEnCashDays, is one of
		/// the three virtual properties near the end of the class.
		/// </summary>
		private double relievingencashdays;

		/// <summary>
		/// Gets or sets the RelievingId property.
		/// </summary>
		public int RelievingId
		{
			get { return relievingid; }
			set
			{
				relievingid = value;
			}
		}

		/// <summary>
		/// Gets or sets the OUId property.
		/// </summary>
		public int OUId
		{
			get { return ouid; }
			set
			{
				ouid = value;
			}
		}

		/// <summary>
		/// Gets or sets the OUCode property.
		/// </summary>
		public string OUCode
		{
			get { return oucode; }
			set
			{
				oucode = value;
			}
		}

		/// <summary>
		/// Gets or sets the OUName property.
		/// </summary>
		public string OUName
		{
			get { return ouname; }
			set
			{
				ouname = value;
			}
		}

		/// <summary>
		/// Gets or sets the BIZTransactionTypeId property.
		/// </summary>
		public int BIZTransactionTypeId
		{
			get { return biztransactiontypeid; }
			set
			{
				biztransactiontypeid = value;
			}
		}

		/// <summary>
		/// Gets or sets the BIZTransactionTypeCode property.
		/// </summary>
		public string BIZTransactionTypeCode
		{
			get { return biztransactiontypecode; }
			set
			{
				biztransactiontypecode = value;
			}
		}

		/// <summary>
		/// Gets or sets the BIZTransactionTypeName property.
		/// </summary>
		public string BIZTransactionTypeName
		{
			get { return biztransactiontypename; }
			set
			{
				biztransactiontypename = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingRelievingNumber property.
		/// </summary>
		public string RelievingRelievingNumber
		{
			get { return relievingrelievingnumber; }
			set
			{
				relievingrelievingnumber = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingRelievingDate property.
		/// </summary>
		public DateTime RelievingRelievingDate
		{
			get { return relievingrelievingdate; }
			set
			{
				relievingrelievingdate = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingRelievingDateStringFormat property.
		/// </summary>
		public string RelievingRelievingDateStringFormat
		{
			get { return relievingrelievingdatestringformat; }
			set
			{
				relievingrelievingdatestringformat = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingReferenceNumber property.
		/// </summary>
		public string RelievingReferenceNumber
		{
			get { return relievingreferencenumber; }
			set
			{
				relievingreferencenumber = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingReferenceDate property.
		/// </summary>
		public DateTime RelievingReferenceDate
		{
			get { return relievingreferencedate; }
			set
			{
				relievingreferencedate = value;
			}
		}

		/// <summary>
		/// Gets or sets the EmployeeId property.
		/// </summary>
		public int EmployeeId
		{
			get { return employeeid; }
			set
			{
				employeeid = value;
			}
		}

		/// <summary>
		/// Gets or sets the EmployeeCode property.
		/// </summary>
		public string EmployeeCode
		{
			get { return employeecode; }
			set
			{
				employeecode = value;
			}
		}

		/// <summary>
		/// Gets or sets the EmployeeName property.
		/// </summary>
		public string EmployeeName
		{
			get { return employeename; }
			set
			{
				employeename = value;
			}
		}

		/// <summary>
		/// Gets or sets the InchargeId property.
		/// </summary>
		public int InchargeId
		{
			get { return inchargeid; }
			set
			{
				inchargeid = value;
			}
		}

		/// <summary>
		/// Gets or sets the InchargeCode property.
		/// </summary>
		public string InchargeCode
		{
			get { return inchargecode; }
			set
			{
				inchargecode = value;
			}
		}

		/// <summary>
		/// Gets or sets the InchargeName property.
		/// </summary>
		public string InchargeName
		{
			get { return inchargename; }
			set
			{
				inchargename = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingTypeId property.
		/// </summary>
		public int RelievingTypeId
		{
			get { return relievingtypeid; }
			set
			{
				relievingtypeid = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingTypeCode property.
		/// </summary>
		public string RelievingTypeCode
		{
			get { return relievingtypecode; }
			set
			{
				relievingtypecode = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingTypeName property.
		/// </summary>
		public string RelievingTypeName
		{
			get { return relievingtypename; }
			set
			{
				relievingtypename = value;
			}
		}

		/// <summary>
		/// Gets or sets the NOCListId property.
		/// </summary>
		public int NOCListId
		{
			get { return noclistid; }
			set
			{
				noclistid = value;
			}
		}

		/// <summary>
		/// Gets or sets the NOCListCode property.
		/// </summary>
		public string NOCListCode
		{
			get { return noclistcode; }
			set
			{
				noclistcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the NOCListName property.
		/// </summary>
		public string NOCListName
		{
			get { return noclistname; }
			set
			{
				noclistname = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingReason property.
		/// </summary>
		public string RelievingReason
		{
			get { return relievingreason; }
			set
			{
				relievingreason = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingDateOfIntimation property.
		/// </summary>
		public DateTime RelievingDateOfIntimation
		{
			get { return relievingdateofintimation; }
			set
			{
				relievingdateofintimation = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingDateOfRelieving property.
		/// </summary>
		public DateTime RelievingDateOfRelieving
		{
			get { return relievingdateofrelieving; }
			set
			{
				relievingdateofrelieving = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingSeparationDate property.
		/// </summary>
		public DateTime RelievingSeparationDate
		{
			get { return relievingseparationdate; }
			set
			{
				relievingseparationdate = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingSeparationDateStringFormat property.
		/// </summary>
		public string RelievingSeparationDateStringFormat
		{
			get { return relievingseparationdatestringformat; }
			set
			{
				relievingseparationdatestringformat = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingRemarks property.
		/// </summary>
		public string RelievingRemarks
		{
			get { return relievingremarks; }
			set
			{
				relievingremarks = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingRelivingStatus property.
		/// </summary>
		public byte RelievingRelivingStatus
		{
			get { return relievingrelievingstatus; }
			set
			{
				relievingrelievingstatus = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingSettlementAmount property.
		/// </summary>
		public double RelievingSettlementAmount
		{
			get { return relievingsettlementamount; }
			set
			{
				relievingsettlementamount = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingSettlementStatus property.
		/// </summary>
		public byte RelievingSettlementStatus
		{
			get { return relievingsettlementstatus; }
			set
			{
				relievingsettlementstatus = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingSettlementType property.
		/// </summary>
		public byte RelievingSettlementType
		{
			get { return relievingsettlementtype; }
			set
			{
				relievingsettlementtype = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingStatus property.
		/// </summary>
		public byte RelievingStatus
		{
			get { return relievingstatus; }
			set
			{
				relievingstatus = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingVersion property.
		/// </summary>
		public Int16 RelievingVersion
		{
			get { return relievingversion; }
			set
			{
				relievingversion = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingCreatedById property.
		/// </summary>
		public int RelievingCreatedById
		{
			get { return relievingcreatedbyid; }
			set
			{
				relievingcreatedbyid = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingCreatedOn property.
		/// </summary>
		public DateTime RelievingCreatedOn
		{
			get { return relievingcreatedon; }
			set
			{
				relievingcreatedon = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingCreatedByName property.
		/// </summary>
		public string RelievingCreatedByName
		{
			get { return relievingcreatedbyname; }
			set
			{
				relievingcreatedbyname = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingModifiedById property.
		/// </summary>
		public int RelievingModifiedById
		{
			get { return relievingmodifiedbyid; }
			set
			{
				relievingmodifiedbyid = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingModifiedOn property.
		/// </summary>
		public DateTime RelievingModifiedOn
		{
			get { return relievingmodifiedon; }
			set
			{
				relievingmodifiedon = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingModifiedByName property.
		/// </summary>
		public string RelievingModifiedByName
		{
			get { return relievingmodifiedbyname; }
			set
			{
				relievingmodifiedbyname = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingDetailArray property.
		/// </summary>
		public List<RelievingDetailDTO> RelievingDetailArray
		{
			get { return relievingdetailarray; }
			set
			{
				relievingdetailarray = value;
			}
		}

		/// <summary>
		/// Gets or sets the UpdateEmpRelievingStatus property.
		/// </summary>
		public byte UpdateEmpRelievingStatus
		{
			get { return updateemprelievingstatus; }
			set
			{
				updateemprelievingstatus = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingSalaryForDays property.
		/// </summary>
		public double RelievingSalaryForDays
		{
			get { return relievingsalaryfordays; }
			set
			{
				relievingsalaryfordays = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingNoticePeriod property.
		/// </summary>
		public double RelievingNoticePeriod
		{
			get { return relievingnoticeperiod; }
			set
			{
				relievingnoticeperiod = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingRecoveryDays property.
		/// </summary>
		public double RelievingRecoveryDays
		{
			get { return relievingrecoverydays; }
			set
			{
				relievingrecoverydays = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingTerminationDays property.
		/// </summary>
		public double RelievingTerminationDays
		{
			get { return relievingterminationdays; }
			set
			{
				relievingterminationdays = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingOtherDays property.
		/// </summary>
		public double RelievingOtherDays
		{
			get { return relievingotherdays; }
			set
			{
				relievingotherdays = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingPayForDays property.
		/// </summary>
		public double RelievingPayForDays
		{
			get { return relievingpayfordays; }
			set
			{
				relievingpayfordays = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingDaysRemarks property.
		/// </summary>
		public string RelievingDaysRemarks
		{
			get { return relievingdaysremarks; }
			set
			{
				relievingdaysremarks = value;
			}
		}

		/// <summary>
		/// Gets or sets the PayPeriodId property.
		/// </summary>
		public int PayPeriodId
		{
			get { return payperiodid; }
			set
			{
				payperiodid = value;
			}
		}

		/// <summary>
		/// Gets or sets the PayPeriodCode property.
		/// </summary>
		public string PayPeriodCode
		{
			get { return payperiodcode; }
			set
			{
				payperiodcode = value;
			}
		}

		/// <summary>
		/// Gets or sets the PayPeriodName property.
		/// </summary>
		public string PayPeriodName
		{
			get { return payperiodname; }
			set
			{
				payperiodname = value;
			}
		}

		/// <summary>
		/// Gets or sets the RelievingEnCashDays property.
		/// </summary>
		public virtual double RelievingEnCashDays
		{
			// This property, RelievingExcessLeaveDays and RelievingBonusPercent are virtual,
			// unlike the rest of the class. A derived type can override them, so reading them may
			// not return the stored field.
			get { return relievingencashdays; }
			set { relievingencashdays = value; }
		}

		/// <summary>
		/// Gets or sets the RelievingExcessLeaveDays property.
		/// </summary>
		public virtual double RelievingExcessLeaveDays
		{
			get { return relievingexcessleavedays; }
			set { relievingexcessleavedays = value; }
		}

		/// <summary>
		/// Gets or sets the RelievingBonusPercent property.
		/// </summary>
		public virtual double RelievingBonusPercent
		{
			// Holds a plain double with no range check. Nothing here stops values below 0 or above
			// 100.
			get { return relievingbonuspercent; }
			set { relievingbonuspercent = value; }
		}
	}
}
