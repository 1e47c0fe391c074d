// Stand-in for the maker's other modules' NHibernate mappings: where the given SQL names a table or
// column of their classes otherwise than the conventions of PocoMapping, the SQL wins. Each class maps
// only the exceptions; the conventions map the rest.
using NHibernate.Mapping.ByCode.Conformist;

namespace Evrenia.FrameworkDAL.Config.Nhibernate
{
    // ou.OUID, emp.WORKOUID = ou.OUID
    public class OrganizationUnitMapping : ClassMapping<Evrenia.AdminDAL.Poco.OrganizationUnit>
    {
        public OrganizationUnitMapping() { Id(Entity => Entity.Id, Mapper => Mapper.Column("OUID")); }
    }

    // biztransactiontype.BIZTRANSACTIONCLASSID = biztransactionclass.BIZTRANSACTIONCLASSID, BIZTRANSACTIONSUBCLASSID
    public class BIZTransactionTypeMapping : ClassMapping<Evrenia.AdminDAL.Poco.BIZTransactionType>
    {
        public BIZTransactionTypeMapping()
        {
            Property(Entity => Entity.BIZTransactionTypeClassId, Mapper => Mapper.Column("BIZTRANSACTIONCLASSID"));
            Property(Entity => Entity.BIZTransactionTypeSubClassId, Mapper => Mapper.Column("BIZTRANSACTIONSUBCLASSID"));
        }
    }

    // TVOUCHER: a voucher is a transaction
    public class VoucherMapping : ClassMapping<Evrenia.AccountsDAL.Poco.Voucher>
    {
        public VoucherMapping() { Table("TVOUCHER"); }
    }

    // a.PARTYID of MPARTYBRANCH
    public class PartyBranchMapping : ClassMapping<Evrenia.AccountsDAL.Poco.PartyBranch>
    {
        public PartyBranchMapping() { ManyToOne(Entity => Entity.PartyBranchParty, Mapper => Mapper.Column("PARTYID")); }
    }

    // TMMHEAD th, th.DOCUMENTID = td.DOCUMENTID
    public class MMHeadMapping : ClassMapping<Evrenia.MMDAL.Poco.MMHead>
    {
        public MMHeadMapping() { Table("TMMHEAD"); Id(Entity => Entity.Id, Mapper => Mapper.Column("DOCUMENTID")); }
    }

    // TMMDETAIL td, td.DOCUMENTDETAILID
    public class MMDetailMapping : ClassMapping<Evrenia.MMDAL.Poco.MMDetail>
    {
        public MMDetailMapping() { Table("TMMDETAIL"); Id(Entity => Entity.Id, Mapper => Mapper.Column("DOCUMENTDETAILID")); }
    }

    // s.SHIFTDESCRIPTION
    public class ShiftMapping : ClassMapping<Evrenia.MMDAL.Poco.Shift>
    {
        public ShiftMapping() { Property(Entity => Entity.Description, Mapper => Mapper.Column("SHIFTDESCRIPTION")); }
    }

    // madd.addressline1 .. c.ADDRESSLINE3 of MADDRESS
    public class AddressMapping : ClassMapping<Evrenia.FrameworkDAL.Poco.Address.Address>
    {
        public AddressMapping()
        {
            Property(Entity => Entity.Line1, Mapper => Mapper.Column("ADDRESSLINE1"));
            Property(Entity => Entity.Line2, Mapper => Mapper.Column("ADDRESSLINE2"));
            Property(Entity => Entity.Line3, Mapper => Mapper.Column("ADDRESSLINE3"));
            Property(Entity => Entity.Line4, Mapper => Mapper.Column("ADDRESSLINE4"));
            Property(Entity => Entity.Line5, Mapper => Mapper.Column("ADDRESSLINE5"));
        }
    }
}
