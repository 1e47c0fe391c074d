/*
 * A mutable record for one appraisal detail line: its id, serial number, the evaluation KRA id it
 * carries, the measure, list-of-values fields, text particulars, and double raw and weighted
 * scores. Each property simply reads or writes one field.
 */
#region Namespaces
using System;
#endregion


namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    public class TAppraisalDetailDTO
    {
        #region Private Variables

        private int tappraisaldetailid;
        /// <summary>
        /// The serial number is Int16 here but int in the report DTO, so copying into this class
        /// needs a narrowing cast.
        /// </summary>
        private Int16 tappraisaldetailslno;
        private int tappraisalevalkraid;
        private int measureid;
        private string measurename;
        private string measuredescription;
        private int lovid;
        private string lovcode;
        private string lovname;
        /// <summary>
        /// lovtypeid starts at −1 while lovid starts at 0, so an unset type id differs from id 0.
        /// </summary>
        private int lovtypeid = -1;
        private string tappraisaldetailparticulars;
        /// <summary>
        /// The raw and weighted scores are stored independently. Nothing here computes the weighted
        /// score from the score and a weightage.
        /// </summary>
        private double tappraisaldetailscore;

        private double tappraisaldetailweightedscore;

        /// <summary>
        /// This is decimal while the scores are double, so multiplying them needs a cast:
        /// (double)NewMeasaureWeightage * TAppraisalDetailScore.
        /// </summary>
        private decimal newmeasaureweightage;
        #endregion
        #region public Variables

        public int TAppraisalDetailId { get { return tappraisaldetailid; } set { tappraisaldetailid = value; } }
        public Int16 TAppraisalDetailSlno { get { return tappraisaldetailslno; } set { tappraisaldetailslno = value; } }
        public string TAppraisalDetailParticulars { get { return tappraisaldetailparticulars; } set { tappraisaldetailparticulars = value; } }
        public double TAppraisalDetailScore { get { return tappraisaldetailscore; } set { tappraisaldetailscore = value; } }
        public double TAppraisalDetailWeightedScore { get { return tappraisaldetailweightedscore; } set { tappraisaldetailweightedscore = value; } }
        public int TAppraisalEvalKRAId { get { return tappraisalevalkraid; } set { tappraisalevalkraid = value; } }

        public int MeasureId { get { return measureid; } set { measureid = value; } }
        public string MeasureName { get { return measurename; } set { measurename = value; } }
        public string MeasureDescription { get { return measuredescription; } set { measuredescription = value; } }

        public int LovId { get { return lovid; } set { lovid = value; } }
        public string LovCode { get { return lovcode; } set { lovcode = value; } }
        public string LovName { get { return lovname; } set { lovname = value; } }

        public int LovTypeId { get { return lovtypeid; } set { lovtypeid = value; } }



        public decimal NewMeasaureWeightage { get { return newmeasaureweightage; } set { newmeasaureweightage = value; } }
        #endregion





    }
}
