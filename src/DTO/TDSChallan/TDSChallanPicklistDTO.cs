/*
 * Carries the identifying fields of one challan (id, number, form type, dates and reference) as a
 * value type whose properties each read and write a private field.
 */
namespace Evrenia.PayrollDAL.DTO.TDSChallan
{
    /// <summary>
    /// Being a struct, it is copied on assignment and when read from a List&lt;T&gt; indexer, so
    /// setting a property on that copy leaves the stored element unchanged; default values are Id
    /// 0, null strings and DateTime.MinValue dates.
    /// </summary>
    public struct TDSChallanPicklistDTO
    {
        private int id;
        private string challannumber;
        private string formtype;
        private System.DateTime challandate;
        private string referencenumber;
        private System.DateTime referencedate;

        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string ChallanNumber
        {
            get { return this.challannumber; }
            set { this.challannumber = value; }
        }

        public string FormType
        {
            get { return this.formtype; }
            set { this.formtype = value; }
        }

        public System.DateTime ChallanDate
        {
            get { return this.challandate; }
            set { this.challandate = value; }
        }

        public string ReferenceNumber
        {
            get { return this.referencenumber; }
            set { this.referencenumber = value; }
        }

        public System.DateTime ReferenceDate
        {
            get { return this.referencedate; }
            set { this.referencedate = value; }
        }
    }
}
