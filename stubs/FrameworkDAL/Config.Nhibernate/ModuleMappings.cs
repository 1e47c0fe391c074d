// Stand-in for the maker's other modules' NHibernate mappings: where the given SQL names a table or
// column of their classes otherwise than the conventions of PocoMapping, the SQL wins. Each class maps
// only the exceptions; the conventions map the rest.
using NHibernate.Mapping.ByCode.Conformist;

namespace Evrenia.FrameworkDAL.Config.Nhibernate
{
    // ou.OUID, emp.WORKOUID = ou.OUID
    public class OrganizationUnitMapping : ClassMapping<Evrenia.AdminDAL.Poco.OrganizationUnit>
    {
        public OrganizationUnitMapping() { Id(x => x.Id, m => m.Column("OUID")); }
    }

    // biztransactiontype.BIZTRANSACTIONCLASSID = biztransactionclass.BIZTRANSACTIONCLASSID, BIZTRANSACTIONSUBCLASSID
    public class BIZTransactionTypeMapping : ClassMapping<Evrenia.AdminDAL.Poco.BIZTransactionType>
    {
        public BIZTransactionTypeMapping()
        {
            Property(x => x.BIZTransactionTypeClassId, m => m.Column("BIZTRANSACTIONCLASSID"));
            Property(x => x.BIZTransactionTypeSubClassId, m => m.Column("BIZTRANSACTIONSUBCLASSID"));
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
        public PartyBranchMapping() { ManyToOne(x => x.PartyBranchParty, m => m.Column("PARTYID")); }
    }

    // TMMHEAD th, th.DOCUMENTID = td.DOCUMENTID
    public class MMHeadMapping : ClassMapping<Evrenia.MMDAL.Poco.MMHead>
    {
        public MMHeadMapping() { Table("TMMHEAD"); Id(x => x.Id, m => m.Column("DOCUMENTID")); }
    }

    // TMMDETAIL td, td.DOCUMENTDETAILID
    public class MMDetailMapping : ClassMapping<Evrenia.MMDAL.Poco.MMDetail>
    {
        public MMDetailMapping() { Table("TMMDETAIL"); Id(x => x.Id, m => m.Column("DOCUMENTDETAILID")); }
    }

    // s.SHIFTDESCRIPTION
    public class ShiftMapping : ClassMapping<Evrenia.MMDAL.Poco.Shift>
    {
        public ShiftMapping() { Property(x => x.Description, m => m.Column("SHIFTDESCRIPTION")); }
    }

    // madd.addressline1 .. c.ADDRESSLINE3 of MADDRESS
    public class AddressMapping : ClassMapping<Evrenia.FrameworkDAL.Poco.Address.Address>
    {
        public AddressMapping()
        {
            Property(x => x.Line1, m => m.Column("ADDRESSLINE1"));
            Property(x => x.Line2, m => m.Column("ADDRESSLINE2"));
            Property(x => x.Line3, m => m.Column("ADDRESSLINE3"));
            Property(x => x.Line4, m => m.Column("ADDRESSLINE4"));
            Property(x => x.Line5, m => m.Column("ADDRESSLINE5"));
        }
    }
}
