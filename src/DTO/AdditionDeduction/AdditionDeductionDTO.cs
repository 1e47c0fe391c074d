/*
 * Carries one addition or deduction definition as plain get/set properties over private fields,
 * with no validation of any value. Three numeric codes are linked to text properties: field data
 * type, applicable type and nature. Each of their setters casts the number to the matching Gb4Enum
 * type and stores that value's ToString result in the paired Name property. Setting a code and
 * then its Name leaves the Name as last written, while setting the Name first lets the code setter
 * overwrite it. A few members start with non-default values, and the rest begin as null, zero or
 * DateTime.MinValue.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.AdditionDeduction
{
    using Gb4Enum = Jallario.DevadminDAL.DTO.Enum.Gb4EnumDTO;

    /// <summary>
    /// Mutable record with no constructor logic beyond field initializers. A new instance already
    /// has FormulaId -1, PayConfigurationIds ",-1" and PayConfigurationNames "NONE" before any
    /// setter runs.
    /// </summary>
    public class AdditionDeductionDTO
    {
        #region Properties
        private int additiondeductionid;
        public int AdditionDeductionId
        {
            get { return additiondeductionid; }
            set { additiondeductionid = value; }
        }
        private string additiondeductioncode;
        public string AdditionDeductionCode
        {
            get { return additiondeductioncode; }
            set { additiondeductioncode = value; }
        }
        private string additiondeductionname;
        public string AdditionDeductionName
        {
            get { return additiondeductionname; }
            set { additiondeductionname = value; }
        }
        private string additiondeductiondisplayname;
        public string AdditionDeductionDisplayName
        {
            get { return additiondeductiondisplayname; }
            set { additiondeductiondisplayname = value; }
        }
        /// <summary>
        /// Normally filled by the AdditionDeductionFieldDataType setter, but its own setter does no
        /// check, so a direct assignment can disagree with the code.
        /// </summary>
        private string additiondeductionfielddatatypename ;
        public string AdditionDeductionFieldDataTypeName
        {
            get { return additiondeductionfielddatatypename; }
            set { additiondeductionfielddatatypename = value; }
        }
        private byte additiondeductionfielddatatype ;
        public byte AdditionDeductionFieldDataType
        {
            get { return additiondeductionfielddatatype; }
            set { additiondeductionfielddatatype = value;
                // The cast accepts any byte value. If the number is not a named member of the
                // enum, .NET's ToString returns the digits, so a value of 9 with no member 9
                // stores "9" as the name.
                AdditionDeductionFieldDataTypeName = ((Gb4Enum.AdditionDeductionFieldDataType)AdditionDeductionFieldDataType).ToString();
            }
        }
        /// <summary>
        /// Any double is accepted as is, including negative values, and nothing here relates the
        /// size to the data type code.
        /// </summary>
        private double additiondeductionfielddatasize;
        public double AdditionDeductionFieldDataSize
        {
            get { return additiondeductionfielddatasize; }
            set { additiondeductionfielddatasize = value; }
        }
        private string additiondeductionapplicabletypename ;
        public string AdditionDeductionApplicableTypeName
        {
            get { return additiondeductionapplicabletypename; }
            set { additiondeductionapplicabletypename = value; }
        }
        private int additiondeductionapplicabletype ;
        public int AdditionDeductionApplicableType
        {
            get { return additiondeductionapplicabletype; }
            set
            {
                additiondeductionapplicabletype = value;
                // Same pattern as the data type setter, but from an int. The property is read back
                // after the field is assigned, so the name reflects the value just stored.
                AdditionDeductionApplicableTypeName = ((Gb4Enum.AdditionDeductionApplicableType)AdditionDeductionApplicableType).ToString();
            }
        }
        private string additiondeductionnaturename ;
        public string AdditionDeductionNatureName
        {
            get { return additiondeductionnaturename; }
            set { additiondeductionnaturename = value; }
        }
        private int additiondeductionnature;
        public int AdditionDeductionNature
        {
            get { return additiondeductionnature; }
            set
            {
                additiondeductionnature = value;
                // Third and last code-to-name link. Operation type, split type and status have no
                // name property kept in step with them.
                AdditionDeductionNatureName = ((Gb4Enum.AdditionDeductionNature)AdditionDeductionNature).ToString();
            }
        }
        /// <summary>
        /// Kept as text whatever the data type code says, and nothing here parses it or checks it
        /// against AdditionDeductionFieldDataType.
        /// </summary>
        private string additiondeductiondefaultvalue;
        public string AdditionDeductionDefaultValue
        {
            get { return additiondeductiondefaultvalue; }
            set { additiondeductiondefaultvalue = value; }
        }
        private string additiondeductionremarks;
        public string AdditionDeductionRemarks
        {
            get { return additiondeductionremarks; }
            set { additiondeductionremarks = value; }
        }
        /// <summary>
        /// A byte rather than a bool, so values other than 0 and 1 are stored unchanged.
        /// </summary>
        private byte additiondeductionarrearapplicable;
        public byte AdditionDeductionArrearApplicable
        {
            get { return additiondeductionarrearapplicable; }
            set { additiondeductionarrearapplicable = value; }
        }
        /// <summary>
        /// LovTypeId, LovTypeCode and LovTypeName are three independent fields, and setting the id
        /// does not fill the code or name.
        /// </summary>
        private int lovtypeid;
        public int LovTypeId
        {
            get { return lovtypeid; }
            set { lovtypeid = value; }
        }
        private string lovtypecode;
        public string LovTypeCode
        {
            get { return lovtypecode; }
            set { lovtypecode = value; }
        }
        private string lovtypename;
        public string LovTypeName
        {
            get { return lovtypename; }
            set { lovtypename = value; }
        }
        private byte additiondeductionoperationtype;
        public byte AdditionDeductionOperationType
        {
            get { return additiondeductionoperationtype; }
            set { additiondeductionoperationtype = value; }
        }
        private byte additiondeductionsplittype;
        public byte AdditionDeductionSplitType
        {
            get { return additiondeductionsplittype; }
            set { additiondeductionsplittype = value; }
        }
        private short additiondeductionsortorder;
        public short AdditionDeductionSortOrder
        {
            get { return additiondeductionsortorder; }
            set { additiondeductionsortorder = value; }
        }
        private byte additiondeductionstatus;
        public byte AdditionDeductionStatus
        {
            get { return additiondeductionstatus; }
            set { additiondeductionstatus = value; }
        }
        /// <summary>
        /// Nothing here increments the version, so callers must set it themselves.
        /// </summary>
        private short additiondeductionversion;
        public short AdditionDeductionVersion
        {
            get { return additiondeductionversion; }
            set { additiondeductionversion = value; }
        }
        private int additiondeductioncreatedbyid;
        public int AdditionDeductionCreatedById
        {
            get { return additiondeductioncreatedbyid; }
            set { additiondeductioncreatedbyid = value; }
        }
        /// <summary>
        /// Unset DateTime fields read as DateTime.MinValue rather than null, because DateTime is a
        /// value type.
        /// </summary>
        private DateTime additiondeductioncreatedon;
        public DateTime AdditionDeductionCreatedOn
        {
            get { return additiondeductioncreatedon; }
            set { additiondeductioncreatedon = value; }
        }
        private int additiondeductionmodifiedbyid;
        public int AdditionDeductionModifiedById
        {
            get { return additiondeductionmodifiedbyid; }
            set { additiondeductionmodifiedbyid = value; }
        }
        private DateTime additiondeductionmodifiedon;
        public DateTime AdditionDeductionModifiedOn
        {
            get { return additiondeductionmodifiedon; }
            set { additiondeductionmodifiedon = value; }
        }
        private string additiondeductioncreatedbyname;
        public string AdditionDeductionCreatedByName
        {
            get { return additiondeductioncreatedbyname; }
            set { additiondeductioncreatedbyname = value; }
        }
        private string additiondeductionmodifiedbyname;
        public string AdditionDeductionModifiedByName
        {
            get { return additiondeductionmodifiedbyname; }
            set { additiondeductionmodifiedbyname = value; }
        }
        /// <summary>
        /// Starts at 0 and, like the other byte flags, keeps any byte value assigned.
        /// </summary>
        private byte additiondeductionispartialallowed = 0;
        public byte AdditionDeductionIsPartialAllowed
        {
            get { return additiondeductionispartialallowed; }
            set { additiondeductionispartialallowed = value; }
        }
        /// <summary>
        /// Starts as ",-1", and PayConfigurationNames starts as "NONE". The two strings are
        /// separate, and nothing here keeps them in step.
        /// </summary>
        private string additiondeductionpayconfigurationids = ",-1";
        public string AdditionDeductionPayConfigurationIds
        {
            get { return additiondeductionpayconfigurationids; }
            set { additiondeductionpayconfigurationids = value; }
        }
        private string additiondeductionpayconfigurationnames = "NONE";
        public string AdditionDeductionPayConfigurationNames
        {
            get { return additiondeductionpayconfigurationnames; }
            set { additiondeductionpayconfigurationnames = value; }
        }
        /// <summary>
        /// Defaults to -1 rather than 0, while FormulaCode and FormulaName start null and are not
        /// derived from the id.
        /// </summary>
        private int formulaid = -1;
        public int FormulaId
        {
            get { return formulaid; }
            set { formulaid = value; }
        }
        private string formulacode;
        public string FormulaCode
        {
            get { return formulacode; }
            set { formulacode = value; }
        }
        private string formulaname;
        public string FormulaName
        {
            get { return formulaname; }
            set { formulaname = value; }
        }
        private string additiondeductiondisplaycode;
        public string AdditionDeductionDisplayCode
        {
            get { return additiondeductiondisplaycode; }
            set { additiondeductiondisplaycode = value; }
        }
        #endregion
    }
}
