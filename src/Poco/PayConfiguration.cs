/*
 * Holds one pay configuration as a plain entity with a code and name, a salary account, a report
 * format, and formula references for gross, one-day, total earning, total deduction, net and C2C
 * amounts. It also owns two child lists, one of PayConfigurationDetail rows and one of
 * PayConfigurationAddon rows. Every member is a virtual property over a private field with no
 * logic. The class therefore stores these references but never evaluates a formula or checks a
 * value. It extends GB4Master.
 */
namespace Evrenia.PayrollDAL.Poco
{
    public class PayConfiguration : Evrenia.DevadminDAL.Poco.GB4Master
    {
        
        int id;   
        string code;   
        string name;   
        Evrenia.AccountsDAL.Poco.Account salaryaccount;  
        /// <summary>
        /// The two standard formulas are stored only as references; the class does not run them or
        /// relate their results to the other formulas.
        /// </summary>
        Evrenia.FrameworkDAL.Poco.Formula.Formula stdsalarygrossformula;  
        Evrenia.FrameworkDAL.Poco.Formula.Formula stdonedaysalaryformula;  
        /// <summary>
        /// These are child rows. Each PayConfigurationDetail carries its own PayConfiguration
        /// back-reference, and nothing here sets that reference or keeps the two sides in step. The
        /// list is null until a caller assigns one.
        /// </summary>
        System.Collections.Generic.IList<PayConfigurationDetail> payconfigurationdetailarray;   
        /// <summary>
        /// Addon rows whose FeAddon JSON feeds their Attributes. The list is null until assigned,
        /// and each row here has no link back to this configuration.
        /// </summary>
        System.Collections.Generic.IList<PayConfigurationAddon> payconfigurationaddon;   
        /// <summary>
        /// A flag kept as a byte rather than a bool, so any value from 0 to 255 is accepted; no
        /// check limits it.
        /// </summary>
        byte ispartialprocessrequired;   
        /// <summary>
        /// These four formulas are held only as references. The class does not run them or relate
        /// their results to each other.
        /// </summary>
        Evrenia.FrameworkDAL.Poco.Formula.Formula totalearningformula;  
        Evrenia.FrameworkDAL.Poco.Formula.Formula totaldeductionformula;  
        Evrenia.FrameworkDAL.Poco.Formula.Formula netsalaryformula;  
        Evrenia.FrameworkDAL.Poco.Formula.Formula c2cformula;  
        Evrenia.FrameworkDAL.Poco.ReportFormat.ReportFormat reportformat;  
                
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        public virtual string Code
        {
            get { return code; }
            set { code = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.ReportFormat.ReportFormat ReportFormat
        {
            get { return reportformat; }
            set { reportformat = value; }
        }

        public virtual Evrenia.AccountsDAL.Poco.Account SalaryAccount
        {
            get { return salaryaccount; }
            set { salaryaccount = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula StdSalaryGrossFormula
        {
            get { return stdsalarygrossformula; }
            set { stdsalarygrossformula = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula StdOneDaySalaryFormula
        {
            get { return stdonedaysalaryformula; }
            set { stdonedaysalaryformula = value; }
        }

        public virtual System.Collections.Generic.IList<PayConfigurationDetail> PayConfigurationDetailArray
        {
            get { return payconfigurationdetailarray; }
            set { payconfigurationdetailarray = value; }
        }

        public virtual System.Collections.Generic.IList<PayConfigurationAddon> PayConfigurationAddon
        {
            get { return payconfigurationaddon; }
            set { payconfigurationaddon = value; }
        }

        public virtual byte IsPartialProcessRequired
        {
            get { return ispartialprocessrequired; }
            set { ispartialprocessrequired = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula TotalEarningFormula
        {
            get { return totalearningformula; }
            set { totalearningformula = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula TotalDeductionFormula
        {
            get { return totaldeductionformula; }
            set { totaldeductionformula = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula NetSalaryFormula
        {
            get { return netsalaryformula; }
            set { netsalaryformula = value; }
        }

        public virtual Evrenia.FrameworkDAL.Poco.Formula.Formula C2CFormula
        {
            get { return c2cformula; }
            set { c2cformula = value; }
        }

    }
}
