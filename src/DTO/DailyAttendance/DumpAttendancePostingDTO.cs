/*
 * Bundles a file name, two int flags and a LoginDTO into one object that can be passed as a unit.
 * The properties only store what is set.
 */
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.DTO.DailyAttendance
{
    public class DumpAttendancePostingDTO
    {
        #region Fields...

        private string filename;

        /// <summary>
        /// IsSkip and IsPreProcess are ints, not bools, so any value is accepted, and what values
        /// other than 0 and 1 mean is left to the caller.
        /// </summary>
        private int isskip;

        /// <summary>
        /// LoginDTO is a reference type, so the getter returns the same object that was set, and
        /// changes made through it are seen by every holder.
        /// </summary>
        private LoginDTO logindto;

        private int ispreprocess;

        #endregion Fields...

        #region Property

        public string FileName
        {
            get { return filename; }
            set { filename = value; }
        }

        public int IsSkip
        {
            get { return isskip; }
            set { isskip = value; }
        }

        public LoginDTO LoginDTO
        {
            get { return logindto; }
            set { logindto = value; }
        }

        public int IsPreProcess
        {
            get { return ispreprocess; }
            set { ispreprocess = value; }
        }

        #endregion Property
    }
}
