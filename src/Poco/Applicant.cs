/*
 * Carries a job applicant's record: contact details, names, sex and date of birth, the Job applied
 * for, verification flags, current and permanent Address, data source, education, experience and
 * pay, family, passport, physical and personal details, and a list of ApplicantAddon entries. Each
 * property is a virtual pass-through with no validation or derivation. Unset strings and
 * references read as null, numbers as 0 and dates as DateTime.MinValue.
 */
using System;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.Poco
{
	public class Applicant: GB4Transaction
	{
		private int id;
		/// <summary>
		/// MailId, Mobile and their alternates are free text with no format check, so an empty
		/// string and null are both accepted and remain different values.
		/// </summary>
		private string mailid;
		/// <summary>
		/// FirstName, MiddleName and LastName are stored separately from ApplicantName, and nothing
		/// joins them. Changing FirstName leaves ApplicantName as it was.
		/// </summary>
		private string firstname;
		private string middlename;
		private string lastname;
		private string mobile;
		private string alternatemobile;
		private string alternamemailid;
		/// <summary>
		/// Sex, ApplicantStatus, RelocateType and MaritalStatus are byte codes with no range check,
		/// and their meanings are not defined in this class.
		/// </summary>
		private byte sex;
		private DateTime dob;
		private byte applicantstatus;
		/// <summary>
		/// Job stays null until assigned, and this class does not require it to be set.
		/// </summary>
		private Job job;
		/// <summary>
		/// URL is free text, and nothing here checks that it is well formed.
		/// </summary>
		private string url;
		/// <summary>
		/// The two authentication flags are bytes, not booleans, so any value from 0 to 255 is
		/// stored. Code reading them must agree on which nonzero values count as set.
		/// </summary>
		private byte ismailauthenticated;
		private byte ismobileauthenticated;
		/// <summary>
		/// Address and PermanentAddress are independent references. Setting one does not fill the
		/// other, so a caller wanting the same address in both must assign both.
		/// </summary>
		private Evrenia.FrameworkDAL.Poco.Address.Address address;
		private string timetocall;
		private string otherspreference;
		/// <summary>
		/// DataSource, Nationality, Religion and Caste share the Gcm type, and only the property
		/// holding a value tells them apart. Assigning a value to the wrong one is not caught here.
		/// </summary>
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm datasource;
		private string educational;
		private string keyskills;
		/// <summary>
		/// Experience and pay figures are strings, so comparing or summing them needs parsing
		/// first. A value such as "5 years" is kept exactly as typed.
		/// </summary>
		private string totalexperience;
		private string relaventexperience;
		private string currentemployer;
		private string reference;
		private string currentpay;
		private string desiredpay;
		private byte relocatetype;
		/// <summary>
		/// AvailableFrom, DateOfApplication and the passport dates default to DateTime.MinValue.
		/// That value, not null, marks a date that was never assigned.
		/// </summary>
		private DateTime availablefrom;
		private string aadharnumber;
		private string applicantname;
		private Evrenia.FrameworkDAL.Poco.Address.Address permanentaddress;
		private DateTime dateofapplication;
		private string fathername;
		private string mothername;
		private string spousename;
		private byte maritalstatus;
		private string bloodgroup;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm nationality;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm religion;
		private Evrenia.FrameworkDAL.Poco.Gcm.Gcm caste;
		private string passportnumber;
		private DateTime passportissuedate;
		/// <summary>
		/// PassportValidDate is not checked against PassportIssueDate, so an expiry earlier than
		/// the issue date is stored as given.
		/// </summary>
		private DateTime passportvaliddate;
		private string passportissueplace;
		private string sponser;
		/// <summary>
		/// Height and weight are doubles with no range check, so an unassigned value and an
		/// assigned 0 read the same.
		/// </summary>
		private double heightincms;
		private double weightinkgs;
		private string awards;
		private string hobbies;
		private string extracurricularactivities;
		private string identificationmark;
		/// <summary>
		/// IsHandicapped is a byte flag stored apart from PhysicalCondition, and setting one does
		/// not set or clear the other.
		/// </summary>
		private byte ishandicapped;
		private string physicalcondition;
		/// <summary>
		/// WillingToRelocate is a byte flag held apart from the RelocateType code, and nothing
		/// keeps the two consistent.
		/// </summary>
		private byte willingtowork;
		private byte willingtorelocate;
		private System.Collections.Generic.IList<ApplicantAddon> applicantaddon = null;
		#region PrimaryColumns
		public virtual int Id
		{
			get { return id; }
			set { id = value; }
		}
		public virtual string MailId
		{
			get { return mailid; }
			set { mailid = value; }
		}
		public virtual string FirstName
		{
			get { return firstname; }
			set { firstname = value; }
		}
		public virtual string MiddleName
		{
			get { return middlename; }
			set { middlename = value; }
		}
		public virtual string LastName
		{
			get { return lastname; }
			set { lastname = value; }
		}
		public virtual string Mobile
		{
			get { return mobile; }
			set { mobile = value; }
		}
		public virtual string AlternateMobile
		{
			get { return alternatemobile; }
			set { alternatemobile = value; }
		}
		public virtual string AlternameMailId
		{
			get { return alternamemailid; }
			set { alternamemailid = value; }
		}
		public virtual byte Sex
		{
			get { return sex; }
			set { sex = value; }
		}
		public virtual DateTime DOB
		{
			get { return dob; }
			set { dob = value; }
		}
		public virtual byte ApplicantStatus
		{
			get { return applicantstatus; }
			set { applicantstatus = value; }
		}
		public virtual Job Job
		{
			get { return job; }
			set { job = value; }
		}
		public virtual string URL
		{
			get { return url; }
			set { url = value; }
		}
		public virtual byte IsMailAuthenticated
		{
			get { return ismailauthenticated; }
			set { ismailauthenticated = value; }
		}
		public virtual byte IsMobileAuthenticated
		{
			get { return ismobileauthenticated; }
			set { ismobileauthenticated = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Address.Address Address
		{
			get { return address; }
			set { address = value; }
		}
		public virtual string TimeToCall
		{
			get { return timetocall; }
			set { timetocall = value; }
		}
		public virtual string OthersPreference
		{
			get { return otherspreference; }
			set { otherspreference = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm DataSource
		{
			get { return datasource; }
			set { datasource = value; }
		}
		public virtual string Educational
		{
			get { return educational; }
			set { educational = value; }
		}
		public virtual string KeySkills
		{
			get { return keyskills; }
			set { keyskills = value; }
		}
		public virtual string TotalExperience
		{
			get { return totalexperience; }
			set { totalexperience = value; }
		}
		public virtual string RelaventExperience
		{
			get { return relaventexperience; }
			set { relaventexperience = value; }
		}
		public virtual string CurrentEmployer
		{
			get { return currentemployer; }
			set { currentemployer = value; }
		}
		public virtual string Reference
		{
			get { return reference; }
			set { reference = value; }
		}
		public virtual string CurrentPay
		{
			get { return currentpay; }
			set { currentpay = value; }
		}
		public virtual string DesiredPay
		{
			get { return desiredpay; }
			set { desiredpay = value; }
		}
		public virtual byte RelocateType
		{
			get { return relocatetype; }
			set { relocatetype = value; }
		}
		public virtual DateTime AvailableFrom
		{
			get { return availablefrom; }
			set { availablefrom = value; }
		}
		#endregion PrimaryColumns

		#region AdditionalApplicantDetails
		public virtual string AadharNumber
		{
			get { return aadharnumber; }
			set { aadharnumber = value; }
		}
		public virtual string ApplicantName
		{
			get { return applicantname; }
			set { applicantname = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Address.Address PermanentAddress
		{
			get { return permanentaddress; }
			set { permanentaddress = value; }
		}
		public virtual DateTime DateOfApplication
		{
			get { return dateofapplication; }
			set { dateofapplication = value; }
		}
		public virtual string FatherName
		{
			get { return fathername; }
			set { fathername = value; }
		}
		public virtual string MotherName
		{
			get { return mothername; }
			set { mothername = value; }
		}
		public virtual string SpouseName
		{
			get { return spousename; }
			set { spousename = value; }
		}
		public virtual byte MaritalStatus
		{
			get { return maritalstatus; }
			set { maritalstatus = value; }
		}
		public virtual string BloodGroup
		{
			get { return bloodgroup; }
			set { bloodgroup = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Nationality
		{
			get { return nationality; }
			set { nationality = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Religion
		{
			get { return religion; }
			set { religion = value; }
		}
		public virtual Evrenia.FrameworkDAL.Poco.Gcm.Gcm Caste
		{
			get { return caste; }
			set { caste = value; }
		}
		public virtual string PassportNumber
		{
			get { return passportnumber; }
			set { passportnumber = value; }
		}
		public virtual DateTime PassportIssueDate
		{
			get { return passportissuedate; }
			set { passportissuedate = value; }
		}
		public virtual DateTime PassportValidDate
		{
			get { return passportvaliddate; }
			set { passportvaliddate = value; }
		}
		public virtual string PassportIssuePlace
		{
			get { return passportissueplace; }
			set { passportissueplace = value; }
		}
		public virtual string Sponser
		{
			get { return sponser; }
			set { sponser = value; }
		}
		public virtual double HeightInCMs
		{
			get { return heightincms; }
			set { heightincms = value; }
		}
		public virtual double WeightInKGs
		{
			get { return weightinkgs; }
			set { weightinkgs = value; }
		}
		public virtual string Awards
		{
			get { return awards; }
			set { awards = value; }
		}
		public virtual string Hobbies
		{
			get { return hobbies; }
			set { hobbies = value; }
		}
		public virtual string ExtraCurricularActivities
		{
			get { return extracurricularactivities; }
			set { extracurricularactivities = value; }
		}
		public virtual string IdentificationMark
		{
			get { return identificationmark; }
			set { identificationmark = value; }
		}
		public virtual byte IsHandicapped
		{
			get { return ishandicapped; }
			set { ishandicapped = value; }
		}
		public virtual string PhysicalCondition
		{
			get { return physicalcondition; }
			set { physicalcondition = value; }
		}
		public virtual byte WillingToWork
		{
			get { return willingtowork; }
			set { willingtowork = value; }
		}
		public virtual byte WillingToRelocate
		{
			get { return willingtorelocate; }
			set { willingtorelocate = value; }
		}
		#endregion AdditionalApplicantDetails

        #region ChildGridColumns
        /// <summary>
        /// The list starts as null and the setter stores the caller's list reference. Readers must
        /// check for null before iterating.
        /// </summary>
        public virtual System.Collections.Generic.IList<ApplicantAddon> ApplicantAddon
		{
			get { return applicantaddon; }
			set { applicantaddon = value; }
		}
		#endregion ChildGridColumns
	}
}
