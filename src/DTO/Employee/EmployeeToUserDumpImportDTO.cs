/*
 * Bundles a file name, a LoginDTO and two int settings, IsSkip and IsPreProcess, for an
 * employee-to-user dump import. The ints are not limited to 0 or 1, and LoginDTO starts as null.
 */
using Evrenia.FrameworkDAL.DTO.Login;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeToUserDumpImportDTO
    {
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

        string filename;
        int isskip;
        LoginDTO logindto;
        int ispreprocess;

    }
}
