/*
 * Carries one set of integer counters, alongside whatever members ReportPaginationDTO supplies.
 * Each property reads and writes one int field directly. Nothing here adds counters together or
 * checks one against another, so totals such as EmployeeTotal, ActiveEmployeeTotal or
 * VisitorPresentWithoutVIP hold only what the caller stores. Every counter starts at 0, so one
 * nobody fills reads as zero rather than as missing.
 */
#region Using
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.DevadminDAL;

#endregion
namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
    public class VisitorPassSummaryDashboardDTO : ReportPaginationDTO
    {
        #region Private Variable Declarations
        /// <summary>
        /// Passes and persons are counted separately. A single pass can cover several people, so
        /// the two need not match.
        /// </summary>
        private int noofpasses;
        private int noofperson;
        /// <summary>
        /// Three independent presence counters: visitorpresent, visitorpresentwithoutvip and
        /// passespresent. VisitorPresentWithoutVIP is not computed from VisitorPresent minus
        /// VIPPunch.
        /// </summary>
        private int visitorpresent;
        private int visitout;
        private int yettovisit;
        private int delayed;
        private int vippunch;
        private int visitorpresentwithoutvip;
        private int employeespresent;
        /// <summary>
        /// The four role counters and their Active counterparts are separate fields. Setting
        /// FirstAid leaves ActiveFirstAid untouched.
        /// </summary>
        private int firstaid;
        private int firefighter;
        private int evacuation;
        private int resuce;
        private int employeetotal;
        private int activefirstaid;
        private int activefirefighter;
        private int activeevacuation;
        private int activeresuce;
        private int activeemployee;
        private int activeemployeetotal;
        /// <summary>
        /// Sits beside yettovisit, delayed and visitout rather than replacing them. Both sets are
        /// independent, so a reader must pick the property the caller actually filled.
        /// </summary>
        private int visitorsyettoarrive;
        private int visitordelayed;
        private int visitorexited;
        private int passespresent;

        #endregion
        #region Public Variable Declarations

        /// <summary>
        /// These four properties use the field without this., which behaves the same as the
        /// this.-qualified accessors below.
        /// </summary>
        public int VisitorsYettoArrive
        {
            get { return visitorsyettoarrive; }
            set { visitorsyettoarrive = value; }
        }
        public int VisitorDelayed
        {
            get { return visitordelayed; }
            set { visitordelayed = value; }
        }
        public int VisitorExited
        {
            get { return visitorexited; }
            set { visitorexited = value; }
        }
        public int PassesPresent
        {
            get { return passespresent; }
            set { passespresent = value; }
        }
        public int NoOfPasses
        {
            get { return this.noofpasses; }
            set { this.noofpasses = value; }
        }

        public int NoOfPerson
        {
            get { return this.noofperson; }
            set { this.noofperson = value; }
        }

        public int VisitorPresent
        {
            get { return this.visitorpresent; }
            set { this.visitorpresent = value; }
        }
        public int VisitOut
        {
            get { return this.visitout; }
            set { this.visitout = value; }
        }
        public int YetToVisit
        {
            get { return this.yettovisit; }
            set { this.yettovisit = value; }
        }

        public int Delayed
        {
            get { return this.delayed; }
            set { this.delayed = value; }
        }

        public int VIPPunch
        {
            get { return this.vippunch; }
            set { this.vippunch = value; }
        }
        public int VisitorPresentWithoutVIP
        {
            get { return this.visitorpresentwithoutvip; }
            set { this.visitorpresentwithoutvip = value; }
        }

        public int EmployeesPresent
        {
            get { return this.employeespresent; }
            set { this.employeespresent = value; }
        }
        public int FirstAid
        {
            get { return this.firstaid; }
            set { this.firstaid = value; }
        }

        public int FireFighter
        {
            get { return this.firefighter; }
            set { this.firefighter = value; }
        }

        public int Evacuation
        {
            get { return this.evacuation; }
            set { this.evacuation = value; }
        }
        public int Resuce
        {
            get { return this.resuce; }
            set { this.resuce = value; }
        }


        /// <summary>
        /// Not recomputed from FirstAid, FireFighter, Evacuation and Resuce. It returns exactly
        /// what was assigned.
        /// </summary>
        public int EmployeeTotal
        {
            get { return this.employeetotal; }
            set { this.employeetotal = value; }
        }

        public int ActiveFirstAid
        {
            get { return this.activefirstaid; }
            set { this.activefirstaid = value; }
        }

        public int ActiveFireFighter
        {
            get { return this.activefirefighter; }
            set { this.activefirefighter = value; }
        }

        public int ActiveEvacuation
        {
            get { return this.activeevacuation; }
            set { this.activeevacuation = value; }
        }
        public int ActiveResuce
        {
            get { return this.activeresuce; }
            set { this.activeresuce = value; }
        }
        public int ActiveEmployee
        {
            get { return this.activeemployee; }
            set { this.activeemployee = value; }
        }
        public int ActiveEmployeeTotal
        {
            get { return this.activeemployeetotal; }
            set { this.activeemployeetotal = value; }
        }
        #endregion
    }

  }
