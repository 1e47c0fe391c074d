/*
 * Carries one caste-to-category detail row as a mutable property bag. Each public property reads
 * and writes its own private field with no checks, so the object holds whatever the caller
 * assigns. A caste id, code and name sit beside a category id, code and name, plus a detail id and
 * a serial number.
 */
namespace PayrollDAL.DTO.CasteCategory
{
    public class CasteCategoryDetailDTO
    {

        private int castecategorydetailid;
        private int casteid;
        private string castecode;
        private string castename;
        private int castecategoryid;
        private string castecategorycode;
        private string castecategoryname;
        /// <summary>
        /// The serial number is a 16-bit short, so it cannot hold values above 32767.
        /// </summary>
        private short castecategorydetailslno;


        public int CasteCategoryDetailId
        {
            get { return castecategorydetailid; }
            set { castecategorydetailid = value; }
        }

        public int CasteId
        {
            get { return casteid; }
            set { casteid = value; }
        }

        public string CasteCode
        {
            get { return castecode; }
            set { castecode = value; }
        }

        public string CasteName
        {
            get { return castename; }
            set { castename = value; }
        }

        public int CasteCategoryId
        {
            get { return castecategoryid; }
            set { castecategoryid = value; }
        }

        public string CasteCategoryCode
        {
            get { return castecategorycode; }
            set { castecategorycode = value; }
        }

        public string CasteCategoryName
        {
            get { return castecategoryname; }
            set { castecategoryname = value; }
        }

        public short CasteCategoryDetailSlNo
        {
            get { return castecategorydetailslno; }
            set { castecategorydetailslno = value; }
        }


        /// <summary>
        /// Sets nothing, so until assigned the ids and serial number are zero and the strings are
        /// null.
        /// </summary>
        public CasteCategoryDetailDTO()
        {

        }

    }
}
