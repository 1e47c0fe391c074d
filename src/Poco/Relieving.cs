#region Oracle to C#
/*
CREATE TABLE `trelieving` (
    `Id` INT(11) NOT NULL AUTO_INCREMENT,  
    `OUId` INT(11) NOT NULL,  
    `BIZTransactionTypeId` INT(11) NOT NULL,  
    `Status` TINYINT(4) NOT NULL,  
    `RelievingNumber` VARCHAR(20) NOT NULL,  
    `RelievingDate` DATE NOT NULL,  
    `ReferenceNumber` VARCHAR(20) NULL,  
    `ReferenceDate` DATE NULL,  
    `EmployeeId` INT(11) NOT NULL,  
    `RelievingTypeId` INT(11) NOT NULL,  
    `Reason` VARCHAR(100) NOT NULL,  
    `NOCListId` INT(11) NOT NULL,  
    `DateOfIntimation` DATE NOT NULL,  
    `DateOfRelieving` DATE NOT NULL,  
    `SeparationDate` DATE NOT NULL,  
    `Remarks` VARCHAR(200) NULL,  
    `RelivingStatus` TINYINT(4) NOT NULL,  
    `CreatedById` INT(11) NULL,  
    `CreatedOn` DATETIME NULL,  
    `ModifiedById` INT(11) NULL,  
    `ModifiedOn` DATETIME NULL,  
    `DataLogStatus` TINYINT(4) NULL,  
    `SettlementAmount` DOUBLE NULL,  
    `SettlementType` TINYINT(4) NULL,  
    `PayPeriodId` INT(11) NULL,  
    `SalaryForDays` DOUBLE NULL,  
    `InchargeId` INT(11) DEFAULT NULL,  
    `NoticePeriod` DOUBLE DEFAULT NULL,  
    `RecoveryDays` DOUBLE DEFAULT NULL,  
    `TerminationDays` DOUBLE DEFAULT NULL,  
    `OtherDays` DOUBLE DEFAULT NULL,  
    `PayForDays` DOUBLE DEFAULT NULL,  
    `DaysRemarks` VARCHAR(200) DEFAULT NULL,  
    `EnCashDays` DOUBLE DEFAULT '0',  
    `ExcessLeaveDays` DOUBLE DEFAULT '0',  
    `BonusPercent` DOUBLE DEFAULT '0',  
    PRIMARY KEY (`Id`),  
    KEY `AdminOUId` (`OUId`),  
    KEY `Employee_Exists` (`EmployeeId`),  
    KEY `RelievingType_Exists` (`RelievingTypeId`) USING BTREE,  
    KEY `Nocid` (`NOCListId`) USING BTREE,  
    KEY `createdby` (`CreatedById`),  
    KEY `BIZTransactionType` (`BIZTransactionTypeId`),  
    KEY `modifiedby` (`ModifiedById`),  
    KEY `inchargedby` (`InchargeId`),  
    KEY `payperiod` (`PayPeriodId`),  
    CONSTRAINT `AdminOUId` FOREIGN KEY (`OUId`) REFERENCES `tadminou` (`Id`),  
    CONSTRAINT `BIZTransactionType` FOREIGN KEY (`BIZTransactionTypeId`) REFERENCES `tadminbiztransactiontype` (`Id`),  
    CONSTRAINT `createdby` FOREIGN KEY (`CreatedById`) REFERENCES `tfrmwkusers` (`Id`),  
    CONSTRAINT `Employee_Exists` FOREIGN KEY (`EmployeeId`) REFERENCES `tpayemployee` (`Id`),  
    CONSTRAINT `inchargedby` FOREIGN KEY (`InchargeId`) REFERENCES `tpayemployee` (`Id`),  
    CONSTRAINT `modifiedby` FOREIGN KEY (`ModifiedById`) REFERENCES `tfrmwkusers` (`Id`),  
    CONSTRAINT `Nocid` FOREIGN KEY (`NOCListId`) REFERENCES `tpaynoclist` (`Id`),  
    CONSTRAINT `payperiod` FOREIGN KEY (`PayPeriodId`) REFERENCES `tpaypayperiod` (`Id`),  
    CONSTRAINT `RelievingType_Exists` FOREIGN KEY (`RelievingTypeId`) REFERENCES `tgcm` (`Id`)
    ) ENGINE=INNODB AUTO_INCREMENT=8 DEFAULT CHARSET=LATIN1

*/
#endregion
#region Class
using System;
using System.Collections;
using System.Collections.Generic;

using Evrenia.AdminDAL.Poco;
using Evrenia.FMDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.DevadminDAL.Poco;


namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Header record for one employee's exit. Properties are virtual so an ORM can proxy them;
    /// columns follow the trelieving table kept in the SQL block above.
    /// </summary>
    public class Relieving : GB4Transaction
    {
        #region Variables
        private int id;
        private OrganizationUnit ou;
        private BIZTransactionType biztransactiontype;
        private string relievingnumber;
        private DateTime relievingdate;
        /// <summary>
        /// Non-nullable DateTime although ReferenceDate is a nullable column; an unset reference
        /// date holds DateTime.MinValue, and NULL cannot be told apart from that value here.
        /// </summary>
        private string referencenumber;
        private DateTime referencedate;
        /// <summary>
        /// The employee leaving. EmployeeId is NOT NULL with a foreign key to tpayemployee, so a
        /// row cannot be saved without it.
        /// </summary>
        private Employee employee;
        /// <summary>
        /// Relieving type is a Gcm entry; RelievingTypeId references tgcm and is required.
        /// </summary>
        private Gcm relievingtype;
        /// <summary>
        /// The clearance checklist to work through. Each RelievingDetail row records the status of
        /// one item of it.
        /// </summary>
        private NOCList noclist;
        private string reason;
        private DateTime dateofintimation;
        private DateTime dateofrelieving;
        /// <summary>
        /// DateOfIntimation, DateOfRelieving and SeparationDate are all NOT NULL, so each must be
        /// set before saving.
        /// </summary>
        private DateTime separationdate;
        private string remarks;
        /// <summary>
        /// Backs the RelivingStatus property. The spelling matches the RelivingStatus column, so
        /// renaming the property would break the mapping.
        /// </summary>
        private byte relievingstatus;
        /// <summary>
        /// Clearance lines. A null list here is different from an empty one; callers that loop over
        /// it must check for null.
        /// </summary>
        private IList<RelievingDetail> relievingdetailarray;
        /// <summary>
        /// SettlementAmount, SettlementType, SalaryForDays and the day counts below are nullable
        /// columns mapped to value types; a NULL read as 0 looks the same as a stored zero.
        /// </summary>
        private double settlementamount;
        private byte settlementtype;
        /// <summary>
        /// Person in charge of the handover, also a tpayemployee row. Optional, since InchargeId
        /// allows NULL.
        /// </summary>
        private Employee incharge;
        private double salaryfordays;
        private double noticeperiod;
        private double recoverydays;
        private double terminationdays;
        private double otherdays;
        private double payfordays;
        private string daysremarks;
        /// <summary>
        /// Pay period the settlement falls in. Optional, since PayPeriodId allows NULL.
        /// </summary>
        private PayPeriod payperiod;
        /// <summary>
        /// EnCashDays, ExcessLeaveDays and BonusPercent default to 0 in the table, so rows inserted
        /// without them read back as 0.
        /// </summary>
        private double encashdays;
        private double excessleavedays;
        private double bonuspercent;
        public virtual Employee Incharge
        {
            get { return incharge; }
            set { incharge = value; }
        }
        #endregion Variables
        #region Constructors
        #endregion Constructors
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual OrganizationUnit OU
        {
            get { return ou; }
            set { ou = value; }
        }
        public virtual BIZTransactionType BIZTransactionType
        {
            get { return biztransactiontype; }
            set { biztransactiontype = value; }
        }
        public virtual string RelievingNumber
        {
            get { return relievingnumber; }
            set { relievingnumber = value; }
        }
        public virtual DateTime RelievingDate
        {
            get { return relievingdate; }
            set { relievingdate = value; }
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
        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }
        public virtual Gcm RelievingType
        {
            get { return relievingtype; }
            set { relievingtype = value; }
        }
        public virtual NOCList NOCList
        {
            get { return noclist; }
            set { noclist = value; }
        }
        public virtual string Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        public virtual DateTime DateOfIntimation
        {
            get { return dateofintimation; }
            set { dateofintimation = value; }
        }
        public virtual DateTime DateOfRelieving
        {
            get { return dateofrelieving; }
            set { dateofrelieving = value; }
        }
        public virtual DateTime SeparationDate
        {
            get { return separationdate; }
            set { separationdate = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        /// <summary>
        /// Two status bytes exist: the transaction Status column and this exit-process status. Do
        /// not confuse them.
        /// </summary>
        public virtual byte RelivingStatus
        {
            get { return relievingstatus; }
            set { relievingstatus = value; }
        }
        public virtual IList<RelievingDetail> RelievingDetailArray
        {
            get { return relievingdetailarray; }
            set { relievingdetailarray = value; }
        }
        public virtual double SettlementAmount
        {
            get { return settlementamount; }
            set { settlementamount = value; }
        }
        public virtual byte SettlementType
        {
            get { return settlementtype; }
            set { settlementtype = value; }
        }
        public virtual double SalaryForDays
        {
            get { return salaryfordays; }
            set { salaryfordays = value; }
        }
        public virtual double NoticePeriod
        {
            get { return noticeperiod; }
            set { noticeperiod = value; }
        }
        public virtual double RecoveryDays
        {
            get { return recoverydays; }
            set { recoverydays = value; }
        }
        public virtual double TerminationDays
        {
            get { return terminationdays; }
            set { terminationdays = value; }
        }
        public virtual double OtherDays
        {
            get { return otherdays; }
            set { otherdays = value; }
        }
        public virtual double PayForDays
        {
            get { return payfordays; }
            set { payfordays = value; }
        }
        public virtual string DaysRemarks
        {
            get { return daysremarks; }
            set { daysremarks = value; }
        }
        public virtual PayPeriod PayPeriod
        {
            get { return payperiod; }
            set { payperiod = value; }
        }
        public virtual double EnCashDays
        {
            get { return encashdays; }
            set { encashdays = value; }
        }
        public virtual double ExcessLeaveDays
        {
            get { return excessleavedays; }
            set { excessleavedays = value; }
        }
        public virtual double BonusPercent
        {
            get { return bonuspercent; }
            set { bonuspercent = value; }
        }
        #endregion Properties
        #region Methods
        #endregion Methods
    }
}
#endregion Class
