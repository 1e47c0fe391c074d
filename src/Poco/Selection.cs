#region Oracle to C#

/*

CREATE TABLE `tpayselection` (
    `Id` INT(11) NOT NULL AUTO_INCREMENT,  
    `JobId` INT(11) NOT NULL,  
    `SelectionType` TINYINT(4) NOT NULL,  
    `ApplicantId` INT(11) NULL,  
    `EmployeeId` INT(11) NULL,  
    `SelectionStatus` TINYINT(4) NOT NULL,  
    `SelectionStageId` INT(11) NOT NULL,  
    `SelectionStepId` INT(11) NOT NULL,  
    `Remarks` VARCHAR(200) NOT NULL,  
    `ReasonId` INT(11) NOT NULL,  
    `CreatedById` INT(11) DEFAULT NULL,  
    `CreatedOn` DATETIME DEFAULT NULL,  
    `ModifiedById` INT(11) DEFAULT NULL,  
    `ModifiedOn` DATETIME DEFAULT NULL,  
    `DataLogStatus` TINYINT(4) DEFAULT NULL,  
    PRIMARY KEY (`Id`),  
    KEY `Applicantid` (`ApplicantId`),  
    KEY `created_ref` (`CreatedById`),  
    KEY `EmpId` (`EmployeeId`),  
    KEY `JobId` (`JobId`,`SelectionType`) USING BTREE,  
    KEY `modifiedby_ref` (`ModifiedById`),  
    KEY `Selection_Reasonid_Ref` (`ReasonId`),  
    KEY `Selectionstage_ref` (`SelectionStageId`),  
    KEY `selectionstep_ref` (`SelectionStepId`,`SelectionStageId`) USING BTREE,  
    CONSTRAINT `Applicantid` FOREIGN KEY (`ApplicantId`) REFERENCES `tpaymrfapplicant` (`id`),  
    CONSTRAINT `created_ref` FOREIGN KEY (`CreatedById`) REFERENCES `tfrmwkusers` (`Id`),  
    CONSTRAINT `EmpId` FOREIGN KEY (`EmployeeId`) REFERENCES `tpayemployee` (`Id`),  
    CONSTRAINT `MrfId` FOREIGN KEY (`JobId`) REFERENCES `tpaymrfjob` (`Id`),  
    CONSTRAINT `modifiedby_ref` FOREIGN KEY (`ModifiedById`) REFERENCES `tfrmwkusers` (`Id`),  
    CONSTRAINT `Selection_Reasonid_Ref` FOREIGN KEY (`ReasonId`) REFERENCES `tadminreason` (`Id`),  
    CONSTRAINT `Selectionstage_ref` FOREIGN KEY (`SelectionStageId`) REFERENCES `tgcm` (`Id`),  
    CONSTRAINT `selectionstep_ref` FOREIGN KEY (`SelectionStepId`) REFERENCES `tgcm` (`Id`)
    ) ENGINE=INNODB AUTO_INCREMENT=11 DEFAULT CHARSET=LATIN1

    */
#endregion Oracle to C#

#region Class


using Evrenia.AdminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// One recruitment selection entry for a job. SelectionType is indexed together with JobId.
    /// </summary>
    public class Selection : GB4Transaction
    {
        #region Variables
        private int id;
        private Job job;
        private byte selectiontype;
        /// <summary>
        /// Applicant and Employee are both nullable in the table. Which one is set depends on the
        /// candidate, for example an outside applicant or an existing employee.
        /// </summary>
        private Applicant applicant;
        private Employee employee;
        private byte selectionstatus;
        /// <summary>
        /// Stage and step are both tgcm entries and both are required. The table indexes step
        /// together with stage, so a step is read within its stage.
        /// </summary>
        private Gcm selectionstage;
        private Gcm selectionstep;
        /// <summary>
        /// Reason and Remarks are NOT NULL columns; a null Remarks fails on insert.
        /// </summary>
        private Reason reason;
        private string remarks;
        #endregion Variables
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual Job Job
        {
            get { return job; }
            set { job = value; }
        }
        public virtual byte SelectionType
        {
            get { return selectiontype; }
            set { selectiontype = value; }
        }
        public virtual Applicant Applicant
        {
            get { return applicant; }
            set { applicant = value; }
        }
        public virtual Employee Employee
        {
            get { return employee; }
            set { employee = value; }
        }
        public virtual byte SelectionStatus
        {
            get { return selectionstatus; }
            set { selectionstatus = value; }
        }
        public virtual Gcm SelectionStage
        {
            get { return selectionstage; }
            set { selectionstage = value; }
        }
        public virtual Gcm SelectionStep
        {
            get { return selectionstep; }
            set { selectionstep = value; }
        }
        public virtual Reason Reason
        {
            get { return reason; }
            set { reason = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        #endregion Properties
    }
}
#endregion Class
