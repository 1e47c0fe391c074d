/*
 * Represents a transfer document header that derives from GB4Transaction and adds its own
 * numbering, dates, type, remarks and a list of detail lines. The header points to a
 * BIZTransactionType, an OrganizationUnit and a Period, and each EmployeeTransferDetail in the
 * list holds an EmployeeTransfer reference of its own. Every field is private and exposed through
 * a virtual get/set property with no logic.
 */
using System;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.Poco
{
	public class EmployeeTransfer : Evrenia.DevadminDAL.Poco.GB4Transaction
	{
		private int id;
		private Evrenia.AdminDAL.Poco.BIZTransactionType biztransactiontype;
		private Evrenia.AdminDAL.Poco.OrganizationUnit ou;
		private Evrenia.AdminDAL.Poco.Period period;
		private string transfernumber;
		private DateTime transferdate;
		/// <summary>
		/// EffectiveFrom is a separate date from TransferDate; no ordering between them is
		/// enforced.
		/// </summary>
		private DateTime effectivefrom;
		private string referencenumber;
		private DateTime referencedate;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm transfertype;
		private string remarks;
		/// <summary>
		/// The detail list starts null and is only replaced as a whole through the setter; nothing
		/// here creates it or keeps each detail's EmployeeTransfer pointing back at this header.
		/// </summary>
		private IList<EmployeeTransferDetail> employeetransferdetailarray;

		public virtual int Id
		{
		  get { return id; }
		  set { id = value; }
		}
		
		public virtual Evrenia.AdminDAL.Poco.BIZTransactionType BizTransactionType
		{
		  get { return biztransactiontype; }
		  set { biztransactiontype = value; }
		}
		
		public virtual Evrenia.AdminDAL.Poco.OrganizationUnit OU
		{
		  get { return ou; }
		  set { ou = value; }
		}
		
		public virtual Evrenia.AdminDAL.Poco.Period Period
		{
		  get { return period; }
		  set { period = value; }
		}
		
		public virtual string TransferNumber
		{
		  get { return transfernumber; }
		  set { transfernumber = value; }
		}
		
		public virtual DateTime TransferDate
		{
		  get { return transferdate; }
		  set { transferdate = value; }
		}
		
		public virtual DateTime EffectiveFrom
		{
		  get { return effectivefrom; }
		  set { effectivefrom = value; }
		}
		
		public virtual string ReferenceNumber
		{
		  get { return referencenumber; }
		  set { referencenumber = value; }
		}
		
		public virtual DateTime ReferenceDate
		{
		  get { return referencedate; }
		  set { referencedate = value; }
		}
		
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm TransferType
		{
		  get { return transfertype; }
		  set { transfertype = value; }
		}
		
		public virtual string Remarks
		{
		  get { return remarks; }
		  set { remarks = value; }
		}
		
		public virtual IList<EmployeeTransferDetail> EmployeeTransferDetailArray
		{
		  get { return employeetransferdetailarray; }
		  set { employeetransferdetailarray = value; }
		}
		

	}

}
