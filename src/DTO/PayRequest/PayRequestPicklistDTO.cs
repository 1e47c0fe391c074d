/*
 * Holds a pay request picklist entry: its id, request number and request date, each read and
 * written straight through a private field.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayRequest
{
  public class PayRequestPicklistDTO
  {
    int id;
    string requestnumber;
    DateTime requestdate;

    public int Id { get => id; set => id = value; }
    public string RequestNumber { get => requestnumber; set => requestnumber = value; }
    public DateTime RequestDate { get => requestdate; set => requestdate = value; }
  }
}
