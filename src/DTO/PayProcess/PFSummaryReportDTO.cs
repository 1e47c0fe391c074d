/*
 * Carries one summary row of contribution percentages, charge rates, amounts, a wage base and an
 * employee count. Each value is a public property over a private field that is explicitly set to
 * zero. The class only stores values that callers compute and assign.
 */
namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PFSummaryReportDTO
    {
        /// <summary>
        /// The fields list employer before employee, while the properties below list employee
        /// before employer. Each property reads and writes its own like-named field, so the
        /// different order has no effect.
        /// </summary>
        private decimal epfemployercontributionpercentange = 0;
        private decimal epfemployeecontributionpercentange = 0;
        private decimal epsemployer = 0;
        private decimal administrativechargespercentage = 0;
        private decimal edlichargespercentage = 0;
        private decimal inspectioncharges = 0;
        private decimal employeeamount = 0;
        private decimal epfemployercontributionamount = 0;
        private decimal fpfemployeramount = 0;
        private decimal pfadminamount = 0;
        private decimal dliamount = 0;
        private decimal dliadminamount = 0;
        private decimal pfwages = 0;
        private int numberofemployee = 0;
        /// <summary>
        /// Percentages and amounts share the decimal type, so the type does not tell a rate from a
        /// money value, and callers must keep track of which is which.
        /// </summary>
        public decimal EPFEmployeeContributionPercentange { get => epfemployeecontributionpercentange; set => epfemployeecontributionpercentange = value; }
        public decimal EPFEmployerContributionPercentange { get => epfemployercontributionpercentange; set => epfemployercontributionpercentange = value; }
        public decimal EPSEmployer { get => epsemployer; set => epsemployer = value; }
        public decimal AdministrativeChargesPercentage { get => administrativechargespercentage; set => administrativechargespercentage = value; }
        public decimal EdlichargesPercentage { get => edlichargespercentage; set => edlichargespercentage = value; }
        public decimal InspectionCharges { get => inspectioncharges; set => inspectioncharges = value; }
        public decimal EmployeeAmount { get => employeeamount; set => employeeamount = value; }
        public decimal EPFEmployerContributionAmount { get => epfemployercontributionamount; set => epfemployercontributionamount = value; }
        public decimal FPFEmployeramount { get => fpfemployeramount; set => fpfemployeramount = value; }
        public decimal PFAdminAmount { get => pfadminamount; set => pfadminamount = value; }
        public decimal DLIAmount { get => dliamount; set => dliamount = value; }
        public decimal DLIAdminAmount { get => dliadminamount; set => dliadminamount = value; }
        public decimal PFWages { get => pfwages; set => pfwages = value; }
        /// <summary>
        /// NumberofEmployee is the only integer property, and every other value is decimal.
        /// </summary>
        public int NumberofEmployee { get => numberofemployee; set => numberofemployee = value; }
    }
}
