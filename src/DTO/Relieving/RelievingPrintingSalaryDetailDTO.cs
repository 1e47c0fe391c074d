/*
 * Describes one salary line for a relieving printout, held in
 * RelievingPrintingReportDTO.RelievingPrintingSalaryArray: a field name and display name, two
 * decimal values and three int pay-configuration codes. All members are plain stored properties
 * with no checks.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Relieving
{
    public class RelievingPrintingSalaryDetailDTO
    {
        String displayname;
        /// <summary>
        /// FieldValue and ActualFieldValue are separate decimals; nothing here derives one from the
        /// other, so they differ only as the caller sets them.
        /// </summary>
        decimal fieldvalue;
        decimal actualfieldvalue;
        String fieldname;
        /// <summary>
        /// The three int codes default to 0 and accept any int; their meanings are not defined in
        /// this class.
        /// </summary>
        int payconfigurationdetailslno;
        int payconfigurationdetailfieldtype;
        int payconfigurationdetailoperationtype;
        #region FieldName
        public string FieldName
        {
            get { return fieldname; }
            set { fieldname = value; }
        }
        #endregion

        #region DisplayName
        public string DisplayName
        {
            get { return displayname; }
            set { displayname = value; }
        }
        #endregion

        #region FieldValue
        public decimal FieldValue
        {
            get { return fieldvalue; }
            set { fieldvalue = value; }
        }
        #endregion

        #region ActualFieldValue
        public decimal ActualFieldValue
        {
            get { return actualfieldvalue; }
            set { actualfieldvalue = value; }
        }

        public int PayConfigurationDetailSlNo
        {
            get { return payconfigurationdetailslno; }
            set { payconfigurationdetailslno = value; }
        }

        public int PayConfigurationDetailFieldType
        {
            get { return payconfigurationdetailfieldtype; }
            set { payconfigurationdetailfieldtype = value; }
        }

        public int PayConfigurationDetailOperationType
        {
            get { return payconfigurationdetailoperationtype; }
            set { payconfigurationdetailoperationtype = value; }
        }
        #endregion
    }
}
