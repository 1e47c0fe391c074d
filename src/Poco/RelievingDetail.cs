#region Oracle to C#
#region SQL
/*
CREATE TABLE `trelievingdetail` (
    `Id` INT(11) NOT NULL AUTO_INCREMENT,
    `RelievingId` INT(11) NOT NULL,
    `SlNo` SMALLINT(6) NOT NULL,
    `NOCListDetailId` INT(11) NOT NULL,
    `Status` TINYINT(4) NOT NULL,
    `StatusDate` DATE NOT NULL,
    `Remarks` VARCHAR(250) NULL,
    `ToPay` DOUBLE NULL,
    `ToCollect` DOUBLE NULL,
    `NOCById` VARCHAR(250) DEFAULT NULL,
    PRIMARY KEY (`Id`),
    UNIQUE KEY `RelivingDetailUQ` (`RelievingId`,`SlNo`),
    KEY `nocgatherby` (`NOCById`),
    KEY `NocListDetail` (`NOCListDetailId`),
    CONSTRAINT `nocgatherby` FOREIGN KEY (`NOCById`) REFERENCES `tpayemployee` (`Id`),
    CONSTRAINT `NocListDetail` FOREIGN KEY (`NOCListDetailId`) REFERENCES `tpaynoclistdetail` (`Id`),
    CONSTRAINT `Relieving` FOREIGN KEY (`RelievingId`) REFERENCES `trelieving` (`Id`)
    ) ENGINE=INNODB AUTO_INCREMENT=153 DEFAULT CHARSET=LATIN1
*/
#endregion
#endregion Oracle to C#
#region Class
using System;

using Evrenia.FrameworkDAL.Poco.Lov;

namespace Evrenia.PayrollDAL.Poco
{

    /// <summary>
    /// One line of an exit's clearance checklist. The pair (RelievingId, SlNo) is unique, so SlNo
    /// values must not repeat within one Relieving.
    /// </summary>
    public class RelievingDetail
    {
        #region Variables
        private int id;
        private Relieving relieving;
        /// <summary>
        /// Short serial within the parent; SMALLINT(6) in the table, so values must stay within
        /// Int16 range.
        /// </summary>
        private short slno;
        private NOCListDetail noclistdetail;
        private byte status;
        private DateTime statusdate;
        private string remarks;
        /// <summary>
        /// ToPay and ToCollect are nullable columns mapped to double; a NULL reads as 0.
        /// </summary>
        private Double topay;
        private Double tocollect;
        /// <summary>
        /// Maps to NOCById, which references tpayemployee; the employee who cleared this item.
        /// </summary>
        private Employee nocby;

        #endregion Variables
        #region Constructors
        #endregion Constructors
        #region Properties
        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }
        public virtual Relieving Relieving
        {
            get { return relieving; }
            set { relieving = value; }
        }
        public virtual short SlNo
        {
            get { return slno; }
            set { slno = value; }
        }
        public virtual NOCListDetail NOCListDetail
        {
            get { return noclistdetail; }
            set { noclistdetail = value; }
        }
        public virtual byte Status
        {
            get { return status; }
            set { status = value; }
        }
        public virtual DateTime StatusDate
        {
            get { return statusdate; }
            set { statusdate = value; }
        }
        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
        public virtual Double ToPay
        {
            get { return topay; }
            set { topay = value; }
        }
        public virtual Double ToCollect
        {
            get { return tocollect; }
            set { tocollect = value; }
        }
        public virtual Employee NocBy
        {
            get { return nocby; }
            set { nocby = value; }
        }
        #endregion Properties
        #region Methods
        #endregion Methods
    }
}
#endregion Class
