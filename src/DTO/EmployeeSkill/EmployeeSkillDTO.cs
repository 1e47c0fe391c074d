/*
 * Holds one record linking an employee to a skill, as plain get/set properties over private
 * fields, with no logic or checks. The employee and the skill each appear as an integer id beside
 * a code and a name, so one object can be shown without looking either of them up again.
 */
using System;

namespace Evrenia.PayrollDAL.DTO.EmployeeSkill
{
    public class EmployeeSkillDTO
    {
        #region Variables
        private int employeeskillid;
        private int employeeid;
        private string employeecode;
        private string employeename;
        /// <summary>
        /// The serial number is an Int16, so values above 32767 do not fit.
        /// </summary>
        private Int16 employeeskillslno;
        private int skillid;
        private string skillcode;
        private string skillname;
        /// <summary>
        /// The skill level is a double, so a fractional level such as 2.5 is stored as given.
        /// </summary>
        private double employeeskillskilllevel;
        private string employeeskillparticulars;
        #endregion

        #region Properties
        public int EmployeeSkillId { get { return employeeskillid; } set { employeeskillid = value; } }
        public int EmployeeId { get { return employeeid; } set { employeeid = value; } }
        public string EmployeeCode { get { return employeecode; } set { employeecode = value; } }
        public string EmployeeName { get { return employeename; } set { employeename = value; } }
        public Int16 EmployeeSkillSlno { get { return employeeskillslno; } set { employeeskillslno = value; } }
        public int SkillId { get { return skillid; } set { skillid = value; } }
        public string SkillCode { get { return skillcode; } set { skillcode = value; } }
        public string SkillName { get { return skillname; } set { skillname = value; } }
        public double EmployeeSkillSkillLevel { get { return employeeskillskilllevel; } set { employeeskillskilllevel = value; } }
        public string EmployeeSkillParticulars { get { return employeeskillparticulars; } set { employeeskillparticulars = value; } }
        #endregion
    }
}
