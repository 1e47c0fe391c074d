#region Oracle to C#
/*
CREATE TABLE `tpayservicerule` (
    `Id` int(11) NOT NULL AUTO_INCREMENT,
    `Code` varchar(20) NOT NULL,
    `Name` varchar(50) NOT NULL,
    `PartyBranchId` int(11) NOT NULL,
    `MMId` int(11) NOT NULL,
    `WorkTypeId` int(11) NOT NULL,
    `Remarks` varchar(200) DEFAULT NULL,
    `CreatedById` int(11) DEFAULT NULL,
    `CreatedOn` datetime DEFAULT NULL,
    `ModifiedById` int(11) DEFAULT NULL,
    `ModifiedOn` datetime DEFAULT NULL,
    `DataLogStatus` tinyint(4) DEFAULT NULL,
    `PartyId` int(11) NOT NULL,
    PRIMARY KEY (`Id`),
    UNIQUE KEY `uqsrcode` (`Code`),
    KEY `mmsr` (`MMId`),
    KEY `partybranchsr` (`PartyBranchId`),
    KEY `pdsrc` (`CreatedById`),
    KEY `pdsrm` (`ModifiedById`),
    KEY `srpid` (`PartyId`),
    KEY `worktypesr` (`WorkTypeId`),
    CONSTRAINT `mmsr` FOREIGN KEY (`MMId`) REFERENCES `tmmdetail` (`Id`),
    CONSTRAINT `partybranchsr` FOREIGN KEY (`PartyBranchId`) REFERENCES `tpartybranch` (`Id`),
    CONSTRAINT `pdsrc` FOREIGN KEY (`CreatedById`) REFERENCES `tfrmwkusers` (`Id`),
    CONSTRAINT `pdsrm` FOREIGN KEY (`ModifiedById`) REFERENCES `tfrmwkusers` (`Id`),
    CONSTRAINT `srpid` FOREIGN KEY (`PartyId`) REFERENCES `tparty` (`Id`),
    CONSTRAINT `worktypesr` FOREIGN KEY (`WorkTypeId`) REFERENCES `tgcm` (`Id`)
    ) ENGINE=InnoDB AUTO_INCREMENT=8 DEFAULT CHARSET=latin1 COLLATE=latin1_bin;

*/
#endregion 
using System.Collections;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.Poco
{
    #region Class

    using Evrenia.AccountsDAL.Poco;
    using Evrenia.MMDAL.Poco;
    using Evrenia.FrameworkDAL.Poco.Gcm;
    using Evrenia.DevadminDAL.Poco;


    /// <summary>
    /// Billing rule for a party branch and work type. Rates are kept per version in
    /// ServiceRuleVersionArray.
    /// </summary>
    public class ServiceRule : GB4Master
    {

        #region Variables
        private int id;
        /// <summary>
        /// Code has a unique key (uqsrcode), so a duplicate code fails on insert.
        /// </summary>
        private string code;
        private string name;
        /// <summary>
        /// Party and PartyBranch are stored separately, both required. Nothing here checks that the
        /// branch belongs to the party.
        /// </summary>
        private Party party;
        private PartyBranch partybranch;
        private Gcm worktype;
        /// <summary>
        /// MMDetail maps to MMId, which references tmmdetail.
        /// </summary>
        private MMDetail mmdetail;
        private IList<ServiceRuleVersion> serviceruleversionarray;
        private string remarks;
        /// <summary>
        /// ServiceRuleType, EmployeeIDs and ParentServiceRule have no column in the schema shown
        /// above, so their mapping lies outside this file.
        /// </summary>
        private Gcm serviceruletype;
        /// <summary>
        /// Employee ids kept as a single string, not a collection; any splitting is done by the
        /// callers.
        /// </summary>
        private string employeeids;
        /// <summary>
        /// Self-reference to another rule. Code that walks up the parents should guard against
        /// cycles.
        /// </summary>
        private ServiceRule parentservicerule;
        #endregion Variables
        #region Properties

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
        public virtual Party Party
        {
            get { return party; }
            set { party = value; }
        }
        public virtual PartyBranch PartyBranch
        {
            get { return partybranch; }
            set { partybranch = value; }
        }
        public virtual Gcm WorkType
        {
            get { return worktype; }
            set { worktype = value; }
        }
        public virtual MMDetail MMDetail
        {
            get { return mmdetail; }
            set { mmdetail = value; }
        }
        public virtual IList<ServiceRuleVersion> ServiceRuleVersionArray
        {
            get { return serviceruleversionarray; }
            set { serviceruleversionarray = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public virtual string EmployeeIDs
        {
            get { return employeeids; }
            set { employeeids = value; }
        }
        public virtual ServiceRule ParentServiceRule
        {
            get { return parentservicerule; }
            set { parentservicerule = value; }
        }
        
       
        public virtual Gcm ServiceRuleType
        {
            get { return serviceruletype; }
            set { serviceruletype = value; }
        }
        #endregion Properties
    }
    #endregion Class
}
