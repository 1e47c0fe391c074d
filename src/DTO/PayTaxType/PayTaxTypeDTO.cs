/*
 * Holds the data shapes for a pay tax type: a header (PayTaxTypeDTO) that owns a list of detail
 * fields (PayTaxTypeDetailDTO), and each detail owns a list of PayTaxTypeDetailSettingDTO
 * settings. Beside that nested form sit flat variants for reports, for a single detail with its
 * header and period, and for pick lists. No type here has logic beyond field-backed getters and
 * setters, so every rule about valid values lives in the code that fills and reads them. The same
 * concept often has a different primitive type from one shape to another, such as string versus
 * byte flags or decimal versus double size. Copying between shapes therefore needs explicit
 * conversion.
 */
using System;
using System.Collections.Generic;
using Evrenia.DevadminDAL.DTO.Base;
using Evrenia.PayrollDAL.DTO.PayTaxTypeDetailSetting;
namespace Evrenia.PayrollDAL.DTO.PayTaxType
{
    #region List Report DTO

    /// <summary>
    /// Puts header, detail, calculation and setting columns side by side in one object with no
    /// nested lists. When several rows describe one type, its PayTaxTypeId, code and name are
    /// repeated on each of them. It inherits from ReportPaginationDTO, so every row also carries
    /// that base type's members.
    /// </summary>
    public class PayTaxTypeReportDTO : ReportPaginationDTO
    {
        /// <summary>
        /// Header columns: unlike PayTaxTypeDTO there is no period id here, only the period code
        /// and name as strings.
        /// </summary>
        private int paytaxtypeid;
        private string paytaxtypecode;
        private string paytaxtypename;
        private string periodcode;
        private string periodname;
        private string paytaxtyperemarks;
        private string section;
        private string fieldname;
        private string displayname;
        /// <summary>
        /// Decimal here, while PayTaxTypeDetailDTO and PayTaxTypeLoadDTO hold the size as double,
        /// so moving a value between them needs an explicit cast.
        /// </summary>
        private decimal detailsize;
        private string datatype;
        private string detailtype;
        private string fieldremarks;
        /// <summary>
        /// Flags are strings in this shape. The detail, load and setting DTOs hold the matching
        /// is-detail, is-attachment, is-same-period and is-read-only values as bytes, so any
        /// mapping between them must translate one representation into the other.
        /// </summary>
        private string isdetail;
        private string isattachment;
        /// <summary>
        /// DetailSlNo and CalculationSlNo are separate ints, so a row holds both values
        /// independently; DisplayOrder is a third int unrelated to either.
        /// </summary>
        private int detailslno;
        private int calculationslno;
        private int phase;
        private string calculationcode;
        private string calculationparticulars;
        private string calculationremarks;
        private string calculationfieldname;
        private string calculationformula;
        private string periodformula;
        private string nature;
        /// <summary>
        /// An unset limit reads as 0, because decimal is a non-nullable value type.
        /// </summary>
        private decimal maxlimit;
        private string viewtype;
        private string datasource;
        private string zerosupress;
        /// <summary>
        /// These setting columns mirror PayTaxTypeDetailSettingDTO. There, type, field type, post
        /// type, same-period and read-only are bytes and only the field code is a string; here all
        /// of them are strings.
        /// </summary>
        private string settingtype;
        private string fieldtype;
        private string settingfieldcode;
        private string posttype;
        private string issameperiod;
        private string isreadonly;
        private int displayorder;

        public int PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }
        public string PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }
        public string PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }
        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }
        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }
        public string PayTaxTypeRemarks
        {
            get { return paytaxtyperemarks; }
            set { paytaxtyperemarks = value; }
        }
        public string Section
        {
            get { return section; }
            set { section = value; }
        }
        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }
        public decimal DetailSize
        {
            get { return detailsize; }
            set { detailsize = value; }
        }
        public string DataType
        {
            get { return datatype; }
            set { datatype = value; }
        }
        public string DetailType
        {
            get { return detailtype; }
            set { detailtype = value; }
        }
        public string FieldRemarks
        {
            get { return fieldremarks; }
            set { fieldremarks = value; }
        }
        public string IsDetail
        {
            get { return isdetail; }
            set { isdetail = value; }
        }
        public string IsAttachment
        {
            get { return isattachment; }
            set { isattachment = value; }
        }
        public int CalculationSlNo
        {
            get { return calculationslno; }
            set { calculationslno = value; }
        }
        public string CalculationCode
        {
            get { return calculationcode; }
            set { calculationcode = value; }
        }
        public int Phase
        {
            get { return phase; }
            set { phase = value; }
        }
        public string CalculationParticulars
        {
            get { return calculationparticulars; }
            set { calculationparticulars = value; }
        }
        public string CalculationRemarks
        {
            get { return calculationremarks; }
            set { calculationremarks = value; }
        }
        public string CalculationFormula
        {
            get { return calculationformula; }
            set { calculationformula = value; }
        }
        public string CalculationFieldName
        {
            get { return calculationfieldname; }
            set { calculationfieldname = value; }
        }
        public string PeriodFormula
        {
            get { return periodformula; }
            set { periodformula = value; }
        }
        public string Nature
        {
            get { return nature; }
            set { nature = value; }
        }
        public decimal MaxLimit
        {
            get { return maxlimit; }
            set { maxlimit = value; }
        }
        public string ViewType
        {
            get { return viewtype; }
            set { viewtype = value; }
        }
        public string DataSource
        {
            get { return datasource; }
            set { datasource = value; }
        }
        public string ZeroSupress
        {
            get { return zerosupress; }
            set { zerosupress = value; }
        }
        public string SettingType
        {
            get { return settingtype; }
            set { settingtype = value; }
        }
        public string FieldType
        {
            get { return fieldtype; }
            set { fieldtype = value; }
        }
        public string SettingFieldCode
        {
            get { return settingfieldcode; }
            set { settingfieldcode = value; }
        }
        public string PostType
        {
            get { return posttype; }
            set { posttype = value; }
        }
        public string IsSamePeriod
        {
            get { return issameperiod; }
            set { issameperiod = value; }
        }
        public string IsReadOnly
        {
            get { return isreadonly; }
            set { isreadonly = value; }
        }
        public int DetailSlNo
        {
            get { return detailslno; }
            set { detailslno = value; }
        }
        public int DisplayOrder
        {
            get { return displayorder; }
            set { displayorder = value; }
        }
    }

    /// <summary>
    /// One field of a pay tax type, with copies of its owning type's id, code and name and a list
    /// of its settings. Ordinals use short and flags use byte, so values from wider sources must
    /// fit: a short holds up to 32767 and a byte 0 to 255. An unchecked cast wraps silently beyond
    /// that, for example 300 cast to byte gives 44.
    /// </summary>
    public class PayTaxTypeDetailDTO
    {
        #region Private fields

        private int paytaxtypedetailid;
        private short paytaxtypedetailslno;
        private string paytaxtypedetailfieldname;
        private string paytaxtypedetaildisplayname;
        private string paytaxtypedetailfieldremarks;
        /// <summary>
        /// Type, data type and the two Is- flags are plain bytes rather than enums or bools. Any
        /// value from 0 to 255 is accepted, and meaning is given only by the code that reads them.
        /// </summary>
        private byte paytaxtypedetailtype;
        private byte paytaxtypedetaildatatype;
        private double paytaxtypedetailsize;
        private byte paytaxtypedetailisdetail;
        private byte paytaxtypedetailisattachment;
        private string paytaxtypedetailsection;
        private short paytaxtypedetaildisplayorder;
        /// <summary>
        /// Enum values travel as one string. This class neither splits nor validates it, so its
        /// format is set entirely by whoever writes and reads it.
        /// </summary>
        private string paytaxtypedetailenumvalues;

        /// <summary>
        /// Copies of the owning type's id, code and name. Nothing links them to the PayTaxTypeDTO
        /// whose list holds this detail, so changing the header does not update them.
        /// </summary>
        private int paytaxtypeid;
        private string paytaxtypecode;
        private string paytaxtypename;

        /// <summary>
        /// Starts as an empty list, so settings can be added to a new detail without a null check;
        /// the setter can still replace it, including with null.
        /// </summary>
        private List<PayTaxTypeDetailSettingDTO> temppaytaxtypedetailsettingdtoarray = new List<PayTaxTypeDetailSettingDTO>();

        #endregion

        #region Public Properties

        public int PayTaxTypeDetailId
        {
            get { return paytaxtypedetailid; }
            set { paytaxtypedetailid = value; }
        }

        public short PayTaxTypeDetailSlNo
        {
            get { return paytaxtypedetailslno; }
            set { paytaxtypedetailslno = value; }
        }

        public string PayTaxTypeDetailFieldName
        {
            get { return paytaxtypedetailfieldname; }
            set { paytaxtypedetailfieldname = value; }
        }

        public string PayTaxTypeDetailDisplayName
        {
            get { return paytaxtypedetaildisplayname; }
            set { paytaxtypedetaildisplayname = value; }
        }

        public string PayTaxTypeDetailFieldRemarks
        {
            get { return paytaxtypedetailfieldremarks; }
            set { paytaxtypedetailfieldremarks = value; }
        }

        public byte PayTaxTypeDetailType
        {
            get { return paytaxtypedetailtype; }
            set { paytaxtypedetailtype = value; }
        }

        public byte PayTaxTypeDetailDataType
        {
            get { return paytaxtypedetaildatatype; }
            set { paytaxtypedetaildatatype = value; }
        }

        public double PayTaxTypeDetailSize
        {
            get { return paytaxtypedetailsize; }
            set { paytaxtypedetailsize = value; }
        }

        public byte PayTaxTypeDetailIsDetail
        {
            get { return paytaxtypedetailisdetail; }
            set { paytaxtypedetailisdetail = value; }
        }

        public byte PayTaxTypeDetailIsAttachment
        {
            get { return paytaxtypedetailisattachment; }
            set { paytaxtypedetailisattachment = value; }
        }

        public string PayTaxTypeDetailSection
        {
            get { return paytaxtypedetailsection; }
            set { paytaxtypedetailsection = value; }
        }

        public short PayTaxTypeDetailDisplayOrder
        {
            get { return paytaxtypedetaildisplayorder; }
            set { paytaxtypedetaildisplayorder = value; }
        }

        public string PayTaxTypeDetailEnumValues
        {
            get { return paytaxtypedetailenumvalues; }
            set { paytaxtypedetailenumvalues = value; }
        }

        public int PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }

        public string PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }

        public string PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }

        /// <summary>
        /// The getter returns the stored list instance itself, so changes made through it alter
        /// this detail's settings directly.
        /// </summary>
        public List<PayTaxTypeDetailSettingDTO> TempPayTaxTypeDetailSettingArray
        {
            get { return temppaytaxtypedetailsettingdtoarray; }
            set { temppaytaxtypedetailsettingdtoarray = value; }
        }

        #endregion
    }

    /// <summary>
    /// A struct, so assigning or passing it copies all four fields. A property cannot be set
    /// directly on an element read from a List of these, because the compiler rejects it; replace
    /// the whole element instead. A default instance has Id 0, a null Section and FieldName, and
    /// Type 0.
    /// </summary>
    public struct PayTaxTypeDetailPicklistDTO
    {
        #region Private fields

        private int id;
        private string section;
        private string fieldname;
        private byte type;

        #endregion

        #region Public Properties

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public string Section
        {
            get { return section; }
            set { section = value; }
        }

        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }

        public byte Type
        {
            get { return type; }
            set { type = value; }
        }

        #endregion
    }

    /// <summary>
    /// Header of a pay tax type with its detail fields and audit values. PeriodId starts at -1 and
    /// PeriodCode and PeriodName start at "NONE". An instance with no period assigned therefore
    /// reads as those values rather than 0 and null.
    /// </summary>
    public class PayTaxTypeDTO
    {
        #region Private Fields

        // Main Fields
        private int paytaxtypeid;
        private string paytaxtypecode;
        private string paytaxtypename;
        private string paytaxtyperemarks;
        /// <summary>
        /// Source type, sort order, status and version are plain byte and short numbers with no
        /// enum or range check, so any value their type can hold is stored.
        /// </summary>
        private byte paytaxtypesourcetype;
        private short paytaxtypesortorder;
        private byte paytaxtypestatus;
        private short paytaxtypeversion;
        private int paytaxtypecreatedbyid;
        /// <summary>
        /// The DateTime audit fields read as DateTime.MinValue until they are set, so an unsaved
        /// header reports that value for its created and modified times.
        /// </summary>
        private DateTime paytaxtypecreatedon;
        private int paytaxtypemodifiedbyid;
        private DateTime paytaxtypemodifiedon;

        private int periodid = -1;
        private string periodcode = "NONE";
        private string periodname = "NONE";

        // Normal Fields
        private List<PayTaxTypeDetailDTO> paytaxtypedetailarray = new List<PayTaxTypeDetailDTO>();

        #endregion

        #region Public Properties

        public int PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }

        public string PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }

        public string PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }

        public string PayTaxTypeRemarks
        {
            get { return paytaxtyperemarks; }
            set { paytaxtyperemarks = value; }
        }

        public int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }

        public string PeriodCode
        {
            get { return periodcode; }
            set { periodcode = value; }
        }

        public string PeriodName
        {
            get { return periodname; }
            set { periodname = value; }
        }

        /// <summary>
        /// Starts as an empty list, and the getter hands out that same instance, so details are
        /// added to it in place. The setter can swap in another list or null.
        /// </summary>
        public List<PayTaxTypeDetailDTO> PayTaxTypeDetailArray
        {
            get { return paytaxtypedetailarray; }
            set { paytaxtypedetailarray = value; }
        }

        public byte PayTaxTypeSourceType
        {
            get { return paytaxtypesourcetype; }
            set { paytaxtypesourcetype = value; }
        }

        public short PayTaxTypeSortOrder
        {
            get { return paytaxtypesortorder; }
            set { paytaxtypesortorder = value; }
        }

        public byte PayTaxTypeStatus
        {
            get { return paytaxtypestatus; }
            set { paytaxtypestatus = value; }
        }

        public short PayTaxTypeVersion
        {
            get { return paytaxtypeversion; }
            set { paytaxtypeversion = value; }
        }

        public int PayTaxTypeCreatedById
        {
            get { return paytaxtypecreatedbyid; }
            set { paytaxtypecreatedbyid = value; }
        }

        public DateTime PayTaxTypeCreatedOn
        {
            get { return paytaxtypecreatedon; }
            set { paytaxtypecreatedon = value; }
        }

        public int PayTaxTypeModifiedById
        {
            get { return paytaxtypemodifiedbyid; }
            set { paytaxtypemodifiedbyid = value; }
        }

        public DateTime PayTaxTypeModifiedOn
        {
            get { return paytaxtypemodifiedon; }
            set { paytaxtypemodifiedon = value; }
        }

        #endregion
    }

    /// <summary>
    /// Combines one detail field with its type's id, code, name and period in a single flat object.
    /// Unlike PayTaxTypeDetailDTO it has no settings list; it adds a decimal default value and a
    /// byte read-only flag.
    /// </summary>
    public class PayTaxTypeLoadDTO
    {
        #region Private Fields

        // Main Fields
        private int paytaxtypedetailid;
        private short paytaxtypedetailslno;
        private string paytaxtypedetailfieldname;
        private string paytaxtypedetaildisplayname;
        private string paytaxtypedetailfieldremarks;
        private byte paytaxtypedetailtype;
        private byte paytaxtypedetaildatatype;
        private double paytaxtypedetailsize;
        private byte paytaxtypedetailisdetail;
        private byte paytaxtypedetailisattachment;
        private string paytaxtypedetailsection;
        private short paytaxtypedetaildisplayorder;
        private string paytaxtypedetailenumvalues;
        /// <summary>
        /// The default value is decimal while the size beside it is double; an unset default reads
        /// as 0.
        /// </summary>
        private decimal paytaxtypedetaildefaultvalues;

        private int paytaxtypeid;
        private string paytaxtypecode;
        private string paytaxtypename;

        /// <summary>
        /// Same -1 and "NONE" starting values as PayTaxTypeDTO, so a row with no period set reads
        /// like a header with no period.
        /// </summary>
        private int periodid = -1;
        private string periodcode = "NONE";
        private string periodname = "NONE";

        // Normal Fields
        private byte isreadonly = 0;

        #endregion

        #region Public Properties

        public int PayTaxTypeDetailId
        {
            get { return paytaxtypedetailid; }
            set { paytaxtypedetailid = value; }
        }

        public short PayTaxTypeDetailSlNo
        {
            get { return paytaxtypedetailslno; }
            set { paytaxtypedetailslno = value; }
        }

        public string PayTaxTypeDetailFieldName
        {
            get { return paytaxtypedetailfieldname; }
            set { paytaxtypedetailfieldname = value; }
        }

        public string PayTaxTypeDetailDisplayName
        {
            get { return paytaxtypedetaildisplayname; }
            set { paytaxtypedetaildisplayname = value; }
        }

        public string PayTaxTypeDetailFieldRemarks
        {
            get { return paytaxtypedetailfieldremarks; }
            set { paytaxtypedetailfieldremarks = value; }
        }

        public byte PayTaxTypeDetailType
        {
            get { return paytaxtypedetailtype; }
            set { paytaxtypedetailtype = value; }
        }

        public byte PayTaxTypeDetailDataType
        {
            get { return paytaxtypedetaildatatype; }
            set { paytaxtypedetaildatatype = value; }
        }

        public double PayTaxTypeDetailSize
        {
            get { return paytaxtypedetailsize; }
            set { paytaxtypedetailsize = value; }
        }

        public byte PayTaxTypeDetailIsDetail
        {
            get { return paytaxtypedetailisdetail; }
            set { paytaxtypedetailisdetail = value; }
        }

        public byte PayTaxTypeDetailIsAttachment
        {
            get { return paytaxtypedetailisattachment; }
            set { paytaxtypedetailisattachment = value; }
        }

        public string PayTaxTypeDetailSection
        {
            get { return paytaxtypedetailsection; }
            set { paytaxtypedetailsection = value; }
        }

        public short PayTaxTypeDetailDisplayOrder
        {
            get { return paytaxtypedetaildisplayorder; }
            set { paytaxtypedetaildisplayorder = value; }
        }

        public string PayTaxTypeDetailEnumValues
        {
            get { return paytaxtypedetailenumvalues; }
            set { paytaxtypedetailenumvalues = value; }
        }

        public int PayTaxTypeId
        {
            get { return paytaxtypeid; }
            set { paytaxtypeid = value; }
        }

        public string PayTaxTypeCode
        {
            get { return paytaxtypecode; }
            set { paytaxtypecode = value; }
        }

        public string PayTaxTypeName
        {
            get { return paytaxtypename; }
            set { paytaxtypename = value; }
        }

        public int PeriodId {
            get {
                return periodid;
            }
            set {
                periodid = value;
            }
        }

        public string PeriodCode {
            get {
                return periodcode;
            }
            set {
                periodcode = value;
            }
        }

        public string PeriodName {
            get {
                return periodname;
            }
            set {
                periodname = value;
            }
        }

        /// <summary>
        /// Backed by a byte explicitly initialised to 0, which equals the byte default; any other
        /// value from 1 to 255 is stored unchanged.
        /// </summary>
        public byte IsReadonly
        {
            get { return isreadonly; }
            set { isreadonly = value; }
        }

        public decimal PayTaxTypeDetailDefaultValues {
            get {
                return paytaxtypedetaildefaultvalues;
            }
            set {
                paytaxtypedetaildefaultvalues = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Pick-list entry with only id, code and name. Unlike the struct PayTaxTypeDetailPicklistDTO
    /// this is a reference type, so copies of a variable share one object, and an edit through one
    /// copy shows through all of them.
    /// </summary>
    public class PayTaxTypePicklistDTO
    {
        #region Private fields

        private int id;
        private string code;
        private string name;

        #endregion

        #region Public Properties

        public int Id {
            get { return id; }
            set { id = value; }
        }

        public string Code {
            get { return code; }
            set { code = value; }
        }

        public string Name {
            get { return name; }
            set { name = value; }
        }

        #endregion
    }

    #endregion
}
