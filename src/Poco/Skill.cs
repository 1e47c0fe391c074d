#region Oracle to C#
/*CREATE TABLE `tpayskill` (
    `Id` int(11) NOT NULL AUTO_INCREMENT,
    `Code` varchar(20) NOT NULL,
    `Name` varchar(50) NOT NULL,
    `Remarks` varchar(200) DEFAULT NULL,
    `CreatedById` int(11) DEFAULT NULL,
    `CreatedOn` datetime DEFAULT NULL,
    `ModifiedById` int(11) DEFAULT NULL,
    `ModifiedOn` datetime DEFAULT NULL,
    `DataLogStatus` tinyint(4) DEFAULT NULL,
    `ClientId` int(11) NOT NULL DEFAULT '1',
    `SkillTypeId` int(11) NOT NULL,
    `DomainId` int(11) NOT NULL,
    PRIMARY KEY (`Id`),
    UNIQUE KEY `skill_uq` (`Code`),
    KEY `skill_DomainId_ref` (`DomainId`),
    KEY `skill_skilltype_ref` (`SkillTypeId`),
    CONSTRAINT `skill_DomainId_ref` FOREIGN KEY (`DomainId`) REFERENCES `tgcm` (`Id`),
    CONSTRAINT `skill_skilltype_ref` FOREIGN KEY (`SkillTypeId`) REFERENCES `tgcm` (`Id`)
    ) ENGINE=InnoDB AUTO_INCREMENT=31 DEFAULT CHARSET=latin1 COLLATE=latin1_general_ci;

    */

#endregion Oracle to C#
#region Class

using Evrenia.FrameworkDAL.Poco.Gcm;
using Evrenia.FrameworkDAL.Poco.Client;
using Evrenia.FrameworkDAL.Poco.Lov;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    /// <summary>
    /// Skill master. Code is unique (skill_uq); SkillTypeId and DomainId reference tgcm and are
    /// required.
    /// </summary>
    public class Skill : GB4Master
    {
        #region Variables
        private int id;
        private string code;
        private string name;
        private Gcm skilltype;
        private string remarks;
        /// <summary>
        /// ClientId defaults to 1 in the table, but this reference is mapped directly, so a null
        /// Client is not filled with that default by the class.
        /// </summary>
        private Client client;
        private Gcm domain;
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
        public virtual Gcm SkillType
        {
            get { return skilltype; }
            set { skilltype = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public virtual Client Client
        {
            get { return client; }
            set { client = value; }
        }
        public virtual Gcm Domain
        {
            get { return domain; }
            set { domain = value; }
        }
        #endregion Properties
    }
    #endregion Class
}
