/*
 * A struct holding one pick-list entry: an id, the advance number and date, and a reference number
 * and date. As a value type it is copied on assignment. Changing a copy read from a List<T>
 * indexer leaves the element stored in the list as it was.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.Advance
{
    public struct AdvancePicklistDTO
    {
        #region
        private int id;
        private string advancenumber;
        private DateTime advancedate;
        private string payreferencenumber;
        private DateTime advanceepicklistreferencedate;
        #endregion

        #region Properties

        public int Id { get => id; set => id = value; }
        public string AdvanceNumber { get => advancenumber; set => advancenumber = value; }
        public DateTime AdvanceDate { get => advancedate; set => advancedate = value; }
        /// <summary>
        /// ReferenceNumber and ReferenceDate read and write payreferencenumber and
        /// advanceepicklistreferencedate. Callers see only the property names, so renaming a field
        /// needs only its property updated.
        /// </summary>
        public string ReferenceNumber { get => payreferencenumber; set => payreferencenumber = value; }
        public DateTime ReferenceDate { get => advanceepicklistreferencedate; set => advanceepicklistreferencedate = value; }

        #endregion
    }
}
