/*
 * Carries one KRA entry within an evaluation: its own id and serial, the parent evaluation id, KRA
 * id, name and description, measure and goal weighted scores, a new measure weightage and a list
 * of TAppraisalDetailDTO rows. It is the middle level between TAppraisalEvalDTO and those detail
 * rows.
 */
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.TAppraisal
{
    public class TAppraisalEvalKRADTO
    {
        public int TAppraisalEvalKRAId
        {
            get { return tappraisalevalkraid; }
            set { tappraisalevalkraid = value; }
        }
        public short TAppraisalEvalKRASlno
        {
            get { return tappraisalevalkraslno; }
            set { tappraisalevalkraslno = value; }
        }
        public double TAppraisalEvalKRAKRAMeasureWeightedScore
        {
            get { return tappraisalevalkrakrameasureweightedscore; }
            set { tappraisalevalkrakrameasureweightedscore = value; }
        }
        public double TAppraisalEvalKRAKRAGoalWeightedScore
        {
            get { return tappraisalevalkrakragoalweightedscore; }
            set { tappraisalevalkrakragoalweightedscore = value; }
        }
        /// <summary>
        /// Links back to the parent evaluation by id. Adding this object to a parent's list does
        /// not fill it in, so set it explicitly.
        /// </summary>
        public int TAppraisalEvalId
        {
            get { return tappraisalevalid; }
            set { tappraisalevalid = value; }
        }
        public int KRAId
        {
            get { return kraid; }
            set { kraid = value; }
        }
        public string KRAName
        {
            get { return kraname; }
            set { kraname = value; }
        }
        public string KRADescription
        {
            get { return kradescription; }
            set { kradescription = value; }
        }
        /// <summary>
        /// Starts as an empty list. The getter hands out that same list, so changes made through it
        /// show up here, and the setter accepts null.
        /// </summary>
        public List<TAppraisalDetailDTO> TAppraisalDetailDetailArray
        {
            get { return tappraisaldetaildetailarray; }

            set { tappraisaldetaildetailarray = value; }
        }
        private int tappraisalevalkraid;
        private short tappraisalevalkraslno;
        private double tappraisalevalkrakrameasureweightedscore = new double { };
        private double tappraisalevalkrakragoalweightedscore = new double { };
        private int tappraisalevalid;
        private int kraid;
        private string kraname;
        private string kradescription;
        /// <summary>
        /// Decimal, while the weighted scores in this class are double, so mixing them needs an
        /// explicit cast.
        /// </summary>
        private decimal newkrameasureWeightage = new decimal { };


        private List<TAppraisalDetailDTO> tappraisaldetaildetailarray = new List<TAppraisalDetailDTO>();

        public decimal NewKRAMeasaureWeightage
        {
            get { return newkrameasureWeightage; }
            set { newkrameasureWeightage = value; }
        }
    }
}
