/*
 * Holds a KRA as a plain record of name, description, section text, a byte nature code, a
 * department reference and remarks, each behind a virtual property that only reads or writes its
 * field.
 */
using Evrenia.AdminDAL.Poco;
using Evrenia.DevadminDAL.Poco;

namespace Evrenia.PayrollDAL.Poco
{
    public class KRA : GB4Master
    {
        private int id;

        public virtual int Id
        {
            get { return id; }
            set { id = value; }
        }

        private string name;

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        private string description;

        public virtual string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Section is free text here, whereas JobProfileDetail.Section is a Gcm reference, so the
        /// two are not interchangeable.
        /// </summary>
        private string section;

        public virtual string Section
        {
            get { return section; }
            set { section = value; }
        }

        /// <summary>
        /// Nature accepts any byte from 0 to 255; no code set is enforced.
        /// </summary>
        private byte nature;

        public virtual byte Nature
        {
            get { return nature; }
            set { nature = value; }
        }

        private Department department;

        public virtual Department Department
        {
            get { return department; }
            set { department = value; }
        }

        private string remarks;

        public virtual string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }
    }
}
