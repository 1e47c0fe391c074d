/*
 * Holds one production line: the employee, the process, item, SKU and machine involved, a
 * quantity, a rate with its rate-per figure, an amount and remarks. It also keeps a back reference
 * to its PayProduction header.
 */
using Evrenia.MMDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class PayProductionDetail
    {
        /// <summary>
        /// The process field is typed MMDAL.Poco.Process, which the compiler resolves through the
        /// enclosing Evrenia namespace to the same type the property names.
        /// </summary>
        private int id; private PayProduction payproduction; private short slno; private Employee employee; private MMDAL.Poco.Process process; private Item item; private SKU sku; private Machine machine; private double quantity; private double rate; private double rateper; private double amount; private string remarks;

        public virtual int Id { get => id; set => id = value; }
        public virtual Evrenia.PayrollDAL.Poco.PayProduction PayProduction { get => payproduction; set => payproduction = value; }
        public virtual short SlNo { get => slno; set => slno = value; }
        public virtual Evrenia.PayrollDAL.Poco.Employee Employee { get => employee; set => employee = value; }
        public virtual Evrenia.MMDAL.Poco.Process Process { get => process; set => process = value; }
        public virtual Evrenia.MMDAL.Poco.Item Item { get => item; set => item = value; }
        public virtual Evrenia.MMDAL.Poco.SKU SKU { get => sku; set => sku = value; }
        public virtual Evrenia.MMDAL.Poco.Machine Machine { get => machine; set => machine = value; }
        public virtual double Quantity { get => quantity; set => quantity = value; }
        public virtual double Rate { get => rate; set => rate = value; }
        public virtual double RatePer { get => rateper; set => rateper = value; }
        /// <summary>
        /// Amount is stored as given and is not computed here from Quantity, Rate and RatePer, so
        /// callers keep it consistent with them.
        /// </summary>
        public virtual double Amount { get => amount; set => amount = value; }
        public virtual string Remarks { get => remarks; set => remarks = value; }
    }
}
