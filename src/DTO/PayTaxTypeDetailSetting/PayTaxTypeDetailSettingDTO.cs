/*
 * Carries one setting attached to a pay tax type detail field: its own id, byte-coded type, field
 * type, post type, same-period and read-only values, and a string field code. It also holds the
 * owning detail's id, field name and display name. Instances are held in
 * PayTaxTypeDetailDTO.TempPayTaxTypeDetailSettingArray, but nothing here ties PayTaxTypeDetailId
 * to that owner, so the code that fills both must keep them consistent.
 */
namespace Evrenia.PayrollDAL.DTO.PayTaxTypeDetailSetting
{
    #region ASPX.CS HELPER DTO

    public class PayTaxTypeDetailSettingDTO
    {

        #region Private fields
       
        private int paytaxtypedetailsettingid;
        /// <summary>
        /// All byte-coded with no enum or validation, so any value from 0 to 255 is stored
        /// unchanged.
        /// </summary>
        private byte paytaxtypedetailsettingtype;
        private byte paytaxtypedetailsettingfieldtype;
        private string paytaxtypedetailsettingfieldcode;
        private byte paytaxtypedetailsettingposttype;
        private byte paytaxtypedetailsettingissameperiod;
        private byte paytaxtypedetailsettingisreadonly;

        /// <summary>
        /// Plain copies of the owning detail's id and names; renaming the detail does not update
        /// settings that were already built.
        /// </summary>
        private int paytaxtypedetailid;
        private string paytaxtypedetailfieldname;
        private string paytaxtypedetaildisplayname;

        #endregion

        #region Public Properties

        public int PayTaxTypeDetailSettingId
        {
            get { return paytaxtypedetailsettingid; }
            set { paytaxtypedetailsettingid = value; }
        }

        public byte PayTaxTypeDetailSettingType
        {
            get { return paytaxtypedetailsettingtype; }
            set { paytaxtypedetailsettingtype = value; }
        }

        public byte PayTaxTypeDetailSettingFieldType
        {
            get { return paytaxtypedetailsettingfieldtype; }
            set { paytaxtypedetailsettingfieldtype = value; }
        }

        public string PayTaxTypeDetailSettingFieldCode
        {
            get { return paytaxtypedetailsettingfieldcode; }
            set { paytaxtypedetailsettingfieldcode = value; }
        }

        public byte PayTaxTypeDetailSettingPostType
        {
            get { return paytaxtypedetailsettingposttype; }
            set { paytaxtypedetailsettingposttype = value; }
        }

        public byte PayTaxTypeDetailSettingIssamePeriod
        {
            get { return paytaxtypedetailsettingissameperiod; }
            set { paytaxtypedetailsettingissameperiod = value; }
        }

        public byte PayTaxTypeDetailSettingIsReadOnly
        {
            get { return paytaxtypedetailsettingisreadonly; }
            set { paytaxtypedetailsettingisreadonly = value; }
        }

        public int PayTaxTypeDetailId
        {
            get { return paytaxtypedetailid; }
            set { paytaxtypedetailid = value; }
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

        #endregion
    }

    #endregion

}
