/*
 * Holds one cost document line for an employee: the document number and date, a product
 * description, a reference number and description, an FC and a GC net item value, and a recovery
 * type, percentage and value. Each property is a direct pass-through to its private field.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Employee

{
    public class CrewCostDocumentDTO
    {
        private int referencedocumentdetailid;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private string referencenumber;
        private string productdescription;
        /// <summary>
        /// ItemNetValueFC and ItemNetValueGC are stored independently, and nothing here converts
        /// one into the other.
        /// </summary>
        private decimal itemnetvaluefc;
        private decimal itemnetvaluegc;
        private string recoverytype;
        private decimal recoverypercentage;
        /// <summary>
        /// RecoveryValue is not derived from RecoveryPercentage and an item value. With a
        /// percentage of 10 and an item value of 500, RecoveryValue stays at whatever was set, not
        /// 50, unless the filler computes it.
        /// </summary>
        private decimal recoveryvalue;
        private string documentnumber;
        private DateTime documentdate;
        private string referencedescription;
        public string ReferenceDescription { get => referencedescription; set => referencedescription = value; }
        public int ReferenceDocumentDetailId { get => referencedocumentdetailid; set => referencedocumentdetailid = value; }
        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }

        public string DocumentNumber { get => documentnumber; set => documentnumber = value; }
        public DateTime DocumentDate { get => documentdate; set => documentdate = value; }

        public decimal ItemNetValueFC { get => itemnetvaluefc; set => itemnetvaluefc = value; }
        public decimal ItemNetValueGC { get => itemnetvaluegc; set => itemnetvaluegc = value; }
        public string RecoveryType { get => recoverytype; set => recoverytype = value; }
        public decimal RecoveryPercentage { get => recoverypercentage; set => recoverypercentage = value; }
        public decimal RecoveryValue { get => recoveryvalue; set => recoveryvalue = value; }

        public string ProductDescription { get => productdescription; set => productdescription = value; }
        public string ReferenceNumber { get => referencenumber; set => referencenumber = value; }
        public CrewCostDocumentDTO() 
        { }
    }
}
