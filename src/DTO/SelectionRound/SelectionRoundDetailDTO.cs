/*
 * Holds one line of a selection round, tying the round to a skill with a serial number and a
 * weightage, as plain get/set properties. It repeats the round's code, name and remarks and the
 * skill's code and name beside their ids, all reading null until set. Lines sit in
 * SelectionRoundDTO's detail list, and nothing here keeps the copies or the round id in step with
 * that parent. Unlike SelectionCycleDetailDTO it carries no audit, status or version fields.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.SelectionRound
{
    public class SelectionRoundDetailDTO
    {
        private Int32 selectionroundid;
        private String selectionroundcode;
        private String selectionroundname;
        private String selectionroundremarks;
        private Int32 selectionrounddetailid;
        /// <summary>
        /// Int16 serial number, up to 32767; nothing here keeps numbers unique within a round.
        /// </summary>
        private Int16 selectionrounddetailslno;
        /// <summary>
        /// Double with no range check, so any value, including a negative one or NaN, is stored as
        /// given.
        /// </summary>
        private Double selectionrounddetailweightage;
        /// <summary>
        /// Skill id reads 0 until set; the code and name below are copies that default to null.
        /// </summary>
        private Int32 skillid;
        private String skillcode;
        private String skillname;

        /// <summary>
        /// SelectionRoundId
        /// </summary>
        public Int32 SelectionRoundId
        {
            get { return selectionroundid; }
            set { selectionroundid = value; }
        } 

        /// <summary>
        /// SelectionRoundCode
        /// </summary>
        public String SelectionRoundCode
        {
            get { return selectionroundcode; }
            set { selectionroundcode = value; }
        } 

        /// <summary>
        /// SelectionRoundName
        /// </summary>
        public String SelectionRoundName
        {
            get { return selectionroundname; }
            set { selectionroundname = value; }
        } 

        /// <summary>
        /// SelectionRoundRemarks
        /// </summary>
        public String SelectionRoundRemarks
        {
            get { return selectionroundremarks; }
            set { selectionroundremarks = value; }
        } 

        /// <summary>
        /// SelectionRoundDetailId
        /// </summary>
        public Int32 SelectionRoundDetailId
        {
            get { return selectionrounddetailid; }
            set { selectionrounddetailid = value; }
        } 

        /// <summary>
        /// SelectionRoundDetailSlNo
        /// </summary>
        public Int16 SelectionRoundDetailSlNo
        {
            get { return selectionrounddetailslno; }
            set { selectionrounddetailslno = value; }
        } 

        /// <summary>
        /// SelectionRoundDetailWeightage
        /// </summary>
        public Double SelectionRoundDetailWeightage
        {
            get { return selectionrounddetailweightage; }
            set { selectionrounddetailweightage = value; }
        } 

        /// <summary>
        /// SkillId
        /// </summary>
        public Int32 SkillId
        {
            get { return skillid; }
            set { skillid = value; }
        } 

        /// <summary>
        /// SkillCode
        /// </summary>
        public String SkillCode
        {
            get { return skillcode; }
            set { skillcode = value; }
        } 

        /// <summary>
        /// SkillName
        /// </summary>
        public String SkillName
        {
            get { return skillname; }
            set { skillname = value; }
        }
    }
}
