// Stand-in for the maker's Evrenia.AdminDAL assembly, which is not here: the types and members
// that the payroll DAL uses from namespace Evrenia.AdminDAL.Poco, written from their callers.
namespace Evrenia.AdminDAL.Poco
{
    public class BIZTransaction
    {
        public virtual int Id { get; set; }
    }
    public class BIZTransactionType
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
        public virtual int BIZTransactionTypeClassId { get; set; }
        public virtual int BIZTransactionTypeSubClassId { get; set; }
    }
    // Named only in the payroll DAL's HQL (TimeSlip), which finds an entity by its class name.
    public class BIZTransactionClass
    {
        public virtual int Id { get; set; }
    }
    public class CodeDefine
    {
        public virtual int Id { get; set; }
    }
    public class Branch
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class Calendar { }
    public class Currency
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class Department
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class Device { }
    public class Division
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class MAllocation { }
    public class OrganizationGroup
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
    }
    public class OrganizationUnit
    {
        public virtual int Id { get; set; }
        public virtual string Code { get; set; }
        public virtual string Name { get; set; }
        public virtual Branch Branch { get; set; }
        public virtual Division Division { get; set; }
    }
    public class Period { }
    public class Reason { }
}
