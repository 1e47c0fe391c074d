/*
 * Carries one nominee row for an employee: nominee identity, relation, birth date and year,
 * address, share percentage and guardian details, plus confirmation date, two view URLs and
 * department fields. It is a plain property bag deriving from ReportPaginationDTO. Nothing is
 * computed or checked, so whatever fills it decides every value.
 */
using System;
using Evrenia.DevadminDAL.DTO.Base;

namespace Evrenia.PayrollDAL.DTO.Employee
{
    public class EmployeeESIPFGartuityDetailReportDTO : ReportPaginationDTO
    {
        int employeeid;
        string employeecode;
        string employeename;
        int employeenomineeid;
        /// <summary>
        /// NEmployeeId is held apart from EmployeeId, and nothing here keeps the two equal.
        /// </summary>
        int nemployeeid;
        byte nomineetype;
        /// <summary>
        /// SlNo is an int in this row, while the bio-data row uses a short for its serial numbers.
        /// </summary>
        int slno;
        string nomineename;
        string nrelation;
        DateTime nomineedob;
        string nomineeaddress;
        /// <summary>
        /// NPercentage is a decimal with no range check. The shares of one employee's nominees,
        /// such as 60 and 40, are neither summed nor capped by this class.
        /// </summary>
        decimal npercentage;
        string nomineeaadharnumber;
        string nguardian;
        string nguardianaddress;
        /// <summary>
        /// NomineeDOB and NomineeDOBYear are stored separately, and setting one does not update the
        /// other. A row can therefore hold a 1990 birth date with a year of 0.
        /// </summary>
        int nomineedobyear;
        DateTime dateofconfirmation;
        string userdefaultimageviewurl;
        string useresignatureviewurl;
        int departmentid;
        string departmentcode;
        string departmentname;


        public int EmployeeId { get => employeeid; set => employeeid = value; }
        public string EmployeeCode { get => employeecode; set => employeecode = value; }
        public string EmployeeName { get => employeename; set => employeename = value; }
        public int EmployeeNomineeId { get => employeenomineeid; set => employeenomineeid = value; }
        public int NEmployeeId { get => nemployeeid; set => nemployeeid = value; }
        public byte NomineeType { get => nomineetype; set => nomineetype = value; }
        public int SlNo { get => slno; set => slno = value; }
        public string NomineeName { get => nomineename; set => nomineename = value; }
        public string NRelation { get => nrelation; set => nrelation = value; }
        public DateTime NomineeDOB { get => nomineedob; set => nomineedob = value; }
        public string NomineeAddress { get => nomineeaddress; set => nomineeaddress = value; }
        public decimal NPercentage { get => npercentage; set => npercentage = value; }
        public string NomineeAADHARNumber { get => nomineeaadharnumber; set => nomineeaadharnumber = value; }
        public string NGuardian { get => nguardian; set => nguardian = value; }
        public string NGuardianAddress { get => nguardianaddress; set => nguardianaddress = value; }
        public int NomineeDOBYear { get => nomineedobyear; set => nomineedobyear = value; }
        public DateTime DateOfConfirmation { get => dateofconfirmation; set => dateofconfirmation = value; }
        public string UserDefaultImageViewUrl { get => userdefaultimageviewurl; set => userdefaultimageviewurl = value; }
        public string UserESignatureViewUrl { get => useresignatureviewurl; set => useresignatureviewurl = value; }
        public int DepartmentId { get => departmentid; set => departmentid = value; }
        public string DepartmentCode { get => departmentcode; set => departmentcode = value; }
        public string DepartmentName { get => departmentname; set => departmentname = value; }

        public EmployeeESIPFGartuityDetailReportDTO()
        {

        }
    }
}
