/*
 * Holds one row of a head count report: a department name, a period id and name, and counts of
 * existing, joined and resigned staff with a total, plus a serial number. Every property reads or
 * writes one field, and none of the counts is calculated from the others.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class HeadCountReportDTO
    {
        private string departmentname;
        private int gbperiodid;
        private string gbperiodname;
        /// <summary>
        /// Counts are doubles, so they can hold fractions; nothing rounds them to whole numbers.
        /// </summary>
        private double existing;
        private double joined;
        private double resigned;
        /// <summary>
        /// Stored as given, not computed. On a new instance, setting Existing 10, Joined 3 and
        /// Resigned 2 leaves Total at 0 until it is set.
        /// </summary>
        private double total;
        private short slno;

        public string DepartmentName
        {
            get
            {
                return departmentname;
            }

            set
            {
                departmentname = value;
            }
        }

        public int GBPeriodId
        {
            get
            {
                return gbperiodid;
            }

            set
            {
                gbperiodid = value;
            }
        }

        public string GBPeriodName
        {
            get
            {
                return gbperiodname;
            }

            set
            {
                gbperiodname = value;
            }
        }

        public double Existing
        {
            get
            {
                return existing;
            }

            set
            {
                existing = value;
            }
        }

        public double Joined
        {
            get
            {
                return joined;
            }

            set
            {
                joined = value;
            }
        }

        public double Resigned
        {
            get
            {
                return resigned;
            }

            set
            {
                resigned = value;
            }
        }

        public double Total
        {
            get
            {
                return total;
            }

            set
            {
                total = value;
            }
        }

        /// <summary>
        /// The only virtual member of the class, so a subclass can override how the serial number
        /// is stored or returned.
        /// </summary>
        public virtual short Slno
        {
            get
            {
                return slno;
            }

            set
            {
                slno = value;
            }
        }
    }

}
