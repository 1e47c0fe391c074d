/*
 * Stores a pay element record and a three-field value type of id, code and name. The period, cost
 * and salary type setters each save the byte and then rewrite the matching name from an enum in
 * Gb4EnumDTO, so each name follows the last byte written. All other properties only store values.
 */
using System;



using Jallario.DevadminDAL.DTO.Enum;



namespace Evrenia.PayrollDAL.DTO.Payelement

{
    public class PayelementDTO

    {

        //Properties

        #region Properties



        private int payelementid;

        private string payelementcode;

        private string payelementname;

        /// <summary>
        /// Starts as an empty string, as does the cost type name, while the salary type name starts
        /// null. Code reading them before any type byte is set therefore sees different defaults.
        /// </summary>
        private string payelementperiodtypename = "";

        private byte payelementperiodtype;

        private string payelementcosttypename = "";

        private byte payelementcosttype;

        private string payelementsalarytypename;

        private byte payelementsalarytype;

        private short payelementsortorder;

        private byte payelementstatus;

        private short payelementversion;

        private int payelementcreatedbyid;

        private DateTime payelementcreatedon;

        private string payelementcreatedbyname;

        private int payelementmodifiedbyid;

        private DateTime payelementmodifiedon;

        private string payelementmodifiedbyname;

        #endregion



        //Let Get

        #region Let Get



        public int PayelementId

        {

            get { return payelementid; }

            set { payelementid = value; }

        }
        public string PayelementCode

        {

            get { return payelementcode; }

            set { payelementcode = value; }

        }

        public string PayelementName

        {

            get { return payelementname; }

            set { payelementname = value; }

        }

        public byte PayelementPeriodType

        {

            get { return payelementperiodtype; }

            set
            {
                // Stored before the name line, which reads the value back through the getter; in
                // the other order the name would describe the previous byte.
                payelementperiodtype = value;

                // Casts to Gb4EnumDTO.PayelementPeriodTypeStatus. For a non-Flags enum, a byte
                // with no named member becomes its digits, such as "12".
                PayelementPeriodTypeName = ((Gb4EnumDTO.PayelementPeriodTypeStatus)PayelementPeriodType).ToString();
            }

        }

        /// <summary>
        /// A direct set here leaves the byte unchanged, and the next PayelementPeriodType
        /// assignment overwrites it.
        /// </summary>
        public string PayelementPeriodTypeName
        {

            get { return payelementperiodtypename; }
            set { payelementperiodtypename=value; }

        }

        public byte PayelementCostType

        {

            get { return payelementcosttype; }

            set
            {
                payelementcosttype = value;

                // Uses Gb4EnumDTO.PayelementCostTypeStatus in the same way as the period type.
                PayelementCostTypeName = ((Gb4EnumDTO.PayelementCostTypeStatus)PayelementCostType).ToString();
            }

        }

        public string PayelementCostTypeName
        {

            get { return payelementcosttypename; }
            set { payelementcosttypename=value; }

        }

        public byte PayelementSalaryType

        {

            get { return payelementsalarytype; }

            set
            {
                payelementsalarytype = value;

                // Replaces any name set earlier, including the null it starts with.
                PayelementSalaryTypeName = ((Gb4EnumDTO.PayelementSalaryTypeStatus)PayelementSalaryType).ToString();
            }

        }
        public string PayelementSalaryTypeName
        {

            get { return payelementsalarytypename; }

            set { payelementsalarytypename = value; }

        }

        public short PayelementSortOrder

        {

            get { return payelementsortorder; }

            set { payelementsortorder = value; }

        }

        /// <summary>
        /// A byte with no link to the type fields or their names; any value from 0 to 255 is kept.
        /// </summary>
        public byte PayelementStatus

        {

            get { return payelementstatus; }

            set { payelementstatus = value; }

        }

        /// <summary>
        /// Nothing here increments the version, so callers set it.
        /// </summary>
        public short PayelementVersion

        {

            get { return payelementversion; }

            set { payelementversion = value; }

        }

        public int PayelementCreatedById

        {

            get { return payelementcreatedbyid; }

            set { payelementcreatedbyid = value; }

        }

        /// <summary>
        /// Has no initializer, so an unset date reads as DateTime.MinValue; PayelementModifiedOn
        /// behaves the same.
        /// </summary>
        public DateTime PayelementCreatedOn

        {

            get { return payelementcreatedon; }

            set { payelementcreatedon = value; }

        }

        public string PayelementCreatedByName

        {

            get { return payelementcreatedbyname; }

            set { payelementcreatedbyname = value; }

        }

        public int PayelementModifiedById

        {

            get { return payelementmodifiedbyid; }

            set { payelementmodifiedbyid = value; }

        }

        public DateTime PayelementModifiedOn

        {

            get { return payelementmodifiedon; }

            set { payelementmodifiedon = value; }

        }

        public string PayelementModifiedByName

        {

            get { return payelementmodifiedbyname; }

            set { payelementmodifiedbyname = value; }

        }

        #endregion

    }
    /// <summary>
    /// A value type, so the three fields are copied on assignment and passing. An unset instance
    /// has Id 0 with null Code and Name.
    /// </summary>
    public struct PayelementPicklistDTO
    {

        #region Properties



        private int id;

        private string code;

        private string name;

        #endregion

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
