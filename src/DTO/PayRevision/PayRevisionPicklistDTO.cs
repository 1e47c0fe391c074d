/*
 * Holds a compact pay revision pick-list entry: the id, the revision and reference numbers, and
 * their dates.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.PayRevision
{
	/// <summary>
	/// As a struct it is copied on assignment, so setting a property on a copy leaves the original
	/// unchanged; a default instance has Id 0, null strings and MinValue dates.
	/// </summary>
	public struct PayRevisionPicklistDTO
	{
		private int id;
		private string payrevisionnumber;
		private DateTime revisiondate;
		private string payreferencenumber;
		private DateTime referencedate;
        public int Id { get { return id; } set { id = value; } }
        public string PayRevisionNumber { get { return payrevisionnumber; } set { payrevisionnumber = value; } }
        public DateTime RevisionDate { get { return revisiondate; } set { revisiondate = value; } }
        public string PayReferenceNumber { get { return payreferencenumber; } set { payreferencenumber = value; } }
        public DateTime ReferenceDate { get { return referencedate; } set { referencedate = value; } }
	}
}
