/*
 * Holds one pay configuration line for one employee: a serial number, two type codes, field and
 * display names, two values and a print setting. All members are plain get/set pairs with no
 * validation, and nothing links FieldValue to ActualFieldValue.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class EmployeePayConfigurationDetailReportDTO
    {
        #region Variables
        private int employeeid;
        private string employeecode;
        /// <summary>
        /// PayConfigurationDetailSlNo is stored as given; nothing keeps serial numbers unique or
        /// ordered across instances.
        /// </summary>
        private int payconfigurationdetailslno;
        /// <summary>
        /// Field type and operation type are raw ints, not enums, so any int is accepted and the
        /// class attaches no meaning to particular values.
        /// </summary>
        private int payconfigurationdetailfieldtype;
        private int payconfigurationdetailoperationtype;
        private string fieldname;
        private string displayname;
        private decimal fieldvalue;
        private decimal actualfieldvalue;
        /// <summary>
        /// PrintRequired is an int rather than a bool, so values other than 0 and 1 are accepted; a
        /// caller testing == 1 and one testing != 0 disagree on a value of 2.
        /// </summary>
        private int printrequired;
        
        #endregion

        #region Properties
        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }
        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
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
        public decimal FieldValue
        {
            get { return fieldvalue; }
            set { fieldvalue = value; }
        }
        public decimal ActualFieldValue
        {
            get { return actualfieldvalue; }
            set { actualfieldvalue = value; }
        }
        public int PrintRequired
        {
            get { return printrequired; }
            set { printrequired = value; }
        }
        #endregion
    }
}
