/*
 * Plans staffing for an organization unit over a date range. A header with a short version number
 * and a unit code owns a list of WorkLoadDetail rows, each giving a strength per department, work
 * type and shift. The detail list starts null, and each row's WorkLoad back-reference must be set
 * separately.
 */
using System;
using System.Collections.Generic;
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;
using Evrenia.FrameworkDAL.Poco.Gcm;
namespace Evrenia.PayrollDAL.Poco
{
    #region Model for WorkLoad
    public class WorkLoad : GB4Master
    {
        private int id;
        private OrganizationUnit ou;
        private DateTime fromdate;
        private DateTime todate;
        private short workloadingversion;
        private Gcm unit;
        private IList<WorkLoadDetail> workloaddetailarray;
        public virtual int Id { get => id; set => id = value; }
        public virtual OrganizationUnit OU { get => ou; set => ou = value; }
        public virtual DateTime FromDate { get => fromdate; set => fromdate = value; }
        public virtual DateTime ToDate { get => todate; set => todate = value; }
        public virtual short WorkLoadingVersion { get => workloadingversion; set => workloadingversion = value; }
        public virtual Gcm Unit { get => unit; set => unit = value; }
        public virtual IList<WorkLoadDetail> WorkLoadDetailArray { get => workloaddetailarray; set => workloaddetailarray = value; }
    }
    #endregion
}
