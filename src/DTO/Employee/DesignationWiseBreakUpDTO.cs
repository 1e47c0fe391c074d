/*
 * Carries the same kind of breakdown as the department one, keyed by designation: male, female and
 * total counts, their percentages, average tenure and age in years and months, and a share
 * percentage. Each property stores and returns a private field without checks, so Total, the
 * percentages and the averages are never derived from the counts. The designation's display text
 * is in Designation rather than in a DesignationName member.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class DesignationWiseBreakUpDTO
    {
        /// <summary>
        /// Designation id, code and name text are not cross-checked here.
        /// </summary>
        private int designationid;
        /// <summary>
        /// DesignationId, 
        /// </summary>
        public int DesignationId
        {
            get
            {
                return designationid;
            }

            set
            {
                designationid = value;
            }
        }

        private string designationcode;
        /// <summary>
        /// DesignationCode,
        /// </summary>
        public string DesignationCode
        {
            get
            {
                return designationcode;
            }

            set
            {
                designationcode = value;
            }
        }

        /// <summary>
        /// Holds the designation's name text under the property Designation. Code that reads
        /// DesignationName from other DTOs must map to this name instead.
        /// </summary>
        private string designation;
        /// <summary>
        /// Designation,
        /// </summary>
        public string Designation
        {
            get
            {
                return designation;
            }

            set
            {
                designation = value;
            }
        }

        /// <summary>
        /// The counts are stored independently. Male 4 and Female 1 leave Total at 0 on a new
        /// object until Total is set.
        /// </summary>
        private int male;
        /// <summary>
        /// Male,
        /// </summary>
        public int Male
        {
            get
            {
                return male;
            }

            set
            {
                male = value;
            }
        }

        private int female;
        /// <summary>
        /// Female,
        /// </summary>
        public int Female
        {
            get
            {
                return female;
            }

            set
            {
                female = value;
            }
        }

        private int total;
        /// <summary>
        /// Total,
        /// </summary>
        public int Total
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
        /// These are doubles, so they are inexact for many decimal fractions. No member keeps the
        /// two percentages in step with the counts.
        /// </summary>
        private double malepercent;
        /// <summary>
        /// MalePercent ,
        /// </summary>
        public double MalePercent
        {
            get
            {
                return malepercent;
            }

            set
            {
                malepercent = value;
            }
        }

        private double femalepercent;
        /// <summary>
        /// FemalePercent ,
        /// </summary>
        public double FemalePercent
        {
            get
            {
                return femalepercent;
            }

            set
            {
                femalepercent = value;
            }
        }

        /// <summary>
        /// Tenure and age each come as a years value and a months value, with no conversion between
        /// them.
        /// </summary>
        private double avgtenureyears;
        /// <summary>
        /// AvgTenureYears ,
        /// </summary>
        public double AvgTenureYears
        {
            get
            {
                return avgtenureyears;
            }

            set
            {
                avgtenureyears = value;
            }
        }

        private double avgtenuremonths;
        /// <summary>
        /// AvgTenureMonths ,
        /// </summary>
        public double AvgTenureMonths
        {
            get
            {
                return avgtenuremonths;
            }

            set
            {
                avgtenuremonths = value;
            }
        }

        private double avgageyears;
        /// <summary>
        /// AvgAgeYears ,
        /// </summary>
        public double AvgAgeYears
        {
            get
            {
                return avgageyears;
            }

            set
            {
                avgageyears = value;
            }
        }

        private double avgagemonths;
        /// <summary>
        /// AvgAgeMonths ,
        /// </summary>
        public double AvgAgeMonths
        {
            get
            {
                return avgagemonths;
            }

            set
            {
                avgagemonths = value;
            }
        }

        /// <summary>
        /// Decimal, unlike the double percentages above. Combining it with them needs an explicit
        /// cast.
        /// </summary>
        private decimal sharepercent;
        /// <summary>
        /// SharePercent,
        /// </summary>
        public decimal SharePercent
        {
            get
            {
                return sharepercent;
            }

            set
            {
                sharepercent = value;
            }
        }
    }
}
