/*
 * Holds a picklist entry's id, code, name and display name, plus whatever members the
 * ReportPaginationDTO base contributes; every property just reads or writes its private field.
 */
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
  public class AdditionDeductionPicklistDTO:ReportPaginationDTO
  {
    int id;
    string code;
    string name;
    string displayname;

    public string Code { get => code; set => code = value; }
    public string Name { get => name; set => name = value; }
    public string DisplayName { get => displayname; set => displayname = value; }
    public int Id { get => id; set => id = value; }
  }
}
