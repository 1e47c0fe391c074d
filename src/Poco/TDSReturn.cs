/*
 * Holds the header values for a return file: file type, date, sequence number and batch count, TAN
 * and PAN, plus the organization unit and period as plain int ids. It extends GB4Transaction
 * rather than GB4Master, and its key is named TdsReturnId instead of Id.
 */
namespace Evrenia.PayrollDAL.Poco
{
    using System;
    
    public class TDSReturn : Evrenia.DevadminDAL.Poco.GB4Transaction
    {
        
        int tdsreturnid;   
        string filetype;   
        DateTime filedate;   
        /// <summary>
        /// Sequence and batch count are stored as given, with no check that either is positive.
        /// </summary>
        int filesequence;   
        int totalbatches;   
        string tan;   
        string pan;   
        /// <summary>
        /// These are ids rather than object references, unlike the OU and Period on TDSChallan, so
        /// nothing here loads or checks the unit or period they name. Both are 0 until set.
        /// </summary>
        int ouid;   
        int periodid;   
                
        public virtual int TdsReturnId
        {
            get { return tdsreturnid; }
            set { tdsreturnid = value; }
        }

        public virtual string FileType
        {
            get { return filetype; }
            set { filetype = value; }
        }

        public virtual DateTime FileDate
        {
            get { return filedate; }
            set { filedate = value; }
        }

        public virtual int FileSequence
        {
            get { return filesequence; }
            set { filesequence = value; }
        }

        public virtual int TotalBatches
        {
            get { return totalbatches; }
            set { totalbatches = value; }
        }

        public virtual string TAN
        {
            get { return tan; }
            set { tan = value; }
        }

        public virtual string PAN
        {
            get { return pan; }
            set { pan = value; }
        }

        public virtual int OUId
        {
            get { return ouid; }
            set { ouid = value; }
        }

        public virtual int PeriodId
        {
            get { return periodid; }
            set { periodid = value; }
        }

    }
}
