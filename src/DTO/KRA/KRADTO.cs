/*
 * Holds a KRA record as plain data, together with a small struct for picking KRAs from a list.
 * Every property except one is a plain get/set pass-through. Setting KRANature also fills
 * KRANatureName from the Gb4EnumDTO.KRANature enum, so the name follows the code whenever the code
 * is assigned through its property.
 */
namespace Evrenia.PayrollDAL.DTO.KRA
{
    using Jallario.DevadminDAL.DTO.Enum;
    using System;

    /// <summary>
    /// Програм   : KRADTO
    /// Зорилго   : KRA бүртгэл мэдээллийг, агуулж File, компонент, веб сервис хооронд дамжуулах
    /// Хувилбар  : UB 1.0              
    ///
    /// Classes:
    /// - KRADTO: Үндсэн хэсэг. KRAId, KRAName, KRADescription, KRASection, KRANature, KRANatureName, DepartmentId, DepartmentCode, DepartmentName, KRARemarks, KRASourceType, KRASortOrder, KRAStatus, KRAVersion, KRACreatedById, KRACreatedOn, KRACreatedByName, KRAModifiedById, KRAModifiedOn, KRAModifiedByName
    /// - KRAPicklistDTO: Цөөн багануудтай болгон боловсруулсан утга
    /// </summary>
    public class KRADTO
    {
        #region Private variables...
        private int kraid;
        private string kraname;
        private string kradescription;
        private string krasection;
        private byte kranature;
        /// <summary>
        /// kranaturename starts null even though kranature starts at 0, because the field default
        /// does not run the KRANature setter. The name appears only after KRANature has been
        /// assigned at least once.
        /// </summary>
        private string kranaturename;
        private int departmentid;
        private string departmentcode;
        private string departmentname;
        private string kraremarks;
        private byte krasourcetype;
        private short krasortorder;
        private byte krastatus;
        private short kraversion;
        private int kracreatedbyid;
        private DateTime kracreatedon;
        private string kracreatedbyname;
        private int kramodifiedbyid;
        private DateTime kramodifiedon;
        private string kramodifiedbyname;
        #endregion Private variables...

        #region Properties...
        public int KRAId
        {
            get { return kraid; }
            set { kraid = value; }
        }

        public string KRAName
        {
            get { return kraname; }
            set { kraname = value; }
        }

        public string KRADescription
        {
            get { return kradescription; }
            set { kradescription = value; }
        }

        public string KRASection
        {
            get { return krasection; }
            set { krasection = value; }
        }

        /// <summary>
        /// KRANatureName has a public setter of its own. A value written here stays only until the
        /// next KRANature assignment, which overwrites it. Setting the name after the code replaces
        /// the enum-derived text.
        /// </summary>
        public string KRANatureName
        {
            get { return kranaturename; }
            set { kranaturename = value; }
        }

        public byte KRANature
        {
            get { return kranature; }
            set
            {
                kranature = value;
                // The setter stores the byte first, then reads it back through the getter and
                // casts it to the enum. Enum.ToString gives the member name for a matching value;
                // for a plain enum with no matching member, it gives the digits, so 9 would become
                // "9".
                KRANatureName = ((Gb4EnumDTO.KRANature)KRANature).ToString();
            }
        }

        public int DepartmentId
        {
            get { return departmentid; }
            set { departmentid = value; }
        }

        public string DepartmentCode
        {
            get { return departmentcode; }
            set { departmentcode = value; }
        }

        public string DepartmentName
        {
            get { return departmentname; }
            set { departmentname = value; }
        }

        public string KRARemarks
        {
            get { return kraremarks; }
            set { kraremarks = value; }
        }

        public byte KRASourceType
        {
            get { return krasourcetype; }
            set { krasourcetype = value; }
        }

        public short KRASortOrder
        {
            get { return krasortorder; }
            set { krasortorder = value; }
        }

        public byte KRAStatus
        {
            get { return krastatus; }
            set { krastatus = value; }
        }

        public short KRAVersion
        {
            get { return kraversion; }
            set { kraversion = value; }
        }

        public int KRACreatedById
        {
            get { return kracreatedbyid; }
            set { kracreatedbyid = value; }
        }

        public DateTime KRACreatedOn
        {
            get { return kracreatedon; }
            set { kracreatedon = value; }
        }

        public string KRACreatedByName
        {
            get { return kracreatedbyname; }
            set { kracreatedbyname = value; }
        }

        public int KRAModifiedById
        {
            get { return kramodifiedbyid; }
            set { kramodifiedbyid = value; }
        }

        public DateTime KRAModifiedOn
        {
            get { return kramodifiedon; }
            set { kramodifiedon = value; }
        }

        public string KRAModifiedByName
        {
            get { return kramodifiedbyname; }
            set { kramodifiedbyname = value; }
        }

        #endregion Properties...
    }

    /// <summary>
    /// Багц мэдээллийг нэг мөр болгон агууллана
    /// </summary>
    public struct KRAPicklistDTO
    {
        #region Private variables...
        /// <summary>
        /// KRAPicklistDTO is a struct, so assignment and parameter passing copy it. Setting a
        /// property on a copy taken from a list or another variable leaves the original unchanged.
        /// Its default value has Id 0 and null Name and Description.
        /// </summary>
        private int id;
        private string name;
        private string description;
        #endregion Private variables...

        #region Properties...
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        #endregion Properties...
    }
}
