/*
 * Describes an appraisal type as a three-level tree. An AppraisalTypeDTO holds header, audit and
 * weightage fields plus a list of AppraisalTypeKRADTO entries, and each of those holds its own KRA
 * details, weightages and a list of AppraisalTypeMeasureDTO entries. Both lists are created empty
 * when an object is built, so a fresh instance can be iterated or appended to at once. Properties
 * are plain field accessors, and nothing links a child back to its parent or keeps copied values
 * in step.
 */
namespace Evrenia.PayrollDAL.DTO.AppraisalType
{
    using System;
    using System.Collections.Generic;
    public class AppraisalTypeDTO
    {
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        private string appraisaltypedescription;
        /// <summary>
        /// The weightages are double, unlike the decimal scores in the report classes, so combining
        /// them with a decimal needs an explicit cast. Binary doubles also round, so 0.1 + 0.2
        /// gives 0.30000000000000004 rather than exactly 0.3.
        /// </summary>
        private double appraisaltypemeasureweightage;
        private double appraisaltypegoalweightage;
        private string appraisaltyperemarks;
        private byte appraisaltypesourcetype;
        private short appraisaltypesortorder;
        private byte appraisaltypestatus;
        private short appraisaltypeversion;
        /// <summary>
        /// The audit data keeps ids and names in separate fields. A name such as
        /// AppraisalTypeCreatedByName is present only if whoever fills the object sets it, and it
        /// is never looked up from the id here.
        /// </summary>
        private int appraisaltypecreatedbyid;
        private DateTime appraisaltypecreatedon;
        private int appraisaltypemodifiedbyid;
        private DateTime appraisaltypemodifiedon;
        private string appraisaltypecreatedbyname;
        private string appraisaltypemodifiedbyname;
        /// <summary>
        /// The field initializer runs before the empty constructor body, so every new
        /// AppraisalTypeDTO starts with its own empty, non-null KRA list.
        /// </summary>
        private List<AppraisalTypeKRADTO> appraisaltypekradetailarray = new List<AppraisalTypeKRADTO>();
        public AppraisalTypeDTO()
        {
        }

        public int AppraisalTypeId { get => this.appraisaltypeid; set => this.appraisaltypeid = value; }
        public string AppraisalTypeCode { get => this.appraisaltypecode; set => this.appraisaltypecode = value; }
        public string AppraisalTypeName { get => this.appraisaltypename; set => this.appraisaltypename = value; }
        public string AppraisalTypeDescription { get => this.appraisaltypedescription; set => this.appraisaltypedescription = value; }
        public double AppraisalTypeMeasureWeightage { get => this.appraisaltypemeasureweightage; set => this.appraisaltypemeasureweightage = value; }
        public double AppraisalTypeGoalWeightage { get => this.appraisaltypegoalweightage; set => this.appraisaltypegoalweightage = value; }
        public string AppraisalTypeRemarks { get => this.appraisaltyperemarks; set => this.appraisaltyperemarks = value; }
        public byte AppraisalTypeSourceType { get => this.appraisaltypesourcetype; set => this.appraisaltypesourcetype = value; }
        public short AppraisalTypeSortOrder { get => this.appraisaltypesortorder; set => this.appraisaltypesortorder = value; }
        public byte AppraisalTypeStatus { get => this.appraisaltypestatus; set => this.appraisaltypestatus = value; }
        public short AppraisalTypeVersion { get => this.appraisaltypeversion; set => this.appraisaltypeversion = value; }
        public int AppraisalTypeCreatedById { get => this.appraisaltypecreatedbyid; set => this.appraisaltypecreatedbyid = value; }
        public DateTime AppraisalTypeCreatedOn { get => this.appraisaltypecreatedon; set => this.appraisaltypecreatedon = value; }
        public int AppraisalTypeModifiedById { get => this.appraisaltypemodifiedbyid; set => this.appraisaltypemodifiedbyid = value; }
        public DateTime AppraisalTypeModifiedOn { get => this.appraisaltypemodifiedon; set => this.appraisaltypemodifiedon = value; }
        public string AppraisalTypeCreatedByName { get => this.appraisaltypecreatedbyname; set => this.appraisaltypecreatedbyname = value; }
        public string AppraisalTypeModifiedByName { get => this.appraisaltypemodifiedbyname; set => this.appraisaltypemodifiedbyname = value; }
        /// <summary>
        /// The setter stores the given reference as is. Passing null makes later reads return null,
        /// and a list shared with another object shows changes made through either.
        /// </summary>
        public List<AppraisalTypeKRADTO> AppraisalTypeKRADetailArray { get => this.appraisaltypekradetailarray; set => this.appraisaltypekradetailarray = value; }
    }
    /// <summary>
    /// One KRA entry under an appraisal type. It repeats the type's id, code and name as its own
    /// fields, which are set independently of any AppraisalTypeDTO whose list contains it.
    /// </summary>
    public class AppraisalTypeKRADTO
    {
        private int appraisaltypekraid;
        /// <summary>
        /// AppraisalTypeKRASlno is a 16-bit number. The containing list keeps insertion order, and
        /// nothing here sorts entries by this value.
        /// </summary>
        private short appraisaltypekraslno;
        /// <summary>
        /// Each KRA carries its own measure and goal weightages, also as double. Nothing here
        /// divides them or checks them against the type-level weightages.
        /// </summary>
        private double appraisaltypekrakrameasureweightage;
        private double appraisaltypekrakragoalweightage;
        private int appraisaltypeid;
        private string appraisaltypecode;
        private string appraisaltypename;
        private int kraid;
        private string kraname;
        private string kradescription;
        /// <summary>
        /// Like the KRA list, this measure list is created empty per instance, so two KRA entries
        /// share a measure list only if the setter assigns the same one to both.
        /// </summary>
        private List<AppraisalTypeMeasureDTO> appraisaltypemeasuredetailarray = new List<AppraisalTypeMeasureDTO>();
        public AppraisalTypeKRADTO()
        {
        }

        public int AppraisalTypeKRAId { get => this.appraisaltypekraid; set => this.appraisaltypekraid = value; }
        public short AppraisalTypeKRASlno { get => this.appraisaltypekraslno; set => this.appraisaltypekraslno = value; }
        public double AppraisalTypeKRAKRAMeasureWeightage { get => this.appraisaltypekrakrameasureweightage; set => this.appraisaltypekrakrameasureweightage = value; }
        public double AppraisalTypeKRAKRAGoalWeightage { get => this.appraisaltypekrakragoalweightage; set => this.appraisaltypekrakragoalweightage = value; }
        public int AppraisalTypeId { get => this.appraisaltypeid; set => this.appraisaltypeid = value; }
        public string AppraisalTypeCode { get => this.appraisaltypecode; set => this.appraisaltypecode = value; }
        public string AppraisalTypeName { get => this.appraisaltypename; set => this.appraisaltypename = value; }
        public int KRAId { get => this.kraid; set => this.kraid = value; }
        public string KRAName { get => this.kraname; set => this.kraname = value; }
        public string KRADescription { get => this.kradescription; set => this.kradescription = value; }
        public List<AppraisalTypeMeasureDTO> AppraisalTypeMeasureDetailArray { get => this.appraisaltypemeasuredetailarray; set => this.appraisaltypemeasuredetailarray = value; }
    }
}
