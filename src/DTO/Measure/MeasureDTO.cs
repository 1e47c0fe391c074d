/*
 * Holds a Measure record as plain data, linked to a KRA by id, name and description, together with
 * a small picklist struct. Properties are plain get/set pass-throughs with two exceptions.
 * MeasureIsText also fills MeasureIsTextName from the Gb4EnumDTO.MeasureIsText enum, and
 * ScoreRequired starts at 1 instead of 0.
 */
namespace Evrenia.PayrollDAL.DTO.Measure
{
    using Jallario.DevadminDAL.DTO.Enum;
    using System;

    /// <summary>
    /// Програм   : MeasureDTO
    /// Зорилго   : Measure бүртгэл мэдээллийг, агуулж File, компонент, веб сервис хооронд дамжуулах
    /// Хувилбар  : UB 1.0              
    ///
    /// Classes:
    /// - MeasureDTO: Үндсэн хэсэг. MeasureId, MeasureName, MeasureDescription, LovTypeId, LovTypeCode, LovTypeName, KRAId, KRAName, KRADescription, MeasureIsText, MeasureIsTextName, MeasureRemarks, MeasureSourceType, MeasureSortOrder, MeasureStatus, MeasureVersion, MeasureCreatedById, MeasureCreatedOn, MeasureModifiedById, MeasureModifiedOn
    /// - MeasurePicklistDTO: Цөөн багануудтай болгон боловсруулсан утга
    /// </summary>
    public class MeasureDTO
    {
        #region Private variables...
        private int measureid;
        private string measurename;
        private string measuredescription;
        private int lovtypeid;
        private string lovtypecode;
        private string lovtypename;
        /// <summary>
        /// kraid, kraname and kradescription are copies of the linked KRA's data, stored
        /// independently. Changing KRAId does not refresh the name or description.
        /// </summary>
        private int kraid;
        private string kraname;
        private string kradescription;
        private byte measureistext;
        /// <summary>
        /// measureistextname stays null on a new instance, because the field default does not run
        /// the MeasureIsText setter. It is filled only when MeasureIsText is assigned.
        /// </summary>
        private string measureistextname;
        private string measureremarks;
        private byte measuresourcetype;
        private short measuresortorder;
        private byte measurestatus;
        private short measureversion;
        private int measurecreatedbyid;
        private DateTime measurecreatedon;
        private int measuremodifiedbyid;
        private DateTime measuremodifiedon;
        /// <summary>
        /// scorerequired starts at 1, so a new MeasureDTO reports ScoreRequired as 1 unless a
        /// caller sets it. A caller that wants 0 must assign it explicitly.
        /// </summary>
        private byte scorerequired = 1;
        #endregion Private variables...

        #region Properties...
        public int MeasureId
        {
            get { return measureid; }
            set { measureid = value; }
        }

        public string MeasureName
        {
            get { return measurename; }
            set { measurename = value; }
        }

        public string MeasureDescription
        {
            get { return measuredescription; }
            set { measuredescription = value; }
        }

        public int LovTypeId
        {
            get { return lovtypeid; }
            set { lovtypeid = value; }
        }

        public string LovTypeCode
        {
            get { return lovtypecode; }
            set { lovtypecode = value; }
        }

        public string LovTypeName
        {
            get { return lovtypename; }
            set { lovtypename = value; }
        }

        public byte ScoreRequired
        {
            get { return scorerequired; }
            set { scorerequired = value; }
        }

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

        /// <summary>
        /// MeasureIsTextName can be set directly, but the next MeasureIsText assignment replaces it
        /// with the enum-derived text.
        /// </summary>
        public string MeasureIsTextName
        {
            get { return measureistextname; }
            set { measureistextname = value; }
        }

        public byte MeasureIsText
        {
            get { return measureistext; }
            set
            {
                measureistext = value;
                // The byte is stored first and then read back through the getter for the cast.
                // Enum.ToString returns the member name, or for a plain enum the digits when no
                // member matches; for example, 5 with no member named for it gives "5".
                MeasureIsTextName = ((Gb4EnumDTO.MeasureIsText)MeasureIsText).ToString();
            }
        }

        public string MeasureRemarks
        {
            get { return measureremarks; }
            set { measureremarks = value; }
        }

        public byte MeasureSourceType
        {
            get { return measuresourcetype; }
            set { measuresourcetype = value; }
        }

        public short MeasureSortOrder
        {
            get { return measuresortorder; }
            set { measuresortorder = value; }
        }

        public byte MeasureStatus
        {
            get { return measurestatus; }
            set { measurestatus = value; }
        }

        public short MeasureVersion
        {
            get { return measureversion; }
            set { measureversion = value; }
        }

        public int MeasureCreatedById
        {
            get { return measurecreatedbyid; }
            set { measurecreatedbyid = value; }
        }

        public DateTime MeasureCreatedOn
        {
            get { return measurecreatedon; }
            set { measurecreatedon = value; }
        }

        public int MeasureModifiedById
        {
            get { return measuremodifiedbyid; }
            set { measuremodifiedbyid = value; }
        }

        public DateTime MeasureModifiedOn
        {
            get { return measuremodifiedon; }
            set { measuremodifiedon = value; }
        }
        #endregion Properties...
    }

    /// <summary>
    /// Измерение багц мэдээллийг нэг мөр болгон агууллана
    /// </summary>
    public struct MeasurePicklistDTO
    {
        #region Private variables...
        /// <summary>
        /// MeasurePicklistDTO is a struct, so it is copied on assignment. Changes made to a copy do
        /// not reach the original held in a collection. Its default has Id 0 and null strings.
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
