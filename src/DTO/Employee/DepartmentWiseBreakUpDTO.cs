/*
 * Carries one department's head count split into male and female, with a total, the two
 * percentages, average tenure and age in years and in months, and a share percentage. Every
 * property only stores and returns its own private field, so nothing is computed from another
 * member: the total, percentages and averages are whatever the filler set. Counts are int, the
 * percentages and averages are double, and SharePercent alone is decimal.
 */
namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class DepartmentWiseBreakUpDTO
    {
        /// <summary>
        /// Department id, code and name are stored as given, with no check that they belong
        /// together.
        /// </summary>
        private int departmentid;
        /// <summary>
        /// DepartmentId ,
        /// </summary>
        public int DepartmentId
        {
            get
            {
                return departmentid;
            }

            set
            {
                departmentid = value;
            }
        }

        private string departmentcode;
        /// <summary>
        /// DepartmentCode ,
        /// </summary>
        public string DepartmentCode
        {
            get
            {
                return departmentcode;
            }

            set
            {
                departmentcode = value;
            }
        }

        private string departmentname;
        /// <summary>
        /// DepartmentName,
        /// </summary>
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

        /// <summary>
        /// Male, Female and Total are independent. Setting Male to 3 and Female to 2 on a new
        /// object leaves Total at 0 until it is set itself.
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
        /// A double is binary floating point, so a value such as 0.1 is not held exactly. Nothing
        /// keeps MalePercent plus FemalePercent at any fixed sum.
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
        /// The years and months averages are separate fields and neither is converted from the
        /// other. Setting AvgTenureYears to 2 leaves AvgTenureMonths at 0.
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

        /// <summary>
        /// Age averages follow the same rule as tenure: years and months are stored apart.
        /// </summary>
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
        /// SharePercent is decimal while the other percentages are double. Arithmetic that mixes
        /// them needs an explicit conversion in C#, because decimal and double do not combine
        /// implicitly.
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
