/*
 * Carries one picklist entry for a visitor pass as a mutable value type. It holds the id, pass
 * number and date, organisational unit name, and the visitor's name, mobile, company, mail id and
 * designation.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.VisitorPass
{
  /// <summary>
  /// As a struct it is copied on assignment and when read out of a collection, so setting a
  /// property on such a copy leaves the stored entry unchanged until it is written back.
  /// default(VisitorPassPicklistDTO) has Id 0, null strings and PassDate DateTime.MinValue.
  /// </summary>
  public struct VisitorPassPicklistDTO
    {
        int id;
        string passnumber;
        DateTime passdate;
        string ouname;
        string visitorname;
        string mobilenumber;
        string company;
        string mailid;
        string designation;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string PassNumber
        {
            get { return passnumber; }
            set { passnumber = value; }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue in a default-initialised entry.
        /// </summary>
        public DateTime PassDate
        {
            get { return passdate; }
            set { passdate = value; }
        }
        public string OUName
        {
            get { return ouname; }
            set { ouname = value; }
        }
        public string VisitorName
        {
            get { return visitorname; }
            set { visitorname = value; }
        }
        public string MobileNumber
        {
            get { return mobilenumber; }
            set { mobilenumber = value; }
        }
        public string Company
        {
            get { return company; }
            set { company = value; }
        }
        public string MailId
        {
            get { return mailid; }
            set { mailid = value; }
        }
        public string Designation
        {
            get { return designation; }
            set { designation = value; }
        }
    }
}
