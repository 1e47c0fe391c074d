/*
 * One row under a TDSChallan, holding Employee, Party and PartyBranch references together with
 * amounts per component. It also carries payment and deduction dates, a rate, a section and
 * certificate text. The fields are plain virtual properties with no derivation. The class is
 * serializable so it can travel inside the owning challan's detail list.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    
    [System.Serializable]
    public class TDSChallanDetail
    {
		
		int id;   
		/// <summary>
		/// Back-reference to the owning challan. Together with the challan's list it forms a cycle,
		/// which runtime serialization handles as a shared object graph, but nothing here keeps the
		/// two sides in step.
		/// </summary>
		TDSChallan tdschallan;  
		short slno;   
		Employee employee;  
		Evrenia.AccountsDAL.Poco.Party party;  
		Evrenia.AccountsDAL.Poco.PartyBranch partybranch;  
		double it;   
		double sc;   
		double cess;   
		/// <summary>
		/// Stored separately from IT, SC and CESS. For example, IT 1000, SC 0 and CESS 40 sum to
		/// 1040, yet the class keeps whatever value TotalTDS is given.
		/// </summary>
		double totaltds;   
		double interest;   
		double others;   
		double taxdeposited;   
		double amountpaid;   
		/// <summary>
		/// Both dates are value types and hold DateTime.MinValue until set.
		/// </summary>
		DateTime datepaycredit;   
		DateTime datededuct;   
		/// <summary>
		/// A double with no range check; the class does not relate it to AmountPaid or TotalTDS.
		/// </summary>
		double ratetaxdeducted;   
		string codeforlowerrate;   
		/// <summary>
		/// The section is a Gcm reference, not the TDSSection class, and nothing here links the
		/// two.
		/// </summary>
		Evrenia.FrameworkDAL.Poco.Gcm.Gcm tdssection;  
		string nondeductioncertificate;   
				
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}

	    public virtual TDSChallan TDSChallan
		{
			get { return tdschallan; }
			set { tdschallan = value; }
		}

	    public virtual short SlNo
		{
			get { return slno; }
			set { slno = value; }
		}

	    public virtual Employee Employee
		{
			get { return employee; }
			set { employee = value; }
		}

	    public virtual Evrenia.AccountsDAL.Poco.Party Party
		{
			get { return party; }
			set { party = value; }
		}

	    public virtual Evrenia.AccountsDAL.Poco.PartyBranch PartyBranch
		{
			get { return partybranch; }
			set { partybranch = value; }
		}

	    public virtual double IT
		{
			get { return it; }
			set { it = value; }
		}

	    public virtual double SC
		{
			get { return sc; }
			set { sc = value; }
		}

	    public virtual double CESS
		{
			get { return cess; }
			set { cess = value; }
		}

	    public virtual double TotalTDS
		{
			get { return totaltds; }
			set { totaltds = value; }
		}

	    public virtual double Interest
		{
			get { return interest; }
			set { interest = value; }
		}

	    public virtual double Others
		{
			get { return others; }
			set { others = value; }
		}

	    public virtual double TaxDeposited
		{
			get { return taxdeposited; }
			set { taxdeposited = value; }
		}

	    public virtual double AmountPaid
		{
			get { return amountpaid; }
			set { amountpaid = value; }
		}

	    public virtual DateTime DatePayCredit
		{
			get { return datepaycredit; }
			set { datepaycredit = value; }
		}

	    public virtual DateTime DateDeduct
		{
			get { return datededuct; }
			set { datededuct = value; }
		}

	    public virtual double RateTaxDeducted
		{
			get { return ratetaxdeducted; }
			set { ratetaxdeducted = value; }
		}

	    public virtual string CodeForLowerRate
		{
			get { return codeforlowerrate; }
			set { codeforlowerrate = value; }
		}

	    public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm TDSSection
		{
			get { return tdssection; }
			set { tdssection = value; }
		}

	    public virtual string NonDeductionCertificate
		{
			get { return nondeductioncertificate; }
			set { nondeductioncertificate = value; }
		}

    }
}
