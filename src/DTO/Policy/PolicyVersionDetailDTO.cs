/*
 * Describes one line of a policy version: its own id, a parent id and a serial number, then five
 * lookups (head, city class, salary grade, mode, vehicle type), each kept as an id with a code and
 * a name, and finally an amount and remarks. All values live in private fields behind plain
 * get/set properties that do no checks.
 */
namespace  Evrenia.PayrollDAL.DTO.Policy
{
    public class PolicyVersionDetailDTO
    {
        #region Members

        private int     policyversiondetailid;
        /// <summary>
        /// The parent id is only a number set by whoever builds the row; the class does not link it
        /// to any PolicyVersionDTO.
        /// </summary>
        private int     policyversionparentid;
        /// <summary>
        /// The serial number is a short, so its values stop at 32767.
        /// </summary>
        private short   policyversiondetailslno;

        /// <summary>
        /// The five lookup ids start at -1 instead of the int default of 0, so on a new row HeadId,
        /// CityClassId, SalaryGradeId, ModeId and VehicleTypeId all read -1 until they are
        /// assigned. A check for an unset id therefore has to compare with -1, not 0.
        /// </summary>
        private int       headid = -1;
        /// <summary>
        /// The code and name next to each id start null and are not kept in step with it; for
        /// example, setting HeadId leaves HeadCode and HeadName unchanged.
        /// </summary>
        private string    headcode;
        private string    headname;
        private int       cityclassid = -1;
        private string    cityclasscode;
        private string    cityclassname;
        private int       salarygradeid = -1;
        private string    salarygradecode;
        private string    salarygradename;
        private int       modeid = -1;
        private string    modecode;
        private string    modename;
        private int       vehicletypeid = -1;
        private string    vehicletypecode;
        private string    vehicletypename;

        /// <summary>
        /// The amount is a double, so it starts at 0 and can carry binary rounding when it is
        /// summed.
        /// </summary>
        private double                            policyversiondetailamount;
        private string                            policyversiondetailremarks;
        #endregion
        #region Public Members
        public int                                PolicyVersionDetailId
        {
            get { return policyversiondetailid; }
            set { policyversiondetailid = value; }
        }

        public int                                PolicyVersionParentId
        {
            get { return policyversionparentid; }
            set { policyversionparentid = value; }
        }

        public short                              PolicyVersionDetailSlNo
        {
            get { return policyversiondetailslno; }
            set { policyversiondetailslno = value; }
        }
        public int                                HeadId
        {
            get { return headid; }
            set { headid = value; }
        }

        public string                             HeadCode
        {
            get { return headcode; }
            set { headcode = value; }
        }

        public string                             HeadName
        {
            get { return headname; }
            set { headname = value; }
        }

        public int                                CityClassId
        {
            get { return cityclassid; }
            set { cityclassid = value; }
        }

        public string                             CityClassCode
        {
            get { return cityclasscode; }
            set { cityclasscode = value; }
        }

        public string                             CityClassName
        {
            get { return cityclassname; }
            set { cityclassname = value; }
        }
        public int                                SalaryGradeId
        {
            get { return salarygradeid; }
            set { salarygradeid = value;}
        }

        public string                             SalaryGradeCode
        {
            get { return salarygradecode; }
            set { salarygradecode = value; }
        }

        public string                             SalaryGradeName
        {
            get { return salarygradename; }
            set { salarygradename = value; }
        }
        public int                                ModeId
        {
            get { return modeid; }
            set { modeid = value; }
        }

        public string                             ModeCode
        {
            get { return modecode; }
            set { modecode = value; }
        }

        public string                             ModeName
        {
            get { return modename; }
            set { modename = value; }
        }

        public int                                VehicleTypeId
        {
            get { return vehicletypeid; }
            set { vehicletypeid = value; }
        }

        public string                             VehicleTypeCode
        {
            get { return vehicletypecode; }
            set { vehicletypecode = value; }
        }

        public string                             VehicleTypeName
        {
            get { return vehicletypename; }
            set { vehicletypename = value; }
        }

        public double                             PolicyVersionDetailAmount
        {
            get { return policyversiondetailamount; }
            set { policyversiondetailamount = value; }
        }

        public string                             PolicyVersionDetailRemarks
        {
            get { return policyversiondetailremarks; }
            set { policyversiondetailremarks = value; }
        }
        #endregion
}
}
