/*
 * Carries one employee's row for editing a pay process: period, configuration and employee keys, a
 * display code and name, an advance-repayment flag and two addon lists of different element types.
 * Both lists stay null until a caller assigns them, and no member here fills one from the other.
 */
using System.Collections;
using System.Collections.Generic;

namespace Evrenia.PayrollDAL.DTO.PayProcess
{
    public class PayProcessEditDTO
    {
        private int slno;
        private int payprocessid;
        private int payperiodid;
        private int payconfigid;
        private int employeeid;
        private string employeecode;
        private string employeename;
        private IList<PayProcessAddonDTO> addonfields;
        /// <summary>
        /// Starts at 1 rather than the int default of 0, so a new instance reports 1 until a caller
        /// sets it.
        /// </summary>
        private int isadvancerepayment = 1;
        private IList<PayProcessEditAddonDTO> payprocesseditaddon;
        

        public int SlNo
        {
            get { return slno; }
            set { slno = value; }
        }

        public int PayProcessId
        {
            get { return payprocessid; }
            set { payprocessid = value; }
        }


        public int PayPeriodId
        {
            get { return payperiodid; }
            set { payperiodid = value; }
        }


        public int PayConfigId
        {
            get { return payconfigid; }
            set { payconfigid = value; }
        }


        public int EmployeeId
        {
            get { return employeeid; }
            set { employeeid = value; }
        }

        public string EmployeeCode
        {
            get { return employeecode; }
            set { employeecode = value; }
        }
        public string EmployeeName
        {
            get { return employeename; }
            set { employeename = value; }
        }

        public int IsAdvanceRepayment
        {
            get { return isadvancerepayment; }
            set { isadvancerepayment = value; }
        }

        /// <summary>
        /// Holds PayProcessAddonDTO items, while PayProcessEditAddon holds PayProcessEditAddonDTO
        /// items; the setter keeps the list reference it is given, so later changes to that list
        /// show through here.
        /// </summary>
        public IList<PayProcessAddonDTO> AddonFields
        {
            get { return addonfields; }
            set { addonfields = value; }
        }

        public IList<PayProcessEditAddonDTO> PayProcessEditAddon
        {
            get { return payprocesseditaddon; }
            set { payprocesseditaddon = value; }
        }
    }
}
