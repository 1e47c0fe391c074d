/*
 * Holds one village record: code, name, a distance, two money amounts split between employer and
 * employee, and a linked vehicle from the logistics namespace. Each property just stores and
 * returns its field, with no checks, rounding or derived totals.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using Evrenia.DevadminDAL.Poco;
    using Evrenia.LogisticsDAL.Poco;
    
    public class Village : GB4Master
    {
        private int id;
        private string code;
        private string name;
        /// <summary>
        /// A double with no unit stated in code; negative values are accepted.
        /// </summary>
        private double distance;
        /// <summary>
        /// EmployerAmount and EmployeeAmount are independent. Nothing totals them or derives either
        /// from Distance, so a caller changing Distance must also set both amounts.
        /// </summary>
        private double employeramount;
        private double employeeamount;
        /// <summary>
        /// Null until set; the getter returns the stored reference unchanged.
        /// </summary>
        private Evrenia.LogisticsDAL.Poco.Vehicle vehicle;
    
        public virtual int Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }
    
        public virtual string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
            }
        }
    
        public virtual string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    
        public virtual double Distance
        {
            get
            {
                return this.distance;
            }
            set
            {
                this.distance = value;
            }
        }
    
        public virtual double EmployerAmount
        {
            get
            {
                return this.employeramount;
            }
            set
            {
                this.employeramount = value;
            }
        }
    
        public virtual double EmployeeAmount
        {
            get
            {
                return this.employeeamount;
            }
            set
            {
                this.employeeamount = value;
            }
        }
    
        public virtual Evrenia.LogisticsDAL.Poco.Vehicle Vehicle
        {
            get
            {
                return this.vehicle;
            }
            set
            {
                this.vehicle = value;
            }
        }
    }
}
