/*
 * Describes one measure inside an appraisal type: its own id, a short serial number, a double
 * weightage, the owning KRA id, and the measure's id, name and description.
 */
namespace Evrenia.PayrollDAL.DTO.AppraisalType
{
    public class AppraisalTypeMeasureDTO
    {
        private int appraisaltypemeasureid;
        private short appraisaltypemeasureslno;
        /// <summary>
        /// Weightage is stored as given with no range or total check, so whether weights add up to
        /// 1, 100 or anything else depends on callers.
        /// </summary>
        private double appraisaltypemeasureweightage;
        private int appraisaltypekraid;
        private int measureid;
        private string measurename;
        private string measuredescription;

        public int AppraisalTypeMeasureId { get => appraisaltypemeasureid; set => appraisaltypemeasureid = value; }
        public short AppraisalTypeMeasureSlno { get => appraisaltypemeasureslno; set => appraisaltypemeasureslno = value; }
        public double AppraisalTypeMeasureWeightage { get => appraisaltypemeasureweightage; set => appraisaltypemeasureweightage = value; }
        public int AppraisalTypeKRAId { get => appraisaltypekraid; set => appraisaltypekraid = value; }
        public int MeasureId { get => measureid; set => measureid = value; }
        public string MeasureName { get => measurename; set => measurename = value; }
        public string MeasureDescription { get => measuredescription; set => measuredescription = value; }
    }
}
