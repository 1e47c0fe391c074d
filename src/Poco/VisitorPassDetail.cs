/*
 * Stores one numbered line of a visitor pass, made up of particulars, remarks, a location and two
 * byte codes, and points back to its VisitorPass. The back-reference is a plain field, so
 * assigning it does not add this row to any collection on the pass.
 */
namespace Evrenia.PayrollDAL.Poco;
public class VisitorPassDetail
{
    private int id;
    private VisitorPass visitorpass;
    private byte detailtype;
    private short slno;
    private string paticulars;
    private string remarks;
    private byte applicabletype;
    private string location;
    public virtual int Id { get => id; set => id = value; }
    public virtual VisitorPass VisitorPass { get => visitorpass; set => visitorpass = value; }
    public virtual byte DetailType { get => detailtype; set => detailtype = value; }
    public virtual short SlNo { get => slno; set => slno = value; }
    public virtual string Particulars { get => paticulars; set => paticulars = value; }
    public virtual string Remarks { get => remarks; set => remarks = value; }
    public virtual byte ApplicableType { get => applicabletype; set => applicabletype = value; }
    public virtual string Location { get => location; set => location = value; }
}
