/*
 * Describes one flattened row of a paged policy master report. It holds the policy identity, the
 * version start date and remarks, and text columns for the basis of the policy (city class, grade,
 * distance, travel, mode, vehicle type). The matching codes and names follow, then an amount with
 * remarks. All values are plain get/set pass-throughs, and paging members come from
 * ReportPaginationDTO.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Policy
{
    public class PolicyMasterReportDTO : ReportPaginationDTO
    {
        private int policyid;
        private string policycode;
        private string policyname;
        private string policydescription;
        private DateTime fromdate;
        private string versionremarks;
        private string code;
        private string name;
        /// <summary>
        /// The basis columns are strings here, not the byte flags used in
        /// PolicyAmountBasedGradeDTO, so moving a value between the two types needs an explicit
        /// conversion.
        /// </summary>
        private string cityclassbased;
        private string gradebased;
        private string kmbased;
        private string travelrelated;
        private string modeoftravel;
        private string vehicletypebased;
        private string grade;
        private string gradename;
        private string cityclass;
        private string cityclassname;
        private string modeoftravelcode;
        private string modeoftravelname;
        private string vehicletype;
        private string vehicletypename;
        private decimal amount;
        private string remarks;
         
        public int PolicyId { get { return policyid; } set { policyid = value; } }
        public string PolicyCode { get { return policycode; } set { policycode = value; } }
        public string PolicyName { get { return policyname; } set { policyname = value; } }
        public string PolicyDescription { get { return policydescription; } set { policydescription = value; } }
        /// <summary>
        /// Reads as DateTime.MinValue when never set, and this row carries no matching end date.
        /// </summary>
        public DateTime FromDate { get { return fromdate; } set { fromdate = value; } }
        public string VersionRemarks { get { return versionremarks; } set { versionremarks = value; } }
        public string Code { get { return code; } set { code = value; } }
        /// <summary>
        /// Spelled in capitals, unlike its field and the other properties, so anything that binds
        /// columns to properties by case-sensitive name has to use NAME.
        /// </summary>
        public string NAME { get { return name; } set { name = value; } }
        public string CityClassBased { get { return cityclassbased; } set { cityclassbased = value; } }
        public string GradeBased { get { return gradebased; } set { gradebased = value; } }
        public string KMBased { get { return kmbased; } set { kmbased = value; } }
        public string TravelRelated { get { return travelrelated; } set { travelrelated = value; } }
        public string ModeofTravel { get { return modeoftravel; } set { modeoftravel = value; } }
        public string VehicleTypeBased { get { return vehicletypebased; } set { vehicletypebased = value; } }
        public string Grade { get { return grade; } set { grade = value; } }
        public string Gradename { get { return gradename; } set { gradename = value; } }
        public string CityClass { get { return cityclass; } set { cityclass = value; } }
        public string CityClassName { get { return cityclassname; } set { cityclassname = value; } }
        public string ModeofTravelCode { get { return modeoftravelcode; } set { modeoftravelcode = value; } }
        public string ModeofTravelName { get { return modeoftravelname; } set { modeoftravelname = value; } }
        public string VehicleType { get { return vehicletype; } set { vehicletype = value; } }
        public string VehicleTypeName { get { return vehicletypename; } set { vehicletypename = value; } }
        /// <summary>
        /// A decimal, so amounts keep exact base-10 fractions; 0 is the value when never set.
        /// </summary>
        public decimal Amount { get { return amount; } set { amount = value; } }
        public string Remarks { get { return remarks; } set { remarks = value; } }


    }
}
